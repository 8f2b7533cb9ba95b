// Stand-in for the theme settings of SteepValley's XPTaskBox, outside code that no registry
// serves: the colours, fonts and chevron bitmaps that a task box is drawn with.
using System.Drawing;

namespace SteepValley.Windows.Forms.ThemedControls
{
    public class XPThemeFormat
    {
        public Color BodyColor = SystemColors.Control;
        public Font BodyFont = SystemFonts.DefaultFont;
        public Color BodyTextColor = SystemColors.ControlText;
        public Color BorderColor = Color.White;
        public Bitmap ChevronDown;
        public Bitmap ChevronDownHighlight;
        public Bitmap ChevronUp;
        public Bitmap ChevronUpHighlight;
        public Font HeaderFont = SystemFonts.DefaultFont;
        public Color HeaderTextColor = Color.Black;
        public Color HeaderTextHighlightColor = Color.Gray;
        public Color LeftHeaderColor = Color.White;
        public Color RightHeaderColor = Color.LightGray;
    }
}

// Stand-in for SteepValley's XPTaskBox, outside code that no registry serves: a panel with a
// header (icon, text, chevron) whose click collapses the body to the header or expands it again,
// raising Collapsed or Expanded.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SteepValley.Windows.Forms.ThemedControls
{
    public class XPTaskBox : Panel
    {
        private const int HeaderHeight = 30;

        public delegate void ExpandedHandler(object sender, EventArgs e);
        public delegate void CollapsedHandler(object sender, EventArgs e);

        public event ExpandedHandler Expanded;
        public event CollapsedHandler Collapsed;

        private string _HeaderText = string.Empty;
        private Icon _Icon = null;
        private XPThemeFormat _ThemeFormat = new XPThemeFormat();
        private bool _IsCollapsed = false;
        private int _ExpandedHeight = 0;

        public XPTaskBox()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public string HeaderText
        {
            get { return _HeaderText; }
            set { _HeaderText = value; this.Invalidate(); }
        }

        public Icon Icon
        {
            get { return _Icon; }
            set { _Icon = value; this.Invalidate(); }
        }

        public XPThemeFormat ThemeFormat
        {
            get { return _ThemeFormat; }
        }

        public void Expand()
        {
            if (_IsCollapsed)
            {
                _IsCollapsed = false;
                this.Height = _ExpandedHeight;
            }
            if (this.Expanded != null)
            {
                this.Expanded(this, EventArgs.Empty);
            }
        }

        private void Collapse()
        {
            _IsCollapsed = true;
            _ExpandedHeight = this.Height;
            this.Height = HeaderHeight;
            if (this.Collapsed != null)
            {
                this.Collapsed(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < HeaderHeight)
            {
                if (_IsCollapsed)
                {
                    this.Expand();
                }
                else
                {
                    this.Collapse();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle header = new Rectangle(0, 0, this.Width, HeaderHeight);
            int textLeft = 6;

            using (Brush body = new SolidBrush(_ThemeFormat.BodyColor))
            using (Pen border = new Pen(_ThemeFormat.BorderColor))
            using (Brush headerBrush = new LinearGradientBrush(header, _ThemeFormat.LeftHeaderColor, _ThemeFormat.RightHeaderColor, LinearGradientMode.Horizontal))
            using (Brush text = new SolidBrush(_ThemeFormat.HeaderTextColor))
            {
                e.Graphics.FillRectangle(body, 0, HeaderHeight, this.Width, Math.Max(0, this.Height - HeaderHeight));
                e.Graphics.DrawRectangle(border, 0, 0, this.Width - 1, this.Height - 1);
                e.Graphics.FillRectangle(headerBrush, header);
                if (_Icon != null)
                {
                    e.Graphics.DrawIcon(_Icon, new Rectangle(4, (HeaderHeight - 16) / 2, 16, 16));
                    textLeft = 24;
                }
                e.Graphics.DrawString(_HeaderText, _ThemeFormat.HeaderFont, text, textLeft, (HeaderHeight - _ThemeFormat.HeaderFont.Height) / 2);
            }

            Bitmap chevron = _IsCollapsed ? _ThemeFormat.ChevronDown : _ThemeFormat.ChevronUp;
            if (chevron != null)
            {
                e.Graphics.DrawImage(chevron, this.Width - chevron.Width - 6, (HeaderHeight - chevron.Height) / 2);
            }
        }
    }
}

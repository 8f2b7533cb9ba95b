/*
 * Maps each ButtonTypes value to the one Button built for it; ToolBarControl fills the map through
 * Add and empties it through Clear before each rebuild.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevInfo.UC.DI_UCToolbarControl
{
    /// <summary>
    /// The buttons a ToolBarControl built, by type; Enabled sets them all at once.
    /// </summary>
    public class ToolBarButtons
    {
        private Dictionary<ButtonTypes, Button> _Buttons = new Dictionary<ButtonTypes, Button>();

        public Button this[ButtonTypes buttonType]
        {
            // A type with no built button throws KeyNotFoundException, for example any type on a
            // DIBookPages toolbar.
            get { return _Buttons[buttonType]; }
        }

        public bool Enabled
        {
            set
            {
                foreach (Button button in _Buttons.Values)
                {
                    button.Enabled = value;
                }
            }
        }

        internal void Add(ButtonTypes buttonType, Button button)
        {
            _Buttons.Add(buttonType, button);
        }

        internal void Clear()
        {
            foreach (Button button in _Buttons.Values)
            {
                // Disposing each button also takes it off the panel it sat on.
                button.Dispose();
            }
            _Buttons.Clear();
        }
    }
}

/*
 * Builds a toolbar's buttons at run time. LoadToolBarControl disposes any earlier set, then
 * AddButton makes one auto-sized button per type, puts it in the flow panel and records it in
 * Buttons. Each button's click raises ButtonClicked with its own type. Type and ButtonSpacing must
 * be set before LoadToolBarControl, since both are read only while the buttons are built.
 */
using System;
using System.Windows.Forms;
using DevInfo.Lib.DI_LibBAL.Utility;

namespace DevInfo.UC.DI_UCToolbarControl
{
    /// <summary>
    /// A row of captioned buttons, built by LoadToolBarControl for the toolbar's Type; a click
    /// raises ButtonClicked with the button's type. Captions come from the language file.
    /// </summary>
    public class ToolBarControl : UserControl
    {
        public delegate void ButtonClickedDelegate(ButtonTypes ButtonType);

        public event ButtonClickedDelegate ButtonClicked;

        private FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
        private ToolBarButtons _Buttons = new ToolBarButtons();
        private ToolBarType _Type = ToolBarType.DIBook;
        private int _ButtonSpacing = 0;

        public ToolBarControl()
        {
            this.pnlButtons.Dock = DockStyle.Fill;
            this.Controls.Add(this.pnlButtons);
        }

        public ToolBarType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public int ButtonSpacing
        {
            get { return _ButtonSpacing; }
            set { _ButtonSpacing = value; }
        }

        public ToolBarButtons Buttons
        {
            get { return _Buttons; }
        }

        public void LoadToolBarControl()
        {
            // Clearing disposes the old buttons, which also removes them from the panel; loading
            // twice therefore leaves one set, and no duplicate key reaches Add.
            this._Buttons.Clear();

            if (this._Type == ToolBarType.DIBook)
            {
                this.AddButton(ButtonTypes.New, "NEW");
                this.AddButton(ButtonTypes.Delete, "DELETE");
                this.AddButton(ButtonTypes.Save, "SAVE");
            }
        }

        private void AddButton(ButtonTypes buttonType, string captionKey)
        {
            Button button = new Button();

            button.Text = DILanguage.GetLanguageString(captionKey);
            button.AutoSize = true;
            // The spacing is split between the two sides. A spacing of 10 gives 5 + 5, so
            // neighbours sit 10 apart; an odd 7 gives 3 + 3 by integer division, so they sit 6
            // apart.
            button.Margin = new Padding(_ButtonSpacing / 2, 8, _ButtonSpacing / 2, 8);
            button.Click += delegate(object sender, EventArgs e)
            {
                if (this.ButtonClicked != null)
                {
                    this.ButtonClicked(buttonType);
                }
            };

            this.pnlButtons.Controls.Add(button);
            this._Buttons.Add(buttonType, button);
        }
    }
}

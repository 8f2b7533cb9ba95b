/*
 * A modal dialog that lists the gallery folders stored in the gallery DB and returns the one the
 * user picks through SelectedGalleryPath. OK with a row selected stores that row's text and closes
 * with DialogResult.OK. OK with nothing selected shows a message and leaves the dialog open.
 * Cancel clears the path. The caller reads the property after ShowDialog returns.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevInfo.Lib.DI_LibBAL.Utility;
using DevInfo.Lib.DI_LibBAL.UI.Presentations.Gallery.Search.Search;
using DevInfo.UC.DI_UCMessageBoxControl;

namespace diBook
{
    public class frmSelectGalleryPath : DevInfo.UC.DI_UCRTLControl.RTLForm, ILanguage
    {
        private DevInfo.UC.DI_UCRTLControl.RTLPanel rtlPanel1;
        private DevInfo.UC.DI_UCRTLControl.RTLPanel rtlPanel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private DevInfo.UC.DI_UCRTLControl.RTLListView rtlListView1;

        private string _SelectedGalleryPath;

        private System.ComponentModel.IContainer components = null;

        private ToolTip Tooltip1 = null;

        public frmSelectGalleryPath()
        {
            this.InitializeComponent();

            //Assigns language specific strings to UI controls
            this.ApplyLanguageSettings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rtlPanel1 = new DevInfo.UC.DI_UCRTLControl.RTLPanel();
            this.rtlListView1 = new DevInfo.UC.DI_UCRTLControl.RTLListView();
            this.rtlPanel2 = new DevInfo.UC.DI_UCRTLControl.RTLPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.rtlPanel1.SuspendLayout();
            this.rtlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtlPanel1
            // 
            this.rtlPanel1.Controls.Add(this.rtlListView1);
            this.rtlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtlPanel1.Location = new System.Drawing.Point(0, 0);
            this.rtlPanel1.Name = "rtlPanel1";
            this.rtlPanel1.Size = new System.Drawing.Size(515, 144);
            this.rtlPanel1.TabIndex = 0;
            // 
            // rtlListView1
            // 
            this.rtlListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtlListView1.FullRowSelect = true;
            this.rtlListView1.GridLines = true;
            this.rtlListView1.HideSelection = false;
            this.rtlListView1.Location = new System.Drawing.Point(0, 0);
            this.rtlListView1.MultiSelect = false;
            this.rtlListView1.Name = "rtlListView1";
            this.rtlListView1.Size = new System.Drawing.Size(515, 144);
            this.rtlListView1.TabIndex = 0;
            this.rtlListView1.UseCompatibleStateImageBehavior = false;
            this.rtlListView1.View = System.Windows.Forms.View.List;
            // 
            // rtlPanel2
            // 
            this.rtlPanel2.Controls.Add(this.btnCancel);
            this.rtlPanel2.Controls.Add(this.btnOK);
            this.rtlPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtlPanel2.Location = new System.Drawing.Point(0, 144);
            this.rtlPanel2.Name = "rtlPanel2";
            this.rtlPanel2.Size = new System.Drawing.Size(515, 39);
            this.rtlPanel2.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(428, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(347, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSelectGalleryPath
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(515, 183);
            this.Controls.Add(this.rtlPanel1);
            this.Controls.Add(this.rtlPanel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectGalleryPath";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gallery path";
            this.Load += new System.EventHandler(this.frmSelectGalleryPath_Load);
            this.rtlPanel1.ResumeLayout(false);
            this.rtlPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// btnOK has no DialogResult set in the designer, so the form closes only when this handler
        /// sets one. With nothing selected it stays open after the message.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.rtlListView1.SelectedItems.Count > 0)
            {
                _SelectedGalleryPath = this.rtlListView1.SelectedItems[0].Text;

                this.DialogResult = DialogResult.OK;
            }
            else
            {
                _SelectedGalleryPath = string.Empty;

                MessageBoxControl.ShowMsg(DIMessage.MSG_SELECT_GALLERY_PATH, Msg_IconType.Information, Msg_ButtonType.OK);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _SelectedGalleryPath = string.Empty;

            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Adds the GalleryFolder column of each returned row as one list item. Any error is shown,
        /// and the list keeps whatever it already held.
        /// </summary>
        private void frmSelectGalleryPath_Load(object sender, EventArgs e)
        {
            try
            {
                GallerySearch objGallerySearch = new GallerySearch(Utility.GalleryDBPath);

                this.rtlListView1.Items.Clear();

                foreach (DataRow dr in objGallerySearch.GetAllGalleryFromDB().Rows)
                {
                    this.rtlListView1.Items.Add(dr["GalleryFolder"].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBoxControl.ShowErrorMessage(ex);
            }
        }

        private void SetToRTL()
        {
            if (DevInfo.Lib.DI_LibBAL.Utility.DILanguage.IsRTL)
            {
                this.Mirrored = true;
                this.rtlListView1.Mirrored = true;
                this.rtlPanel2.Mirrored = true;
            }
        }

        #region "--Getter Methods--"

        /// <summary>
        /// Null if the dialog closes without either button handler running, and empty after Cancel
        /// or an OK with nothing selected.
        /// </summary>
        public string SelectedGalleryPath
        {
            get { return _SelectedGalleryPath; }
        }

        #endregion

        #region ILanguage interface implementation, lanuage-specific strings

        /// <summary>
        /// Assigns language specific strings to UI controls
        /// </summary>
        public void ApplyLanguageSettings()
        {
            // Disposes any earlier tooltip so that repeated calls do not stack tooltips on the
            // same buttons.
            if (!(Tooltip1 == null))
            {
                Tooltip1.Dispose();
            }

            Tooltip1 = new ToolTip();

            // Localized text and right-to-left mirroring are applied only when a language file is
            // set; otherwise fixed English strings are used.
            if (!string.IsNullOrEmpty(Utility.LanguageFileNameWPath))
            {
                this.Text = DevInfo.Lib.DI_LibBAL.Utility.DILanguage.GetLanguageString("GALLERY_FOLDER");

                Tooltip1.SetToolTip(this.btnOK, DevInfo.Lib.DI_LibBAL.Utility.DILanguage.GetLanguageString("OK"));
                Tooltip1.SetToolTip(this.btnCancel, DevInfo.Lib.DI_LibBAL.Utility.DILanguage.GetLanguageString("Cancel"));

                this.SetToRTL();
            }
            else
            {
                this.Text = "Gallery folder";

                Tooltip1.SetToolTip(this.btnOK, "OK");
                Tooltip1.SetToolTip(this.btnCancel, "Cancel");
            }
        }

        #endregion
    }
}

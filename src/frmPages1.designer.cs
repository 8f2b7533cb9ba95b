namespace diBook
{
	partial class frmPages1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPages1));
            this.pnlBookMain = new DevInfo.UC.DI_UCRTLControl.RTLPanel();
            this.diImageEditorControl1 = new DevInfo.UC.DI_UCDIImageEditor.DIImageEditorControl();
            this.splitter2 = new DevInfo.UC.DI_UCRTLControl.RTLSplitter();
            this.imageTrayControl1 = new DevInfo.UC.DI_UCImageTrayControl.ImageTrayControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblSaveAs = new System.Windows.Forms.Label();
            this.pnlLeft = new DevInfo.UC.DI_UCRTLControl.RTLPanel();
            this.xpTBPageSetup = new SteepValley.Windows.Forms.ThemedControls.XPTaskBox();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.lblPageSize = new System.Windows.Forms.Label();
            this.cmbPageSize = new System.Windows.Forms.ComboBox();
            this.xpTBPages = new SteepValley.Windows.Forms.ThemedControls.XPTaskBox();
            this.imagePagesTrayControl1 = new DevInfo.UC.DI_UCImagePagesTrayControl.ImagePagesTrayControl();
            this.panel1 = new DevInfo.UC.DI_UCRTLControl.RTLPanel();
            this.picBoxDelete = new System.Windows.Forms.PictureBox();
            this.picBoxAdd = new System.Windows.Forms.PictureBox();
            this.xpTBSave = new SteepValley.Windows.Forms.ThemedControls.XPTaskBox();
            this.lblSave = new System.Windows.Forms.Label();
            this.lblPreview = new System.Windows.Forms.Label();
            this.pnlBookMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.xpTBPageSetup.SuspendLayout();
            this.xpTBPages.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxAdd)).BeginInit();
            this.xpTBSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBookMain
            // 
            this.pnlBookMain.Controls.Add(this.diImageEditorControl1);
            this.pnlBookMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBookMain.Location = new System.Drawing.Point(181, 0);
            this.pnlBookMain.Name = "pnlBookMain";
            this.pnlBookMain.Size = new System.Drawing.Size(804, 666);
            this.pnlBookMain.TabIndex = 2;
            // 
            // diImageEditorControl1
            // 
            this.diImageEditorControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diImageEditorControl1.ImagesTrayControl = null;
            this.diImageEditorControl1.Location = new System.Drawing.Point(0, 0);
            this.diImageEditorControl1.MaxImageSize = new System.Drawing.Size(500, 500);
            this.diImageEditorControl1.Name = "diImageEditorControl1";
            this.diImageEditorControl1.Size = new System.Drawing.Size(804, 666);
            this.diImageEditorControl1.TabIndex = 0;
            this.diImageEditorControl1.TargetFolderPath = null;
            this.diImageEditorControl1.ImageChanged += new DevInfo.UC.DI_UCImageTrayControl.ClientPanelUpdatedDelegate(this.DIImageEditor1_ImageChanged);
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(985, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 666);
            this.splitter2.TabIndex = 5;
            this.splitter2.TabStop = false;
            // 
            // imageTrayControl1
            // 
            this.imageTrayControl1.ClientLeftImagePanel = null;
            this.imageTrayControl1.ClientRightImagePanel = null;
            this.imageTrayControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.imageTrayControl1.Location = new System.Drawing.Point(988, 0);
            this.imageTrayControl1.Name = "imageTrayControl1";
            this.imageTrayControl1.Size = new System.Drawing.Size(235, 666);
            this.imageTrayControl1.TabIndex = 0;
            this.imageTrayControl1.TempFolderPath = "";
            this.imageTrayControl1.ThumbnailImageSize = new System.Drawing.Size(100, 100);
            this.imageTrayControl1.TrayType = DevInfo.Lib.DI_LibBAL.Controls.ImageTrayControl.ImageTrayType.Images_OneColumn;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkRate = 300;
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // lblSaveAs
            // 
            this.lblSaveAs.AutoSize = true;
            this.lblSaveAs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.errorProvider1.SetIconAlignment(this.lblSaveAs, System.Windows.Forms.ErrorIconAlignment.BottomLeft);
            this.lblSaveAs.Location = new System.Drawing.Point(9, 87);
            this.lblSaveAs.Name = "lblSaveAs";
            this.lblSaveAs.Size = new System.Drawing.Size(47, 13);
            this.lblSaveAs.TabIndex = 3;
            this.lblSaveAs.Text = "Save As";
            this.lblSaveAs.Click += new System.EventHandler(this.lblSaveAs_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.White;
            this.pnlLeft.BackgroundImage = global::diBook.Properties.Resources.PanelBg2;
            this.pnlLeft.Controls.Add(this.xpTBPageSetup);
            this.pnlLeft.Controls.Add(this.xpTBPages);
            this.pnlLeft.Controls.Add(this.xpTBSave);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(181, 666);
            this.pnlLeft.TabIndex = 3;
            // 
            // xpTBPageSetup
            // 
            this.xpTBPageSetup.BackColor = System.Drawing.Color.Transparent;
            this.xpTBPageSetup.Controls.Add(this.lblHeight);
            this.xpTBPageSetup.Controls.Add(this.lblWidth);
            this.xpTBPageSetup.Controls.Add(this.txtHeight);
            this.xpTBPageSetup.Controls.Add(this.txtWidth);
            this.xpTBPageSetup.Controls.Add(this.lblPageSize);
            this.xpTBPageSetup.Controls.Add(this.cmbPageSize);
            this.xpTBPageSetup.HeaderText = "Page setup";
            this.xpTBPageSetup.Icon = ((System.Drawing.Icon)(resources.GetObject("xpTBPageSetup.Icon")));
            this.xpTBPageSetup.Location = new System.Drawing.Point(6, -9);
            this.xpTBPageSetup.Name = "xpTBPageSetup";
            this.xpTBPageSetup.Padding = new System.Windows.Forms.Padding(4, 44, 4, 4);
            this.xpTBPageSetup.Size = new System.Drawing.Size(166, 137);
            this.xpTBPageSetup.TabIndex = 19;
            this.xpTBPageSetup.ThemeFormat.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.xpTBPageSetup.ThemeFormat.BodyFont = new System.Drawing.Font("Tahoma", 8F);
            this.xpTBPageSetup.ThemeFormat.BodyTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.xpTBPageSetup.ThemeFormat.BorderColor = System.Drawing.Color.White;
            this.xpTBPageSetup.ThemeFormat.ChevronDown = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDown")));
            this.xpTBPageSetup.ThemeFormat.ChevronDownHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDownHighlight")));
            this.xpTBPageSetup.ThemeFormat.ChevronUp = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUp")));
            this.xpTBPageSetup.ThemeFormat.ChevronUpHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUpHighlight")));
            this.xpTBPageSetup.ThemeFormat.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.xpTBPageSetup.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
            this.xpTBPageSetup.ThemeFormat.HeaderTextHighlightColor = System.Drawing.Color.Gray;
            this.xpTBPageSetup.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
            this.xpTBPageSetup.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.xpTBPageSetup.Expanded += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.ExpandedHandler(this.xpTBPageSetup_Collapsed);
            this.xpTBPageSetup.Collapsed += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.CollapsedHandler(this.xpTBPageSetup_Collapsed);
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(89, 92);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(15, 13);
            this.lblHeight.TabIndex = 5;
            this.lblHeight.Text = "H";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(11, 92);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(18, 13);
            this.lblWidth.TabIndex = 4;
            this.lblWidth.Text = "W";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(91, 108);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(68, 20);
            this.txtHeight.TabIndex = 3;
            this.txtHeight.Leave += new System.EventHandler(this.txtHeight_Leave);
            this.txtHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWidthHeight_KeyPress);
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(12, 108);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(72, 20);
            this.txtWidth.TabIndex = 2;
            this.txtWidth.Leave += new System.EventHandler(this.txtWidth_Leave);
            this.txtWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWidthHeight_KeyPress);
            // 
            // lblPageSize
            // 
            this.lblPageSize.AutoSize = true;
            this.lblPageSize.Location = new System.Drawing.Point(8, 47);
            this.lblPageSize.Name = "lblPageSize";
            this.lblPageSize.Size = new System.Drawing.Size(53, 13);
            this.lblPageSize.TabIndex = 1;
            this.lblPageSize.Text = "Page size";
            // 
            // cmbPageSize
            // 
            this.cmbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageSize.FormattingEnabled = true;
            this.cmbPageSize.Location = new System.Drawing.Point(12, 65);
            this.cmbPageSize.Name = "cmbPageSize";
            this.cmbPageSize.Size = new System.Drawing.Size(147, 21);
            this.cmbPageSize.TabIndex = 0;
            // 
            // xpTBPages
            // 
            this.xpTBPages.BackColor = System.Drawing.Color.Transparent;
            this.xpTBPages.Controls.Add(this.imagePagesTrayControl1);
            this.xpTBPages.Controls.Add(this.panel1);
            this.xpTBPages.HeaderText = "Pages";
            this.xpTBPages.Icon = ((System.Drawing.Icon)(resources.GetObject("xpTBPages.Icon")));
            this.xpTBPages.Location = new System.Drawing.Point(6, 120);
            this.xpTBPages.Name = "xpTBPages";
            this.xpTBPages.Padding = new System.Windows.Forms.Padding(4, 44, 4, 4);
            this.xpTBPages.Size = new System.Drawing.Size(166, 294);
            this.xpTBPages.TabIndex = 20;
            this.xpTBPages.ThemeFormat.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.xpTBPages.ThemeFormat.BodyFont = new System.Drawing.Font("Tahoma", 8F);
            this.xpTBPages.ThemeFormat.BodyTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.xpTBPages.ThemeFormat.BorderColor = System.Drawing.Color.White;
            this.xpTBPages.ThemeFormat.ChevronDown = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDown1")));
            this.xpTBPages.ThemeFormat.ChevronDownHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDownHighlight1")));
            this.xpTBPages.ThemeFormat.ChevronUp = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUp1")));
            this.xpTBPages.ThemeFormat.ChevronUpHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUpHighlight1")));
            this.xpTBPages.ThemeFormat.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.xpTBPages.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
            this.xpTBPages.ThemeFormat.HeaderTextHighlightColor = System.Drawing.Color.Gray;
            this.xpTBPages.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
            this.xpTBPages.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.xpTBPages.Expanded += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.ExpandedHandler(this.xpTBPageSetup_Collapsed);
            this.xpTBPages.Collapsed += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.CollapsedHandler(this.xpTBPageSetup_Collapsed);
            // 
            // imagePagesTrayControl1
            // 
            this.imagePagesTrayControl1.Location = new System.Drawing.Point(4, 39);
            this.imagePagesTrayControl1.Name = "imagePagesTrayControl1";
            this.imagePagesTrayControl1.SelectedDIBook = null;
            this.imagePagesTrayControl1.Size = new System.Drawing.Size(158, 222);
            this.imagePagesTrayControl1.TabIndex = 5;
            this.imagePagesTrayControl1.TempFolderPath = "";
            this.imagePagesTrayControl1.ImageSelected += new DevInfo.UC.DI_UCImagePagesTrayControl.ImageSelectedDelegate(this.imagePagesTrayControl1_ImageSelected);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.picBoxDelete);
            this.panel1.Controls.Add(this.picBoxAdd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(4, 264);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(158, 26);
            this.panel1.TabIndex = 4;
            // 
            // picBoxDelete
            // 
            this.picBoxDelete.BackgroundImage = global::diBook.Properties.Resources.delete_bn;
            this.picBoxDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBoxDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxDelete.Location = new System.Drawing.Point(34, 3);
            this.picBoxDelete.Name = "picBoxDelete";
            this.picBoxDelete.Size = new System.Drawing.Size(23, 21);
            this.picBoxDelete.TabIndex = 1;
            this.picBoxDelete.TabStop = false;
            this.picBoxDelete.Click += new System.EventHandler(this.picBoxDelete_Click);
            // 
            // picBoxAdd
            // 
            this.picBoxAdd.BackgroundImage = global::diBook.Properties.Resources.AddPage;
            this.picBoxAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBoxAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxAdd.Location = new System.Drawing.Point(9, 5);
            this.picBoxAdd.Name = "picBoxAdd";
            this.picBoxAdd.Size = new System.Drawing.Size(18, 18);
            this.picBoxAdd.TabIndex = 0;
            this.picBoxAdd.TabStop = false;
            this.picBoxAdd.Click += new System.EventHandler(this.picBoxAdd_Click);
            // 
            // xpTBSave
            // 
            this.xpTBSave.BackColor = System.Drawing.Color.Transparent;
            this.xpTBSave.Controls.Add(this.lblSaveAs);
            this.xpTBSave.Controls.Add(this.lblSave);
            this.xpTBSave.Controls.Add(this.lblPreview);
            this.xpTBSave.HeaderText = "Save";
            this.xpTBSave.Icon = ((System.Drawing.Icon)(resources.GetObject("xpTBSave.Icon")));
            this.xpTBSave.Location = new System.Drawing.Point(5, 410);
            this.xpTBSave.Name = "xpTBSave";
            this.xpTBSave.Padding = new System.Windows.Forms.Padding(4, 44, 4, 4);
            this.xpTBSave.Size = new System.Drawing.Size(166, 113);
            this.xpTBSave.TabIndex = 21;
            this.xpTBSave.ThemeFormat.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.xpTBSave.ThemeFormat.BodyFont = new System.Drawing.Font("Tahoma", 8F);
            this.xpTBSave.ThemeFormat.BodyTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.xpTBSave.ThemeFormat.BorderColor = System.Drawing.Color.White;
            this.xpTBSave.ThemeFormat.ChevronDown = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDown2")));
            this.xpTBSave.ThemeFormat.ChevronDownHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDownHighlight2")));
            this.xpTBSave.ThemeFormat.ChevronUp = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUp2")));
            this.xpTBSave.ThemeFormat.ChevronUpHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUpHighlight2")));
            this.xpTBSave.ThemeFormat.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.xpTBSave.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
            this.xpTBSave.ThemeFormat.HeaderTextHighlightColor = System.Drawing.Color.Gray;
            this.xpTBSave.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
            this.xpTBSave.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.xpTBSave.Expanded += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.ExpandedHandler(this.xpTBPageSetup_Collapsed);
            this.xpTBSave.Collapsed += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.CollapsedHandler(this.xpTBPageSetup_Collapsed);
            // 
            // lblSave
            // 
            this.lblSave.AutoSize = true;
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Location = new System.Drawing.Point(9, 67);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(32, 13);
            this.lblSave.TabIndex = 2;
            this.lblSave.Text = "Save";
            this.lblSave.Click += new System.EventHandler(this.lblSave_Click);
            // 
            // lblPreview
            // 
            this.lblPreview.AutoSize = true;
            this.lblPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPreview.Location = new System.Drawing.Point(8, 47);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(45, 13);
            this.lblPreview.TabIndex = 1;
            this.lblPreview.Text = "Preview";
            this.lblPreview.Click += new System.EventHandler(this.lblPreview_Click);
            // 
            // frmPages1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1223, 666);
            this.Controls.Add(this.pnlBookMain);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.imageTrayControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(819, 503);
            this.Name = "frmPages1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "diBook";
            this.Load += new System.EventHandler(this.frmPages_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPages_FormClosing);
            this.Resize += new System.EventHandler(this.frmPages_Resize);
            this.pnlBookMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.xpTBPageSetup.ResumeLayout(false);
            this.xpTBPageSetup.PerformLayout();
            this.xpTBPages.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxAdd)).EndInit();
            this.xpTBSave.ResumeLayout(false);
            this.xpTBSave.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private DevInfo.UC.DI_UCImageTrayControl.ImageTrayControl imageTrayControl1;
        private DevInfo.UC.DI_UCRTLControl.RTLPanel pnlBookMain;
        private DevInfo.UC.DI_UCRTLControl.RTLPanel pnlLeft;
        private DevInfo.UC.DI_UCRTLControl.RTLSplitter splitter2;
        internal SteepValley.Windows.Forms.ThemedControls.XPTaskBox xpTBPageSetup;
        internal SteepValley.Windows.Forms.ThemedControls.XPTaskBox xpTBPages;
        private System.Windows.Forms.Label lblPageSize;
        private System.Windows.Forms.ComboBox cmbPageSize;
        internal SteepValley.Windows.Forms.ThemedControls.XPTaskBox xpTBSave;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.Label lblSave;
        private DevInfo.UC.DI_UCRTLControl.RTLPanel panel1;
        private System.Windows.Forms.PictureBox picBoxAdd;
        private System.Windows.Forms.PictureBox picBoxDelete;
        private DevInfo.UC.DI_UCImagePagesTrayControl.ImagePagesTrayControl imagePagesTrayControl1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblSaveAs;
        private DevInfo.UC.DI_UCDIImageEditor.DIImageEditorControl diImageEditorControl1;
	}
}

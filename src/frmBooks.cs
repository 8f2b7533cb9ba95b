/*
 * Shows every book found under Utility.diBooksFolderPath as a cover-page thumbnail and lets the
 * user create, open, delete or add checked books to a gallery. A book is identified by its folder,
 * which is the parent of the folder holding its cover image. Utility.DIBooksSource is static
 * shared state: it is rebuilt from disk in Load, in SetImageViewControl and after a Save As.
 * SetToolBarControl reads its book count, so it runs after each rebuild. Load prepares folders and
 * the temp area first, and then sets up the toolbar and thumbnail view.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using DevInfo.Lib.DI_LibBAL.DIBookBAL;
using DevInfo.Lib.DI_LibBAL.Utility;
using DevInfo.Lib.DI_LibBAL.UI.Presentations.Gallery.Search.Search;
using DevInfo.Lib.DI_LibBAL.UI.Presentations.Gallery.Search.DBBuild;

using DevInfo.UC.DI_UCMessageBoxControl;
using DevInfo.UC.DI_UCToolbarControl;
using DevInfo.UC.DI_UCThumbnailViewerControl;
using DevInfo.UC.DI_UCImagesViewControl;

namespace diBook
{
    public class frmBooks : DevInfo.UC.DI_UCRTLControl.RTLForm
    {
        private DevInfo.UC.DI_UCRTLControl.RTLPanel rtlPnlTop;
        private DevInfo.UC.DI_UCRTLControl.RTLPanel rtlPnlMain;
        private System.Windows.Forms.PictureBox picBxNew;
        private System.Windows.Forms.PictureBox picBxEdit;
        private DevInfo.UC.DI_UCToolbarControl.ToolBarControl toolBarControl1;
        private DevInfo.UC.DI_UCImagesViewControl.ImagesViewControl imagesViewControl1;
        private DevInfo.UC.DI_UCRTLControl.RTLPanel rtlTop;
        private System.Windows.Forms.PictureBox pictureBox1;

        private System.ComponentModel.IContainer components = null;

        public frmBooks()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// If anything in the try block throws, including a missing temp folder, the rest of that
        /// block is skipped without notice, and the designer's logo and background images stay in
        /// place.
        /// </summary>
        private void frmBooks_Load(object sender, EventArgs e)
        {
            try
            {   
                //Set Title
                this.Text = "di Book";
                
                //If diBooksPath not exists, create.
                if (Directory.Exists(Utility.diBooksFolderPath) == false)
                {
                    Directory.CreateDirectory(Utility.diBooksFolderPath);
                }

                //To delete all the files on Temp Folder, so when its previously opened and closed unccessfully, so
                //old files should be deleted on next open.
                foreach (FileInfo fi in new DirectoryInfo(Utility.TempFolderPath).GetFiles())
                {
                    // Each file gets its own try so that one locked file does not stop the others
                    // from being deleted.
                    try
                    {
                        fi.Delete();
                    }
                    catch (Exception) 
                    {
                    }
                }

                this.pictureBox1.Image = Image.FromFile(Utility.GraphicsFolderPath + @"\dibook_logo.png");
                this.rtlTop.BackgroundImage = Image.FromFile(Utility.GraphicsFolderPath + @"\dibook_background.jpg");
            }
            catch (Exception)
            {
            }

            this.SetToRTL();

            this.imagesViewControl1.BackColor =  this.rtlPnlMain.BackColor; 

            // The source has to exist before SetToolBarControl reads DIBooks.Count;
            // SetImageViewControl then builds it again from the same folder.
            Utility.DIBooksSource = new DIBookSource(Utility.diBooksFolderPath);

            this.SetToolBarControl();
            this.SetImageViewControl();
        }

        #region UC events

        /// <summary>
        /// Only New, Delete and Save are handled; any other button type is ignored.
        /// </summary>
        private void toolBarControl1_ButtonClicked(ButtonTypes ButtonType)
        {
            switch (ButtonType)
            {
                case ButtonTypes.New:

                    this.GenerateNewBook();

                    break;
                case ButtonTypes.Delete:

                    this.DeleteDIBooks();

                    break;
                case ButtonTypes.Save:

                    this.SaveAsGallery();
                    
                    break;
                
            }
        }

        /// <summary>
        /// Checked items are cover image paths, and the book folder sits two levels above the file.
        /// For example, with C:\Books\A\Img\cover.jpg, GetDirectoryName gives C:\Books\A\Img and
        /// GetParent gives C:\Books\A, which is deleted together with everything in it.
        /// </summary>
        private void DeleteDIBooks()
        {
            List<string> CheckedFilePath = null;
            string BookFolder = string.Empty;

            try
            {
                CheckedFilePath = this.imagesViewControl1.GetCheckedItems();

                if (CheckedFilePath.Count > 0)
                {
                    DialogResult dr;

                    // With no language file the plain MessageBox is used, because the localized
                    // message box takes its text from that file.
                    if (string.IsNullOrEmpty(Utility.LanguageFileNameWPath))
                    {
                        dr = MessageBox.Show("Confirm to delete", "diBook", MessageBoxButtons.OKCancel);
                    }
                    else
                    {
                        dr = MessageBoxControl.ShowMsg(DIMessage.MSG_CONFIRM_TO_DELETE, Msg_IconType.Question, Msg_ButtonType.OKCancel);
                    }

                    if (dr == DialogResult.OK)
                    { 
                        //Detach the ImageViewer control from the DB, else its causes issues.
                        this.imagesViewControl1.Dispose();

                        // The list was read before the control was disposed, so the paths stay
                        // usable here.
                        foreach (string FilePath in CheckedFilePath)
                        {
                            BookFolder = Directory.GetParent(Path.GetDirectoryName(FilePath)).FullName; 

                            Directory.Delete(BookFolder, true);
                        }

                        // Rescans the books folder so the view and the shared source no longer
                        // list the deleted books.
                        this.SetImageViewControl();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            // Runs even after Cancel or an error, so the button states always match the current
            // source.
            this.SetToolBarControl();
        }

        /// <summary>
        /// Adds the book folder of each checked cover to the gallery chosen in
        /// frmSelectGalleryPath. If the dialog is cancelled, GalleryPath stays empty and nothing is
        /// added. The checked paths were captured before UncheckAll, so clearing the checks does
        /// not affect the loop.
        /// </summary>
        private void SaveAsGallery()
        {
            string GalleryPath = string.Empty;
            string BookFolder = string.Empty;

            List<string> CheckedFilePath = null;

            frmSelectGalleryPath objfrmSelectGalleryPath = null;
            GalleryDBBuild objDBBuild = null;

            try
            {
                CheckedFilePath = this.imagesViewControl1.GetCheckedItems();

                if (CheckedFilePath.Count > 0)
                {
                    objfrmSelectGalleryPath = new frmSelectGalleryPath();

                    if (objfrmSelectGalleryPath.ShowDialog() == DialogResult.OK)
                    {
                        GalleryPath = objfrmSelectGalleryPath.SelectedGalleryPath; 

                        //Uncheck selected items.
                        this.imagesViewControl1.UncheckAll();
                    }

                    // The builder is created whatever the dialog returns, but it is used only when
                    // a gallery path was chosen.
                    objDBBuild = new GalleryDBBuild(Utility.GalleryDBPath);
                    objfrmSelectGalleryPath.Dispose();
                }

                if (string.IsNullOrEmpty(GalleryPath) == false)
                {
                    foreach (string FilePath in CheckedFilePath)
                    {
                        BookFolder = Directory.GetParent(Path.GetDirectoryName(FilePath)).FullName;

                        objDBBuild.AddDIBookToGallery(BookFolder, GalleryPath);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void picBxNew_Click(object sender, EventArgs e)
        {
            this.GenerateNewBook();
        }

        /// <summary>
        /// The pages form edits a fresh temp copy of the template book. The dialog result is not
        /// used: the view is rescanned from disk in any case, so it shows whatever now exists in
        /// the books folder.
        /// </summary>
        private void GenerateNewBook()
        {
            frmPages1 objfrmPages = new frmPages1();

            //Do operating on Temp DIbook Copy. if cancelled/Closed then nothing will be saved.
            this.CreateTempDIBook();

            objfrmPages.SelectedDIBook = Utility.DIBooksSource.GetNewDIBook(Utility.TempDiBookPath);
            objfrmPages.IsNewBook = true;

            if (objfrmPages.ShowDialog() == DialogResult.OK)
            {
            }

            this.SetImageViewControl();

            objfrmPages.Dispose();
        }

        /// <summary>
        /// Removes any earlier temp book first, so files left by an earlier session never mix into
        /// the new copy. It then calls DICommon.CopyCompleteDirectory with the temp and source book
        /// paths. Errors are shown to the user, but GenerateNewBook still goes on.
        /// </summary>
        private void CreateTempDIBook()
        {
            try
            {
                if (Directory.Exists(Utility.TempDiBookPath))
                {
                    Directory.Delete(Utility.TempDiBookPath, true);
                }

                Directory.CreateDirectory(Utility.TempDiBookPath);

                DICommon.CopyCompleteDirectory(Utility.TempDiBookPath, Utility.SrcDIBookPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Disables every button and then enables only New. Save is enabled only when the gallery
        /// DB file exists and at least one book is loaded; without that file it stays disabled from
        /// the blanket disable. Delete is enabled whenever at least one book is loaded.
        /// </summary>
        private void SetToolBarControl()
        {
            this.toolBarControl1.Type = ToolBarType.DIBook;
            this.toolBarControl1.LoadToolBarControl();

            this.toolBarControl1.Buttons.Enabled = false;
            this.toolBarControl1.Buttons[ButtonTypes.New].Visible = true;
            this.toolBarControl1.Buttons[ButtonTypes.New].Enabled = true;

            if (string.IsNullOrEmpty(Utility.GalleryDBPath) == false && File.Exists(Utility.GalleryDBPath))
            {
                if (Utility.diBooksFolderPath != null && Utility.DIBooksSource.DIBooks.Count > 0)
                {
                    this.toolBarControl1.Buttons[ButtonTypes.Save].Enabled = true;
                }
                else
                {
                    this.toolBarControl1.Buttons[ButtonTypes.Save].Enabled = false;
                }
            }

            if (Utility.diBooksFolderPath != null && Utility.DIBooksSource.DIBooks.Count > 0)
            {
                this.toolBarControl1.Buttons[ButtonTypes.Delete].Enabled = true;
            }
            else
            {
                this.toolBarControl1.Buttons[ButtonTypes.Delete].Enabled = false;
            }
        }

        /// <summary>
        /// imageFolderPath is the folder holding the cover image, and its parent is the key into
        /// DIBooks. A click on an image that is not a known book does nothing.
        /// </summary>
        private void imagesViewControl1_ImageClicked(ThumbnailViewerControl sender, string imageFileNameWPath, string imageFolderPath)
        {
            frmPages1 objfrmPages;
            
            //Move a level up to fine DIBook Folder.
            string DIBookFolderPath = Directory.GetParent(imageFolderPath).FullName;

            if (Utility.DIBooksSource.DIBooks.ContainsKey(DIBookFolderPath))
            {
                DIBookSource TempDIBooksSource = null;

                objfrmPages = new frmPages1();
                objfrmPages.SelectedDIBook = Utility.DIBooksSource.DIBooks[DIBookFolderPath];
                objfrmPages.IsNewBook = false;

                if (objfrmPages.ShowDialog() == DialogResult.OK)
                {
                    // After Save As the folder is rescanned, and any key missing from the current
                    // source gets its cover loaded into the view. The new scan then replaces the
                    // shared source.
                    if (objfrmPages.IsSaveAsClicked)
                    {
                        //copies the given book
                        TempDIBooksSource = new DIBookSource(Utility.diBooksFolderPath);

                        foreach (string PartialFolder in TempDIBooksSource.DIBooks.Keys)
                        {
                            if (!Utility.DIBooksSource.DIBooks.ContainsKey(PartialFolder))
                            {
                                //Also new book need to be shown on this page after save as.
                                this.imagesViewControl1.LoadImage(PartialFolder + "\\" + TempDIBooksSource.DIBooks[PartialFolder].CoverPagePath);
                            }
                        }
                        
                        Utility.DIBooksSource = TempDIBooksSource;
                    }
                }

                objfrmPages.Dispose();

                // Reloads the clicked thumbnail from the current source entry, so a changed cover
                // page shows after Edit or Save As.
                sender.ClearImage();

                //Update Thumbnail in the ImageControl after Edit/SaveAs 
                sender.LoadThumbnailViewerControl(DIBookFolderPath + "\\" + Utility.DIBooksSource.DIBooks[DIBookFolderPath].CoverPagePath, 
                    new DirectoryInfo(DIBookFolderPath).Name, false);
            }
        }


        /// <summary>
        /// Rebuilds the shared source from disk and loads the distinct cover paths into the view.
        /// If two book folders map to the same path value, that path is listed once. The toolbar is
        /// refreshed afterwards because the book count may have changed.
        /// </summary>
        private void SetImageViewControl()
        {
            Utility.DIBooksSource = new DIBookSource(Utility.diBooksFolderPath);

            //Group the CoverPagePath (different path may have same name)
            Dictionary<string, string> CoverPages = Utility.DIBooksSource.GetCoverPages();
            
            List<string> FilesList = new List<string>();
            
            foreach (string DIBookFolder in CoverPages.Keys)
            {
                if (!FilesList.Contains(CoverPages[DIBookFolder]))
                {
                    FilesList.Add(CoverPages[DIBookFolder]);
                }
            }
    
            this.imagesViewControl1.LoadControl(FilesList);
            this.SetToolBarControl();
        }
        #endregion
             
        /// <summary>
        /// Mirroring is applied only for right-to-left languages; otherwise the designer layout
        /// stays as it is.
        /// </summary>
        private void SetToRTL()
        {
            if (DevInfo.Lib.DI_LibBAL.Utility.DILanguage.IsRTL)
            {
                this.Mirrored = true;

                this.rtlPnlMain.RightToLeft = RightToLeft.Yes;
                this.rtlTop.Mirrored = true;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The layout stacks a 71-pixel banner at the top and a 45-pixel toolbar panel at y=71, and
        /// the main panel fills the rest: 350 - 116 = 234 pixels. The designer toolbar type
        /// DIBookPages is replaced with DIBook in SetToolBarControl.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBooks));
            this.rtlPnlTop = new DevInfo.UC.DI_UCRTLControl.RTLPanel();
            this.toolBarControl1 = new DevInfo.UC.DI_UCToolbarControl.ToolBarControl();
            this.picBxEdit = new System.Windows.Forms.PictureBox();
            this.picBxNew = new System.Windows.Forms.PictureBox();
            this.rtlPnlMain = new DevInfo.UC.DI_UCRTLControl.RTLPanel();
            this.imagesViewControl1 = new DevInfo.UC.DI_UCImagesViewControl.ImagesViewControl();
            this.rtlTop = new DevInfo.UC.DI_UCRTLControl.RTLPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rtlPnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBxNew)).BeginInit();
            this.rtlPnlMain.SuspendLayout();
            this.rtlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // rtlPnlTop
            // 
            this.rtlPnlTop.BackColor = System.Drawing.Color.White;
            this.rtlPnlTop.Controls.Add(this.toolBarControl1);
            this.rtlPnlTop.Controls.Add(this.picBxEdit);
            this.rtlPnlTop.Controls.Add(this.picBxNew);
            this.rtlPnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.rtlPnlTop.Location = new System.Drawing.Point(0, 71);
            this.rtlPnlTop.Name = "rtlPnlTop";
            this.rtlPnlTop.Size = new System.Drawing.Size(789, 45);
            this.rtlPnlTop.TabIndex = 0;
            // 
            // toolBarControl1
            // 
            this.toolBarControl1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.toolBarControl1.ButtonSpacing = 12;
            this.toolBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBarControl1.Location = new System.Drawing.Point(0, 0);
            this.toolBarControl1.Name = "toolBarControl1";
            this.toolBarControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolBarControl1.Size = new System.Drawing.Size(789, 45);
            this.toolBarControl1.TabIndex = 2;
            this.toolBarControl1.Type = DevInfo.UC.DI_UCToolbarControl.ToolBarType.DIBookPages;
            this.toolBarControl1.ButtonClicked += new DevInfo.UC.DI_UCToolbarControl.ToolBarControl.ButtonClickedDelegate(this.toolBarControl1_ButtonClicked);
            // 
            // picBxEdit
            // 
            this.picBxEdit.BackgroundImage = global::diBook.Properties.Resources.file_edit;
            this.picBxEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picBxEdit.Location = new System.Drawing.Point(32, 8);
            this.picBxEdit.Name = "picBxEdit";
            this.picBxEdit.Size = new System.Drawing.Size(23, 22);
            this.picBxEdit.TabIndex = 1;
            this.picBxEdit.TabStop = false;
            // 
            // picBxNew
            // 
            this.picBxNew.BackgroundImage = global::diBook.Properties.Resources.file_new;
            this.picBxNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picBxNew.Location = new System.Drawing.Point(3, 8);
            this.picBxNew.Name = "picBxNew";
            this.picBxNew.Size = new System.Drawing.Size(23, 22);
            this.picBxNew.TabIndex = 0;
            this.picBxNew.TabStop = false;
            this.picBxNew.Click += new System.EventHandler(this.picBxNew_Click);
            // 
            // rtlPnlMain
            // 
            this.rtlPnlMain.BackColor = System.Drawing.Color.Gainsboro;
            this.rtlPnlMain.Controls.Add(this.imagesViewControl1);
            this.rtlPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtlPnlMain.Location = new System.Drawing.Point(0, 116);
            this.rtlPnlMain.Name = "rtlPnlMain";
            this.rtlPnlMain.Size = new System.Drawing.Size(789, 234);
            this.rtlPnlMain.TabIndex = 1;
            // 
            // imagesViewControl1
            // 
            this.imagesViewControl1.BackColor = System.Drawing.Color.Gainsboro;
            this.imagesViewControl1.Location = new System.Drawing.Point(12, 27);
            this.imagesViewControl1.Name = "imagesViewControl1";
            this.imagesViewControl1.Size = new System.Drawing.Size(765, 251);
            this.imagesViewControl1.TabIndex = 0;
            this.imagesViewControl1.ViewType = DevInfo.UC.DI_UCImagesViewControl.ImageViewType.GalleryView;
            this.imagesViewControl1.ImageClicked += new DevInfo.UC.DI_UCImagesViewControl.ImageClickedDelegate(this.imagesViewControl1_ImageClicked);
            // 
            // rtlTop
            // 
            this.rtlTop.BackgroundImage = global::diBook.Properties.Resources.dibook_background;
            this.rtlTop.Controls.Add(this.pictureBox1);
            this.rtlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.rtlTop.Location = new System.Drawing.Point(0, 0);
            this.rtlTop.Name = "rtlTop";
            this.rtlTop.Size = new System.Drawing.Size(789, 71);
            this.rtlTop.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::diBook.Properties.Resources.dibook_logo;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(226, 71);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // frmBooks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 350);
            this.Controls.Add(this.rtlPnlMain);
            this.Controls.Add(this.rtlPnlTop);
            this.Controls.Add(this.rtlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBooks";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "diBook";
            this.Load += new System.EventHandler(this.frmBooks_Load);
            this.rtlPnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBxNew)).EndInit();
            this.rtlPnlMain.ResumeLayout(false);
            this.rtlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

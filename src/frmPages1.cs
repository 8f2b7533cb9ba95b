/*
 * A Windows Forms editor for the pages of one book: the pages tray lists the pages, the image
 * editor edits the selected page, and the image tray offers images to place on it. On load the
 * form points all three controls at the temp folder, reads the book's stored image sizes and paper
 * size, loads the pages and only then wires the paper-size combo. Choosing a page first saves the
 * editor's image for the previous page and then loads the new one. Preview, Save and Save As each
 * save the current image and write the book's page data with the chosen paper size before doing
 * anything else. Closing the form runs Save As for a new book and Save otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.XPath;
using System.Xml.Xsl;

using DevInfo.Lib.DI_LibBAL.Utility;
using DevInfo.Lib.DI_LibBAL.DIBookBAL;
using DevInfo.UC.DI_UCDIImageEditor;
using DevInfo.UC.DI_UCImagePagesTrayControl;
using DevInfo.UC.DI_UCMessageBoxControl;


namespace diBook
{
    public partial class frmPages1 : DevInfo.UC.DI_UCRTLControl.RTLForm, DevInfo.Lib.DI_LibBAL.Utility.ILanguage
    {
        /// <summary>
        /// Page shown in the editor; starts at 1. Page switches save the editor's image to this
        /// page before it is replaced, so it must only change after that save.
        /// </summary>
        private int SelectedPageNo = 1;
        private int LeftPageNo = -1;
        private int RightPageNo = -1;
        /// <summary>
        /// Original image size per page number, replaced from the book on load; a page with no
        /// entry is given an empty Size in the editor.
        /// </summary>
        private Dictionary<int, Size> PageImagesOriginalSize = new Dictionary<int, Size>();
        private System.Windows.Forms.ToolTip Tooltip1;
        /// <summary>
        /// Must be set before the form loads, since the Load handler reads its folder, pages and
        /// sizes without a null check.
        /// </summary>
        private DIBookInfo _SelectedDIBook = null;
        /// <summary>
        /// Becomes true only in Save As, and only when the form's DialogResult is OK afterwards.
        /// </summary>
        private bool _IsSaveAsClicked = false;
        /// <summary>
        /// Chooses which save path runs on closing; cleared by a Save As that returns OK, or by
        /// Save writing a .diBook.
        /// </summary>
        private bool _IsNewBook = true;

        public DIBookInfo SelectedDIBook
        {
            get { return _SelectedDIBook; }
            set { _SelectedDIBook = value; }
        }

        public bool IsSaveAsClicked
        {
            get
            {
                return _IsSaveAsClicked;
            }
        }

        public bool IsNewBook
        {
            get
            {
                return _IsNewBook;
            }
            set
            {
                _IsNewBook = value;
            }
        }

        /// <summary>
        /// The combo is filled here while its SelectedValueChanged handler is not yet attached, so
        /// selecting its first item does not resize the form or load a page.
        /// </summary>
        public frmPages1()
        {
            InitializeComponent();
            FillPageSizes();
            ApplyLanguageSettings();
        }

        /// <summary>
        /// Hides Control.Dispose: disposes the two trays, then the form itself.
        /// </summary>
        public new void Dispose()
        {
            imagePagesTrayControl1.Dispose();
            imageTrayControl1.Dispose();
            base.Dispose();
        }

        private void frmPages_Load(object sender, System.EventArgs e)
        {
            imageTrayControl1.TempFolderPath = Utility.TempFolderPath;            
            diImageEditorControl1.TempFolderPath = Utility.TempFolderPath;
            imagePagesTrayControl1.TempFolderPath = Utility.TempFolderPath;
            
            diImageEditorControl1.PageLabelCaption = DILanguage.GetLanguageString("PAGE");
            diImageEditorControl1.ImagesTrayControl = imageTrayControl1;
            // Images placed by the editor go into the "pages" subfolder of the book folder.
            diImageEditorControl1.TargetFolderPath = System.IO.Path.Combine(_SelectedDIBook.FolderPath, "pages");
            diImageEditorControl1.TrayType = DevInfo.Lib.DI_LibBAL.Controls.ImageTrayControl.ImageTrayType.Images_OneColumn;

            // Order matters: SetPaperSize selects the combo item before the handler is attached,
            // so no page loads before LoadPages has filled the pages tray.
            PageImagesOriginalSize = this._SelectedDIBook.GetPagesImageSize();
            SetPaperSize(_SelectedDIBook.GetPaperSize());
            LoadPages();
            xpTBPages.Expand();
            ResizeForm();
            cmbPageSize.SelectedValueChanged += new EventHandler(cmbPageSize_SelectedValueChanged);
            // Invoked once by hand so that the form is sized and page 1 (SelectedPageNo's start
            // value) is loaded into the editor.
            cmbPageSize_SelectedValueChanged(sender, e);

            // Centred on the working area only after ResizeForm has set the final size.
            this.Top = ((SystemInformation.WorkingArea.Height - this.Height) / 2);
            this.Left = (SystemInformation.WorkingArea.Width - this.Width) / 2;
        }

        /// <summary>
        /// Every close runs a save path; for a book that is not new, Save only shows a dialog while
        /// the book still lives in the temp folder.
        /// </summary>
        private void frmPages_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (_IsNewBook == true)
            {
                lblSaveAs_Click(sender, e);
            }
            else
            {
                lblSave_Click(sender, e);
            }
        }

        private void frmPages_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Offers only the default printer's Letter, A3, A4 and A5 sizes; every other kind, A4Small
        /// included, is skipped.
        /// </summary>
        private void FillPageSizes()
        {
            PrintDocument printDocument = new PrintDocument();

            cmbPageSize.Items.Clear();
            cmbPageSize.DisplayMember = "PaperName";
            foreach (PaperSize p in printDocument.PrinterSettings.PaperSizes)
            {
                switch (p.Kind)
                {
                    case PaperKind.Letter:
                    case PaperKind.A3:
                    case PaperKind.A4:
                    case PaperKind.A5:
                        cmbPageSize.Items.Add(p);
                        break;
                    case PaperKind.A4Small:
                        continue;
                }
            }

            // The custom entry is added after the printer sizes, so it is always the last item and
            // the list is never empty.
            PaperSize customPaper = new PaperSize(DILanguage.GetLanguageString("ADVMAP_CUSTOM"), Constants.DefaultPageWidth, Constants.DefaultPageHeight);
            cmbPageSize.Items.Add(customPaper);

            if (cmbPageSize.Items.Count > 0)
            {
                cmbPageSize.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Looks for an item whose width and height both equal the stored size. With no match the
        /// loop ends with index equal to Count, so index - 1 selects the custom entry and the
        /// stored numbers go into the text boxes. Example: a stored 600x800 that no printer size
        /// matches selects custom with width "600" and height "800".
        /// </summary>
        private void SetPaperSize(Size pageSize)
        {
            PaperSize paper;
            int index = 0;
            cmbPageSize.SelectedIndex = -1;
            while (index < cmbPageSize.Items.Count)
            {
                paper = (PaperSize)cmbPageSize.Items[index];
                if ((paper.Height == pageSize.Height) && (paper.Width == pageSize.Width))
                {
                    cmbPageSize.SelectedIndex = cmbPageSize.Items.IndexOf(cmbPageSize.Items[index]);
                    break;
                }
                index++;
            }

            if (cmbPageSize.SelectedIndex == -1)
            {
                cmbPageSize.SelectedIndex = index - 1;
                txtHeight.Text = pageSize.Height.ToString();
                txtWidth.Text = pageSize.Width.ToString();
            }
        }

        /// <summary>
        /// Wired to both Expanded and Collapsed of all three task boxes; it restacks them with
        /// 3-pixel gaps. Example: a setup box 137 high puts Pages at 137, and Pages 294 high puts
        /// Save at 434.
        /// </summary>
        private void xpTBPageSetup_Collapsed(object sender, System.EventArgs e)
        {
            xpTBPageSetup.Top = -3;
            xpTBPages.Top = xpTBPageSetup.Top + xpTBPageSetup.Height + 3;
            xpTBSave.Top = xpTBPages.Top + xpTBPages.Height + 3;
        }

        private void pnlPageHolder_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Runs only when the new file differs, compared case-insensitively, from the page's stored
        /// relative path.
        /// </summary>
        private void DIImageEditor1_ImageChanged(int pageNo, string fileNameWPath)
        {
            if (_SelectedDIBook.Pages[pageNo].ToLower() != ("pages//" + Path.GetFileName(fileNameWPath)).ToLower())
            {
                errorProvider1.Clear();
                if (!string.IsNullOrEmpty(fileNameWPath))
                {
                    try
                    {
                        string sTargetFile = _SelectedDIBook.FolderPath + "\\pages\\" + System.IO.Path.GetFileName(fileNameWPath).ToLower();
                        // A file of the same name already in the pages folder is kept and not
                        // overwritten, and the page then points to that file.
                        if (!File.Exists(sTargetFile))
                        {
                            System.IO.File.Copy(fileNameWPath, sTargetFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxControl.ShowErrorMessage(ex);
                    }

                    // Set even when the copy failed, since the catch above only reports the error.
                    // An empty path leaves the entry unchanged but still refreshes the thumbnail.
                    _SelectedDIBook.Pages[pageNo] = "pages//" + System.IO.Path.GetFileName(fileNameWPath).ToLower();
                }

                imagePagesTrayControl1.ResetImage(pageNo);
            }

            pnlPageHolder_Resize(this, null);
        }

        /// <summary>
        /// Also updates the UI: it enables the width and height boxes for the custom entry and
        /// disables them otherwise. Custom values that are empty or larger than the defaults are
        /// rewritten to the defaults, so a custom size never exceeds them. Example: a blank width
        /// box returns, and shows, the default width.
        /// </summary>
        private Size GetSelectedPaperSize()
        {
            Size size;
            PaperSize paper = (PaperSize)cmbPageSize.SelectedItem;
            if (paper.Kind == PaperKind.Custom)
            {
                txtWidth.Enabled = true;
                txtHeight.Enabled = true;
                if ((txtWidth.Text.Length == 0) || (Convert.ToInt32(txtWidth.Text) > Constants.DefaultPageWidth))
                {
                    txtWidth.Text = Constants.DefaultPageWidth.ToString();
                }
                if ((txtHeight.Text.Length == 0) || (Convert.ToInt32(txtHeight.Text) > Constants.DefaultPageHeight))
                {
                    txtHeight.Text = Constants.DefaultPageHeight.ToString();
                }
                size = new Size(Convert.ToInt32(txtWidth.Text), Convert.ToInt32(txtHeight.Text));
            }
            else
            {
                txtWidth.Enabled = false;
                txtHeight.Enabled = false;
                size = new Size(paper.Width, paper.Height);
            }
            return size;
        }

        /// <summary>
        /// Also called from both text boxes' Leave handlers. Reselecting the current page saves the
        /// editor's image under the new size limit and reloads it.
        /// </summary>
        private void cmbPageSize_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (cmbPageSize.SelectedItem != null)
            {
                ResizeForm();
                if (_SelectedDIBook != null)
                {
                    imagePagesTrayControl1_ImageSelected(SelectedPageNo, _SelectedDIBook.Pages[SelectedPageNo]);
                }
            }
        }

        /// <summary>
        /// The editor is undocked while its MaxImageSize is set and its size is read, then docked
        /// to Fill again. Example: 181 (left panel) + 3 (splitter) + 235 (tray) + an editor 600
        /// wide gives a form 1019 wide. The height is the editor's plus 10, never under 570.
        /// </summary>
        private void ResizeForm()
        {
            if (cmbPageSize.SelectedItem != null)
            {
                Size paperSize = GetSelectedPaperSize();
                imageTrayControl1.PaperPageSize = paperSize;

                diImageEditorControl1.Dock = DockStyle.None;
                diImageEditorControl1.MaxImageSize = paperSize;
                this.Width = pnlLeft.Width + splitter2.Width + imageTrayControl1.Width + diImageEditorControl1.Width;
                this.Height = diImageEditorControl1.Height + 10;
                if (this.Height < 570)
                {
                    this.Height = 570;
                }               
                diImageEditorControl1.Dock = DockStyle.Fill;
                diImageEditorControl1.BringToFront();
            }
        }

        private void DisposeInnerControls(Control parentControl)
        {
            foreach (Control item in parentControl.Controls)
            {
                item.Dispose();
            }
        }

        private void LoadPages()
        {
            if (_SelectedDIBook != null)
            {
                // A saved book shows its folder name in the title; a book still in the temp folder
                // gets the plain title.
                if (_SelectedDIBook.FolderPath != Utility.TempDiBookPath)
                {
                    System.IO.DirectoryInfo dirInfo = new DirectoryInfo(_SelectedDIBook.FolderPath);
                    this.Text = "di Book-" + dirInfo.Name;
                }
                else
                {
                    this.Text = "di Book";
                }

                imagePagesTrayControl1.SelectedDIBook = this._SelectedDIBook;
                imagePagesTrayControl1.LoadPages();
            }
        }

        private void imagePagesTrayControl1_ImageSelected(int pageNo, string fileName)
        {
            string sImageFileWPath = string.Empty;
           
            try
            {
                // Any failure while saving the previous page is ignored so that switching pages
                // still goes ahead.
                try
                {
                    // Uses the selected paper size, the custom one from the width and height
                    // boxes, as the size limit for the save.
                    diImageEditorControl1.MaxImageSize = GetSelectedPaperSize();
                    diImageEditorControl1.SaveImage();
                    imagePagesTrayControl1.ResetImage(SelectedPageNo);
                }
                catch (Exception)
                {
                }

                // Updated only after the save above, so that the save targets the page being left.
                SelectedPageNo = pageNo;

                imageTrayControl1.PaperPageSize = GetSelectedPaperSize();
                // Page file names are relative to the book folder.
                sImageFileWPath = System.IO.Path.Combine(this._SelectedDIBook.FolderPath, fileName);
                diImageEditorControl1.PageNo = pageNo;

                if (this.PageImagesOriginalSize.ContainsKey(pageNo))
                {
                    this.diImageEditorControl1.ImageOriginalSize = this.PageImagesOriginalSize[pageNo];
                }
                else
                {
                    this.diImageEditorControl1.ImageOriginalSize = new Size();
                }

                this.diImageEditorControl1.LoadImage(sImageFileWPath, false);
            }
            catch (Exception err)
            {
                // Wraps any failure in an ApplicationException that carries the original
                // exception's full text.
                throw new ApplicationException(err.ToString());
            }
        }

        private void SetPagePanel(int pageNo, Panel pagePanel, Label lblPageNo)
        {
            string imageFileWPath = string.Empty;

            imageFileWPath = this._SelectedDIBook.Pages[pageNo];

            if (Path.GetExtension(imageFileWPath).ToLower() == ".swf".ToLower())
            {
            }
            else
            {
                SetBackgroundImage(pagePanel, imageFileWPath);
            }

            lblPageNo.Text = pageNo.ToString();
            lblPageNo.Visible = true;
        }

        private void SetBackgroundImage(Panel pnl, string imageFileName)
        {
        }

        private void picBoxAdd_Click(object sender, System.EventArgs e)
        {
            imagePagesTrayControl1.AddPages(true);
        }

        private void lblPreview_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Both steps come first so the preview shows the latest edits.
                SaveCurrentImage();
                UpdatePageXmlFile();

                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // Mono cannot start a document, so the desktop's opener is started with it.
                    Process.Start("xdg-open", "\"" + Path.GetFullPath(this._SelectedDIBook.FolderPath + "\\Default.html") + "\"");
                }
                else
                {
                    Process.Start(this._SelectedDIBook.FolderPath + "\\Default.html");
                }
            }
            catch (Exception err)
            {
                MessageBoxControl.ShowErrorMessage(err);
            }
        }

        /// <summary>
        /// True only if every page's file exists under the book folder; a book with no pages counts
        /// as valid.
        /// </summary>
        private bool ISValidFileSelection()
        {
            bool isValid = true;
            foreach (string file in this._SelectedDIBook.Pages.Values)
            {
                if (!File.Exists(Path.Combine(this._SelectedDIBook.FolderPath, file)))
                {
                    isValid = false;
                    break;
                }
            }

            return isValid;
        }

        /// <summary>
        /// True when no page file exists, or when page 1's file is missing even though others
        /// exist. Example: page 1 missing and page 2 present ends the loop with false, then the
        /// page 1 check sets it back to true.
        /// </summary>
        private bool IsDIBookEmpty()
        {
            bool isInValid = true;
            foreach (string file in this._SelectedDIBook.Pages.Values)
            {
                if (File.Exists(Path.Combine(this._SelectedDIBook.FolderPath, file)))
                {
                    isInValid = false;
                    break;
                }
            }

            if (isInValid == false)
            {
                if (!File.Exists(Path.Combine(this._SelectedDIBook.FolderPath, this._SelectedDIBook.Pages[1])))
                {
                    isInValid = true;
                }
            }

            return isInValid;
        }

        private void lblSaveAs_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Utility.diBooksFolderPath;

            this.SaveCurrentImage();
            UpdatePageXmlFile();

            // For an empty book no dialog appears and nothing is reported.
            if (IsDIBookEmpty() == false)
            {
                saveFileDialog.Filter = "diBook(*.diBook)|*.diBook|Adodbe PDF(*.pdf)|*.pdf";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Set before SaveBook: Mono raises FormClosing inside its DialogResult setter.
                    _IsNewBook = false;
                    // A .pdf is exported without copying the book folder, so the book keeps its
                    // current folder.
                    if (Path.GetExtension(saveFileDialog.FileName).ToLower() == ".pdf".ToLower())
                    {
                        Utility.ExportBookIntoPDF(saveFileDialog.FileName, this._SelectedDIBook);
                    }
                    else
                    {
                        SaveBook(saveFileDialog.FileName);
                    }

                    // On a modal form this closes it, which raises FormClosing again; with
                    // _IsNewBook already false, that runs the Save path.
                    this.DialogResult = DialogResult.OK;
                }

                // Checks the form's DialogResult rather than the dialog's, so an OK set earlier
                // also counts.
                if (this.DialogResult == DialogResult.OK)
                {
                    this._IsSaveAsClicked = true;
                }
            }
        }

        private void ShowInvalidFileFormatMsg()
        {
            MessageBoxControl.ShowMsg(DIMessage.INVALID_FILE_FORMAT, Msg_IconType.Warning, Msg_ButtonType.OKOnly);
        }

        private void lblSave_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Utility.diBooksFolderPath;

            this.SaveCurrentImage();
            UpdatePageXmlFile();

            // Writing the page data above is the whole save for a book that has left the temp
            // folder; the dialog appears only for a book still stored there.
            if (this._SelectedDIBook.FolderPath == Utility.TempDiBookPath)
            {
                saveFileDialog.Filter = "diBook(*.diBook)|*.diBook|Adodbe PDF(*.pdf)|*.pdf";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (Path.GetExtension(saveFileDialog.FileName).ToLower() == ".pdf".ToLower())
                    {
                        Utility.ExportBookIntoPDF(saveFileDialog.FileName, this._SelectedDIBook);
                    }
                    else
                    {
                        // Unlike Save As, a PDF export here leaves the book marked as new.
                        _IsNewBook = false;
                        SaveBook(saveFileDialog.FileName);
                    }
                }
            }
        }

        /// <summary>
        /// Errors are shown rather than thrown, so callers go on to write the page data.
        /// </summary>
        private void SaveCurrentImage()
        {
            try
            {
                diImageEditorControl1.SaveImage();
            }
            catch (Exception ex)
            {
                MessageBoxControl.ShowErrorMessage(ex);
            }
        }

        private void UpdatePageXmlFile()
        {
            // The paper size goes through GetSelectedPaperSize, so custom values are clamped
            // before they are saved.
            Utility.DIBooksSource.SaveDIBook(this._SelectedDIBook, GetSelectedPaperSize());            
        }

        /// <summary>
        /// Only the chosen file's name is used: "MyBook.diBook" becomes a folder MyBook under the
        /// books folder, whatever directory was picked.
        /// </summary>
        private void SaveBook(string fileName)
        {
            string bookFolderPath = string.Empty;

            bookFolderPath = Utility.diBooksFolderPath + "\\" + Path.GetFileNameWithoutExtension(fileName);
            Directory.CreateDirectory(bookFolderPath);
            
            DICommon.CopyCompleteDirectory(bookFolderPath, this._SelectedDIBook.FolderPath);
            // The book is repointed at the new folder after the copy, so later saves and the
            // window title use it.
            this._SelectedDIBook.FolderPath = bookFolderPath;
            Utility.DIBooksSource.DIBooks.Add(bookFolderPath, this._SelectedDIBook);
            // Closes a modal form, raising FormClosing with _IsNewBook already false.
            this.DialogResult = DialogResult.OK;
        }

        private void picBoxDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                imagePagesTrayControl1.DeleteSelectedPage();
            }
            catch (Exception err)
            {
                MessageBoxControl.ShowErrorMessage(err);
            }
        }

        /// <summary>
        /// Swallows every key except digits and backspace, so typed input stays numeric.
        /// </summary>
        private void txtWidthHeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!((e.KeyChar == '\b') || ((e.KeyChar >= '0') && (e.KeyChar <= '9'))))
            {
                e.Handled = true;
            }
        }

        private void txtWidth_Leave(object sender, System.EventArgs e)
        {
            // Applies the same clamp as GetSelectedPaperSize; height is clamped through the
            // handler call instead.
            if ((txtWidth.Text.Length == 0) || (Convert.ToInt32(txtWidth.Text) > Constants.DefaultPageWidth))
            {
                txtWidth.Text = Constants.DefaultPageWidth.ToString();
            }
            cmbPageSize_SelectedValueChanged(sender, e);
        }

        private void txtHeight_Leave(object sender, System.EventArgs e)
        {
            cmbPageSize_SelectedValueChanged(sender, e);
        }

        private void SetToRTL()
        {
            // Mirroring is applied only for a right-to-left language, and only when a language
            // file is set.
            if (DILanguage.IsRTL)
            {
                this.Mirrored = true;
                xpTBPages.RightToLeft = RightToLeft.Yes;
                xpTBPageSetup.RightToLeft = RightToLeft.Yes;
                xpTBSave.RightToLeft = RightToLeft.Yes;
                pnlBookMain.Mirrored = true;
            }
        }

        public void ApplyLanguageSettings()
        {
            // Disposing the previous tooltip keeps repeated language changes from stacking
            // tooltips.
            if (Tooltip1 != null)
            {
                Tooltip1.Dispose();
            }

            this.Tooltip1 = new System.Windows.Forms.ToolTip();

            if (!String.IsNullOrEmpty(Utility.LanguageFileNameWPath))
            {
                SetToRTL();

                lblWidth.Text = DILanguage.GetLanguageString("WIDTH");
                lblHeight.Text = DILanguage.GetLanguageString("HEIGHT");
                xpTBPageSetup.HeaderText = DILanguage.GetLanguageString("PAGE_SETUP");
                xpTBPages.HeaderText = DILanguage.GetLanguageString("PAGES");
                xpTBSave.HeaderText = DILanguage.GetLanguageString("SAVE");
                lblPreview.Text = DILanguage.GetLanguageString("PREVIEW");
                lblSave.Text = DILanguage.GetLanguageString("SAVE");
                lblSaveAs.Text = DILanguage.GetLanguageString("SAVEAS");
                lblPageSize.Text = DILanguage.GetLanguageString("PAGE_SIZE");

                Tooltip1.SetToolTip(this.picBoxAdd, DILanguage.GetLanguageString("ADD"));
                Tooltip1.SetToolTip(this.picBoxDelete, DILanguage.GetLanguageString("DELETE"));
            }
            else
            {
                lblWidth.Text = "Width";
                lblHeight.Text = "Height";
                xpTBPageSetup.HeaderText = "Page Setup";
                xpTBPages.HeaderText = "Pages";
                xpTBSave.HeaderText = "Save";
                lblSaveAs.Text = "Save As";
                lblPreview.Text = "Preview";
                lblSave.Text = "Save";
                lblPageSize.Text = "Page Size";

                Tooltip1.SetToolTip(this.picBoxAdd, "Add");
                Tooltip1.SetToolTip(this.picBoxDelete, "Delete");
            }
        }    
    }
}

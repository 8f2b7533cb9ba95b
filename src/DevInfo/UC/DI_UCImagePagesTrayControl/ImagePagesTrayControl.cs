using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevInfo.Lib.DI_LibBAL.DIBookBAL;
using DevInfo.Lib.DI_LibBAL.Utility;

namespace DevInfo.UC.DI_UCImagePagesTrayControl
{
    /// <summary>
    /// The pages of SelectedDIBook as numbered thumbnails in page order, blank where a page has
    /// no image yet. A click selects a page and raises ImageSelected with its number and image.
    /// </summary>
    public class ImagePagesTrayControl : UserControl
    {
        private static readonly Size ThumbnailSize = new Size(90, 110);

        public event ImageSelectedDelegate ImageSelected;

        private FlowLayoutPanel pnlPages = new FlowLayoutPanel();
        private DIBookInfo _SelectedDIBook = null;
        private string _TempFolderPath = string.Empty;
        private int SelectedPageNo = 1;

        public ImagePagesTrayControl()
        {
            this.pnlPages.Dock = DockStyle.Fill;
            this.pnlPages.AutoScroll = true;
            this.pnlPages.FlowDirection = FlowDirection.TopDown;
            this.pnlPages.WrapContents = false;
            this.Controls.Add(this.pnlPages);
        }

        public DIBookInfo SelectedDIBook
        {
            get { return _SelectedDIBook; }
            set { _SelectedDIBook = value; }
        }

        public string TempFolderPath
        {
            get { return _TempFolderPath; }
            set { _TempFolderPath = value; }
        }

        /// <summary>
        /// Shows a thumbnail for each page, page 1 selected.
        /// </summary>
        public void LoadPages()
        {
            this.ShowPages(1);
        }

        public void ResetImage(int pageNo)
        {
            Label lblPage = (Label)this.pnlPages.Controls[pageNo - 1];

            if (lblPage.Image != null)
            {
                lblPage.Image.Dispose();
            }
            lblPage.Image = DICommon.ReadThumbnail(Path.Combine(this._SelectedDIBook.FolderPath, this._SelectedDIBook.Pages[pageNo]), ThumbnailSize);
        }

        /// <summary>
        /// Appends a page, its image named by a file under pages// that is not on disk and that no
        /// page names yet; selectPage makes it the selected page.
        /// </summary>
        public void AddPages(bool selectPage)
        {
            int pageNo = this._SelectedDIBook.Pages.Count + 1;
            int fileNo = pageNo;
            string fileName;

            do
            {
                fileName = "pages//page" + fileNo++ + ".jpg";
            }
            while (this._SelectedDIBook.Pages.ContainsValue(fileName) || File.Exists(Path.Combine(this._SelectedDIBook.FolderPath, fileName)));

            this._SelectedDIBook.Pages.Add(pageNo, fileName);
            this.ShowPages(this.SelectedPageNo);
            if (selectPage)
            {
                this.SelectPage(pageNo);
            }
        }

        /// <summary>
        /// Removes the selected page, moves each later page one number up and selects the page
        /// now at that number, or the last one. The only page of a book is kept.
        /// </summary>
        public void DeleteSelectedPage()
        {
            int count = this._SelectedDIBook.Pages.Count;

            if (count > 1)
            {
                // Selecting the page first lets its editor keep a pending image on this page,
                // before the numbers move.
                this.SelectPage(this.SelectedPageNo);

                for (int pageNo = this.SelectedPageNo; pageNo < count; pageNo++)
                {
                    this._SelectedDIBook.Pages[pageNo] = this._SelectedDIBook.Pages[pageNo + 1];
                }
                this._SelectedDIBook.Pages.Remove(count);

                this.ShowPages(Math.Min(this.SelectedPageNo, count - 1));
                this.SelectPage(this.SelectedPageNo);
            }
        }

        private void ShowPages(int selectedPageNo)
        {
            while (this.pnlPages.Controls.Count > 0)
            {
                Label lblPage = (Label)this.pnlPages.Controls[0];

                if (lblPage.Image != null)
                {
                    lblPage.Image.Dispose();
                }
                lblPage.Dispose();
            }

            foreach (int pageNo in this._SelectedDIBook.Pages.Keys)
            {
                int page = pageNo;
                Label lblPage = new Label();

                lblPage.Size = new Size(ThumbnailSize.Width + 20, ThumbnailSize.Height + 20);
                lblPage.Text = pageNo.ToString();
                lblPage.TextAlign = ContentAlignment.BottomCenter;
                lblPage.ImageAlign = ContentAlignment.TopCenter;
                lblPage.BorderStyle = BorderStyle.FixedSingle;
                lblPage.Cursor = Cursors.Hand;
                lblPage.Click += delegate(object sender, EventArgs e)
                {
                    this.SelectPage(page);
                };
                this.pnlPages.Controls.Add(lblPage);
                this.ResetImage(pageNo);
            }

            this.MarkSelected(selectedPageNo);
        }

        private void MarkSelected(int pageNo)
        {
            this.SelectedPageNo = pageNo;
            foreach (Control lblPage in this.pnlPages.Controls)
            {
                lblPage.BackColor = lblPage.Text == pageNo.ToString() ? Color.LightSteelBlue : Color.White;
                if (lblPage.Text == pageNo.ToString())
                {
                    this.pnlPages.ScrollControlIntoView(lblPage);
                }
            }
        }

        private void SelectPage(int pageNo)
        {
            this.MarkSelected(pageNo);
            if (this.ImageSelected != null)
            {
                this.ImageSelected(pageNo, this._SelectedDIBook.Pages[pageNo]);
            }
        }
    }
}

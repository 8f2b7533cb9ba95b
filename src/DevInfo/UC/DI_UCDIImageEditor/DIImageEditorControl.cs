using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevInfo.Lib.DI_LibBAL.Controls.ImageTrayControl;
using DevInfo.Lib.DI_LibBAL.Utility;
using DevInfo.UC.DI_UCImageTrayControl;

namespace DevInfo.UC.DI_UCDIImageEditor
{
    /// <summary>
    /// Shows one page: its caption and number above a sheet of MaxImageSize, which holds the
    /// page's image at ImageOriginalSize fitted within the sheet. An image picked in
    /// ImagesTrayControl replaces it; SaveImage then writes the new image to TempFolderPath and
    /// raises ImageChanged with that file.
    /// </summary>
    public class DIImageEditorControl : UserControl
    {
        private const int SheetMargin = 10;
        private const int CaptionHeight = 24;

        public event ClientPanelUpdatedDelegate ImageChanged;

        private Label lblPage = new Label();
        private Panel pnlSheet = new Panel();
        private PictureBox picImage = new PictureBox();
        private Image _Image = null;
        private bool _IsChanged = false;
        private int _PageNo = 1;
        private string _PageLabelCaption = string.Empty;
        private Size _MaxImageSize = new Size(diBook.Constants.DefaultPageWidth, diBook.Constants.DefaultPageHeight);
        private Size _ImageOriginalSize = Size.Empty;
        private ImageTrayControl _ImagesTrayControl = null;
        private string _TempFolderPath = string.Empty;
        private string _TargetFolderPath = string.Empty;
        private ImageTrayType _TrayType = ImageTrayType.Images_OneColumn;

        public DIImageEditorControl()
        {
            this.BackColor = Color.Gainsboro;
            this.lblPage.SetBounds(SheetMargin, 4, 200, CaptionHeight - 4);
            this.pnlSheet.BackColor = Color.White;
            this.pnlSheet.BorderStyle = BorderStyle.FixedSingle;
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pnlSheet.Controls.Add(this.picImage);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.pnlSheet);
            this.LayoutPage();
        }

        public int PageNo
        {
            get { return _PageNo; }
            set { _PageNo = value; this.LayoutPage(); }
        }

        public string PageLabelCaption
        {
            get { return _PageLabelCaption; }
            set { _PageLabelCaption = value; this.LayoutPage(); }
        }

        /// <summary>
        /// The page's size; the control takes the size that holds it.
        /// </summary>
        public Size MaxImageSize
        {
            get { return _MaxImageSize; }
            set
            {
                _MaxImageSize = value;
                this.Size = new Size(value.Width + 2 * SheetMargin, value.Height + CaptionHeight + 2 * SheetMargin);
                this.LayoutPage();
            }
        }

        public Size ImageOriginalSize
        {
            get { return _ImageOriginalSize; }
            set { _ImageOriginalSize = value; }
        }

        public ImageTrayControl ImagesTrayControl
        {
            get { return _ImagesTrayControl; }
            set
            {
                if (_ImagesTrayControl != null)
                {
                    _ImagesTrayControl.ImagePicked -= this.ImagesTrayControl_ImagePicked;
                }
                _ImagesTrayControl = value;
                if (value != null)
                {
                    value.ImagePicked += this.ImagesTrayControl_ImagePicked;
                }
            }
        }

        public string TempFolderPath
        {
            get { return _TempFolderPath; }
            set { _TempFolderPath = value; }
        }

        public string TargetFolderPath
        {
            get { return _TargetFolderPath; }
            set { _TargetFolderPath = value; }
        }

        public ImageTrayType TrayType
        {
            get { return _TrayType; }
            set { _TrayType = value; }
        }

        /// <summary>
        /// Shows the image file on the page, or a blank page where the file is not there.
        /// isChanged marks it as a new image for the page, which SaveImage writes.
        /// </summary>
        public void LoadImage(string imageFileNameWPath, bool isChanged)
        {
            if (this._Image != null)
            {
                this.picImage.Image = null;
                this._Image.Dispose();
            }

            this._Image = DICommon.ReadImage(imageFileNameWPath);
            this._IsChanged = isChanged && this._Image != null;
            this.picImage.Image = this._Image;
            this.LayoutPage();
        }

        /// <summary>
        /// Writes a new image of the page, fitted within MaxImageSize, as a file in TempFolderPath
        /// and raises ImageChanged with it; an unchanged page writes nothing.
        /// </summary>
        public void SaveImage()
        {
            if (this._IsChanged)
            {
                string fileNameWPath = Path.Combine(this._TempFolderPath, "page" + this._PageNo + "_" + Guid.NewGuid().ToString("N") + ".jpg");

                using (Bitmap page = new Bitmap(this._Image, DICommon.FitSize(this._Image.Size, this._MaxImageSize)))
                {
                    page.Save(Path.GetFullPath(fileNameWPath), ImageFormat.Jpeg);
                }

                this._IsChanged = false;
                if (this.ImageChanged != null)
                {
                    this.ImageChanged(this._PageNo, fileNameWPath);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.LayoutPage();
        }

        private void ImagesTrayControl_ImagePicked(string imageFileNameWPath)
        {
            this._ImageOriginalSize = Size.Empty;
            this.LoadImage(imageFileNameWPath, true);
        }

        // Centres the sheet below the caption, and the image, at its fitted size, on the sheet.
        private void LayoutPage()
        {
            this.lblPage.Text = this._PageLabelCaption + " " + this._PageNo;
            this.pnlSheet.SetBounds(Math.Max(SheetMargin, (this.Width - this._MaxImageSize.Width) / 2), CaptionHeight + SheetMargin,
                this._MaxImageSize.Width, this._MaxImageSize.Height);

            if (this._Image != null)
            {
                Size imageSize = DICommon.FitSize(this._ImageOriginalSize.IsEmpty ? this._Image.Size : this._ImageOriginalSize, this._MaxImageSize);
                this.picImage.SetBounds((this._MaxImageSize.Width - imageSize.Width) / 2, (this._MaxImageSize.Height - imageSize.Height) / 2,
                    imageSize.Width, imageSize.Height);
            }
            this.picImage.Visible = this._Image != null;
        }
    }
}

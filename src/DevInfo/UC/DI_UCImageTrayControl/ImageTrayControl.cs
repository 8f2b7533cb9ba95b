/*
 * Builds the image tray in code: an Add button docked at the top over a scrolling single column of
 * thumbnails. The Add click opens a multi-select file dialog and hands the chosen paths to
 * AddImages. AddImages makes one clickable PictureBox per readable image, and each box reports its
 * own path through ImagePicked when clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevInfo.Lib.DI_LibBAL.Controls.ImageTrayControl;
using DevInfo.Lib.DI_LibBAL.Utility;

namespace DevInfo.UC.DI_UCImageTrayControl
{
    /// <summary>
    /// The tray of images a user puts on pages: the Add button takes image files from a file
    /// dialog and shows them as thumbnails of ThumbnailImageSize in one column; a click on a
    /// thumbnail raises ImagePicked with that image's file, for the page editor using this tray.
    /// </summary>
    public class ImageTrayControl : UserControl
    {
        /// <summary>
        /// Raised with the full path of the clicked thumbnail's file; with no subscriber a click
        /// does nothing.
        /// </summary>
        internal event Action<string> ImagePicked;

        private Button btnAdd = new Button();
        private FlowLayoutPanel pnlImages = new FlowLayoutPanel();
        /// <summary>
        /// Both the box and the thumbnail read into it take this size when AddImages runs, so
        /// changing it later leaves thumbnails already shown as they are.
        /// </summary>
        private Size _ThumbnailImageSize = new Size(100, 100);
        private ImageTrayType _TrayType = ImageTrayType.Images_OneColumn;
        private Size _PaperPageSize = Size.Empty;
        private string _TempFolderPath = string.Empty;
        private Panel _ClientLeftImagePanel = null;
        private Panel _ClientRightImagePanel = null;

        public ImageTrayControl()
        {
            this.btnAdd.Dock = DockStyle.Top;
            this.btnAdd.Text = DILanguage.GetLanguageString("ADD");
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.pnlImages.Dock = DockStyle.Fill;
            this.pnlImages.AutoScroll = true;
            // Top-down with no wrapping keeps every thumbnail in one column, and AutoScroll lets
            // the column run past the panel's height.
            this.pnlImages.FlowDirection = FlowDirection.TopDown;
            this.pnlImages.WrapContents = false;
            // The panel is added before the button, so WinForms docks the button at the top first
            // and the Fill panel takes only the space left under it.
            this.Controls.Add(this.pnlImages);
            this.Controls.Add(this.btnAdd);
        }

        public Size ThumbnailImageSize
        {
            get { return _ThumbnailImageSize; }
            set { _ThumbnailImageSize = value; }
        }

        public ImageTrayType TrayType
        {
            get { return _TrayType; }
            set { _TrayType = value; }
        }

        public Size PaperPageSize
        {
            get { return _PaperPageSize; }
            set { _PaperPageSize = value; }
        }

        public string TempFolderPath
        {
            get { return _TempFolderPath; }
            set { _TempFolderPath = value; }
        }

        public Panel ClientLeftImagePanel
        {
            get { return _ClientLeftImagePanel; }
            set { _ClientLeftImagePanel = value; }
        }

        public Panel ClientRightImagePanel
        {
            get { return _ClientRightImagePanel; }
            set { _ClientRightImagePanel = value; }
        }

        /// <summary>
        /// Adds a thumbnail for each image file; a file that is not an image is left out.
        /// </summary>
        internal void AddImages(string[] imageFilesWPath)
        {
            foreach (string imageFileNameWPath in imageFilesWPath)
            {
                // The picture is read at the current thumbnail size; a null result skips the file
                // without any message, and the loop goes on with the next path.
                Image thumbnail = DICommon.ReadThumbnail(imageFileNameWPath, this._ThumbnailImageSize);

                if (thumbnail != null)
                {
                    PictureBox picImage = new PictureBox();
                    picImage.Size = this._ThumbnailImageSize;
                    // The thumbnail is centred unscaled in a box of its own size, with white
                    // showing wherever it leaves the box uncovered.
                    picImage.SizeMode = PictureBoxSizeMode.CenterImage;
                    picImage.BackColor = Color.White;
                    picImage.Cursor = Cursors.Hand;
                    picImage.Image = thumbnail;
                    // Each loop pass has its own imageFileNameWPath, so every box's handler
                    // reports the file it was made for.
                    picImage.Click += delegate(object sender, EventArgs e)
                    {
                        if (this.ImagePicked != null)
                        {
                            this.ImagePicked(imageFileNameWPath);
                        }
                    };
                    this.pnlImages.Controls.Add(picImage);
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Multiselect = true;
                // The dialog lists only files matching these patterns, and several can be chosen
                // at once.
                openFileDialog.Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.JPG;*.JPEG;*.PNG;*.BMP;*.GIF";

                // Cancel adds nothing; OK passes all the chosen paths in one call.
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.AddImages(openFileDialog.FileNames);
                }
            }
        }
    }
}

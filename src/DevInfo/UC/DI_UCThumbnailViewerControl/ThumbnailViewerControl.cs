/*
 * Lays out one fixed-size thumbnail card in code and loads it from a file path.
 * LoadThumbnailViewerControl frees any earlier image, stores the absolute path, reads a thumbnail
 * at the picture box's size, and sets the caption and check state. ClearImage frees the image;
 * ImagesViewControl also calls it before disposing a card.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevInfo.Lib.DI_LibBAL.Utility;

namespace DevInfo.UC.DI_UCThumbnailViewerControl
{
    /// <summary>
    /// One thumbnail: an image above a check box that carries its caption. A click on the image
    /// raises ImageClicked; a missing image leaves the thumbnail blank.
    /// </summary>
    public class ThumbnailViewerControl : UserControl
    {
        internal event EventHandler ImageClicked;

        private PictureBox picImage = new PictureBox();
        private CheckBox chkCaption = new CheckBox();
        private string _ImageFileNameWPath = string.Empty;

        public ThumbnailViewerControl()
        {
            // The card is 150×170 with a 5 px margin. The 140×135 picture runs from y 5 to 140,
            // and the check box runs from y 143 to 165, leaving 5 px at the bottom.
            this.Size = new Size(150, 170);
            this.picImage.SetBounds(5, 5, 140, 135);
            this.picImage.BackColor = Color.White;
            this.picImage.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picImage.Cursor = Cursors.Hand;
            this.picImage.Click += delegate(object sender, EventArgs e)
            {
                if (this.ImageClicked != null)
                {
                    // The card, not the inner picture box, is passed as sender.
                    this.ImageClicked(this, e);
                }
            };
            this.chkCaption.SetBounds(5, 143, 140, 22);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.chkCaption);
        }

        internal string ImageFileNameWPath
        {
            get { return _ImageFileNameWPath; }
        }

        internal bool Checked
        {
            get { return this.chkCaption.Checked; }
            set { this.chkCaption.Checked = value; }
        }

        public void LoadThumbnailViewerControl(string imageFileNameWPath, string caption, bool isChecked)
        {
            this.ClearImage();
            // The path is stored in full, so ImageFileNameWPath, and any folder derived from it,
            // is absolute.
            this._ImageFileNameWPath = Path.GetFullPath(imageFileNameWPath);
            // The thumbnail is read for the picture box's 140×135 size.
            this.picImage.Image = DICommon.ReadThumbnail(this._ImageFileNameWPath, this.picImage.Size);
            this.chkCaption.Text = caption;
            this.chkCaption.Checked = isChecked;
        }

        public void ClearImage()
        {
            if (this.picImage.Image != null)
            {
                // Nulling the field after disposal makes a second ClearImage do nothing and keeps
                // the box from painting a disposed bitmap.
                this.picImage.Image.Dispose();
                this.picImage.Image = null;
            }
        }
    }
}

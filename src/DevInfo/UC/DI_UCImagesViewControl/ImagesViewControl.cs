/*
 * Fills a panel with ThumbnailViewerControls, one per image path, and lets callers read or clear
 * their check boxes. LoadControl first empties the panel through the class's own Dispose, then
 * adds each image through LoadImage. Each thumbnail's click is passed on as ImageClicked, together
 * with its path and folder. GetCheckedItems and UncheckAll cast every child of the panel, so the
 * panel must hold only thumbnails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevInfo.UC.DI_UCThumbnailViewerControl;

namespace DevInfo.UC.DI_UCImagesViewControl
{
    /// <summary>
    /// A scrolling gallery of checkable thumbnails, one per image, each captioned with the name of
    /// its book folder (the folder above the image's own folder).
    /// </summary>
    public class ImagesViewControl : UserControl
    {
        public event ImageClickedDelegate ImageClicked;

        private FlowLayoutPanel pnlThumbnails = new FlowLayoutPanel();
        private ImageViewType _ViewType = ImageViewType.GalleryView;

        public ImagesViewControl()
        {
            this.pnlThumbnails.Dock = DockStyle.Fill;
            this.pnlThumbnails.AutoScroll = true;
            this.Controls.Add(this.pnlThumbnails);
        }

        public ImageViewType ViewType
        {
            get { return _ViewType; }
            set { _ViewType = value; }
        }

        public void LoadControl(List<string> imageFilesWPath)
        {
            // This is the class's own Dispose, declared with new; it empties the panel but keeps
            // the control alive, so a second load replaces the thumbnails instead of adding to
            // them.
            this.Dispose();

            foreach (string imageFileNameWPath in imageFilesWPath)
            {
                this.LoadImage(imageFileNameWPath);
            }
        }

        public void LoadImage(string imageFileNameWPath)
        {
            ThumbnailViewerControl thumbnail = new ThumbnailViewerControl();
            // GetFullPath comes first, so even a bare relative file name yields a real folder and
            // parent chain.
            string imageFolderPath = Path.GetDirectoryName(Path.GetFullPath(imageFileNameWPath));

            // The caption is the name of the folder above the image's folder. For example,
            // Books\Alpha\pages\p1.jpg gives the caption Alpha. The image's folder must therefore
            // have a parent, because Parent is null for a root folder.
            thumbnail.LoadThumbnailViewerControl(imageFileNameWPath, new DirectoryInfo(imageFolderPath).Parent.Name, false);
            thumbnail.ImageClicked += delegate(object sender, EventArgs e)
            {
                if (this.ImageClicked != null)
                {
                    // The folder passed on is taken from the thumbnail's stored full path, so it
                    // is absolute even when a relative path was loaded.
                    this.ImageClicked(thumbnail, thumbnail.ImageFileNameWPath, Path.GetDirectoryName(thumbnail.ImageFileNameWPath));
                }
            };

            this.pnlThumbnails.Controls.Add(thumbnail);
        }

        public List<string> GetCheckedItems()
        {
            List<string> checkedItems = new List<string>();

            foreach (ThumbnailViewerControl thumbnail in this.pnlThumbnails.Controls)
            {
                if (thumbnail.Checked)
                {
                    // Paths come out in panel order, which is load order, and as full paths.
                    checkedItems.Add(thumbnail.ImageFileNameWPath);
                }
            }

            return checkedItems;
        }

        public void UncheckAll()
        {
            foreach (ThumbnailViewerControl thumbnail in this.pnlThumbnails.Controls)
            {
                thumbnail.Checked = false;
            }
        }

        /// <summary>
        /// Releases the thumbnails and their images; the control stays usable and can be loaded
        /// again.
        /// </summary>
        public new void Dispose()
        {
            // Disposing a child removes it from its parent's Controls, so the count falls on each
            // pass and index 0 is always the next thumbnail; a foreach here would alter the
            // collection it walks.
            while (this.pnlThumbnails.Controls.Count > 0)
            {
                ThumbnailViewerControl thumbnail = (ThumbnailViewerControl)this.pnlThumbnails.Controls[0];

                // PictureBox does not dispose its Image, so ClearImage releases the thumbnail
                // bitmap before the card itself goes.
                thumbnail.ClearImage();
                thumbnail.Dispose();
            }
        }
    }
}

/*
 * Callback signature for a clicked thumbnail, with its image's full path and folder.
 */
using DevInfo.UC.DI_UCThumbnailViewerControl;

namespace DevInfo.UC.DI_UCImagesViewControl
{
    public delegate void ImageClickedDelegate(ThumbnailViewerControl sender, string imageFileNameWPath, string imageFolderPath);
}

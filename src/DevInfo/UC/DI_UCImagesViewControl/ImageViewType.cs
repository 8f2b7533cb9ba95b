/*
 * The ways images can be laid out; only a gallery view exists.
 */
namespace DevInfo.UC.DI_UCImagesViewControl
{
    public enum ImageViewType
    {
        GalleryView
    }
}

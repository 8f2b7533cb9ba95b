/*
 * Callback signature giving the page number and file name of a picked image.
 */
namespace DevInfo.UC.DI_UCImagePagesTrayControl
{
    public delegate void ImageSelectedDelegate(int pageNo, string fileName);
}

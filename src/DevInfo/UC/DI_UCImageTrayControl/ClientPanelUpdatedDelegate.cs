/*
 * Callback signature reporting a page number with the full path of a file.
 */
namespace DevInfo.UC.DI_UCImageTrayControl
{
    public delegate void ClientPanelUpdatedDelegate(int pageNo, string fileNameWPath);
}

namespace DevInfo.Lib.DI_LibBAL.Controls.ImageTrayControl
{
    /// <summary>
    /// How an image tray lays out its thumbnails: Images_OneColumn stacks them in one column.
    /// </summary>
    public enum ImageTrayType
    {
        Images_OneColumn
    }
}

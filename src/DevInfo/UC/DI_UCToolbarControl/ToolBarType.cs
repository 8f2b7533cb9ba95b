namespace DevInfo.UC.DI_UCToolbarControl
{
    /// <summary>
    /// Which set of buttons a ToolBarControl builds: DIBook's are New, Delete and Save; the pages
    /// editor's set has none.
    /// </summary>
    public enum ToolBarType
    {
        DIBook,
        DIBookPages
    }
}

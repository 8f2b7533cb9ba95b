namespace DevInfo.UC.DI_UCMessageBoxControl
{
    /// <summary>
    /// The keys, in the language file, of the messages MessageBoxControl.ShowMsg shows.
    /// </summary>
    public static class DIMessage
    {
        public const string Msg32_0 = "Msg32_0";
        public const string MSG_CONFIRM_TO_DELETE = "MSG_CONFIRM_TO_DELETE";
        public const string INVALID_FILE_FORMAT = "INVALID_FILE_FORMAT";
        public const string MSG_SELECT_GALLERY_PATH = "MSG_SELECT_GALLERY_PATH";
    }
}

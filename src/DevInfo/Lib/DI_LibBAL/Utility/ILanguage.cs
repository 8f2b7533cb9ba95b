namespace DevInfo.Lib.DI_LibBAL.Utility
{
    /// <summary>
    /// A form that takes its captions from the open language file.
    /// </summary>
    public interface ILanguage
    {
        void ApplyLanguageSettings();
    }
}

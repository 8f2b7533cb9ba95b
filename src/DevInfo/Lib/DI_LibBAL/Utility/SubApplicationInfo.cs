using System.IO;
using System.Xml;

namespace DevInfo.Lib.DI_LibBAL.Utility
{
    /// <summary>
    /// Reads the settings that the adaptations file (DIAdaptations.xml) in the program's folder
    /// gives: the folder of the gallery database and the language file. A relative path is taken
    /// from the program's folder.
    /// </summary>
    public static class SubApplicationInfo
    {
        public static string GetGalleryDatabaseFileNameWPath(string applicationPath)
        {
            string galleryFolder = GetSetting(applicationPath, "GalleryDatabaseFolder");

            return galleryFolder.Length == 0 ? galleryFolder : Path.Combine(galleryFolder, diBook.Constants.GalleryDBFileName);
        }

        public static string GetLanguageFilePath(string applicationPath)
        {
            return GetSetting(applicationPath, "LanguageFile");
        }

        private static string GetSetting(string applicationPath, string settingName)
        {
            XmlDocument adaptations = new XmlDocument();
            adaptations.Load(Path.Combine(applicationPath, diBook.Constants.DIAdaptationFileName));

            XmlNode setting = adaptations.DocumentElement.SelectSingleNode(settingName);
            string value = setting == null ? string.Empty : setting.InnerText.Trim();

            return value.Length == 0 ? value : Path.Combine(applicationPath, value);
        }
    }
}

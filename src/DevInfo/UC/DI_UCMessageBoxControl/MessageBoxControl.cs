using System;
using System.Windows.Forms;
using DevInfo.Lib.DI_LibBAL.Utility;

namespace DevInfo.UC.DI_UCMessageBoxControl
{
    /// <summary>
    /// Shows the program's messages, their text taken by key from the language file at
    /// XmlLanguageFilePath.
    /// </summary>
    public static class MessageBoxControl
    {
        public static string XmlLanguageFilePath = string.Empty;

        /// <summary>
        /// Shows the text of the DIMessage key with the icon and buttons given; a key the language
        /// file lacks, or no language file, gives the open language's or the English text.
        /// </summary>
        public static DialogResult ShowMsg(string messageKey, Msg_IconType iconType, Msg_ButtonType buttonType)
        {
            string text = null;
            bool isRTL;
            MessageBoxIcon icon = MessageBoxIcon.Error;

            if (!string.IsNullOrEmpty(XmlLanguageFilePath))
            {
                DILanguage.ReadStrings(XmlLanguageFilePath, out isRTL).TryGetValue(messageKey, out text);
            }

            switch (iconType)
            {
                case Msg_IconType.Information:
                    icon = MessageBoxIcon.Information;
                    break;
                case Msg_IconType.Question:
                    icon = MessageBoxIcon.Question;
                    break;
                case Msg_IconType.Warning:
                    icon = MessageBoxIcon.Warning;
                    break;
            }

            return MessageBox.Show(text ?? DILanguage.GetLanguageString(messageKey), DICommon.ApplicationName,
                buttonType == Msg_ButtonType.OKCancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK, icon);
        }

        public static void ShowErrorMessage(Exception exception)
        {
            MessageBox.Show(exception.Message, DICommon.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

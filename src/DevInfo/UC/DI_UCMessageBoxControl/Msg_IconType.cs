/*
 * Icons for messages; ShowMsg shows the error icon for Error and for any value it does not list.
 */
namespace DevInfo.UC.DI_UCMessageBoxControl
{
    public enum Msg_IconType
    {
        Error,
        Information,
        Question,
        Warning
    }
}

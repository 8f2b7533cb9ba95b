/*
 * Button sets a message box can show; ShowMsg gives two buttons only for OKCancel.
 */
namespace DevInfo.UC.DI_UCMessageBoxControl
{
    public enum Msg_ButtonType
    {
        OK,
        OKOnly,
        OKCancel
    }
}

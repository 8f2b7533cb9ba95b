/*
 * Toolbar buttons by type, used as ToolBarButtons keys and as the ButtonClicked argument.
 */
namespace DevInfo.UC.DI_UCToolbarControl
{
    public enum ButtonTypes
    {
        New,
        Delete,
        Save
    }
}

using System.Windows.Forms;

namespace DevInfo.UC.DI_UCRTLControl
{
    /// <summary>
    /// Lays a control's own children out right to left: docked Left and Right swap, and an
    /// undocked child moves to the mirrored place in the client area, its anchors swapped.
    /// </summary>
    internal static class RTLLayout
    {
        internal static void Mirror(Control parent)
        {
            const AnchorStyles LeftRight = AnchorStyles.Left | AnchorStyles.Right;

            parent.RightToLeft = RightToLeft.Yes;
            foreach (Control child in parent.Controls)
            {
                if (child.Dock == DockStyle.Left || child.Dock == DockStyle.Right)
                {
                    child.Dock = child.Dock == DockStyle.Left ? DockStyle.Right : DockStyle.Left;
                }
                else if (child.Dock == DockStyle.None)
                {
                    child.Left = parent.ClientSize.Width - child.Right;
                    if ((child.Anchor & LeftRight) != LeftRight && (child.Anchor & LeftRight) != 0)
                    {
                        child.Anchor ^= LeftRight;
                    }
                }
            }
        }
    }
}

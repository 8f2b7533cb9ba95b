using System.Windows.Forms;

namespace DevInfo.UC.DI_UCRTLControl
{
    /// <summary>
    /// A ListView that, once Mirrored is set, shows its items right to left.
    /// </summary>
    public class RTLListView : ListView
    {
        public bool Mirrored
        {
            get { return this.RightToLeftLayout; }
            set
            {
                this.RightToLeft = value ? RightToLeft.Yes : RightToLeft.No;
                this.RightToLeftLayout = value;
            }
        }
    }
}

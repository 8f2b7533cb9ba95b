using System.Windows.Forms;

namespace DevInfo.UC.DI_UCRTLControl
{
    /// <summary>
    /// A Form that, once Mirrored is set, lays its children out right to left.
    /// </summary>
    public class RTLForm : Form
    {
        private bool _Mirrored = false;

        public bool Mirrored
        {
            get { return _Mirrored; }
            set
            {
                if (value && !_Mirrored)
                {
                    RTLLayout.Mirror(this);
                }
                _Mirrored = value;
            }
        }
    }
}

using System.Windows.Forms;

namespace DevInfo.UC.DI_UCRTLControl
{
    /// <summary>
    /// The splitter of the right-to-left forms; its parent's mirroring moves it.
    /// </summary>
    public class RTLSplitter : Splitter
    {
    }
}

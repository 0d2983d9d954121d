// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the terminal's on-screen keyboard. There is no
// such keyboard here: the component only keeps whether it is shown.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        public bool Enabled { get; set; }
    }
}

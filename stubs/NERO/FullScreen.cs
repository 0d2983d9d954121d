// Stand-in for NERO.WindowsCE.Interop.FullScreen, which hid the task bar of the Windows CE
// terminal: here it puts the form at 0,0 in the terminal's 240 x 320 screen.
using System.Drawing;
using System.Windows.Forms;

namespace NERO.WindowsCE.Interop
{
    public static class FullScreen
    {
        public static void StartFullScreen(Form form)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(0, 0);
            form.Size = new Size(240, 320);
        }
    }
}

using System;
using System.Windows.Forms;

namespace CAT_CAMERA
{
    /// <summary>
    /// The main window. Its UP and DOWN buttons step the rig program's frequency by sending "UP"
    /// or "DOWN" through UDPClient. The camera itself is a device and has no code here.
    /// </summary>
    public partial class Camera : BaseForm
    {
        public Camera()
        {
            // Hooked before InitializeComponent, as the other programs' main windows do.
            Application.ThreadException += Program.Application_ThreadException;
            InitializeComponent();
            AfterInit(components);
        }

        private void xButtonUp_Click(object sender, EventArgs e)
        {
            UDPClient.Send("UP");
        }

        private void xButtonDown_Click(object sender, EventArgs e)
        {
            UDPClient.Send("DOWN");
        }
    }
}

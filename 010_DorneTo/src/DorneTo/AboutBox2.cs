using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// The about box: program name, version (with betaString), author and, with showQRZ, the note
    /// on the QRZ.com data. OK closes it; a caller treats Yes as "close for an update".
    /// </summary>
    public class AboutBox2 : BaseForm
    {
        /// <summary>
        /// Added to the version wherever it is shown, e.g. " beta".
        /// </summary>
        public static string betaString = "";

        public Label labelQRZ;
        private Label labelProduct;
        private Label labelVersion;
        private Label labelCopyright;
        private Label labelDescription;
        private XButton xButtonOK;
        /// <summary>
        /// Created here rather than in InitializeComponent, so Dispose needs no null check.
        /// </summary>
        private IContainer components = new Container();
        private readonly Form parent;
        private readonly bool centerToScreen;

        public AboutBox2(Form parent, bool showQRZ, bool centerToScreen)
        {
            this.parent = parent;
            this.centerToScreen = centerToScreen;
            InitializeComponent();
            AfterInit(components, true, DarkStyle.darkStyle);
            // betaString is appended directly, so it must carry its own leading space.
            labelVersion.Text = LANG.Lang.globalText("Version", "Wersja") + " " + Program.appVersion + betaString;
            // The year is taken from the clock each time the box is built.
            labelCopyright.Text = "(c)'" + DateTime.Now.Year + " John Sample";
            labelQRZ.Visible = showQRZ;
            xButtonOK.Text = LANG.Lang.OK;
        }

        /// <summary>
        /// Tells the user that the update could not be started.
        /// </summary>
        public static void ERR()
        {
            MessageBox.ShowError(LANG.Lang.getText("GLOBAL", "UpdateError", "Update failed.\nDownload the newest version from the program's page."));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without a parent there is nothing to center on, so the screen is used even when
            // centerToScreen is false.
            if (centerToScreen || parent == null) PROCKI.CenterMeOnScreen(this);
            else PROCKI.CenterFormToParentForm(this, parent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelProduct = new Label { Name = "labelProduct", AutoSize = false, Location = new Point(12, 12), Size = new Size(420, 30), Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold), Text = "DORRARO Rig and Log" };
            labelVersion = new Label { Name = "labelVersion", AutoSize = false, Location = new Point(12, 46), Size = new Size(420, 22) };
            labelCopyright = new Label { Name = "labelCopyright", AutoSize = false, Location = new Point(12, 70), Size = new Size(420, 22) };
            labelDescription = new Label { Name = "labelDescription", AutoSize = false, Location = new Point(12, 96), Size = new Size(420, 44), Text = "Rig controller and LOG with POTA/SOTA/DX Cluster" };
            labelQRZ = new Label { Name = "labelQRZ", AutoSize = false, Location = new Point(12, 142), Size = new Size(420, 22), Text = "Call sign data: QRZ.com", Visible = false };
            xButtonOK = new XButton { Name = "xButtonOK", Location = new Point(312, 172), Size = new Size(120, 40), Text = "OK", DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { labelProduct, labelVersion, labelCopyright, labelDescription, labelQRZ, xButtonOK });
            AcceptButton = CancelButton = xButtonOK;
            Name = "AboutBox2";
            Text = "About";
            ClientSize = new Size(444, 224);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
        }
    }
}

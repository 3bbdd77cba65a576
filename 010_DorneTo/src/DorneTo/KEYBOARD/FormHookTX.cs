/*
 * Shows a small borderless TX window at the top-right of the screen that holds the owning
 * Form1_RIG. The button is red when the owner reports transmitting and green otherwise. Clicking
 * it, or a handled shortcut while txOnPressed is set, calls stopTX(false) on the owner and closes
 * the window.
 */
using System;
using System.Windows.Forms;


namespace DorneTo.KEYBOARD
{
    public partial class FormHookTX : Form
    {
        /// <summary>
        /// Owner set in the constructor; Load and both handlers read it, so it must not be null.
        /// </summary>
        Form1_RIG f;
        public FormHookTX(Form1_RIG _f)
        {
            InitializeComponent();

            f = _f;
        }

        private void setColors(bool tx)
        {
            if (tx)
            {
                buttonTX.gradientBottom = System.Drawing.Color.FromArgb(64, 0, 0);
                buttonTX.gradientHighLight = System.Drawing.Color.FromArgb(255, 192, 192);
                buttonTX.gradientTop = System.Drawing.Color.Red;
                buttonTX.updateColors();
            }
            else
            {
                buttonTX.gradientBottom = System.Drawing.Color.FromArgb(0, 64, 0);
                buttonTX.gradientHighLight = System.Drawing.Color.Lime;
                buttonTX.gradientTop = System.Drawing.Color.FromArgb(0, 192, 0);
                buttonTX.updateColors();
            }
        }

        private void FormHookTX_Load(object sender, EventArgs e)
        {
            this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);

            // Colours are picked once from f.tx here and are not refreshed while the window stays
            // open.
            setColors(f.tx);

            buttonTX.Dock = DockStyle.Fill;
            buttonTX.NoDrawSelection = true;

            System.Drawing.Rectangle r = System.Windows.Forms.Screen.FromControl(this.f).Bounds;
            this.Top = r.Top;
            // Example: a screen 1920 wide starting at x=0 and a 150-pixel form give Left = 1920 -
            // 150 - 1 = 1769.
            this.Left = r.Right - this.Width - 1;

            PROCKI.SetWindowTop(this);
        }

        private void buttonTX_Click(object sender, EventArgs e)
        {
            f.stopTX(false);

            this.Close();
        }

        private void FormHookTX_KeyUp(object sender, KeyEventArgs e)
        {
            if (KeyboardShortCut.proccedLocalKeyboardShortcut(e.Alt, e.Control, e.Shift, e.KeyCode))
            {
                // The form closes only when the shortcut call above returns true and txOnPressed
                // is also set.
                if (KeyboardShortCut.txOnPressed)
                {
                    f.stopTX(false);
                    Close();
                }
            }


        }
    }
}

/*
 * Main window of the UDP hub. It links itself to the tray icon component, sets its icons and
 * replaces the designer texts with those from ConfigurationFormText. When the user or Task Manager
 * closes the form, the close is cancelled and passed to the tray component's QuitMenu. The tray's
 * IsAppClosing event closes the form. The settings menu item calls GoFullscreen and the exit item
 * calls QuitMenu.
 */
using SelvaRa;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BrimeNix
{
    public partial class Form1 : KPtransparentForm
    {
        public Form1()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the tray component starts from the window
            // state and taskbar setting the designer left on the form.
            this.kpWindowStateTrayIcon1.WindowState = this.WindowState;
            this.kpWindowStateTrayIcon1.ShowInTaskbar = this.ShowInTaskbar;
            toolTip1.SetToolTip(me_pb_ExitForProgram, "Minimalizuj do Traya");

            this.Icon = icon_finder.Icon;
            this.kpWindowStateTrayIcon1.NotifyIcon.Icon = icon_finder.Icon;

            #region texty

            // These assignments replace the designer's "Finder Elfro" caption and " UDP_HUB "
            // panel title, so the title shows the same text in both places.
            this.Text = ConfigurationFormText.PROGRAM_TITLE;
            toolStrip_menu_settings.Text = ConfigurationFormText.TRAY_MENU_SETTINGS;
            toolsStrip_menu_exit.Text = ConfigurationFormText.TRAY_MENU_EXIT;
            kpTitle1panel.Text = ConfigurationFormText.PROGRAM_TITLE;
            #endregion
        }

        private void kpWindowStateTrayIcon1_IsAppClosing(object sender, CancelEventArgs e)
        {
            this.Close();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            kpWindowStateTrayIcon1.OnFormLoad();
        }

        private void toolStrip_menu_settings_Click(object sender, EventArgs e)
        {
            kpWindowStateTrayIcon1.GoFullscreen();
        }

        private void toolsStrip_menu_exit_Click(object sender, EventArgs e)
        {
            Log.Wait(1000);
            kpWindowStateTrayIcon1.QuitMenu();
        }

        //BEGIN TRAY ICON

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
            {
                e.Cancel = true;
                kpWindowStateTrayIcon1.QuitMenu();
            }
        }
    }
}

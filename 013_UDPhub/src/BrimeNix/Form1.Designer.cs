using SelvaRa;

namespace BrimeNix
{
    partial class Form1
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            kpTitle1panel = new KPtitlePanel();
            me_pb_ExitForProgram = new KPmainExitButton();
            kpWindowStateTrayIcon1 = new KPwindowStateTrayIcon(components);
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            toolStrip_menu_program = new System.Windows.Forms.ToolStripMenuItem();
            toolStrip_menu_settings = new System.Windows.Forms.ToolStripMenuItem();
            toolStrip_menu_seplist = new System.Windows.Forms.ToolStripSeparator();
            toolsStrip_menu_exit = new System.Windows.Forms.ToolStripMenuItem();
            kpMessageAlert1 = new KPmessageAlert();
            kpTitle1panel.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // kpTitle1panel
            // 
            kpTitle1panel.Controls.Add(me_pb_ExitForProgram);
            kpTitle1panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            kpTitle1panel.Location = new System.Drawing.Point(0, 391);
            kpTitle1panel.Name = "kpTitle1panel";
            kpTitle1panel.ShowOnlyX = true;
            kpTitle1panel.Size = new System.Drawing.Size(800, 39);
            kpTitle1panel.Style = KPguiStyle.color1;
            kpTitle1panel.TabIndex = 8;
            kpTitle1panel.TabStop = false;
            kpTitle1panel.Text = " UDP_HUB ";
            // 
            // me_pb_ExitForProgram
            // 
            me_pb_ExitForProgram.BackColor = System.Drawing.Color.DimGray;
            me_pb_ExitForProgram.Dock = System.Windows.Forms.DockStyle.Right;
            me_pb_ExitForProgram.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            me_pb_ExitForProgram.FlatAppearance.BorderSize = 0;
            me_pb_ExitForProgram.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            me_pb_ExitForProgram.ForeColor = System.Drawing.Color.White;
            me_pb_ExitForProgram.Location = new System.Drawing.Point(760, 0);
            me_pb_ExitForProgram.Name = "me_pb_ExitForProgram";
            me_pb_ExitForProgram.Size = new System.Drawing.Size(40, 39);
            me_pb_ExitForProgram.Style = KPguiStyle.color1;
            me_pb_ExitForProgram.TabIndex = 2;
            me_pb_ExitForProgram.Text = "X";
            me_pb_ExitForProgram.UseVisualStyleBackColor = false;
            // 
            // kpWindowStateTrayIcon1
            // 
            kpWindowStateTrayIcon1.ContextMenuStrip = contextMenuStrip1;
            kpWindowStateTrayIcon1.IsAppClosing += kpWindowStateTrayIcon1_IsAppClosing;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStrip_menu_program, toolStrip_menu_settings, toolStrip_menu_seplist, toolsStrip_menu_exit });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(117, 76);
            // 
            // toolStrip_menu_program
            // 
            toolStrip_menu_program.Name = "toolStrip_menu_program";
            toolStrip_menu_program.Size = new System.Drawing.Size(160, 24);
            toolStrip_menu_program.Text = "PROGRAM";
            // 
            // toolStrip_menu_settings
            // 
            toolStrip_menu_settings.Name = "toolStrip_menu_settings";
            toolStrip_menu_settings.Size = new System.Drawing.Size(160, 24);
            toolStrip_menu_settings.Text = "Ustawienia";
            toolStrip_menu_settings.Click += toolStrip_menu_settings_Click;
            // 
            // toolStrip_menu_seplist
            // 
            toolStrip_menu_seplist.Name = "toolStrip_menu_seplist";
            toolStrip_menu_seplist.Size = new System.Drawing.Size(157, 6);
            // 
            // toolsStrip_menu_exit
            // 
            toolsStrip_menu_exit.Name = "toolsStrip_menu_exit";
            toolsStrip_menu_exit.Size = new System.Drawing.Size(160, 24);
            toolsStrip_menu_exit.Text = "Zamknij";
            toolsStrip_menu_exit.Click += toolsStrip_menu_exit_Click;
            // 
            // kpMessageAlert1
            // 
            kpMessageAlert1.BackColor = System.Drawing.Color.FromArgb(180, 40, 40);
            kpMessageAlert1.Font = new System.Drawing.Font("Arial", 20.4F, System.Drawing.FontStyle.Bold);
            kpMessageAlert1.ForeColor = System.Drawing.Color.White;
            kpMessageAlert1.Location = new System.Drawing.Point(144, 136);
            kpMessageAlert1.Name = "kpMessageAlert1";
            kpMessageAlert1.Size = new System.Drawing.Size(512, 80);
            kpMessageAlert1.Style = KPguiStyle.customColor;
            kpMessageAlert1.TabIndex = 10;
            kpMessageAlert1.Text = "Wiadomość";
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 430);
            Controls.Add(kpMessageAlert1);
            Controls.Add(kpTitle1panel);
            MaximumSize = new System.Drawing.Size(1500, 800);
            MinimumSize = new System.Drawing.Size(800, 430);
            Name = "Form1";
            Text = "Finder Elfro";
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            kpTitle1panel.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private KPwindowStateTrayIcon kpWindowStateTrayIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStrip_menu_program;
        private System.Windows.Forms.ToolStripSeparator toolStrip_menu_seplist;
        private System.Windows.Forms.ToolStripMenuItem toolsStrip_menu_exit;
        private KPtitlePanel kpTitle1panel;
        private KPmainExitButton me_pb_ExitForProgram;
        private KPmessageAlert kpMessageAlert1;
        private System.Windows.Forms.ToolStripMenuItem toolStrip_menu_settings;
    }
}

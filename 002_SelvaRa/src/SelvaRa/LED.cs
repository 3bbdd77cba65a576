/*
 * A 31-pixel-wide indicator made of a caption label above a panel whose background bitmap draws
 * the LED. The colour kind and the on/off state together pick the bitmap in ustawStanLedy, which
 * the property setters and the state methods call after changing the fields. Writing the public
 * fields directly leaves the picture stale until the next such call. A click on the panel toggles
 * the state when Clickable is set and is then raised as this control's own Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa
{
    public class LED : UserControl
    {
        public enum LEDState
        {
            OFF,
            ON,
            /// <summary>
            /// StateCustom1 shows the same bitmap as ON, reports false for both isON and isOFF, and
            /// becomes OFF when ToggleLED is called.
            /// </summary>
            StateCustom1
        }

        public enum LEDTypes
        {
            NO_ACTIVE,
            RED,
            GREEN,
            BLUE,
            YELLOW,
            GRAY,
            /// <summary>
            /// BlueBalloon has no case in ustawStanLedy, so selecting it keeps the current bitmap.
            /// NO_ACTIVE shows the same bitmap in both states.
            /// </summary>
            BlueBalloon
        }

        public LEDState _stanLEDy;
        public LEDTypes _rodzajLEDy;
        public bool _clickable;

        public LED()
        {
            InitializeComponent();
            // This handler is added after InitializeComponent has wired panel1_Click, so the
            // toggle runs first and handlers of this control's Click already see the new state.
            Leda.Click += new EventHandler(MyControl_Click);
        }

        public LEDTypes RodzajLEDy
        {
            get { return _rodzajLEDy; }
            set { _rodzajLEDy = value; ustawStanLedy(); }
        }

        public LEDState StanLedy
        {
            get { return _stanLEDy; }
            set { _stanLEDy = value; ustawStanLedy(); }
        }

        public bool isON { get { return _stanLEDy == LEDState.ON; } }
        public bool isOFF { get { return _stanLEDy == LEDState.OFF; } }

        public bool Clickable
        {
            get { return _clickable; }
            set { _clickable = value; }
        }

        public bool ShowText
        {
            get { return label1.Visible; }
            set
            {
                if (value)
                {
                    // 44 and 33 are the designed maximum and minimum heights. The panel is docked
                    // to the bottom, so it stays in view while the top-docked label is shown or
                    // hidden.
                    this.Height = 44;
                    label1.Visible = true;
                }
                else
                {
                    this.Height = 33;
                    label1.Visible = false;
                }
            }
        }

        public void ToggleLED()
        {
            if (_stanLEDy == LEDState.OFF) _stanLEDy = LEDState.ON; else _stanLEDy = LEDState.OFF;
            ustawStanLedy();
        }

        public void SetLEDON()
        {
            // Refreshes only when the state actually changes. After writing the field directly,
            // call ustawStanLedy to update the picture instead of relying on this method.
            if (_stanLEDy != LEDState.ON)
            {
                _stanLEDy = LEDState.ON;
                ustawStanLedy();
            }
        }

        public void SetLEDOFF()
        {
            if (_stanLEDy != LEDState.OFF)
            {
                _stanLEDy = LEDState.OFF;
                ustawStanLedy();
            }
        }

        public void SetLEDbyBool(bool isOn)
        {
            if (isOn) SetLEDON(); else SetLEDOFF();
        }

        public void ustawStanLedy()
        {
            switch (_rodzajLEDy)
            {
                case LEDTypes.NO_ACTIVE: wypelnijLede(SelvaRa.Properties.Resources.B_LED_not_avail, SelvaRa.Properties.Resources.B_LED_not_avail); break;
                case LEDTypes.RED: wypelnijLede(SelvaRa.Properties.Resources.R_LED_OFF, SelvaRa.Properties.Resources.R_LED_ON); break;
                case LEDTypes.GREEN: wypelnijLede(SelvaRa.Properties.Resources.G_LED_OFF, SelvaRa.Properties.Resources.G_LED_ON); break;
                case LEDTypes.BLUE: wypelnijLede(SelvaRa.Properties.Resources.B_LED_OFF, SelvaRa.Properties.Resources.B_LED_ON); break;
                case LEDTypes.YELLOW: wypelnijLede(SelvaRa.Properties.Resources.Y_LED_OFF, SelvaRa.Properties.Resources.Y_LED_ON); break;
                case LEDTypes.GRAY: wypelnijLede(SelvaRa.Properties.Resources.GRAY_LED_OFF, SelvaRa.Properties.Resources.GRAY_LED_ON); break;
            }
        }

        private void wypelnijLede(Bitmap bitmap, Bitmap bitmap_2)
        {
            // Only OFF picks the first bitmap; ON and StateCustom1 both pick the second.
            if (_stanLEDy == LEDState.OFF)
                Leda.BackgroundImage = bitmap;
            else
                Leda.BackgroundImage = bitmap_2;
        }

        private void LED_Load(object sender, EventArgs e) { }

        private void panel1_Paint(object sender, PaintEventArgs e) { }

        private void panel1_Click(object sender, EventArgs e)
        {
            if (_clickable) ToggleLED();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Bindable(true)]
        public override string Text
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        private void panel1_ForeColorChanged(object sender, EventArgs e)
        {
            // Runs when the panel's ForeColor changes, including a change it inherits from this
            // control, and copies this control's colour to the label.
            label1.ForeColor = this.ForeColor;
        }

        public void MyControl_Click(object obj, EventArgs ea)
        {
            this.OnClick(ea);
        }

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Panel Leda;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.Leda = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Leda
            // 
            this.Leda.BackgroundImage = SelvaRa.Properties.Resources.B_LED_not_avail;
            this.Leda.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Leda.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Leda.Location = new System.Drawing.Point(0, 13);
            this.Leda.Margin = new System.Windows.Forms.Padding(0);
            this.Leda.Name = "Leda";
            this.Leda.Size = new System.Drawing.Size(31, 31);
            this.Leda.TabIndex = 1;
            this.Leda.ForeColorChanged += new System.EventHandler(this.panel1_ForeColorChanged);
            this.Leda.Click += new System.EventHandler(this.panel1_Click);
            this.Leda.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // LED
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Leda);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(31, 44);
            this.MinimumSize = new System.Drawing.Size(31, 33);
            this.Name = "LED";
            this.Size = new System.Drawing.Size(31, 44);
            this.Load += new System.EventHandler(this.LED_Load);
            this.ResumeLayout(false);
        }
    }
}

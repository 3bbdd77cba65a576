/*
 * Runs the first-run quick setup dialog, which collects the operator's call sign, grid locator, a
 * choice between logbook-only and logbook plus TRX control, and the rig controller. The
 * constructor fills the fields from a LogBook and from config values, and Load maps the
 * RIGsController's current controller onto one of three radio buttons. On OK, isError validates
 * and normalizes the call sign, then the cleaned values are saved through LogBook, RIGsController
 * and Config before the dialog closes with OK. Language switching relies on designer texts
 * captured once in the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa;
using DorneTo.LOGBOOK;
using DorneTo.TRX_CONFIG;
using static SelvaRa.FormLangConfig;

namespace DorneTo {
    public class FormFirstRun : BaseForm {
        /// <summary>
        /// Holds the designer texts captured right after InitializeComponent, so a switch back to
        /// the built-in language can restore them.
        /// </summary>
        LangHelper langHelper = new LangHelper();
        private Label labelCallSign;
        private Label labelFirstRun;
        private XRadioButton xRadioButtonOnlyLog;
        private XRadioButton xRadioButtonRigAndLog;
        private Label labelGrid;
        private Label labelOptionsChange;
        private XText xTextGrid;
        private XButton xButtonCancel;
        private XButton xButtonOK;
        private ErrorProvider errorProvider1;
        private Label labelErr;
        private GroupBox groupBoxFunctionality;
        private LogBook book = new LogBook();
        private RIGsController rigs = new RIGsController();
        public XText xTextBoxCallSign;
        private Label labelWine;
        private XButton xButtonLanguage;
        private Panel panel2;
        private XRadioButton xRadioButtonHamlib;
        private XRadioButton xRadioButtonOmnirig;
        private XRadioButton xRadioButtonNoneTRX;
        private XLabel2 xLabelAboutOptions;
        private LinkLabel linkLabelOnlineHelp;
        private Panel panel1;
        private XLabel2 xLabelSuggestedGrid;
        private IContainer components = null;
        public FormFirstRun() {
            InitializeComponent();
            langHelper.CollectDefaultLangValues(this);
            // Defaults must be collected before AfterInit and setLanguage change any text, or the
            // restore would bring back translated texts.
            AfterInit(components, true, DarkStyle.defaultStyleNoTextBoxes);
            setLanguage();
            ActiveControl = xTextBoxCallSign;
            xTextBoxCallSign.Text = book.callSign;
            xTextGrid.Text = book.myGrid;

            // Falls back to the designer state of the only-log button, which is checked, when the
            // key is missing.
            xRadioButtonOnlyLog.Checked = Config.ReadBoolValue("cfg", "FormLOGisMainWindow", xRadioButtonOnlyLog.Checked);
            xRadioButtonRigAndLog.Checked = !xRadioButtonOnlyLog.Checked;

            // Both keys are written before the user picks anything; OK later overwrites
            // FormLOGisMainWindow with the actual choice.
            Config.WriteValue("LOGS", "isConfigured", true);
            Config.WriteValue("cfg", "FormLOGisMainWindow", true);
        }

        private void xButtonCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }

        private void setLanguage() {
            xButtonOK.Text = LANG.Lang.OK;
            xButtonCancel.Text = LANG.Lang.CANCEL;

            // Under Wine the only-log option is relabelled and takes labelWine's colour to mark
            // it.
            if (WineHelper.runInWine) {
                xRadioButtonOnlyLog.Text = LANG.Lang.getText(this, "xRadioButtonOnlyLog2", "Use only LogBook. Recommended in Wine");
                xRadioButtonOnlyLog.ForeColor = labelWine.ForeColor;
            }
        }

        private void xButtonOK_Click(object sender, EventArgs e) {
            if (isError()) return;
            // The cleaned grid is written back into the box so it shows exactly what gets saved.
            xTextGrid.Text = book.removeBadFieldChars(xTextGrid.Text.Trim());
            book.callSign = book.removeBadFieldChars(xTextBoxCallSign.Text);   // always CAPS
            book.myGrid = xTextGrid.Text;
            book.SAVE();

            // The three buttons share panel2, so at most one matches; if none is checked, the
            // stored controller is kept.
            if (xRadioButtonNoneTRX.Checked) rigs.currentRigController = RIG_CONTROLLER.NONE;
            if (xRadioButtonOmnirig.Checked) rigs.currentRigController = RIG_CONTROLLER.OMNIRIG;
            if (xRadioButtonHamlib.Checked) rigs.currentRigController = RIG_CONTROLLER.HAMLIB;
            rigs.SAVE();

            Config.WriteValue("LOGS", "isConfigured", true);
            Config.WriteValue("cfg", "FormLOGisMainWindow", xRadioButtonOnlyLog.Checked);
            // WriteConfig is called only here, after both keys have their final values.
            Config.WriteConfig();

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns true when the call sign fails validation, and on failure shows the provider's
        /// message in labelErr and focuses the box.
        /// </summary>
        private bool isError() {
            errorProvider1.Clear();
            labelErr.Visible = false;
            xTextBoxCallSign.isError = false;

            // " sp9xyz " becomes "SP9XYZ" before bad characters are removed, so validation and
            // saving see the same text.
            xTextBoxCallSign.Text = book.removeBadFieldChars(xTextBoxCallSign.Text.Trim().ToUpper());   // CallSign always CAPS

            if (!LogBook.testCallSign(errorProvider1, xTextBoxCallSign)) {
                this.errorProvider1.SetIconAlignment(xTextBoxCallSign, ErrorIconAlignment.MiddleRight);
                xTextBoxCallSign.isError = true;
                this.labelErr.Visible = true;
                this.labelErr.Text = errorProvider1.GetError(xTextBoxCallSign);
                ActiveControl = xTextBoxCallSign;
                return true;
            }
            return false;
        }

        private void FormFirstRun_Load(object sender, EventArgs e) {
            // All three are cleared first, so a controller value outside the three cases leaves
            // none checked, overriding the designer's default.
            xRadioButtonOmnirig.Checked = xRadioButtonHamlib.Checked = xRadioButtonNoneTRX.Checked = false;
            switch (rigs.currentRigController) {
                case RIG_CONTROLLER.NONE:
                    xRadioButtonNoneTRX.Checked = true;
                    break;
                case RIG_CONTROLLER.OMNIRIG:
                    xRadioButtonOmnirig.Checked = true;
                    break;
                case RIG_CONTROLLER.HAMLIB:
                    xRadioButtonHamlib.Checked = true;
                    break;
            }
            ActiveControl = xTextBoxCallSign;
        }

        private void FormFirstRun_KeyUp(object sender, KeyEventArgs e) {
        }

        private void xTextCalllSign_KeyDown(object sender, KeyEventArgs e) {
            // Enter validates first; focus moves to the grid only when the call sign passes, since
            // isError already refocuses it on failure.
            if (e.KeyCode == Keys.Return) {
                xTextBoxCallSign.Text = xTextBoxCallSign.Text.Trim().ToUpper();
                if (!isError()) ActiveControl = xTextGrid;
            }
        }

        private void xTextGrid_KeyDown(object sender, KeyEventArgs e) {
            // Enter only moves focus to OK; it does not press it.
            if (e.KeyCode == Keys.Return) ActiveControl = xButtonOK;
        }

        private void xButtonLanguage_Click(object sender, EventArgs e) {
            // The old error text would otherwise stay visible in the previous language.
            errorProvider1.Clear();
            labelErr.Visible = false;

            try {
                FormLangConfig form = new FormLangConfig(this, "Select buildIn language:  English", Program.Icon);
                if (form.setLangDialogBox(this) == LangChangeResult.changed) {
                    if (LANG.Lang.isBuildInLanguage) {
                        string call = xTextBoxCallSign.Text, grid = xTextGrid.Text;   // typed values aren't designer texts
                        langHelper.RestoreDefaultLangValues(this);
                        xTextBoxCallSign.Text = call; xTextGrid.Text = grid;
                    }
                    // setLanguage must run afterwards because OK, Cancel and the Wine label are
                    // set in code, not by the translation pass.
                    LANG.Lang.setLanguage(this, this.components);
                    setLanguage();
                }
            }
            catch (Exception ex) {
                // A failure is logged and the dialog stays open with its current texts.
                Log.AddException(ex);
            }
        }

        private void xRadioButtonRigAndLog_CheckedChanged(object sender, EventArgs e) {
            // panel2 holds the rig-controller choices, which only apply when logbook plus TRX is
            // selected.
            panel2.Enabled = xRadioButtonRigAndLog.Checked;
        }

        private void xRadioButtonOnlyLog_CheckedChanged(object sender, EventArgs e) {
            panel2.Enabled = xRadioButtonRigAndLog.Checked;
            // Forcing NoneTRX here makes OK save the NONE controller whenever only-log is chosen,
            // even though the disabled panel hides it.
            if (xRadioButtonOnlyLog.Checked) xRadioButtonNoneTRX.Checked = true;
        }

        private void linkLabelOnlineHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The help address is a translatable text, so each language can point to its own page.
            WineHelper.showInWebBrowser(LANG.Lang.getText(this, "OnlineHelp", "https://help.example/en/installing/"));
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel2 starts disabled, while only-log and NoneTRX start checked; the constructor and
        /// Load then replace these defaults.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.labelFirstRun = new Label();
            this.linkLabelOnlineHelp = new LinkLabel();
            this.xButtonLanguage = new XButton();
            this.labelWine = new Label();
            this.xTextBoxCallSign = new XText();
            this.labelErr = new Label();
            this.groupBoxFunctionality = new GroupBox();
            this.panel2 = new Panel();
            this.xLabelAboutOptions = new XLabel2();
            this.xRadioButtonHamlib = new XRadioButton();
            this.xRadioButtonOmnirig = new XRadioButton();
            this.xRadioButtonNoneTRX = new XRadioButton();
            this.xRadioButtonOnlyLog = new XRadioButton();
            this.xRadioButtonRigAndLog = new XRadioButton();
            this.xButtonCancel = new XButton();
            this.xButtonOK = new XButton();
            this.xTextGrid = new XText();
            this.labelOptionsChange = new Label();
            this.labelGrid = new Label();
            this.labelCallSign = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.panel1 = new Panel();
            this.xLabelSuggestedGrid = new XLabel2();
            this.groupBoxFunctionality.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFirstRun
            // 
            this.labelFirstRun.AutoSize = true;
            this.labelFirstRun.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.labelFirstRun.ForeColor = Color.FromArgb(255, 224, 192);
            this.labelFirstRun.Location = new Point(30, 18);
            this.labelFirstRun.Name = "labelFirstRun";
            this.labelFirstRun.Size = new Size(259, 20);
            this.labelFirstRun.TabIndex = 0;
            this.labelFirstRun.Text = "First run - quick configuration";
            // 
            // linkLabelOnlineHelp
            // 
            this.linkLabelOnlineHelp.ActiveLinkColor = Color.FromArgb(128, 128, 255);
            this.linkLabelOnlineHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.linkLabelOnlineHelp.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelOnlineHelp.LinkColor = Color.FromArgb(192, 192, 255);
            this.linkLabelOnlineHelp.Location = new Point(762, 90);
            this.linkLabelOnlineHelp.Margin = new Padding(2, 0, 2, 0);
            this.linkLabelOnlineHelp.Name = "linkLabelOnlineHelp";
            this.linkLabelOnlineHelp.Size = new Size(137, 27);
            this.linkLabelOnlineHelp.TabIndex = 6;
            this.linkLabelOnlineHelp.TabStop = true;
            this.linkLabelOnlineHelp.Text = "Online Help";
            this.linkLabelOnlineHelp.TextAlign = ContentAlignment.TopRight;
            this.linkLabelOnlineHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelOnlineHelp_LinkClicked);
            // 
            // xButtonLanguage
            // 
            this.xButtonLanguage.Location = new Point(558, 12);
            this.xButtonLanguage.Name = "xButtonLanguage";
            this.xButtonLanguage.Size = new Size(341, 32);
            this.xButtonLanguage.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonLanguage.TabIndex = 5;
            this.xButtonLanguage.Text = "Select language / Wybierz język";
            this.xButtonLanguage.TextLarge = "Select language / Wybierz język";
            this.xButtonLanguage.TextSmall = "";
            this.xButtonLanguage.UseVisualStyleBackColor = true;
            this.xButtonLanguage.Click += new EventHandler(this.xButtonLanguage_Click);
            // 
            // labelWine
            // 
            this.labelWine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelWine.AutoSize = true;
            this.labelWine.ForeColor = Color.FromArgb(255, 192, 192);
            this.labelWine.Location = new Point(9, 595);
            this.labelWine.Name = "labelWine";
            this.labelWine.Size = new Size(176, 20);
            this.labelWine.TabIndex = 118;
            this.labelWine.Text = "Running in Wine/Linux";
            this.labelWine.Visible = false;
            // 
            // xTextBoxCallSign
            // 
            this.xTextBoxCallSign.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.xTextBoxCallSign.BackColor = Color.FromArgb(200, 222, 255);
            this.xTextBoxCallSign.BorderStyle = BorderStyle.FixedSingle;
            this.xTextBoxCallSign.CharacterCasing = CharacterCasing.Upper;
            this.xTextBoxCallSign.Font = new Font("Microsoft Sans Serif", 12.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xTextBoxCallSign.ForeColor = Color.Black;
            this.xTextBoxCallSign.isRequired = true;
            this.xTextBoxCallSign.Location = new Point(172, 20);
            this.xTextBoxCallSign.Margin = new Padding(2);
            this.xTextBoxCallSign.MaxLength = 50;
            this.xTextBoxCallSign.Name = "xTextBoxCallSign";
            this.xTextBoxCallSign.Size = new Size(313, 31);
            this.xTextBoxCallSign.TabIndex = 0;
            this.xTextBoxCallSign.Tag = "FontSize+2";
            this.xTextBoxCallSign.KeyDown += new KeyEventHandler(this.xTextCalllSign_KeyDown);
            // 
            // labelErr
            // 
            this.labelErr.AutoSize = true;
            this.labelErr.ForeColor = Color.FromArgb(255, 192, 192);
            this.labelErr.Location = new Point(168, 57);
            this.labelErr.Name = "labelErr";
            this.labelErr.Size = new Size(155, 20);
            this.labelErr.TabIndex = 115;
            this.labelErr.Tag = "";
            this.labelErr.Text = "CallSign is required";
            // 
            // groupBoxFunctionality
            // 
            this.groupBoxFunctionality.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.groupBoxFunctionality.BackColor = Color.FromArgb(32, 32, 32);
            this.groupBoxFunctionality.Controls.Add(this.panel2);
            this.groupBoxFunctionality.Controls.Add(this.xRadioButtonOnlyLog);
            this.groupBoxFunctionality.Controls.Add(this.xRadioButtonRigAndLog);
            this.groupBoxFunctionality.ForeColor = Color.FromArgb(224, 224, 225);
            this.groupBoxFunctionality.Location = new Point(53, 276);
            this.groupBoxFunctionality.Name = "groupBoxFunctionality";
            this.groupBoxFunctionality.Size = new Size(828, 246);
            this.groupBoxFunctionality.TabIndex = 113;
            this.groupBoxFunctionality.TabStop = false;
            this.groupBoxFunctionality.Text = "Functionality:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.xLabelAboutOptions);
            this.panel2.Controls.Add(this.xRadioButtonHamlib);
            this.panel2.Controls.Add(this.xRadioButtonOmnirig);
            this.panel2.Controls.Add(this.xRadioButtonNoneTRX);
            this.panel2.Enabled = false;
            this.panel2.Location = new Point(61, 105);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(748, 135);
            this.panel2.TabIndex = 2;
            // 
            // xLabelAboutOptions
            // 
            this.xLabelAboutOptions.AutoSize = true;
            this.xLabelAboutOptions.DisabledColor = Color.FromArgb(120, 120, 120);
            this.xLabelAboutOptions.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(238)));
            this.xLabelAboutOptions.ForeColor = Color.Gray;
            this.xLabelAboutOptions.Location = new Point(3, 107);
            this.xLabelAboutOptions.Name = "xLabelAboutOptions";
            this.xLabelAboutOptions.Size = new Size(478, 22);
            this.xLabelAboutOptions.TabIndex = 3;
            this.xLabelAboutOptions.Tag = "IgnoreFontSize";
            this.xLabelAboutOptions.Text = "Omnirg and/or Hamlib must be configured in the TRX settings.";
            // 
            // xRadioButtonHamlib
            // 
            this.xRadioButtonHamlib.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xRadioButtonHamlib.Location = new Point(3, 73);
            this.xRadioButtonHamlib.Name = "xRadioButtonHamlib";
            this.xRadioButtonHamlib.Size = new Size(96, 27);
            this.xRadioButtonHamlib.TabIndex = 105;
            this.xRadioButtonHamlib.Text = "HamLib";
            this.xRadioButtonHamlib.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonOmnirig
            // 
            this.xRadioButtonOmnirig.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xRadioButtonOmnirig.Location = new Point(3, 38);
            this.xRadioButtonOmnirig.Name = "xRadioButtonOmnirig";
            this.xRadioButtonOmnirig.Size = new Size(102, 27);
            this.xRadioButtonOmnirig.TabIndex = 104;
            this.xRadioButtonOmnirig.Text = "OmniRig";
            this.xRadioButtonOmnirig.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonNoneTRX
            // 
            this.xRadioButtonNoneTRX.Checked = true;
            this.xRadioButtonNoneTRX.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xRadioButtonNoneTRX.Location = new Point(3, 3);
            this.xRadioButtonNoneTRX.Name = "xRadioButtonNoneTRX";
            this.xRadioButtonNoneTRX.Size = new Size(293, 27);
            this.xRadioButtonNoneTRX.TabIndex = 103;
            this.xRadioButtonNoneTRX.TabStop = true;
            this.xRadioButtonNoneTRX.Text = "No TRX controll. Configure it later.";
            this.xRadioButtonNoneTRX.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonOnlyLog
            // 
            this.xRadioButtonOnlyLog.Checked = true;
            this.xRadioButtonOnlyLog.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xRadioButtonOnlyLog.Location = new Point(24, 26);
            this.xRadioButtonOnlyLog.Name = "xRadioButtonOnlyLog";
            this.xRadioButtonOnlyLog.Size = new Size(173, 27);
            this.xRadioButtonOnlyLog.TabIndex = 101;
            this.xRadioButtonOnlyLog.TabStop = true;
            this.xRadioButtonOnlyLog.Text = "Use only LogBook";
            this.xRadioButtonOnlyLog.UseVisualStyleBackColor = true;
            this.xRadioButtonOnlyLog.CheckedChanged += new EventHandler(this.xRadioButtonOnlyLog_CheckedChanged);
            // 
            // xRadioButtonRigAndLog
            // 
            this.xRadioButtonRigAndLog.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xRadioButtonRigAndLog.Location = new Point(24, 72);
            this.xRadioButtonRigAndLog.Name = "xRadioButtonRigAndLog";
            this.xRadioButtonRigAndLog.Size = new Size(722, 27);
            this.xRadioButtonRigAndLog.TabIndex = 102;
            this.xRadioButtonRigAndLog.TabStop = true;
            this.xRadioButtonRigAndLog.Text = "Use LogBook and TRX controller. Requires advanced configuration and third-party software.";
            this.xRadioButtonRigAndLog.UseVisualStyleBackColor = true;
            this.xRadioButtonRigAndLog.CheckedChanged += new EventHandler(this.xRadioButtonRigAndLog_CheckedChanged);
            // 
            // xButtonCancel
            // 
            this.xButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.xButtonCancel.Location = new Point(722, 555);
            this.xButtonCancel.Name = "xButtonCancel";
            this.xButtonCancel.Size = new Size(147, 46);
            this.xButtonCancel.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonCancel.TabIndex = 4;
            this.xButtonCancel.Text = "Cancel";
            this.xButtonCancel.TextLarge = "Cancel";
            this.xButtonCancel.TextSmall = "";
            this.xButtonCancel.UseVisualStyleBackColor = true;
            this.xButtonCancel.Click += new EventHandler(this.xButtonCancel_Click);
            // 
            // xButtonOK
            // 
            this.xButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.xButtonOK.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xButtonOK.ForeColor = Color.FromArgb(255, 192, 192);
            this.xButtonOK.IgnoreForeColorChange = true;
            this.xButtonOK.Location = new Point(536, 555);
            this.xButtonOK.Name = "xButtonOK";
            this.xButtonOK.Size = new Size(147, 46);
            this.xButtonOK.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOK.TabIndex = 3;
            this.xButtonOK.Text = "OK";
            this.xButtonOK.TextLarge = "OK";
            this.xButtonOK.TextSmall = "";
            this.xButtonOK.UseVisualStyleBackColor = true;
            this.xButtonOK.Click += new EventHandler(this.xButtonOK_Click);
            // 
            // xTextGrid
            // 
            this.xTextGrid.BackColor = Color.FromArgb(234, 234, 234);
            this.xTextGrid.BorderStyle = BorderStyle.FixedSingle;
            this.xTextGrid.ForeColor = Color.Black;
            this.xTextGrid.Location = new Point(172, 88);
            this.xTextGrid.Name = "xTextGrid";
            this.xTextGrid.Size = new Size(171, 27);
            this.xTextGrid.TabIndex = 2;
            this.xTextGrid.KeyDown += new KeyEventHandler(this.xTextGrid_KeyDown);
            // 
            // labelOptionsChange
            // 
            this.labelOptionsChange.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelOptionsChange.AutoSize = true;
            this.labelOptionsChange.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.labelOptionsChange.ForeColor = Color.FromArgb(255, 255, 192);
            this.labelOptionsChange.Location = new Point(12, 555);
            this.labelOptionsChange.Name = "labelOptionsChange";
            this.labelOptionsChange.Size = new Size(452, 20);
            this.labelOptionsChange.TabIndex = 8;
            this.labelOptionsChange.Text = "You can change all options later in the configuration.";
            // 
            // labelGrid
            // 
            this.labelGrid.Location = new Point(20, 88);
            this.labelGrid.Name = "labelGrid";
            this.labelGrid.Size = new Size(135, 27);
            this.labelGrid.TabIndex = 3;
            this.labelGrid.Text = "Grid locator:";
            this.labelGrid.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelCallSign
            // 
            this.labelCallSign.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.labelCallSign.ForeColor = Color.FromArgb(255, 224, 192);
            this.labelCallSign.Location = new Point(18, 20);
            this.labelCallSign.Name = "labelCallSign";
            this.labelCallSign.Size = new Size(135, 40);
            this.labelCallSign.TabIndex = 2;
            this.labelCallSign.Tag = "FontSize+2";
            this.labelCallSign.Text = "CallSign:";
            this.labelCallSign.TextAlign = ContentAlignment.MiddleRight;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(54, 54, 54);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.xLabelSuggestedGrid);
            this.panel1.Controls.Add(this.labelCallSign);
            this.panel1.Controls.Add(this.labelErr);
            this.panel1.Controls.Add(this.xTextBoxCallSign);
            this.panel1.Controls.Add(this.xTextGrid);
            this.panel1.Controls.Add(this.labelGrid);
            this.panel1.Location = new Point(187, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(536, 150);
            this.panel1.TabIndex = 701;
            // 
            // xLabelSuggestedGrid
            // 
            this.xLabelSuggestedGrid.DisabledColor = Color.FromArgb(120, 120, 120);
            this.xLabelSuggestedGrid.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(238)));
            this.xLabelSuggestedGrid.ForeColor = Color.Gray;
            this.xLabelSuggestedGrid.Location = new Point(3, 118);
            this.xLabelSuggestedGrid.Name = "xLabelSuggestedGrid";
            this.xLabelSuggestedGrid.Size = new Size(528, 22);
            this.xLabelSuggestedGrid.TabIndex = 117;
            this.xLabelSuggestedGrid.Tag = "FontSize-1";
            this.xLabelSuggestedGrid.Text = "Grid locator is useful for maps and other features.";
            this.xLabelSuggestedGrid.TextAlign = ContentAlignment.TopCenter;
            // 
            // FormFirstRun
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(32, 32, 32);
            this.ClientSize = new Size(910, 631);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelFirstRun);
            this.Controls.Add(this.linkLabelOnlineHelp);
            this.Controls.Add(this.xButtonLanguage);
            this.Controls.Add(this.labelOptionsChange);
            this.Controls.Add(this.labelWine);
            this.Controls.Add(this.xButtonOK);
            this.Controls.Add(this.xButtonCancel);
            this.Controls.Add(this.groupBoxFunctionality);
            this.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = Color.FromArgb(224, 224, 224);
            this.Margin = new Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFirstRun";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "First Run";
            this.Load += new EventHandler(this.FormFirstRun_Load);
            this.KeyUp += new KeyEventHandler(this.FormFirstRun_KeyUp);
            this.groupBoxFunctionality.ResumeLayout(false);
            this.groupBoxFunctionality.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

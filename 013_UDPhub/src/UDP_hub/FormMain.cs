/*
 * Configures and runs a UDP hub that listens on one IP address and port and forwards traffic to up
 * to five output ports, with an optional reply choice per output. The constructor loads settings
 * from the "cfg" config section. When the hub is started or a diagnostic is run, validate() copies
 * the controls into the runs, ports, listenPort and IpAddress fields. startUDP then hands those
 * fields to UdpHubEngine.Start as one udpParams per row, and every setting is written back while
 * the form closes. Two one-second timers follow a running engine: one resets the UI when the
 * engine stops by itself, the other refreshes the status line and per-port sent counts. The window
 * can hide behind a notification-area icon, and a close request asks whether to quit, minimize or
 * cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelvaRa;
using LANG;

namespace UDP_hub
{
	public class FormMain : BaseForm
	{
		/// <summary>
		/// Config section used by LoadValues for ports and run flags; the other calls spell the
		/// same "cfg" section as a literal, so both must stay equal.
		/// </summary>
		private const string sect = "cfg";

		/// <summary>
		/// Becomes true only after hub.Start reports success; startUDP returns early while it is
		/// set, and stopUDP calls hub.Stop only when it is set.
		/// </summary>
		private bool running;

		private const int LENGTH = 5;

		/// <summary>
		/// Per-row enable flags, indexed like checkBoxes, textBoxes, textBoxes2 and radioButtons;
		/// these values are the fallbacks LoadValues uses, and validate overwrites them from the
		/// checkboxes.
		/// </summary>
		public bool[] runs = new bool[5] { true, true, true, false, false };

		/// <summary>
		/// Output port per row; validate writes an entry only for enabled rows, so a disabled row
		/// keeps whatever port it held before.
		/// </summary>
		public int[] ports = new int[5] { 2238, 2239, 2240, 2241, 2242 };

		/// <summary>
		/// Port handed to the engine; filled by validate, and by the preset handlers.
		/// </summary>
		public int listenPort = 2237;

		/// <summary>
		/// Address handed to the engine; the fallback for LoadValues, and replaced by validate only
		/// when the combo text parses as an IP address.
		/// </summary>
		public string IpAddress = "127.0.0.1";

		private UdpHubEngine hub = new UdpHubEngine();

		/// <summary>
		/// Stays true until Form1_Shown finishes, so the dark-mode click handler ignores changes
		/// made during start-up.
		/// </summary>
		private bool loading = true;

		/// <summary>
		/// Row radio buttons in row order; xRadioButton0 is left out, so radioButtons[i].Checked is
		/// the reply flag passed for output i.
		/// </summary>
		private XRadioButton[] radioButtons;

		private XCheckBox[] checkBoxes;

		private XText[] textBoxes;

		private XText[] textBoxes2;

		private NotifyIcon trayIcon;

		private ContextMenuStrip trayMenu;

		/// <summary>
		/// Set by the tray close item so Form1_FormClosing skips its question and closes at once.
		/// </summary>
		private bool allowClose;

		private LangHelper langHelper = new LangHelper();

		/// <summary>
		/// Designer container; timers, menus and the error provider are created in it and freed by
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private XText textBoxListenPort;

		private XLabel2 labelListenPort;

		private XLabel2 labelIncoming;

		private XLabel2 labelForward;

		private XCheckBox xCheckBox1;

		private XText xText1;

		private XText xText2;

		private XCheckBox xCheckBox2;

		private XText xText3;

		private XCheckBox xCheckBox3;

		private XText xText4;

		private XCheckBox xCheckBox4;

		private XText xText5;

		private XCheckBox xCheckBox5;

		private XButton xButtonStart;

		private XButton xButtonStop;

		private XButton xButtonClose;

		private System.Windows.Forms.Button buttonCfg;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

		private System.Windows.Forms.ToolStripMenuItem setRunWithWindowsToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem clearRunWithWindowsToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem runWithWindowsStatusToolStripMenuItem;

		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;

		private System.Windows.Forms.ToolStripMenuItem runMinimizedToTrayToolStripMenuItem;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.ErrorProvider errorProvider1;

		private System.Windows.Forms.ToolStripMenuItem autoStartHubToolStripMenuItem;

		private XLabel2 xLabelWorking;

		private System.Windows.Forms.Timer timer1;

		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;

		private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;

		private XRadioButton xRadioButton5;

		private XRadioButton xRadioButton4;

		private XRadioButton xRadioButton3;

		private XRadioButton xRadioButton2;

		private XRadioButton xRadioButton1;

		private XRadioButton xRadioButton0;

		private XLabel2 labelPort;

		private XLabel2 labelName;

		private XText xTextName5;

		private XText xTextName4;

		private XText xTextName1;

		private XText xTextName3;

		private XText xTextName2;

		private XLabel2 labelInfo;

		private XButton xButtonDefaults;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;

		private System.Windows.Forms.ToolStripMenuItem defaultValuesToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem valuesWithGridTrackerForwarding;

		private System.Windows.Forms.ToolStripMenuItem darkModeToolStripMenuItem;

		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;

		private System.Windows.Forms.ToolStripMenuItem setAutomaticStartToTrayToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem selectLanguageToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem runDiagnosticToolStripMenuItem;

		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;

		private System.Windows.Forms.LinkLabel linkLabelDiag;

		private XLabel2 xLabel_IP;

		private System.Windows.Forms.ComboBox comboBoxServerIP;

		private XButton xButtonDefaultIP;

		private System.Windows.Forms.ToolStripMenuItem valuesWithOpenHamClock2237ToolStripMenuItem;

		private XLabel2 xLabelChceckInJTDX;

		private XLabel2 xLabelUDP1;

		private System.Windows.Forms.Timer timerUpdate;

		private XLabel2 xLabelR4;

		private XLabel2 xLabelR3;

		private XLabel2 xLabelR2;

		private XLabel2 xLabelR1;

		private XLabel2 xLabelR0;

		private XLabel2 xLabelSent;

		public FormMain()
		{
			// Hooked before any other start-up work, so exceptions thrown on the UI thread during
			// the rest of construction also reach Program's handler.
			System.Windows.Forms.Application.ThreadException += Program.Application_ThreadException;
			// Read before the controls exist, with dark mode on when the key is missing.
			SelvaRa.VisualStyles.DARK_MODE = Config.ReadBoolValue("cfg", "DarkMode", defaultValue: true);
			BaseForm.DefaultIcon = Program.Icon;
			InitializeComponent();
			// After InitializeComponent has loaded the form's icon from resources, that icon
			// becomes both the shared default and Program.Icon, which the language dialog later
			// receives.
			BaseForm.DefaultIcon = Program.Icon = base.Icon;
			AfterInit(components);
			// Captures the untranslated texts before any translation, so selectLanguage can bring
			// them back when the built-in language is chosen again.
			langHelper.CollectDefaultLangValues(this);
			// The menu close item and the diagnostic menu item reuse the texts of the close button
			// and the diagnostic link, so both stay consistent after translation.
			closeToolStripMenuItem.Text = xButtonClose.Text;
			runDiagnosticToolStripMenuItem.Text = linkLabelDiag.Text;
			// Array order sets the row index used in the config keys port0..port4, run0..run4,
			// reply0..reply4 and name0..name4.
			radioButtons = new XRadioButton[5] { xRadioButton1, xRadioButton2, xRadioButton3, xRadioButton4, xRadioButton5 };
			checkBoxes = new XCheckBox[5] { xCheckBox1, xCheckBox2, xCheckBox3, xCheckBox4, xCheckBox5 };
			textBoxes = new XText[5] { xText1, xText2, xText3, xText4, xText5 };
			textBoxes2 = new XText[5] { xTextName1, xTextName2, xTextName3, xTextName4, xTextName5 };
			setLanguage();
			// CreateTray must run after the close item's text is set above, since the tray menu
			// copies it; fillIP must run before LoadValues so the saved IP text is applied to a
			// filled list.
			CreateTray();
			checkRunWithWindows();
			fillIP();
			LoadValues();
		}

		private void setLanguage()
		{
			// Translation sets only the first row's checkbox and radio texts; the chained
			// assignment copies them to rows two to five.
			xCheckBox2.Text = (xCheckBox3.Text = (xCheckBox4.Text = (xCheckBox5.Text = xCheckBox1.Text)));
			xRadioButton2.Text = (xRadioButton3.Text = (xRadioButton4.Text = (xRadioButton5.Text = xRadioButton1.Text)));
		}

		private void LoadValues()
		{
			// For each row, the current field values and control states serve as defaults, so a
			// missing key keeps the built-in setup.
			for (int i = 0; i < 5; i++)
			{
				int num = Config.ReadIntValue(sect, "port" + i, ports[i]);
				bool value = Config.ReadBoolValue(sect, "run" + i, runs[i]);
				bool value2 = Config.ReadBoolValue("cfg", "reply" + i, radioButtons[i].Checked);
				// The port is read as an integer and shown as text; checking its range is left to
				// validate.
				textBoxes[i].Text = num.ToString();
				checkBoxes[i].Checked = value;
				radioButtons[i].Checked = value2;
				textBoxes2[i].Text = Config.ReadValue("cfg", "name" + i, textBoxes2[i].Text);
			}
			Config.ReadBoolValue("cfg", "allInterfaces", defaultValue: true);
			// The listen port is shown as raw text with "2237" as fallback; listenPort itself is
			// only set when validate parses this box.
			textBoxListenPort.Text = Config.ReadValue("cfg", "listenPort", "2237");
			comboBoxServerIP.Text = Config.ReadValue("cfg", "IpAddress", IpAddress);
		}

		private void CreateTray()
		{
			trayMenu = new ContextMenuStrip();
			// The tray menu is built here rather than in the designer; its items use translated
			// text from Lang.
			trayMenu.Items.Add(Lang.getText(this, "Show Window"), null, delegate
			{
				RestoreFromTray();
			});
			trayMenu.Items.Add(closeToolStripMenuItem.Text, null, delegate
			{
				// Without this flag, Close would go through the quit/minimize/cancel question in
				// Form1_FormClosing.
				allowClose = true;
				Close();
			});
			trayIcon = new NotifyIcon();
			trayIcon.Text = "DORRARO UDP Hub";
			trayIcon.Icon = base.Icon;
			trayIcon.ContextMenuStrip = trayMenu;
			// A left click toggles the window; a right click opens trayMenu through the
			// ContextMenuStrip property.
			trayIcon.MouseClick += delegate(object s, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left)
				{
					SwitchTrayVisibility();
				}
			};
			// The icon stays visible for the whole session, not only while the window is hidden.
			trayIcon.Visible = true;
		}

		private void SwitchTrayVisibility()
		{
			if (base.Visible)
			{
				MinimizeToTray();
			}
			else
			{
				RestoreFromTray();
			}
		}

		private void RestoreFromTray()
		{
			// Show is needed after MinimizeToTray has hidden the window, and the WindowState reset
			// is needed after a minimize from the title bar.
			Show();
			base.WindowState = FormWindowState.Normal;
			BringToFront();
		}

		private void MinimizeToTray()
		{
			Hide();
			trayIcon.Visible = true;
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// Mirrors the dark-mode flag read in the constructor into the menu check, then applies
			// the colour scheme to the form.
			darkModeToolStripMenuItem.Checked = SelvaRa.VisualStyles.DARK_MODE;
			SelvaRa.VisualStyles.setDefaultDarkScheme(this);
			if (WineHelper.runInWine)
			{
				WineHelper.LOAD();
			}
		}

		private void checkRunWithWindows()
		{
			// The status item is disabled in the designer and only displays the state; this method
			// runs at start-up and after every set or clear.
			if (AutoStartManager.CheckIsRunningWithWindows())
			{
				runWithWindowsStatusToolStripMenuItem.Text = Lang.formatText(this, "runWithWinStatus", "Run with Windows status: {0}", Lang.getText(this, "ON", "ON"));
			}
			else
			{
				runWithWindowsStatusToolStripMenuItem.Text = Lang.formatText(this, "runWithWinStatus", "Run with Windows status: {0}", Lang.getText(this, "OFF", "OFF"));
			}
		}

		/// <summary>
		/// Replaces the combo list with every IPv4 unicast address on every network interface,
		/// which also drops the designer's placeholder items.
		/// </summary>
		private void fillIP()
		{
			comboBoxServerIP.Items.Clear();
			System.Net.NetworkInformation.NetworkInterface[] allNetworkInterfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
			foreach (System.Net.NetworkInformation.NetworkInterface networkInterface in allNetworkInterfaces)
			{
				System.Net.NetworkInformation.UnicastIPAddressInformationCollection unicastAddresses = networkInterface.GetIPProperties().UnicastAddresses;
				foreach (System.Net.NetworkInformation.UnicastIPAddressInformation unicastIPAddressInformation in unicastAddresses)
				{
					if (unicastIPAddressInformation.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
					{
						comboBoxServerIP.Items.Add(unicastIPAddressInformation.Address.ToString());
					}
				}
			}
			// Loopback is added only when no interface reported it, so it appears exactly once.
			addtoComboIfNotExists("127.0.0.1");
			// Sorting is by string, so addresses are ordered character by character, not
			// numerically.
			comboBoxServerIP.Sorted = true;
		}

		private void addtoComboIfNotExists(string v)
		{
			bool flag = false;
			// The match is an exact string comparison on each item's ToString.
			foreach (object item in comboBoxServerIP.Items)
			{
				if (item.ToString() == v)
				{
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				comboBoxServerIP.Items.Add(v);
			}
		}

		private void Form1_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The closing clean-up: old logs are pruned with the argument 14, INIT is unloaded,
			// and disposing the icon removes it from the notification area.
			Log.deleteOldLogs(14);
			INIT.UNLOAD();
			trayIcon.Dispose();
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A Windows shutdown or a Task Manager close skips the question, so those cases fall
			// straight through to saving settings.
			if (!allowClose && e.CloseReason != CloseReason.WindowsShutDown && e.CloseReason != CloseReason.TaskManagerClosing)
			{
				FastQuestionResult fastQuestionResult = FastQuestion.ShowQuestion(Lang.getText(this, "CloseAsk", "What would You like to do?"), Lang.getText(this, "CloseAskTitle", "Attention"), ImageType.Information, IloscPrzyciskow.dwa, Lang.getText(this, "CloseAskClose", "Close na app"), Lang.getText(this, "CloseAskMinimize", "Minimize to tray"), Lang.getText(this, "CloseAskCancel", "Cancel"));
				// btn1 (close) falls through to saving; btn2 minimizes and cancels the close; any
				// other result, including dismissing the dialog, just cancels it.
				if (fastQuestionResult != FastQuestionResult.btn1)
				{
					if (fastQuestionResult == FastQuestionResult.btn2)
					{
						MinimizeToTray();
						e.Cancel = true;
						return;
					}
					e.Cancel = true;
					return;
				}
			}
			// Raw control text is saved as typed, even values validate would reject, so the next
			// LoadValues reproduces exactly what the user left.
			for (int i = 0; i < 5; i++)
			{
				Config.WriteValue("cfg", "port" + i, textBoxes[i].Text);
				Config.WriteValue("cfg", "run" + i, checkBoxes[i].Checked);
				Config.WriteValue("cfg", "reply" + i, radioButtons[i].Checked);
				Config.WriteValue("cfg", "name" + i, textBoxes2[i].Text);
			}
			Config.WriteValue("cfg", "listenPort", textBoxListenPort.Text);
			Config.WriteValue("cfg", "autoStartHub", autoStartHubToolStripMenuItem.Checked);
			Config.WriteValue("cfg", "runMinimizedToTray", runMinimizedToTrayToolStripMenuItem.Checked);
			Config.WriteValue("cfg", "IpAddress", comboBoxServerIP.Text);
			Config.WriteValue("cfg", "DarkMode", SelvaRa.VisualStyles.DARK_MODE);
			// Stopping comes after saving; stopUDP leaves the engine alone when running is false,
			// so this is harmless on a stopped hub.
			stopUDP();
		}

		private void buttonCfg_Click(object sender, EventArgs e)
		{
			Program.ShowContextSafe(contextMenuStrip1);
		}

		private void xButtonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void xButtonStop_Click(object sender, EventArgs e)
		{
			stopUDP();
		}

		private void xButtonStart_Click(object sender, EventArgs e)
		{
			startUDP();
		}

		/// <summary>
		/// Start path: validate, build one udpParams per row (disabled rows included, with their
		/// run flag false), call hub.Start, then lock the settings panel while running.
		/// </summary>
		private void startUDP()
		{
			try
			{
				if (running)
				{
					return;
				}
				if (!validate())
				{
					// Brings the window back so the error marks are visible, for example when an
					// auto-start launched from the tray fails validation.
					RestoreFromTray();
					return;
				}
				linkLabelDiag.Visible = false;
				List<udpParams> list = new List<udpParams>();
				for (int i = 0; i < 5; i++)
				{
					list.Add(new udpParams(ports[i], radioButtons[i].Checked, runs[i]));
				}
				string iP = IpAddress;
				if (hub.Start(listenPort, iP, list))
				{
					// timer1 acts as a watchdog that resets the UI if the engine stops on its own;
					// running is set only after Start has returned true.
					timer1.Start();
					running = true;
					panel1.Enabled = false;
					xButtonStart.Enabled = false;
					xButtonStop.Enabled = true;
					Text = Lang.getText(this, base.Name + "_RUNNING", "DORRARO UDP Hub - RUNNING");
					xLabelWorking.Visible = true;
					timerUpdate.Start();
					comboBoxServerIP.Visible = false;
				}
				else
				{
					// On a false return the reason comes from hub.LastException through getErrors,
					// and the diagnostic link is offered.
					errorProvider1.SetError(xButtonStart, Lang.getText(this, "startError", "Error starting services") + ":\r\n" + getErrors());
					linkLabelDiag.Visible = true;
				}
			}
			catch (Exception ex)
			{
				errorProvider1.Clear();
				Log.AddException(ex);
				errorProvider1.SetError(xButtonStart, Lang.getText(this, "startError", "Error starting services") + ":\r\n" + ex.Message);
				// An exception restores the stopped-state controls, since the success branch may
				// have already changed some of them.
				running = false;
				panel1.Enabled = true;
				xButtonStart.Enabled = true;
				xButtonStop.Enabled = false;
			}
		}

		private string getErrors()
		{
			// Starts from "?" and appends the last exception's message, so a message "bind failed"
			// yields "?bind failed" and no exception yields "?".
			string text = "?";
			if (hub != null && hub.LastException != null)
			{
				text += hub.LastException.Message;
			}
			return text.Trim();
		}

		private bool validate()
		{
			// Earlier marks are cleared first, and the checks keep going after a failure so every
			// bad field gets its own mark in one pass.
			errorProvider1.Clear();
			bool flag = true;
			for (int i = 0; i < 5; i++)
			{
				// Side effect: the run flags, and below the ports, listen port and address, are
				// updated even when validate then returns false.
				runs[i] = checkBoxes[i].Checked;
				if (!runs[i])
				{
					continue;
				}
				int num = checkPort(textBoxes[i]);
				if (num < 0)
				{
					flag = false;
					continue;
				}
				ports[i] = num;
			}
			int num2 = checkPort(textBoxListenPort);
			if (num2 < 0)
			{
				flag = false;
			}
			else
			{
				listenPort = num2;
			}
			if (string.IsNullOrEmpty(comboBoxServerIP.Text))
			{
				errorProvider1.SetError(comboBoxServerIP, Lang.getText(this, "IPEmpty", "Address IP can't be empty"));
				flag = false;
			}
			else if (!testIP(comboBoxServerIP.Text))
			{
				errorProvider1.SetError(comboBoxServerIP, Lang.getText(this, "IPInvalid", "Address IP is invalid"));
				flag = false;
			}
			else
			{
				IpAddress = comboBoxServerIP.Text;
			}
			// The cross-field checks below are skipped while any single field is invalid, because
			// ports may still hold stale values.
			if (!flag)
			{
				return false;
			}
			List<int> list = new List<int>();
			for (int j = 0; j < 5; j++)
			{
				if (runs[j])
				{
					list.Add(ports[j]);
				}
			}
			// Only enabled rows count: the listen port may equal a disabled row's port.
			if (list.Contains(listenPort))
			{
				errorProvider1.SetError(textBoxListenPort, Lang.getText(this, "BadPortsEnums", "Listen port cannot be the same as output port"));
				flag = false;
			}
			// Groups the enabled ports and keeps each value that appears more than once; with rows
			// 0 and 2 both on 2240 the result is [2240], and both rows get marked.
			List<int> list2 = (from g in list.GroupBy((int p) => p)
				where g.Count() > 1
				select g.Key).ToList();
			if (list2.Any())
			{
				foreach (int item in list2)
				{
					for (int num3 = 0; num3 < 5; num3++)
					{
						if (runs[num3] && ports[num3] == item)
						{
							errorProvider1.SetError(textBoxes[num3], Lang.getText(this, "duplicatePorts", "Duplicate output port"));
						}
					}
				}
				flag = false;
			}
			// With every row disabled, the list is empty and the error is placed on the Start
			// button.
			if (!list.Any())
			{
				errorProvider1.SetError(xButtonStart, Lang.getText(this, "noOutputs", "At least one output port must be enabled"));
				flag = false;
			}
			return flag;
		}

		private bool testIP(string text)
		{
			System.Net.IPAddress address;
			// IPAddress.TryParse also accepts IPv6 text and short IPv4 forms, such as "1" parsed
			// as 0.0.0.1.
			return System.Net.IPAddress.TryParse(text, out address);
		}

		/// <summary>
		/// Returns a port from 1 to 65535, or -1 for empty, -2 for non-numeric and -3 for out of
		/// range; callers only test for a negative result. Example: "70000" parses but gives -3.
		/// </summary>
		private int checkPort(Control cP)
		{
			if (string.IsNullOrEmpty(cP.Text))
			{
				errorProvider1.SetError(cP, Lang.getText(this, "portEmpty", "Port can't be empty"));
				return -1;
			}
			if (!int.TryParse(cP.Text, out var result))
			{
				errorProvider1.SetError(cP, Lang.getText(this, "portNotNumber", "Port must be a number"));
				return -2;
			}
			if (result < 1 || result > 65535)
			{
				errorProvider1.SetError(cP, Lang.getText(this, "portBadRange", "Port must be a number in range 1-65535"));
				return -3;
			}
			return result;
		}

		private void stopUDP()
		{
			try
			{
				// The watchdog is stopped first so its tick cannot call stopUDP again while this
				// call is running.
				timer1.Stop();
				// hub.Stop is called only when running is set; a stopValues.exception result shows
				// the engine's last exception on the Stop button.
				if (running && hub.Stop() == stopValues.exception)
				{
					errorProvider1.Clear();
					errorProvider1.SetError(xButtonStop, Lang.getText(this, "stopError", "Error stopping services") + ":\r\n " + hub.LastException.Message);
				}
			}
			catch (Exception ex)
			{
				errorProvider1.Clear();
				Log.AddException(ex);
				errorProvider1.SetError(xButtonStop, Lang.getText(this, "stopError", "Error stopping services") + ":\r\n " + ex.Message);
			}
			// Everything from here runs whatever the outcome above, so the UI always returns to
			// the stopped state.
			timer1.Stop();
			running = false;
			panel1.Enabled = true;
			xButtonStart.Enabled = true;
			xButtonStop.Enabled = false;
			Text = Lang.getText(this, base.Name, "DORRARO UDP Hub - STOPPED");
			xLabelWorking.Visible = false;
			comboBoxServerIP.Visible = true;
			timerUpdate.Stop();
			xLabelUDP1.Visible = false;
			xLabelSent.Visible = false;
			for (int i = 0; i < 5; i++)
			{
				// The sent-count labels are found by name among panel1's direct children only, so
				// xLabelR0..xLabelR4 must stay directly in panel1.
				Control[] array = panel1.Controls.Find("xLabelR" + i, searchAllChildren: false);
				if (array != null && array.Length != 0)
				{
					array[0].Visible = false;
				}
			}
		}

		private void setRunWithWindowsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AutoStartManager.SetRunWithWindows();
			checkRunWithWindows();
		}

		private void Form1_Resize(object sender, EventArgs e)
		{
			// Minimizing from the title bar hides the window behind the tray icon instead of
			// leaving it on the taskbar.
			if (base.WindowState == FormWindowState.Minimized)
			{
				MinimizeToTray();
			}
		}

		private void Form1_Shown(object sender, EventArgs e)
		{
			// These two flags are read at Shown rather than in the constructor; the window is
			// hidden first, so a failed auto-start can bring it back through startUDP's validation
			// path.
			autoStartHubToolStripMenuItem.Checked = Config.ReadBoolValue("cfg", "autoStartHub", defaultValue: false);
			bool flag2 = Config.ReadBoolValue("cfg", "runMinimizedToTray", defaultValue: false);
			runMinimizedToTrayToolStripMenuItem.Checked = flag2;
			if (flag2)
			{
				MinimizeToTray();
			}
			if (autoStartHubToolStripMenuItem.Checked)
			{
				xButtonStart_Click(null, null);
			}
			loading = false;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if (!hub.IsRunning)
			{
				// The engine stopped without the Stop button, so the UI is reset to match.
				timer1.Stop();
				stopUDP();
			}
		}

		private void clearRunWithWindowsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AutoStartManager.ClearRunWithWindows();
			checkRunWithWindows();
		}

		private void xButtonDefaults_Click(object sender, EventArgs e)
		{
			Program.ShowContextSafe(contextMenuStrip2);
		}

		private void defaultValuesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Checking xRadioButton0 first and then clearing every row radio leaves "no reply"
			// selected.
			xRadioButton0.Checked = true;
			// The presets replace the field arrays as well as the controls; nothing is saved until
			// the form closes.
			runs = new bool[5] { true, true, true, false, false };
			ports = new int[5] { 2238, 2239, 2240, 2241, 2242 };
			bool[] array = new bool[5];
			string[] array2 = new string[5] { "GridTracker", "OpenHamClock", "RigAndLog", "Program...", "Program..." };
			listenPort = 2237;
			IpAddress = "127.0.0.1";
			for (int i = 0; i < 5; i++)
			{
				textBoxes[i].Text = ports[i].ToString();
				checkBoxes[i].Checked = runs[i];
				radioButtons[i].Checked = array[i];
				textBoxes2[i].Text = array2[i];
			}
			textBoxListenPort.Text = listenPort.ToString();
			comboBoxServerIP.Text = IpAddress;
		}

		/// <summary>
		/// Preset: listen on 2238 and forward to 2239..2243, with only the first two rows enabled;
		/// this handler is wired to the valuesWithGridTrackerForwarding menu item.
		/// </summary>
		private void valuesForOpenHamClockOnPort2237ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			xRadioButton0.Checked = true;
			runs = new bool[5] { true, true, false, false, false };
			ports = new int[5] { 2239, 2240, 2241, 2242, 2243 };
			bool[] array = new bool[5];
			string[] array2 = new string[5] { "OpenHamClock", "RigAndLog", "Program...", "Program...", "Program..." };
			listenPort = 2238;
			IpAddress = "127.0.0.1";
			for (int i = 0; i < 5; i++)
			{
				textBoxes[i].Text = ports[i].ToString();
				checkBoxes[i].Checked = runs[i];
				radioButtons[i].Checked = array[i];
				textBoxes2[i].Text = array2[i];
			}
			textBoxListenPort.Text = listenPort.ToString();
			comboBoxServerIP.Text = IpAddress;
		}

		private void darkModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Skipped during start-up; afterwards the menu's CheckOnClick state becomes the global
			// flag and the scheme is reapplied.
			if (!loading)
			{
				SelvaRa.VisualStyles.DARK_MODE = darkModeToolStripMenuItem.Checked;
				SelvaRa.VisualStyles.setDefaultDarkScheme(this);
			}
		}

		private void setAutomaticStartToTrayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only the two menu flags are set here; they are written at close and acted on in
			// Form1_Shown at the next start.
			runMinimizedToTrayToolStripMenuItem.Checked = true;
			autoStartHubToolStripMenuItem.Checked = true;
		}

		private void selectLanguageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The built-in-language state before the dialog decides whether the default texts
				// collected in the constructor must be restored first.
				bool isBuildInLanguage = Lang.isBuildInLanguage;
				FormLangConfig.LangChangeResult langChangeResult = new FormLangConfig(this, "Select buildIn language:  English", Program.Icon).setLangDialogBox(this);
				if (langChangeResult == FormLangConfig.LangChangeResult.changed)
				{
					if (Lang.isBuildInLanguage && !isBuildInLanguage)
					{
						langHelper.RestoreDefaultLangValues(this);
					}
					Lang.setLanguage(this, components);
					// The row texts are copied again because the language change rewrites only the
					// first row.
					setLanguage();
				}
			}
			catch (Exception e2)
			{
				Log.AddException(e2);
			}
		}

		private void linkLabelDiag_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			runDiagnosticToolStripMenuItem_Click(null, null);
		}

		private void runDiagnosticToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Uses the same validation and per-row parameters as startUDP, but opens the
			// diagnostic dialog with the engine's running state instead of starting it.
			if (!validate())
			{
				return;
			}
			List<udpParams> list = new List<udpParams>();
			for (int i = 0; i < 5; i++)
			{
				list.Add(new udpParams(ports[i], radioButtons[i].Checked, runs[i]));
			}
			string iP = IpAddress;
			new FormDiag(listenPort, iP, list, hub.IsRunning).ShowDialog(this);
		}

		private void xButtonDefaultIP_Click(object sender, EventArgs e)
		{
			comboBoxServerIP.Text = "127.0.0.1";
		}

		private void valuesWithOpenHamClock2237ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			xRadioButton0.Checked = true;
			runs = new bool[5] { true, true, false, false, false };
			ports = new int[5] { 2237, 2238, 2239, 2240, 2241 };
			bool[] array = new bool[5];
			string[] array2 = new string[5] { "OpenHamClock", "GridTracker", "RigAndLog", "Program...", "Program..." };
			// Preset: listen on 2137 and forward to 2237..2241, with only the first two rows
			// enabled.
			listenPort = 2137;
			IpAddress = "127.0.0.1";
			for (int i = 0; i < 5; i++)
			{
				textBoxes[i].Text = ports[i].ToString();
				checkBoxes[i].Checked = runs[i];
				radioButtons[i].Checked = array[i];
				textBoxes2[i].Text = array2[i];
			}
			textBoxListenPort.Text = listenPort.ToString();
			comboBoxServerIP.Text = IpAddress;
		}

		private void timerUpdate_Tick(object sender, EventArgs e)
		{
			// The status and "Sent" labels are hidden by stopUDP, so the first tick after a start
			// shows them again.
			if (!xLabelUDP1.Visible)
			{
				xLabelUDP1.Visible = true;
				xLabelSent.Visible = true;
			}
			if (hub == null)
			{
				xLabelUDP1.Text = Lang.getText(this, "udpStat3", "UDP Hub not initialized");
				return;
			}
			if (!hub.IsRunning)
			{
				xLabelUDP1.Text = Lang.getText(this, "udpStat2", "UDP Hub not jet running");
				return;
			}
			// Builds the status line step by step, e.g. "Port: 2237. Time: t received: 12. errors:
			// 3", with the reply count added only when a row's reply radio is selected.
			xLabelUDP1.Text = Lang.formatText(this, "udpStat1", "Port: {0}.", listenPort.ToString());
			if (string.IsNullOrEmpty(hub.LastPacketTime))
			{
				xLabelUDP1.Text = xLabelUDP1.Text + " " + Lang.getText(this, "udpStat5", "No data received. Waiting for incoming data...");
			}
			else
			{
				xLabelUDP1.Text = xLabelUDP1.Text + " " + Lang.formatText(this, "udpStat6", "Time: {0} received: {1}.", hub.LastPacketTime, hub.ReceivedPackets.ToString());
			}
			if (!xRadioButton0.Checked)
			{
				xLabelUDP1.Text = xLabelUDP1.Text + " " + Lang.formatText(this, "udpStat7", "replied: {0}.", hub.ReplyPackets.ToString());
			}
			long num = hub.ErrorPackets;
			if (num > 0)
			{
				xLabelUDP1.Text = xLabelUDP1.Text + " " + Lang.formatText(this, "udpStat4", "errors: {0}", num.ToString());
			}
			// Refreshes each row's sent-count label using the port and run flag that validate
			// stored before the start.
			for (int i = 0; i < 5; i++)
			{
				Control[] array = panel1.Controls.Find("xLabelR" + i, searchAllChildren: false);
				if (array != null && array.Length != 0)
				{
					updateSent((XLabel2)array[0], ports[i], runs[i]);
				}
			}
		}

		private void updateSent(XLabel2 label, int port, bool enabled)
		{
			// On first display the label takes xText1's background and height so it matches the
			// port boxes.
			if (!label.Visible)
			{
				label.Visible = true;
				label.BackColor = xText1.BackColor;
				label.Height = xText1.Height;
			}
			if (!enabled)
			{
				label.Text = " - ";
				return;
			}
			// Counts are looked up in hub.PortStats by port number, not by row index.
			label.Text = " " + hub.PortStats[port].Sent.ToString();
		}

		protected override void Dispose(bool disposing)
		{
			// Also disposes the timers, menus and error provider created in the components
			// container.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: creates and places the controls and wires every event handler the
		/// methods above rely on.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			textBoxListenPort = new XText();
			labelListenPort = new XLabel2();
			labelIncoming = new XLabel2();
			labelForward = new XLabel2();
			xCheckBox1 = new XCheckBox();
			xText1 = new XText();
			xText2 = new XText();
			xCheckBox2 = new XCheckBox();
			xText3 = new XText();
			xCheckBox3 = new XCheckBox();
			xText4 = new XText();
			xCheckBox4 = new XCheckBox();
			xText5 = new XText();
			xCheckBox5 = new XCheckBox();
			xButtonStart = new XButton();
			xButtonStop = new XButton();
			xButtonClose = new XButton();
			contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
			runDiagnosticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			setRunWithWindowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			clearRunWithWindowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			runWithWindowsStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			runMinimizedToTrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			autoStartHubToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			darkModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			selectLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			panel1 = new System.Windows.Forms.Panel();
			xLabelSent = new XLabel2();
			xLabelR4 = new XLabel2();
			xLabelR3 = new XLabel2();
			xLabelR2 = new XLabel2();
			xLabelR1 = new XLabel2();
			xLabelR0 = new XLabel2();
			xLabelUDP1 = new XLabel2();
			xLabelChceckInJTDX = new XLabel2();
			xButtonDefaultIP = new XButton();
			comboBoxServerIP = new System.Windows.Forms.ComboBox();
			xLabel_IP = new XLabel2();
			labelPort = new XLabel2();
			xButtonDefaults = new XButton();
			labelName = new XLabel2();
			labelInfo = new XLabel2();
			xTextName5 = new XText();
			xTextName4 = new XText();
			xTextName1 = new XText();
			xTextName3 = new XText();
			xTextName2 = new XText();
			xRadioButton0 = new XRadioButton();
			xRadioButton5 = new XRadioButton();
			xRadioButton4 = new XRadioButton();
			xRadioButton3 = new XRadioButton();
			xRadioButton2 = new XRadioButton();
			xRadioButton1 = new XRadioButton();
			errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
			xLabelWorking = new XLabel2();
			timer1 = new System.Windows.Forms.Timer(components);
			contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(components);
			defaultValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			valuesWithGridTrackerForwarding = new System.Windows.Forms.ToolStripMenuItem();
			valuesWithOpenHamClock2237ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			setAutomaticStartToTrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			buttonCfg = new System.Windows.Forms.Button();
			linkLabelDiag = new System.Windows.Forms.LinkLabel();
			timerUpdate = new System.Windows.Forms.Timer(components);
			contextMenuStrip1.SuspendLayout();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
			contextMenuStrip2.SuspendLayout();
			SuspendLayout();
			textBoxListenPort.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			textBoxListenPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBoxListenPort.ForeColor = System.Drawing.Color.Black;
			textBoxListenPort.Location = new System.Drawing.Point(253, 88);
			textBoxListenPort.Margin = new System.Windows.Forms.Padding(4);
			textBoxListenPort.Name = "textBoxListenPort";
			textBoxListenPort.Size = new System.Drawing.Size(153, 27);
			textBoxListenPort.TabIndex = 150;
			textBoxListenPort.Text = "2237";
			labelListenPort.DisabledColor = System.Drawing.Color.FromArgb(120, 120, 120);
			labelListenPort.Location = new System.Drawing.Point(10, 88);
			labelListenPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			labelListenPort.Name = "labelListenPort";
			labelListenPort.Size = new System.Drawing.Size(216, 27);
			labelListenPort.TabIndex = 149;
			labelListenPort.Text = "Port:";
			labelListenPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			labelIncoming.AutoSize = true;
			labelIncoming.DisabledColor = System.Drawing.Color.FromArgb(180, 162, 140);
			labelIncoming.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			labelIncoming.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
			labelIncoming.Location = new System.Drawing.Point(14, 10);
			labelIncoming.Name = "labelIncoming";
			labelIncoming.Size = new System.Drawing.Size(435, 22);
			labelIncoming.TabIndex = 151;
			labelIncoming.Text = "Incoming UDP Stream (Source ex. WSJTX/JTDX):";
			labelForward.AutoSize = true;
			labelForward.DisabledColor = System.Drawing.Color.FromArgb(180, 162, 140);
			labelForward.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			labelForward.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
			labelForward.Location = new System.Drawing.Point(14, 152);
			labelForward.Name = "labelForward";
			labelForward.Size = new System.Drawing.Size(392, 22);
			labelForward.TabIndex = 152;
			labelForward.Text = "Forward To (UDP Outputs - other programs):";
			xCheckBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBox1.Checked = true;
			xCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			xCheckBox1.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBox1.Location = new System.Drawing.Point(34, 219);
			xCheckBox1.Name = "xCheckBox1";
			xCheckBox1.Size = new System.Drawing.Size(176, 27);
			xCheckBox1.TabIndex = 153;
			xCheckBox1.Text = "Send to UDP Port:";
			xCheckBox1.UseVisualStyleBackColor = true;
			xText1.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			xText1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xText1.ForeColor = System.Drawing.Color.Black;
			xText1.Location = new System.Drawing.Point(436, 219);
			xText1.Margin = new System.Windows.Forms.Padding(4);
			xText1.Name = "xText1";
			xText1.Size = new System.Drawing.Size(153, 27);
			xText1.TabIndex = 154;
			xText1.Text = "2238";
			xText2.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			xText2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xText2.ForeColor = System.Drawing.Color.Black;
			xText2.Location = new System.Drawing.Point(436, 262);
			xText2.Margin = new System.Windows.Forms.Padding(4);
			xText2.Name = "xText2";
			xText2.Size = new System.Drawing.Size(153, 27);
			xText2.TabIndex = 156;
			xText2.Text = "2239";
			xCheckBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBox2.Checked = true;
			xCheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			xCheckBox2.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBox2.Location = new System.Drawing.Point(34, 262);
			xCheckBox2.Name = "xCheckBox2";
			xCheckBox2.Size = new System.Drawing.Size(176, 27);
			xCheckBox2.TabIndex = 155;
			xCheckBox2.Text = "Send to UDP Port:";
			xCheckBox2.UseVisualStyleBackColor = true;
			xText3.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			xText3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xText3.ForeColor = System.Drawing.Color.Black;
			xText3.Location = new System.Drawing.Point(436, 305);
			xText3.Margin = new System.Windows.Forms.Padding(4);
			xText3.Name = "xText3";
			xText3.Size = new System.Drawing.Size(153, 27);
			xText3.TabIndex = 158;
			xText3.Text = "2240";
			xCheckBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBox3.Checked = true;
			xCheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
			xCheckBox3.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBox3.Location = new System.Drawing.Point(34, 305);
			xCheckBox3.Name = "xCheckBox3";
			xCheckBox3.Size = new System.Drawing.Size(176, 27);
			xCheckBox3.TabIndex = 157;
			xCheckBox3.Text = "Send to UDP Port:";
			xCheckBox3.UseVisualStyleBackColor = true;
			xText4.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			xText4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xText4.ForeColor = System.Drawing.Color.Black;
			xText4.Location = new System.Drawing.Point(436, 348);
			xText4.Margin = new System.Windows.Forms.Padding(4);
			xText4.Name = "xText4";
			xText4.Size = new System.Drawing.Size(153, 27);
			xText4.TabIndex = 160;
			xText4.Text = "2241";
			xCheckBox4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBox4.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBox4.Location = new System.Drawing.Point(34, 348);
			xCheckBox4.Name = "xCheckBox4";
			xCheckBox4.Size = new System.Drawing.Size(176, 27);
			xCheckBox4.TabIndex = 159;
			xCheckBox4.Text = "Send to UDP Port:";
			xCheckBox4.UseVisualStyleBackColor = true;
			xText5.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			xText5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xText5.ForeColor = System.Drawing.Color.Black;
			xText5.Location = new System.Drawing.Point(436, 391);
			xText5.Margin = new System.Windows.Forms.Padding(4);
			xText5.Name = "xText5";
			xText5.Size = new System.Drawing.Size(153, 27);
			xText5.TabIndex = 162;
			xText5.Text = "2242";
			xCheckBox5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBox5.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBox5.Location = new System.Drawing.Point(34, 391);
			xCheckBox5.Name = "xCheckBox5";
			xCheckBox5.Size = new System.Drawing.Size(176, 27);
			xCheckBox5.TabIndex = 161;
			xCheckBox5.Text = "Send to UDP Port:";
			xCheckBox5.UseVisualStyleBackColor = true;
			xButtonStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			xButtonStart.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
			xButtonStart.IgnoreForeColorChange = true;
			xButtonStart.Location = new System.Drawing.Point(37, 538);
			xButtonStart.Name = "xButtonStart";
			xButtonStart.Size = new System.Drawing.Size(152, 46);
			xButtonStart.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			xButtonStart.TabIndex = 163;
			xButtonStart.Text = "Start";
			xButtonStart.TextLarge = "Start";
			xButtonStart.TextSmall = "";
			xButtonStart.UseVisualStyleBackColor = true;
			xButtonStart.Click += new System.EventHandler(xButtonStart_Click);
			xButtonStop.Enabled = false;
			xButtonStop.Location = new System.Drawing.Point(256, 538);
			xButtonStop.Name = "xButtonStop";
			xButtonStop.Size = new System.Drawing.Size(152, 46);
			xButtonStop.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			xButtonStop.TabIndex = 164;
			xButtonStop.Text = "Stop";
			xButtonStop.TextLarge = "Stop";
			xButtonStop.TextSmall = "";
			xButtonStop.UseVisualStyleBackColor = true;
			xButtonStop.Click += new System.EventHandler(xButtonStop_Click);
			xButtonClose.Location = new System.Drawing.Point(594, 538);
			xButtonClose.Name = "xButtonClose";
			xButtonClose.Size = new System.Drawing.Size(230, 46);
			xButtonClose.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			xButtonClose.TabIndex = 165;
			xButtonClose.Text = "Close";
			xButtonClose.TextLarge = "Close";
			xButtonClose.TextSmall = "";
			xButtonClose.UseVisualStyleBackColor = true;
			xButtonClose.Click += new System.EventHandler(xButtonClose_Click);
			contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[12]
			{
				runDiagnosticToolStripMenuItem,
				toolStripMenuItem4,
				setRunWithWindowsToolStripMenuItem,
				clearRunWithWindowsToolStripMenuItem,
				runWithWindowsStatusToolStripMenuItem,
				toolStripMenuItem1,
				runMinimizedToTrayToolStripMenuItem,
				autoStartHubToolStripMenuItem,
				darkModeToolStripMenuItem,
				toolStripMenuItem2,
				selectLanguageToolStripMenuItem,
				closeToolStripMenuItem
			});
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new System.Drawing.Size(287, 238);
			runDiagnosticToolStripMenuItem.Name = "runDiagnosticToolStripMenuItem";
			runDiagnosticToolStripMenuItem.Size = new System.Drawing.Size(286, 24);
			runDiagnosticToolStripMenuItem.Text = "Run diagnostic";
			runDiagnosticToolStripMenuItem.Click += new System.EventHandler(runDiagnosticToolStripMenuItem_Click);
			toolStripMenuItem4.Name = "toolStripMenuItem4";
			toolStripMenuItem4.Size = new System.Drawing.Size(283, 6);
			setRunWithWindowsToolStripMenuItem.Name = "setRunWithWindowsToolStripMenuItem";
			setRunWithWindowsToolStripMenuItem.Size = new System.Drawing.Size(286, 24);
			setRunWithWindowsToolStripMenuItem.Text = "Set run with Windows";
			setRunWithWindowsToolStripMenuItem.Click += new System.EventHandler(setRunWithWindowsToolStripMenuItem_Click);
			clearRunWithWindowsToolStripMenuItem.Name = "clearRunWithWindowsToolStripMenuItem";
			clearRunWithWindowsToolStripMenuItem.Size = new System.Drawing.Size(286, 24);
			clearRunWithWindowsToolStripMenuItem.Text = "Clear run with Windows";
			clearRunWithWindowsToolStripMenuItem.Click += new System.EventHandler(clearRunWithWindowsToolStripMenuItem_Click);
			runWithWindowsStatusToolStripMenuItem.Enabled = false;
			runWithWindowsStatusToolStripMenuItem.Name = "runWithWindowsStatusToolStripMenuItem";
			runWithWindowsStatusToolStripMenuItem.Size = new System.Drawing.Size(286, 24);
			runWithWindowsStatusToolStripMenuItem.Text = "Run with Windows status:";
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			toolStripMenuItem1.Size = new System.Drawing.Size(283, 6);
			runMinimizedToTrayToolStripMenuItem.CheckOnClick = true;
			runMinimizedToTrayToolStripMenuItem.Name = "runMinimizedToTrayToolStripMenuItem";
			runMinimizedToTrayToolStripMenuItem.Size = new System.Drawing.Size(286, 24);
			runMinimizedToTrayToolStripMenuItem.Text = "Run minimized to tray";
			autoStartHubToolStripMenuItem.CheckOnClick = true;
			autoStartHubToolStripMenuItem.Name = "autoStartHubToolStripMenuItem";
			autoStartHubToolStripMenuItem.Size = new System.Drawing.Size(286, 24);
			autoStartHubToolStripMenuItem.Text = "Auto start Hub";
			darkModeToolStripMenuItem.CheckOnClick = true;
			darkModeToolStripMenuItem.Name = "darkModeToolStripMenuItem";
			darkModeToolStripMenuItem.Size = new System.Drawing.Size(286, 24);
			darkModeToolStripMenuItem.Text = "Dark textboxes";
			darkModeToolStripMenuItem.Click += new System.EventHandler(darkModeToolStripMenuItem_Click);
			toolStripMenuItem2.Name = "toolStripMenuItem2";
			toolStripMenuItem2.Size = new System.Drawing.Size(283, 6);
			selectLanguageToolStripMenuItem.Name = "selectLanguageToolStripMenuItem";
			selectLanguageToolStripMenuItem.Size = new System.Drawing.Size(286, 24);
			selectLanguageToolStripMenuItem.Text = "Select language / wybierz język";
			selectLanguageToolStripMenuItem.Click += new System.EventHandler(selectLanguageToolStripMenuItem_Click);
			closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			closeToolStripMenuItem.Size = new System.Drawing.Size(286, 24);
			closeToolStripMenuItem.Text = "Close";
			closeToolStripMenuItem.Click += new System.EventHandler(xButtonClose_Click);
			panel1.Controls.Add(xLabelSent);
			panel1.Controls.Add(xLabelR4);
			panel1.Controls.Add(xLabelR3);
			panel1.Controls.Add(xLabelR2);
			panel1.Controls.Add(xLabelR1);
			panel1.Controls.Add(xLabelR0);
			panel1.Controls.Add(xLabelUDP1);
			panel1.Controls.Add(xLabelChceckInJTDX);
			panel1.Controls.Add(xButtonDefaultIP);
			panel1.Controls.Add(comboBoxServerIP);
			panel1.Controls.Add(textBoxListenPort);
			panel1.Controls.Add(labelListenPort);
			panel1.Controls.Add(xLabel_IP);
			panel1.Controls.Add(labelPort);
			panel1.Controls.Add(xButtonDefaults);
			panel1.Controls.Add(labelName);
			panel1.Controls.Add(labelInfo);
			panel1.Controls.Add(xTextName5);
			panel1.Controls.Add(xTextName4);
			panel1.Controls.Add(xTextName1);
			panel1.Controls.Add(xTextName3);
			panel1.Controls.Add(xTextName2);
			panel1.Controls.Add(xRadioButton0);
			panel1.Controls.Add(xRadioButton5);
			panel1.Controls.Add(xRadioButton4);
			panel1.Controls.Add(xRadioButton3);
			panel1.Controls.Add(xRadioButton2);
			panel1.Controls.Add(xRadioButton1);
			panel1.Controls.Add(labelIncoming);
			panel1.Controls.Add(xText5);
			panel1.Controls.Add(labelForward);
			panel1.Controls.Add(xCheckBox5);
			panel1.Controls.Add(xCheckBox1);
			panel1.Controls.Add(xText4);
			panel1.Controls.Add(xText1);
			panel1.Controls.Add(xCheckBox4);
			panel1.Controls.Add(xCheckBox2);
			panel1.Controls.Add(xText3);
			panel1.Controls.Add(xText2);
			panel1.Controls.Add(xCheckBox3);
			panel1.Location = new System.Drawing.Point(3, 13);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(835, 478);
			panel1.TabIndex = 308;
			xLabelSent.AutoSize = true;
			xLabelSent.DisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xLabelSent.Location = new System.Drawing.Point(486, 179);
			xLabelSent.Name = "xLabelSent";
			xLabelSent.Size = new System.Drawing.Size(52, 22);
			xLabelSent.TabIndex = 722;
			xLabelSent.Text = "Sent:";
			xLabelSent.Visible = false;
			xLabelR4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xLabelR4.DisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xLabelR4.Location = new System.Drawing.Point(487, 391);
			xLabelR4.Name = "xLabelR4";
			xLabelR4.Size = new System.Drawing.Size(102, 27);
			xLabelR4.TabIndex = 721;
			xLabelR4.Text = "xLabel21";
			xLabelR4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			xLabelR4.Visible = false;
			xLabelR3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xLabelR3.DisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xLabelR3.Location = new System.Drawing.Point(487, 348);
			xLabelR3.Name = "xLabelR3";
			xLabelR3.Size = new System.Drawing.Size(102, 27);
			xLabelR3.TabIndex = 720;
			xLabelR3.Text = "xLabel21";
			xLabelR3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			xLabelR3.Visible = false;
			xLabelR2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xLabelR2.DisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xLabelR2.Location = new System.Drawing.Point(487, 305);
			xLabelR2.Name = "xLabelR2";
			xLabelR2.Size = new System.Drawing.Size(102, 27);
			xLabelR2.TabIndex = 719;
			xLabelR2.Text = "xLabel21";
			xLabelR2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			xLabelR2.Visible = false;
			xLabelR1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xLabelR1.DisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xLabelR1.Location = new System.Drawing.Point(487, 262);
			xLabelR1.Name = "xLabelR1";
			xLabelR1.Size = new System.Drawing.Size(102, 27);
			xLabelR1.TabIndex = 718;
			xLabelR1.Text = "xLabel21";
			xLabelR1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			xLabelR1.Visible = false;
			xLabelR0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xLabelR0.DisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xLabelR0.Location = new System.Drawing.Point(487, 219);
			xLabelR0.Name = "xLabelR0";
			xLabelR0.Size = new System.Drawing.Size(102, 27);
			xLabelR0.TabIndex = 717;
			xLabelR0.Text = "xLabel21";
			xLabelR0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			xLabelR0.Visible = false;
			xLabelUDP1.DisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xLabelUDP1.Location = new System.Drawing.Point(252, 119);
			xLabelUDP1.Name = "xLabelUDP1";
			xLabelUDP1.Size = new System.Drawing.Size(569, 26);
			xLabelUDP1.TabIndex = 716;
			xLabelUDP1.Text = "0";
			xLabelUDP1.Visible = false;
			xLabelChceckInJTDX.AutoSize = true;
			xLabelChceckInJTDX.DisabledColor = System.Drawing.Color.FromArgb(120, 120, 120);
			xLabelChceckInJTDX.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
			xLabelChceckInJTDX.Location = new System.Drawing.Point(432, 93);
			xLabelChceckInJTDX.Name = "xLabelChceckInJTDX";
			xLabelChceckInJTDX.Size = new System.Drawing.Size(293, 22);
			xLabelChceckInJTDX.TabIndex = 715;
			xLabelChceckInJTDX.Text = "Check this values in WSJTX/JTDX !!!";
			xButtonDefaultIP.Location = new System.Drawing.Point(576, 44);
			xButtonDefaultIP.Name = "xButtonDefaultIP";
			xButtonDefaultIP.Size = new System.Drawing.Size(183, 27);
			xButtonDefaultIP.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			xButtonDefaultIP.TabIndex = 713;
			xButtonDefaultIP.Text = "Default IP address";
			xButtonDefaultIP.TextLarge = "Default IP address";
			xButtonDefaultIP.TextSmall = "";
			xButtonDefaultIP.UseVisualStyleBackColor = true;
			xButtonDefaultIP.Click += new System.EventHandler(xButtonDefaultIP_Click);
			comboBoxServerIP.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			comboBoxServerIP.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			comboBoxServerIP.FormattingEnabled = true;
			comboBoxServerIP.Items.AddRange(new object[6] { "NONE", "RIG", "DSR", "CTS", "CD", "PARALLER" });
			comboBoxServerIP.Location = new System.Drawing.Point(252, 44);
			comboBoxServerIP.Name = "comboBoxServerIP";
			comboBoxServerIP.Size = new System.Drawing.Size(301, 28);
			comboBoxServerIP.TabIndex = 712;
			comboBoxServerIP.Text = "127.0.0.1";
			xLabel_IP.DisabledColor = System.Drawing.Color.FromArgb(120, 120, 120);
			xLabel_IP.Location = new System.Drawing.Point(10, 45);
			xLabel_IP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			xLabel_IP.Name = "xLabel_IP";
			xLabel_IP.Size = new System.Drawing.Size(216, 27);
			xLabel_IP.TabIndex = 151;
			xLabel_IP.Text = "IP address:";
			xLabel_IP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			labelPort.AutoSize = true;
			labelPort.DisabledColor = System.Drawing.Color.FromArgb(120, 120, 120);
			labelPort.Location = new System.Drawing.Point(436, 179);
			labelPort.Name = "labelPort";
			labelPort.Size = new System.Drawing.Size(44, 22);
			labelPort.TabIndex = 176;
			labelPort.Text = "Port";
			xButtonDefaults.Location = new System.Drawing.Point(591, 436);
			xButtonDefaults.Name = "xButtonDefaults";
			xButtonDefaults.Size = new System.Drawing.Size(230, 31);
			xButtonDefaults.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			xButtonDefaults.TabIndex = 310;
			xButtonDefaults.Text = "Set default values";
			xButtonDefaults.TextLarge = "Set default values";
			xButtonDefaults.TextSmall = "";
			xButtonDefaults.UseVisualStyleBackColor = true;
			xButtonDefaults.Click += new System.EventHandler(xButtonDefaults_Click);
			labelName.AutoSize = true;
			labelName.DisabledColor = System.Drawing.Color.FromArgb(120, 120, 120);
			labelName.Location = new System.Drawing.Point(253, 179);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(57, 22);
			labelName.TabIndex = 175;
			labelName.Text = "Name";
			labelInfo.AutoSize = true;
			labelInfo.DisabledColor = System.Drawing.Color.FromArgb(180, 162, 140);
			labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			labelInfo.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
			labelInfo.Location = new System.Drawing.Point(31, 441);
			labelInfo.Name = "labelInfo";
			labelInfo.Size = new System.Drawing.Size(399, 22);
			labelInfo.TabIndex = 309;
			labelInfo.Text = "Remember to properly configure all programs.";
			xTextName5.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			xTextName5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xTextName5.ForeColor = System.Drawing.Color.Black;
			xTextName5.Location = new System.Drawing.Point(253, 391);
			xTextName5.Margin = new System.Windows.Forms.Padding(4);
			xTextName5.Name = "xTextName5";
			xTextName5.Size = new System.Drawing.Size(153, 27);
			xTextName5.TabIndex = 174;
			xTextName5.Text = "Program ....";
			xTextName4.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			xTextName4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xTextName4.ForeColor = System.Drawing.Color.Black;
			xTextName4.Location = new System.Drawing.Point(253, 348);
			xTextName4.Margin = new System.Windows.Forms.Padding(4);
			xTextName4.Name = "xTextName4";
			xTextName4.Size = new System.Drawing.Size(153, 27);
			xTextName4.TabIndex = 173;
			xTextName4.Text = "Program ....";
			xTextName1.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			xTextName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xTextName1.ForeColor = System.Drawing.Color.Black;
			xTextName1.Location = new System.Drawing.Point(253, 219);
			xTextName1.Margin = new System.Windows.Forms.Padding(4);
			xTextName1.Name = "xTextName1";
			xTextName1.Size = new System.Drawing.Size(153, 27);
			xTextName1.TabIndex = 170;
			xTextName1.Text = "GridTracker";
			xTextName3.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			xTextName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xTextName3.ForeColor = System.Drawing.Color.Black;
			xTextName3.Location = new System.Drawing.Point(253, 305);
			xTextName3.Margin = new System.Windows.Forms.Padding(4);
			xTextName3.Name = "xTextName3";
			xTextName3.Size = new System.Drawing.Size(153, 27);
			xTextName3.TabIndex = 172;
			xTextName3.Text = "RigAndLog";
			xTextName2.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			xTextName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xTextName2.ForeColor = System.Drawing.Color.Black;
			xTextName2.Location = new System.Drawing.Point(253, 262);
			xTextName2.Margin = new System.Windows.Forms.Padding(4);
			xTextName2.Name = "xTextName2";
			xTextName2.Size = new System.Drawing.Size(153, 27);
			xTextName2.TabIndex = 171;
			xTextName2.Text = "OpenHamClock";
			xRadioButton0.Checked = true;
			xRadioButton0.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xRadioButton0.Location = new System.Drawing.Point(610, 176);
			xRadioButton0.Name = "xRadioButton0";
			xRadioButton0.Size = new System.Drawing.Size(99, 27);
			xRadioButton0.TabIndex = 169;
			xRadioButton0.TabStop = true;
			xRadioButton0.Text = "No reply";
			xRadioButton0.UseVisualStyleBackColor = true;
			xRadioButton5.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xRadioButton5.Location = new System.Drawing.Point(610, 391);
			xRadioButton5.Name = "xRadioButton5";
			xRadioButton5.Size = new System.Drawing.Size(124, 27);
			xRadioButton5.TabIndex = 167;
			xRadioButton5.Text = "Allow Reply";
			xRadioButton5.UseVisualStyleBackColor = true;
			xRadioButton4.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xRadioButton4.Location = new System.Drawing.Point(610, 348);
			xRadioButton4.Name = "xRadioButton4";
			xRadioButton4.Size = new System.Drawing.Size(124, 27);
			xRadioButton4.TabIndex = 166;
			xRadioButton4.Text = "Allow Reply";
			xRadioButton4.UseVisualStyleBackColor = true;
			xRadioButton3.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xRadioButton3.Location = new System.Drawing.Point(609, 305);
			xRadioButton3.Name = "xRadioButton3";
			xRadioButton3.Size = new System.Drawing.Size(124, 27);
			xRadioButton3.TabIndex = 165;
			xRadioButton3.Text = "Allow Reply";
			xRadioButton3.UseVisualStyleBackColor = true;
			xRadioButton2.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xRadioButton2.Location = new System.Drawing.Point(609, 262);
			xRadioButton2.Name = "xRadioButton2";
			xRadioButton2.Size = new System.Drawing.Size(124, 27);
			xRadioButton2.TabIndex = 164;
			xRadioButton2.Text = "Allow Reply";
			xRadioButton2.UseVisualStyleBackColor = true;
			xRadioButton1.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xRadioButton1.Location = new System.Drawing.Point(609, 219);
			xRadioButton1.Name = "xRadioButton1";
			xRadioButton1.Size = new System.Drawing.Size(124, 27);
			xRadioButton1.TabIndex = 163;
			xRadioButton1.Text = "Allow Reply";
			xRadioButton1.UseVisualStyleBackColor = true;
			errorProvider1.ContainerControl = this;
			xLabelWorking.AutoSize = true;
			xLabelWorking.DisabledColor = System.Drawing.Color.Silver;
			xLabelWorking.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			xLabelWorking.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
			xLabelWorking.Location = new System.Drawing.Point(34, 501);
			xLabelWorking.Name = "xLabelWorking";
			xLabelWorking.Size = new System.Drawing.Size(102, 22);
			xLabelWorking.TabIndex = 308;
			xLabelWorking.Text = "Running ...";
			xLabelWorking.Visible = false;
			timer1.Interval = 1000;
			timer1.Tick += new System.EventHandler(timer1_Tick);
			contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
			contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[5] { defaultValuesToolStripMenuItem, valuesWithGridTrackerForwarding, valuesWithOpenHamClock2237ToolStripMenuItem, toolStripMenuItem3, setAutomaticStartToTrayToolStripMenuItem });
			contextMenuStrip2.Name = "contextMenuStrip2";
			contextMenuStrip2.Size = new System.Drawing.Size(627, 106);
			defaultValuesToolStripMenuItem.Name = "defaultValuesToolStripMenuItem";
			defaultValuesToolStripMenuItem.Size = new System.Drawing.Size(626, 24);
			defaultValuesToolStripMenuItem.Text = "Default values";
			defaultValuesToolStripMenuItem.Click += new System.EventHandler(defaultValuesToolStripMenuItem_Click);
			valuesWithGridTrackerForwarding.Name = "valuesWithGridTrackerForwarding";
			valuesWithGridTrackerForwarding.Size = new System.Drawing.Size(626, 24);
			valuesWithGridTrackerForwarding.Text = "Values with default GridTracker forwarding";
			valuesWithGridTrackerForwarding.Click += new System.EventHandler(valuesForOpenHamClockOnPort2237ToolStripMenuItem_Click);
			valuesWithOpenHamClock2237ToolStripMenuItem.Name = "valuesWithOpenHamClock2237ToolStripMenuItem";
			valuesWithOpenHamClock2237ToolStripMenuItem.Size = new System.Drawing.Size(626, 24);
			valuesWithOpenHamClock2237ToolStripMenuItem.Text = "Values with OpenHamClock on port 2237 - need a lot of changes in all programs !!!";
			valuesWithOpenHamClock2237ToolStripMenuItem.Click += new System.EventHandler(valuesWithOpenHamClock2237ToolStripMenuItem_Click);
			toolStripMenuItem3.Name = "toolStripMenuItem3";
			toolStripMenuItem3.Size = new System.Drawing.Size(623, 6);
			setAutomaticStartToTrayToolStripMenuItem.Name = "setAutomaticStartToTrayToolStripMenuItem";
			setAutomaticStartToTrayToolStripMenuItem.Size = new System.Drawing.Size(626, 24);
			setAutomaticStartToTrayToolStripMenuItem.Text = "Set the Hub to run at startup and minimize to the system tray.";
			setAutomaticStartToTrayToolStripMenuItem.Click += new System.EventHandler(setAutomaticStartToTrayToolStripMenuItem_Click);
			buttonCfg.BackgroundImage = UDP_hub.Properties.Resources.settings_icon_14970;
			buttonCfg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			buttonCfg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			buttonCfg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			buttonCfg.ForeColor = System.Drawing.Color.FromArgb(255, 192, 128);
			buttonCfg.Location = new System.Drawing.Point(795, 4);
			buttonCfg.Margin = new System.Windows.Forms.Padding(2);
			buttonCfg.Name = "buttonCfg";
			buttonCfg.Size = new System.Drawing.Size(40, 40);
			buttonCfg.TabIndex = 307;
			buttonCfg.Tag = "IgnoreFontSize";
			buttonCfg.UseVisualStyleBackColor = true;
			buttonCfg.Click += new System.EventHandler(buttonCfg_Click);
			linkLabelDiag.AutoSize = true;
			linkLabelDiag.LinkColor = System.Drawing.Color.FromArgb(192, 192, 255);
			linkLabelDiag.Location = new System.Drawing.Point(38, 590);
			linkLabelDiag.Name = "linkLabelDiag";
			linkLabelDiag.Size = new System.Drawing.Size(120, 20);
			linkLabelDiag.TabIndex = 309;
			linkLabelDiag.TabStop = true;
			linkLabelDiag.Text = "Run diagnostic";
			linkLabelDiag.Visible = false;
			linkLabelDiag.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabelDiag_LinkClicked);
			timerUpdate.Interval = 1000;
			timerUpdate.Tick += new System.EventHandler(timerUpdate_Tick);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
			base.ClientSize = new System.Drawing.Size(839, 619);
			base.Controls.Add(linkLabelDiag);
			base.Controls.Add(xLabelWorking);
			base.Controls.Add(buttonCfg);
			base.Controls.Add(panel1);
			base.Controls.Add(xButtonClose);
			base.Controls.Add(xButtonStop);
			base.Controls.Add(xButtonStart);
			Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "FormMain";
			Text = "DORRARO UDP Hub - STOPPED";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form1_FormClosing);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(Form1_FormClosed);
			base.Load += new System.EventHandler(Form1_Load);
			Shown += new System.EventHandler(Form1_Shown);
			base.Resize += new System.EventHandler(Form1_Resize);
			contextMenuStrip1.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
			contextMenuStrip2.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

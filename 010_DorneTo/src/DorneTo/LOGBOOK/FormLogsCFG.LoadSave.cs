using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorneTo.LOGBOOK.CLASSES;
using DorneTo.LOGBOOK.LoTW;
using DorneTo.LOGBOOK.MAP;
using DorneTo.LOGBOOK.TELNET;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// The logbook's settings. Each tab is read from, and OK writes it to, the place its users
    /// read: the logbook (LogBook), QRZ, LoTW, HrdLog/ClubLog (externalServices), the clusters,
    /// the program fields (myFields), fonts, Wine, the audio recorder and, for the logbook
    /// window's own options, the section "FormLOGS" that FormLOGS.loadSettings reads.
    /// </summary>
    public partial class FormLogsCFG : BaseForm
    {
        public static string logsSect = "FormLOGS";
        private LogBook book;
        private List<cluster> clustersEdit = new List<cluster>();
        private bool fontsFilled = false;

        public FormLogsCFG(global::LOGBOOK.FormLOGS fLogs, CFG_TABS tab)
        {
            this.fLogs = fLogs;
            book = fLogs.book;
            InitializeComponent();
            AfterInit(components);
            xButtonOK.Text = LANG.Lang.OK;
            xButtonCancel.Text = LANG.Lang.CANCEL;
            // The enum's names, in order, are the items, so an item's index casts straight to
            // LogBook.logType.
            if (comboBoxProgram.Items.Count == 0) comboBoxProgram.Items.AddRange(Enum.GetNames(typeof(LogBook.logType)));
            loadSettings();
            // CFG_TABS follows the order of the tabs.
            tabControl1.SelectedIndex = Math.Min((int)tab, tabControl1.TabCount - 1);
        }

        /// <summary>
        /// The contact form, with the program and its version in the subject.
        /// </summary>
        public static void ContactForm()
        {
            try
            {
                new MISC.ContactForm(Application.ProductName + " " + Application.ProductVersion, "", false).ShowDialog();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// Stops the background downloads before the dialog goes away with its owner.
        /// </summary>
        public void addsClose()
        {
            // CancelAsync only asks the worker to stop. The download ends when the worker next
            // checks CancellationPending.
            backgroundWorker1_PotaDownloader.CancelAsync();
            timercoffe.Stop();
        }

        #region profiles

        /// <summary>
        /// The folder of the profiles, each one a folder with its own config file.
        /// </summary>
        public static string profilesFolder
        {
            get
            {
                // The stored subfolder uses '\\'. It is turned into this platform's separator and
                // the trailing one is trimmed. The folder is created on every read, so callers can
                // list it without checking that it exists.
                string p = Path.Combine(PROCKI.exePath, Config.profilesSubFolder.Replace('\\', Path.DirectorySeparatorChar).TrimEnd(Path.DirectorySeparatorChar));
                Directory.CreateDirectory(p);
                return p;
            }
        }

        private static string profilesIni
        {
            get { return Path.Combine(PROCKI.exePath, Config.profilesFileName.Replace('\\', Path.DirectorySeparatorChar)); }
        }

        /// <summary>
        /// The current profile's name, "" for the default one.
        /// </summary>
        public static string currentProfile
        {
            // With no profiles file there is no current profile, which means the default.
            get { return File.Exists(profilesIni) ? new INI_FILES(profilesIni, false, true).ReadValue("PROFILES", "current", "").Trim() : ""; }
        }

        /// <summary>
        /// Makes name the current profile ("" for the default) and opens its config.
        /// </summary>
        public static void setProfile(string name)
        {
            // The profiles file's folder is made first, so writing the file never fails for want
            // of it.
            Directory.CreateDirectory(Path.GetDirectoryName(profilesIni));
            INI_FILES ini = new INI_FILES(profilesIni, false, true);
            ini.WriteValue("PROFILES", "current", name);
            ini.WriteIni(profilesIni);
            // Config.Open then reads the chosen profile's config, so callers reload the dialog
            // after this.
            Config.useProfiles = true;
            Config.Open();
        }

        /// <summary>
        /// Saves the current settings as a new profile (the name checked by SaveProfileAs) and
        /// switches to it.
        /// </summary>
        private void saveCurrentProfileAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveProfileAs f = new SaveProfileAs(currentProfile);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            saveSettings();
            string dir = Path.Combine(profilesFolder, f.selectedName);
            Directory.CreateDirectory(dir);
            // The current config file, just saved with the dialog's values, is copied into the new
            // folder under the config's file name. It overwrites one already there. If there is no
            // current file, the profile starts without one.
            if (File.Exists(Config.currentFileName)) File.Copy(Config.currentFileName, Path.Combine(dir, Path.GetFileName(Config.FileName.Replace('\\', Path.DirectorySeparatorChar))), true);
            // The switch comes after the copy, so Config.Open reads the copy.
            setProfile(f.selectedName);
            loadSettings();
        }

        private void editProfilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WineHelper.ShowInExplorer(profilesFolder, false, true);
        }

        /// <summary>
        /// The profile menu lists the default profile and every profile folder; choosing one
        /// switches the config to it and shows its settings.
        /// </summary>
        private void xButtonChangeProfile_Click(object sender, EventArgs e)
        {
            while (contextMenuStripProfiles.Items.Count > 4) contextMenuStripProfiles.Items.RemoveAt(4);
            string cur = currentProfile;
            // The default profile comes first, then the folders in name order.
            List<string> names = new List<string> { "" };
            names.AddRange(Directory.GetDirectories(profilesFolder).Select(Path.GetFileName).OrderBy(x => x));
            foreach (string n in names)
            {
                // Tag holds the real name, "" for the default, so the "DEFAULT" label is never
                // taken as a profile name. The stored name is matched regardless of case.
                ToolStripMenuItem m = new ToolStripMenuItem(n.Length == 0 ? "DEFAULT" : n) { Tag = n, Checked = n.Equals(cur, StringComparison.OrdinalIgnoreCase) };
                m.Click += (s, a) =>
                {
                    setProfile((string)((ToolStripItem)s).Tag);
                    loadSettings();
                    // The switch is announced once the new profile's settings are shown.
                    MessageBox.ShowInfo(labelInfo2.Text);
                };
                contextMenuStripProfiles.Items.Add(m);
            }
            contextMenuStripProfiles.Show(xButtonChangeProfile, new Point(0, xButtonChangeProfile.Height));
        }

        #endregion

        #region load and save

        private static string logbooksFolder(bool contest)
        {
            string f = Path.Combine(PROCKI.exePath, "LOGBOOKS");
            return contest ? Path.Combine(f, "CONTESTS") : f;
        }

        /// <summary>
        /// The logbook names of the chosen kind (standard or contest): the folders under LOGBOOKS.
        /// </summary>
        private void fillLogBookNames()
        {
            // The typed name is kept across the refill, so switching between standard and contest
            // does not clear it.
            string text = comboBoxLogBookName.Text;
            comboBoxLogBookName.Items.Clear();
            string dir = logbooksFolder(xRadioButtonContest.Checked);
            if (Directory.Exists(dir))
                foreach (string d in Directory.GetDirectories(dir).Select(Path.GetFileName).OrderBy(x => x))
                    if (!d.Equals("CONTESTS", StringComparison.OrdinalIgnoreCase)) comboBoxLogBookName.Items.Add(d);
            comboBoxLogBookName.Text = text;
        }

        // The logbook window's own yes/no options, in section FormLOGS under its field names.
        private (ButtonBase box, string key, bool def)[] logsChecks => new (ButtonBase, string, bool)[]
        {
            (checkBoxColorize, "colorizeDuplicates", true), (checkBoxFlags, "useFlags", true), (xCheckBoxHideProgram, "hidePrograms", false),
            (xCheckBoxSpeeling, "helpSpelling", false), (xCheckBoxSolarActivity, "pictureBoxInfoVisible", true), (checkBoxCheckDateTime, "checkLastQSODateAndTime", true),
            (checkBoxMapOnTop, "mapAlwaysOnTop", false), (radioButtonField, "fieldMode", false), (checkBoxMapEnable, "mapEnable", false),
            (checkBoxMapGrid, "mapOnGridClick", true), (checkBoxMapSync, "mapSync", false), (checkBoxAutoShowMap, "autoShowMap", false),
            (checkBoxMapAutoDetails, "autoShowMapQSODetail", false), (checkBoxUseEmail, "useEmails", true), (xCheckBoxWSJTXadvancedLogs, "advancedWSJTXLogs", false),
            (xCheckBoxWSJTXLessWindowsFocus, "lessWindowsFocus", false), (checkBoxLogBookSelect, "logBookSelect", false), (checkBoxRunFirstOnDay, "runFirstOnDay", false),
            (xCheckBoxRestoreWindows, "restoreWindows", false), (xCheckBoxCallSignInfo, "showButtonInfo", true), (xCheckBoxCallSignInfoAuto, "showButtonInfoAuto", false),
            (xRadioButtonExportAdif, "buttonExportAdif", true), (checkBoxBackup, "backupRemind", true), (checkBoxUpdates, "checkUpdates", true),
            (xCheckBoxAllowMultipleRuns, "allowMultipleRuns", false), (xCheckBoxOpenHamClockAutostart, "openHamClockAutostart", false),
            (xCheckBoxOpenHamClockRunRelayBat, "openHamClockRunRelayBat", false), (xCheckBoxTryChangeUDPport, "openHamClockTryChangeUDPport", false),
            (checkBoxUDP, "useUDP", false), (xCheckBoxShedule, "useSchedule", false), (checkBoxUDP_AutoSave, "udpAutoSave", true),
        };

        // The Schedule tab, section SCHEDULE, where the logbook's scheduled sending reads it.
        private (ButtonBase box, string key, bool def)[] scheduleChecks => new (ButtonBase, string, bool)[]
        {
            (xCheckBoxQRZinBackground, "QRZinBackground", false), (xCheckBoxLoTWinBackground, "LoTWinBackground", false),
            (xCheckBoxHRDLoginBackground, "HRDLoginBackground", false), (xCheckBoxClubLoginBackground, "ClubLoginBackground", false), (xCheckBoxCheckOnExit, "checkOnExit", false),
            (xCheckBoxQRZOnExit, "QRZOnExit", false), (xCheckBoxLoTWOnExit, "LoTWOnExit", false), (xCheckBoxHrdLogOnExit, "HrdLogOnExit", false),
            (xCheckBoxClubLogOnExit, "ClubLogOnExit", false),
        };

        /// <summary>
        /// Like the tables above, each entry is both read by loadSettings and written by
        /// saveSettings.
        /// </summary>
        private (NumericUpDown box, string key, int def)[] logsNumbers => new (NumericUpDown, string, int)[]
        {
            (numericUpDownClustersAutorefresh, "timerAutorefreshValue", 90), (numericUpDownBackup, "backupDays", 30),
            (numericUpDownCheckEvery, "scheduleMinutes", 15), (numericUpDownListRowHeight, "rowHeight", 30),
        };

        private (Control box, string key, string def)[] logsTexts => new (Control, string, string)[]
        {
            (comboBoxServerIP, "udpIP", "127.0.0.1"), (textBoxUDP_PORT, "udpPort", "2237"), (xTextOpenHamClockUDPPort, "openHamClockUDPPort", "2237"),
            (textBoxStartRelayFileName, "startRelayBat", ""),
        };

        /// <summary>
        /// Only CheckBox and RadioButton are handled. Any other ButtonBase in these tables throws
        /// InvalidCastException.
        /// </summary>
        private static bool isChecked(ButtonBase b) => b is CheckBox c ? c.Checked : ((RadioButton)b).Checked;

        private static void setChecked(ButtonBase b, bool v)
        {
            if (b is CheckBox c) c.Checked = v; else ((RadioButton)b).Checked = v;
        }

        // The rates are listed as "22 050 Hz".
        private void setSampleRate(int rate)
        {
            // Items look like "22 050 Hz": stripped of spaces and "Hz" that gives "22050", which
            // is compared with the stored rate. With no match, the index is -1 and nothing is
            // selected. The save then skips the key, so the stored rate stays.
            comboBoxAudioSampleRate.SelectedIndex = comboBoxAudioSampleRate.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Replace(" ", "").Replace("Hz", "") == rate.ToString());
        }

        private static void setNumber(NumericUpDown n, decimal v)
        {
            // Clamped because NumericUpDown.Value throws on a value outside Minimum..Maximum. For
            // example, a stored 500 with a Maximum of 365 is shown as 365.
            n.Value = Math.Max(n.Minimum, Math.Min(n.Maximum, v));
        }

        /// <summary>
        /// Shows every tab's settings as they are stored.
        /// </summary>
        private void loadSettings()
        {
            string prof = currentProfile;
            xButtonChangeProfile.TextSmall = prof.Length == 0 ? "DEFAULT" : prof;
            xButtonChangeProfile.Text = xButtonChangeProfile.TextLarge + "\r\n" + xButtonChangeProfile.TextSmall;

            // LogBook
            textBoxCallSign.Text = book.callSign;
            xTextMyGrid.Text = book.myGrid;
            xRadioButtonContest.Checked = book.isContestMode;
            xRadioButtonStandardLog.Checked = !book.isContestMode;
            fillLogBookNames();
            comboBoxLogBookName.Text = book.logBookName;
            // A stored type past the last name in the list shows the last one.
            comboBoxProgram.SelectedIndex = Math.Min((int)book.currentLogType, comboBoxProgram.Items.Count - 1);
            checkBoxUTC.Checked = book.timeInUTC;
            radioButtonFreqSingleClick.Checked = book.copyFreqBySingleClick;
            radioButtonFreqDoubleClick.Checked = !book.copyFreqBySingleClick;
            // This is set before the logsChecks loop, which sets radioButtonField from the same
            // key. That way the pair ends up opposite even when "fieldMode" is false.
            radioButtonHome.Checked = !Config.ReadBoolValue(logsSect, "fieldMode", false);
            checkBoxAutosave.Checked = Config.ReadBoolValue(FormEditLogRow.sect, "autosave", false);
            checkBoxLOGisManinWindow.Checked = Config.ReadBoolValue(Form1_RIG.sect, "FormLOGisMainWindow", false);
            checkBoxLockClusters.Checked = Config.ReadBoolValue("LOGS", "lockClusters", false);
            foreach (var c in logsChecks) setChecked(c.box, Config.ReadBoolValue(logsSect, c.key, c.def));
            foreach (var c in scheduleChecks) setChecked(c.box, Config.ReadBoolValue("SCHEDULE", c.key, c.def));
            foreach (var n in logsNumbers) setNumber(n.box, Config.ReadIntValue(logsSect, n.key, n.def));
            foreach (var t in logsTexts) t.box.Text = Config.ReadValue(logsSect, t.key, t.def);
            // This runs after the loop so the partner of xRadioButtonExportAdif, which is stored
            // under "buttonExportAdif", is set from the value just read.
            xRadioButtonSendQSL.Checked = !xRadioButtonExportAdif.Checked;
            radioButtonQRZPic1.Checked = radioButtonQRZPic2.Checked = radioButtonQRZPic3.Checked = false;
            // Any value other than 1 or 2 selects the first button. The three are cleared first so
            // exactly one ends up checked.
            int pic = Config.ReadIntValue(logsSect, "getExtendedQRZAtPictureClick", 0);
            (pic == 2 ? radioButtonQRZPic3 : pic == 1 ? radioButtonQRZPic2 : radioButtonQRZPic1).Checked = true;
            // This only mirrors checkBoxUpdates. The value saved is checkBoxUpdates's, through
            // logsChecks.
            checkBoxUpdates2.Checked = checkBoxUpdates.Checked;

            // main window settings
            xCheckBoxSplashScreen.Checked = Config.ReadBoolValue(Form1_RIG.sect, "disableSplashScreen", false);
            // With no stored value, the style now in use is shown.
            xCheckBoxDarkScheme.Checked = Config.ReadBoolValue(Form1_RIG.sect, "darkMode", SelvaRa.VisualStyles.DARK_MODE);
            xCheckBoxVisualStyles.Checked = Config.ReadBoolValue(Form1_RIG.sect, "useVisualStyles", SelvaRa.VisualStyles.useVisualStyles);
            xCheckBoxForceWin7.Checked = Config.ReadBoolValue(Form1_RIG.sect, "forceWin7Wine", false);
            xCheckBoxNTP.Checked = Config.ReadBoolValue(Form1_RIG.sect, "NTPModuleRun", false);
            int ntp = Config.ReadIntValue(Form1_RIG.sect, "NTPOption", 0);
            // A stored value outside 0 to 2 leaves all three unchecked, and saving then writes 0.
            xRadioButtonNTP0.Checked = ntp == 0;
            xRadioButtonNTP1.Checked = ntp == 1;
            xRadioButtonNTP2.Checked = ntp == 2;
            xCheckBoxRunUdpHub.Checked = Config.ReadBoolValue(Form1_RIG.sect, "runUDPhub", false);

            // QRZ
            QRZ q = new QRZ();
            checkBoxGetInfoFromQRZ.Checked = q.getQRZInfo;
            textBoxQRZUserName.Text = q.userName;
            textBoxQRZPassword.Text = q.password;
            textBoxQRZAPIKey.Text = q.apiKey;
            xCheckBoxQRZAutoInfo.Checked = book.autoQRZ;
            checkBoxCountryOffline.Checked = book.countryOffline;
            checkBoxFromLogBook.Checked = q.dataFromLogbook;
            checkBoxCache.Checked = q.useCache;
            checkBoxDownloadImages.Checked = q.allowDownloadImages;
            checkBoxRemoveTpref.Checked = q.cleanTheirCallSignPrefix;
            checkBoxRemoveTsuff.Checked = q.cleanTheirCallSignSuffix;
            checkBoxRemoveMpref.Checked = q.cleanMyCallSignPrefix;
            checkBoxRemoveMsuff.Checked = q.cleanMyCallSignSuffix;
            xCheckBoxQrzFreeAccount.Checked = !q.havePaidVersion;
            xCheckBoxQRZOpenWebBrowser.Checked = q.freeDataByWWW;
            xCheckBoxQRZWebBrowserAutomation.Checked = q.freeDataWWWAutomation;

            // LoTW
            LOTW l = new LOTW();
            checkBoxUseLOTW.Checked = l.useLOTW;
            xTextLOTW_TQSLFolder.Text = l.TQSL_ExeFile;
            xTextLOTWStationID.Text = l.StationID;
            xTextLOTW_TQSL_PrivatePass.Text = l.PrivatePass;
            xTextLOTWMyCallSign.Text = l.MyCallsign;
            xCheckBoxReplaceMyCall.Checked = l.replaceMyCallsign;
            checkBoxRemoveTOtherCountryLoTW.Checked = l.cleanCallSignCountry;
            checkBoxRemoveT_P_LoTW.Checked = l.cleanCallSignPortable;
            checkBoxHideLoTW.Checked = l.hideLOTW;
            checkBoxLOTWUpdatedData.Checked = l.sendUpdatedData;

            // HrdLog and ClubLog
            externalServices.LOAD();
            xCheckBoxSendHrdLog.Checked = externalServices.useHRD;
            xTextHRDUserName.Text = externalServices.hrdUserName;
            xTextHRDUploadCode.Text = externalServices.hrdUploadCode;
            xCheckBoxSendClubLog.Checked = externalServices.useClub;
            xTextClubLogEmail.Text = externalServices.clubEmail;
            xTextClubLogPassword.Text = externalServices.clubPass;
            xTextClubLogCallSign.Text = externalServices.clubCallSign;
            checkBoxDuplicates.Checked = externalServices.removeDuplicates;
            checkBoxRemoveT2pref.Checked = externalServices.cleanTheirCallSignPrefix;
            checkBoxRemoveT2suff.Checked = externalServices.cleanTheirCallSignSuffix;
            checkBoxRemoveM2pref.Checked = externalServices.cleanMyCallSignPrefix;
            checkBoxRemoveM2suff.Checked = externalServices.cleanMyCallSignSuffix;
            // The unlock button is shown only while ClubLog has flagged an error.
            xButtonUnlockClubLog.Visible = externalServices.clubLogError;

            // eQSL
            xTextEmailNames.Text = Config.ReadMultiLineValue(emailQSL.sect, "names", "");
            xTextEmailQTHs.Text = Config.ReadMultiLineValue(emailQSL.sect, "qths", "");
            xTextEmailRigs.Text = Config.ReadMultiLineValue(emailQSL.sect, "rigs", "");
            xTextEmailAntenas.Text = Config.ReadMultiLineValue(emailQSL.sect, "antennas", "");
            xTextEmailAddInfo.Text = Config.ReadMultiLineValue(emailQSL.sect, "addInfo", "");

            // Telnet clusters: the logbook's clusters hold the saved settings; a LOAD would replace
            // their list and so drop the running clients. The dialog edits a copy of the list.
            clusters k = fLogs.klastry ?? new clusters(fLogs);
            checkBoxUseTelnet.Checked = k.useTelnetClusters;
            xCheckBoxClusterQSOLimit.Checked = k.limitQSO;
            setNumber(numericUpDownClusterQSOLimit, k.limitQSOValue);
            xCheckBoxClusterDateLimit.Checked = k.limitDate;
            setNumber(numericUpDownClusterDateLimit, k.limitDateValue);
            xCheckBoxResolveModeFromData.Checked = k.resolveModeFromData;
            xCheckBoxStayOnTelnetFirst.Checked = k.stayOnTelnetFirst;
            checkBoxClusterAlive.Checked = k.keepAlive;
            xCheckBoxFasterAutoRefresh.Checked = k.fasterAutoRefresh;
            xCheckBoxRemoveWorkedCountry.Checked = k.removeWorkedCountry;
            xCheckBoxSelectCountryInRed.Checked = k.countryInRed;
            xCheckBoxUseClusterFiltering.Checked = k.spotsFiltering;
            xRadioButtonSpotsAdv.Checked = k.advSpots;
            xRadioButtonSpotsBasic.Checked = !k.advSpots;
            xRadioButtonClusterCallAndBand.Checked = k.spotsFilteringByCallAndBand;
            xRadioButtonClusterCallSign.Checked = !k.spotsFilteringByCallAndBand;
            XRadioButton[] merge = { xRadioButtonClusterMerge1, xRadioButtonClusterMerge2, xRadioButtonClusterMerge3, xRadioButtonClusterMerge4 };
            // Radio button i stands for the joinType whose number is i. The save maps them by
            // name, so both places must change together.
            for (int i = 0; i < merge.Length; i++) merge[i].Checked = (int)k.joinMethod == i;
            // The XML round trip makes a deep copy. Edits in the dialog leave the running clusters
            // alone until OK, and Cancel simply drops them.
            clustersEdit = (List<cluster>)PROCKI.XmlToObject(typeof(List<cluster>), PROCKI.ObjectToXML(k.listaKlastrow ?? new List<cluster>()));
            fillClusters();

            // Programs
            myFields.LOAD();
            xCheckBoxSpeelingTipsOnFields.Checked = myFields.helpSpeeling;
            // Always four programs, in the order of myFields.fields, so that list must hold at
            // least four.
            for (int i = 0; i < 4; i++)
            {
                programField p = myFields.fields[i];
                programControls(i, out RadioButton def, out RadioButton cus, out CheckBox dMap, out CheckBox dAuto, out CheckBox cMap, out CheckBox cAuto, out Control my, out Control their, out Control csv, out CheckBox skip);
                def.Checked = p.fieldType == ProgramFieldType.DEFAULT;
                cus.Checked = !def.Checked;
                if (dMap != null) dMap.Checked = p.useDefaultForMap;
                if (dAuto != null) dAuto.Checked = p.useDefaultForAutocomplete;
                cMap.Checked = p.useCustomForMap;
                cAuto.Checked = p.useCustomForAutocomplete;
                my.Text = p.customMyFieldName;
                their.Text = p.customTheirFieldName;
                csv.Text = p.csvFileName;
                if (skip != null) skip.Checked = p.skipValidation;
            }
            // This sets what is enabled for Field day, which has only custom data.
            xRadioButtonFieldDayDefault_CheckedChanged(null, null);

            // Appearance
            xRadioButtonDefaultFonts.Checked = FontSizes.defaultFonts;
            xRadioButtonCustomFonts.Checked = !FontSizes.defaultFonts;
            setNumber(numericUpDownLogTextSize, (decimal)FontSizes.textFontSize);
            setNumber(numericUpDownLogListsSize, (decimal)FontSizes.gridFontSize);
            setNumber(numericUpDownLogButtonsTextSize, (decimal)FontSizes.buttonFontSize);
            setNumber(numericUpDownTextBoxesSizes, (decimal)FontSizes.boxFontSize);
            comboBoxBaseFont.Text = FontSizes.baseFontName;
            comboBoxGridsFont.Text = FontSizes.gridFontName;
            comboBoxMenusFont.Text = FontSizes.menuFontName;

            // Audio recorder
            string rs = global::LOGBOOK.FormLOGS.recSect;
            xCheckBoxEnableAudio.Checked = Config.ReadBoolValue(rs, "enabled", false);
            xCheckBoxAudioButton.Checked = Config.ReadBoolValue(rs, "onButton", true);
            xCheckBoxAudioEnter.Checked = Config.ReadBoolValue(rs, "onEnter", false);
            xCheckBoxAudioPTT.Checked = Config.ReadBoolValue(rs, "onPTT", false);
            xCheckBoxRecordLoop.Checked = Config.ReadBoolValue(rs, "loop", false);
            comboBoxAudioDev.Text = Config.ReadValue(rs, "device", "");
            setSampleRate(Config.ReadIntValue(rs, "sampleRate", 22050));
            comboBoxBitRate.SelectedIndex = Math.Max(0, comboBoxBitRate.FindStringExact(Config.ReadValue(rs, "bitrate", "96")));
            setNumber(numericUpDownAudioBuffer, Config.ReadIntValue(rs, "bufferSeconds", 4));
            setNumber(numericUpDownAudioLimit, Config.ReadIntValue(rs, "timeLimit", 2));
            xTextAudioFileName.Text = Config.ReadValue(rs, "fileName", "#DATETIME#_#THEIR_CALLSIGN#_#FREQKHZ#kHz");

            // Wine
            WineHelper.LOAD();
            textBoxWine.Text = PROCKI.exePath;
            comboBoxBrowser.Text = WineHelper.browser;
            xCheckBoxWineChinese.Checked = WineHelper.FixUsnsuportedUnicode;
            xCheckBoxWineMiniBug.Checked = WineHelper.FixMinimumFormSizeBug;
            dataGridView1.Rows.Clear();
            foreach (KeyValuePair<string, string> m in WineHelper.driveMappings) dataGridView1.Rows.Add(m.Key, m.Value);

            downloadFileName = Path.Combine(PROCKI.exePath, "mapChromium");
            downloadURL = Config.ReadValue("URLS", "mapChromium", "https://hamsuite.example/download/mapChromium.zip");
            // The handlers are run with null arguments to set what is enabled for the values just
            // loaded, so they must not use sender or e.
            xCheckBoxForceWin7_CheckedChanged(null, null);
            checkBoxGetInfoFromQRZ_CheckedChanged(null, null);
            checkBoxUseLOTW_CheckedChanged(null, null);
            xRadioButtonStandardLog_CheckedChanged(null, null);
            // The QRZ download is offered only for a standard logbook.
            xButtonDowloadQRZ.Enabled = !book.isContestMode;
        }

        /// <summary>
        /// The controls of program i (0 POTA, 1 SOTA, 2 WWFF, 3 Field day, the order of
        /// myFields.fields). Field day has no default data, so its default boxes are null.
        /// </summary>
        private void programControls(int i, out RadioButton def, out RadioButton cus, out CheckBox dMap, out CheckBox dAuto, out CheckBox cMap, out CheckBox cAuto, out Control my, out Control their, out Control csv, out CheckBox skip)
        {
            switch (i)
            {
                case 0:
                    def = xRadioButtonPOTADefault; cus = xRadioButtonPOTACustom; dMap = xCheckBoxPotaDefaultForMap; dAuto = xCheckBoxPotaDefaultForAutoComplete;
                    cMap = xCheckBoxPotaCustomForMap; cAuto = xCheckBoxPotaCustomForAutoComplete; my = xTextPotaCustomMyField; their = xTextPotaCustomTheirField; csv = xTextCustomPotaCSV; skip = xCheckBoxSkipValidPOTA; break;
                case 1:
                    def = xRadioButtonSOTADefault; cus = xRadioButtonSOTACustom; dMap = xCheckBoxSotaDefaultForMap; dAuto = xCheckBoxSotaDefaultForAutoComplete;
                    cMap = xCheckBoxSotaCustomForMap; cAuto = xCheckBoxSotaCustomForAutoComplete; my = xTextSotaCustomMyField; their = xTextSotaCustomTheirField; csv = xTextCustomSotaCSV; skip = xCheckBoxSkipValidSOTA; break;
                case 2:
                    def = xRadioButtonWWFFDefault; cus = xRadioButtonWWFFCustom; dMap = xCheckBoxWWFFDefaultForMap; dAuto = xCheckBoxWWFFDefaultForAutoComplete;
                    cMap = xCheckBoxWWFFCustomForMap; cAuto = xCheckBoxWWFFCustomForAutoComplete; my = xTextWWFFCustomMyField; their = xTextWWFFCustomTheirField; csv = xTextCustomWWFFCSV; skip = xCheckBoxSkipValidWWFF; break;
                default:
                    def = xRadioButtonFieldDayDefault; cus = xRadioButtonFieldDayCustom; dMap = null; dAuto = null;
                    cMap = xCheckBoxFieldDayCustomForMap; cAuto = xCheckBoxFieldDayCustomForAutoComplete; my = xTextFieldDayCustomMyField; their = xTextFieldDayCustomTheirField; csv = xTextCustomFieldDayCSV; skip = null; break;
            }
        }

        /// <summary>
        /// Writes every tab where its users read it, then has the logbook window, the logbook and
        /// the services take the new values.
        /// </summary>
        private void saveSettings()
        {
            // LogBook: a new name or kind of logbook loads that logbook.
            string name = LogBook.removeBadPathChars(comboBoxLogBookName.Text.Trim(), false);
            // This is worked out before the book's fields are overwritten, so it compares against
            // the logbook now open. An empty name never reloads and, below, keeps the current
            // name.
            bool reload = name.Length > 0 && (name != book.logBookName || xRadioButtonContest.Checked != book.isContestMode);
            book.callSign = book.removeBadFieldChars(textBoxCallSign.Text.Trim().ToUpper());
            book.myGrid = book.removeBadFieldChars(xTextMyGrid.Text.Trim());
            if (name.Length > 0) book.logBookName = name;
            book.isContestMode = xRadioButtonContest.Checked;
            // With nothing selected, the current log type is kept. The item index is the enum
            // value, because the items are the enum's names in order.
            if (comboBoxProgram.SelectedIndex > -1) book.currentLogType = (LogBook.logType)comboBoxProgram.SelectedIndex;
            book.timeInUTC = checkBoxUTC.Checked;
            book.copyFreqBySingleClick = radioButtonFreqSingleClick.Checked;
            book.autoQRZ = xCheckBoxQRZAutoInfo.Checked;
            book.countryOffline = checkBoxCountryOffline.Checked;
            // The current logbook's settings are saved before a new name or kind loads another
            // logbook into the same object.
            book.SAVE();
            if (reload) book.LOAD();

            Config.WriteValue(FormEditLogRow.sect, "autosave", checkBoxAutosave.Checked);
            Config.WriteValue(Form1_RIG.sect, "FormLOGisMainWindow", checkBoxLOGisManinWindow.Checked);
            Config.WriteValue("LOGS", "lockClusters", checkBoxLockClusters.Checked);
            // Set for the running session as well as in the config.
            Form1_RIG.lockClusters = checkBoxLockClusters.Checked;
            foreach (var c in logsChecks) Config.WriteValue(logsSect, c.key, isChecked(c.box));
            foreach (var c in scheduleChecks) Config.WriteValue("SCHEDULE", c.key, isChecked(c.box));
            foreach (var n in logsNumbers) Config.WriteValue(logsSect, n.key, (int)n.box.Value);
            foreach (var t in logsTexts) Config.WriteValue(logsSect, t.key, t.box.Text.Trim());
            Config.WriteValue(logsSect, "getExtendedQRZAtPictureClick", radioButtonQRZPic3.Checked ? 2 : radioButtonQRZPic2.Checked ? 1 : 0);

            // main window settings, also given to the main window, which writes them on close
            int ntp = xRadioButtonNTP2.Checked ? 2 : xRadioButtonNTP1.Checked ? 1 : 0;
            Config.WriteValue(Form1_RIG.sect, "disableSplashScreen", xCheckBoxSplashScreen.Checked);
            Config.WriteValue(Form1_RIG.sect, "darkMode", xCheckBoxDarkScheme.Checked);
            Config.WriteValue(Form1_RIG.sect, "useVisualStyles", xCheckBoxVisualStyles.Checked);
            Config.WriteValue(Form1_RIG.sect, "forceWin7Wine", xCheckBoxForceWin7.Checked);
            Config.WriteValue(Form1_RIG.sect, "NTPModuleRun", xCheckBoxNTP.Checked);
            Config.WriteValue(Form1_RIG.sect, "NTPOption", ntp);
            Config.WriteValue(Form1_RIG.sect, "runUDPhub", xCheckBoxRunUdpHub.Checked);
            // The static flag takes effect in this session as well as in the config.
            Form1_RIG.forceWin7Wine = xCheckBoxForceWin7.Checked;
            // The main window writes these on close, so it is given the new values, or it would
            // write the old ones back. Without a main window, only the config is written.
            if (fLogs.f != null)
            {
                fLogs.f.disableSplashScreen = xCheckBoxSplashScreen.Checked;
                fLogs.f.NTPOption = ntp;
                fLogs.f.runNTPTimeSyncOnStartToolStripMenuItem.Checked = xCheckBoxNTP.Checked;
                fLogs.f.runUDPhub = xCheckBoxRunUdpHub.Checked;
            }

            // QRZ
            QRZ q = fLogs.qrz ?? new QRZ();
            q.getQRZInfo = checkBoxGetInfoFromQRZ.Checked;
            q.userName = textBoxQRZUserName.Text.Trim();
            // Passwords are not trimmed, because spaces can belong to them. The same goes for the
            // TQSL and ClubLog passwords.
            q.password = textBoxQRZPassword.Text;
            q.apiKey = textBoxQRZAPIKey.Text.Trim();
            q.dataFromLogbook = checkBoxFromLogBook.Checked;
            q.useCache = checkBoxCache.Checked;
            q.allowDownloadImages = checkBoxDownloadImages.Checked;
            q.cleanTheirCallSignPrefix = checkBoxRemoveTpref.Checked;
            q.cleanTheirCallSignSuffix = checkBoxRemoveTsuff.Checked;
            q.cleanMyCallSignPrefix = checkBoxRemoveMpref.Checked;
            q.cleanMyCallSignSuffix = checkBoxRemoveMsuff.Checked;
            q.havePaidVersion = !xCheckBoxQrzFreeAccount.Checked;
            q.freeDataByWWW = xCheckBoxQRZOpenWebBrowser.Checked;
            q.freeDataWWWAutomation = xCheckBoxQRZWebBrowserAutomation.Checked;
            q.SAVE();

            // LoTW
            LOTW l = new LOTW
            {
                useLOTW = checkBoxUseLOTW.Checked, TQSL_ExeFile = xTextLOTW_TQSLFolder.Text.Trim(), StationID = xTextLOTWStationID.Text.Trim(),
                PrivatePass = xTextLOTW_TQSL_PrivatePass.Text, MyCallsign = xTextLOTWMyCallSign.Text.Trim().ToUpper(), replaceMyCallsign = xCheckBoxReplaceMyCall.Checked,
                cleanCallSignCountry = checkBoxRemoveTOtherCountryLoTW.Checked, cleanCallSignPortable = checkBoxRemoveT_P_LoTW.Checked,
                hideLOTW = checkBoxHideLoTW.Checked, sendUpdatedData = checkBoxLOTWUpdatedData.Checked,
            };
            l.SAVE();

            // HrdLog and ClubLog
            externalServices.useHRD = xCheckBoxSendHrdLog.Checked;
            externalServices.hrdUserName = xTextHRDUserName.Text.Trim();
            externalServices.hrdUploadCode = xTextHRDUploadCode.Text.Trim();
            externalServices.useClub = xCheckBoxSendClubLog.Checked;
            externalServices.clubEmail = xTextClubLogEmail.Text.Trim();
            externalServices.clubPass = xTextClubLogPassword.Text;
            externalServices.clubCallSign = xTextClubLogCallSign.Text.Trim().ToUpper();
            externalServices.removeDuplicates = checkBoxDuplicates.Checked;
            externalServices.cleanTheirCallSignPrefix = checkBoxRemoveT2pref.Checked;
            externalServices.cleanTheirCallSignSuffix = checkBoxRemoveT2suff.Checked;
            externalServices.cleanMyCallSignPrefix = checkBoxRemoveM2pref.Checked;
            externalServices.cleanMyCallSignSuffix = checkBoxRemoveM2suff.Checked;
            externalServices.SAVE();

            // eQSL
            Config.WriteMultiLineValue(emailQSL.sect, "names", xTextEmailNames.Text);
            Config.WriteMultiLineValue(emailQSL.sect, "qths", xTextEmailQTHs.Text);
            Config.WriteMultiLineValue(emailQSL.sect, "rigs", xTextEmailRigs.Text);
            Config.WriteMultiLineValue(emailQSL.sect, "antennas", xTextEmailAntenas.Text);
            Config.WriteMultiLineValue(emailQSL.sect, "addInfo", xTextEmailAddInfo.Text);

            // Telnet clusters
            clusters k = fLogs.klastry ?? new clusters(fLogs);
            k.useTelnetClusters = checkBoxUseTelnet.Checked;
            k.limitQSO = xCheckBoxClusterQSOLimit.Checked;
            k.limitQSOValue = (int)numericUpDownClusterQSOLimit.Value;
            k.limitDate = xCheckBoxClusterDateLimit.Checked;
            k.limitDateValue = (int)numericUpDownClusterDateLimit.Value;
            k.resolveModeFromData = xCheckBoxResolveModeFromData.Checked;
            k.stayOnTelnetFirst = xCheckBoxStayOnTelnetFirst.Checked;
            k.keepAlive = checkBoxClusterAlive.Checked;
            k.fasterAutoRefresh = xCheckBoxFasterAutoRefresh.Checked;
            k.removeWorkedCountry = xCheckBoxRemoveWorkedCountry.Checked;
            k.countryInRed = xCheckBoxSelectCountryInRed.Checked;
            k.spotsFiltering = xCheckBoxUseClusterFiltering.Checked;
            k.advSpots = xRadioButtonSpotsAdv.Checked;
            k.spotsFilteringByCallAndBand = xRadioButtonClusterCallAndBand.Checked;
            // The buttons are tested from the fourth down. With none checked, ignoreAndNoJoin is
            // saved.
            k.joinMethod = xRadioButtonClusterMerge4.Checked ? joinType.callSignAndFreqAndSpotter : xRadioButtonClusterMerge3.Checked ? joinType.calsingAndFreq
                : xRadioButtonClusterMerge2.Checked ? joinType.callSign : joinType.ignoreAndNoJoin;
            List<cluster> old = k.listaKlastrow ?? new List<cluster>();
            for (int i = 0; i < clustersEdit.Count; i++)
            {
                // A copy keeps the ID of the cluster it was made from (an added one has -1): a
                // cluster still in use takes over that one's running client.
                cluster c = clustersEdit[i], was = c.ID >= 0 && c.ID < old.Count ? old[c.ID] : null;
                // The copy takes its position as ID, so the IDs saved here index the saved list
                // the next time this loop runs. For example, with A(0), B(1), C(2) and B deleted,
                // the edit list is A(0), C(2): C takes old[2]'s client and becomes ID 1.
                c.ID = i;
                // The tick is read by position, so checkedListBoxClusters must list clustersEdit
                // in the same order.
                c.useThisTelnetCluster = checkedListBoxClusters.GetItemChecked(i);
                // An unticked or newly added cluster takes no client. The unticked one's client
                // stays in the old list and is stopped below.
                if (was?.telnet == null || !c.useThisTelnetCluster) continue;
                c.telnet = was.telnet;
                c.telnet.ID = i;
                c.connectionStatus = was.connectionStatus;
                // Clearing the old entry's client keeps STOP_ALL from stopping the client that has
                // just moved to the new list.
                was.telnet = null;
            }
            // The clients left in the old list, of removed or unticked clusters, are stopped.
            k.STOP_ALL();
            // The new list goes in only after STOP_ALL, which acts on the clients still in the old
            // one.
            k.listaKlastrow = clustersEdit;
            k.SAVE();
            // The dialog goes on with a copy: some buttons save before the dialog closes.
            clustersEdit = (List<cluster>)PROCKI.XmlToObject(typeof(List<cluster>), PROCKI.ObjectToXML(clustersEdit));

            // Programs
            myFields.helpSpeeling = xCheckBoxSpeelingTipsOnFields.Checked;
            for (int i = 0; i < 4; i++)
            {
                programField p = myFields.fields[i];
                programControls(i, out RadioButton def, out RadioButton cus, out CheckBox dMap, out CheckBox dAuto, out CheckBox cMap, out CheckBox cAuto, out Control my, out Control their, out Control csv, out CheckBox skip);
                p.fieldType = def.Checked ? ProgramFieldType.DEFAULT : ProgramFieldType.CUSTOM;
                // Field day has no default or skip boxes, so those are saved as false.
                p.useDefaultForMap = dMap != null && dMap.Checked;
                p.useDefaultForAutocomplete = dAuto != null && dAuto.Checked;
                p.useCustomForMap = cMap.Checked;
                p.useCustomForAutocomplete = cAuto.Checked;
                p.customMyFieldName = my.Text.Trim();
                p.customTheirFieldName = their.Text.Trim();
                p.csvFileName = csv.Text.Trim();
                p.skipValidation = skip != null && skip.Checked;
            }
            myFields.SAVE();

            // Appearance
            FontSizes.defaultFonts = xRadioButtonDefaultFonts.Checked;
            FontSizes.textFontSize = (double)numericUpDownLogTextSize.Value;
            FontSizes.gridFontSize = (double)numericUpDownLogListsSize.Value;
            FontSizes.buttonFontSize = (double)numericUpDownLogButtonsTextSize.Value;
            FontSizes.boxFontSize = (double)numericUpDownTextBoxesSizes.Value;
            // An empty font name keeps the previous one.
            if (comboBoxBaseFont.Text.Length > 0) FontSizes.baseFontName = comboBoxBaseFont.Text;
            if (comboBoxGridsFont.Text.Length > 0) FontSizes.gridFontName = comboBoxGridsFont.Text;
            if (comboBoxMenusFont.Text.Length > 0) FontSizes.menuFontName = comboBoxMenusFont.Text;
            FontSizes.SAVE();
            // The running style flags follow what was just written under the main window's
            // section.
            SelvaRa.VisualStyles.DARK_MODE = xCheckBoxDarkScheme.Checked;
            SelvaRa.VisualStyles.useVisualStyles = xCheckBoxVisualStyles.Checked;

            // Audio recorder
            string rs = global::LOGBOOK.FormLOGS.recSect;
            Config.WriteValue(rs, "enabled", xCheckBoxEnableAudio.Checked);
            Config.WriteValue(rs, "onButton", xCheckBoxAudioButton.Checked);
            Config.WriteValue(rs, "onEnter", xCheckBoxAudioEnter.Checked);
            Config.WriteValue(rs, "onPTT", xCheckBoxAudioPTT.Checked);
            Config.WriteValue(rs, "loop", xCheckBoxRecordLoop.Checked);
            Config.WriteValue(rs, "device", comboBoxAudioDev.Text);
            // This stores only the digits, for example "22050" for "22 050 Hz", which is the form
            // loadSettings reads.
            if (comboBoxAudioSampleRate.SelectedIndex > -1) Config.WriteValue(rs, "sampleRate", comboBoxAudioSampleRate.Text.Replace("Hz", "").Replace(" ", ""));
            if (comboBoxBitRate.SelectedIndex > -1) Config.WriteValue(rs, "bitrate", comboBoxBitRate.Text);
            Config.WriteValue(rs, "bufferSeconds", (int)numericUpDownAudioBuffer.Value);
            Config.WriteValue(rs, "timeLimit", (int)numericUpDownAudioLimit.Value);
            Config.WriteValue(rs, "fileName", xTextAudioFileName.Text.Trim());

            // Wine
            WineHelper.browser = comboBoxBrowser.Text.Trim();
            WineHelper.FixUsnsuportedUnicode = xCheckBoxWineChinese.Checked;
            WineHelper.FixMinimumFormSizeBug = xCheckBoxWineMiniBug.Checked;
            WineHelper.driveMappings.Clear();
            // The mappings are rebuilt from the grid. A row with an empty first cell, such as the
            // new-row line, is skipped, and a repeated drive takes the later row's path.
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (r.Cells[0].Value != null) WineHelper.driveMappings[r.Cells[0].Value.ToString()] = r.Cells[1].Value?.ToString() ?? "";
            WineHelper.SAVE();

            // The config is written once, after every section has put its values.
            Config.WriteConfig();
            // The recorder is rebuilt last, so it reads the audio settings written above.
            fLogs.initRecorder();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            labelErr.Visible = false;
            // An empty call sign is accepted. Only a typed one is checked, and on failure the
            // LogBook tab is shown and the dialog stays open.
            if (textBoxCallSign.Text.Trim().Length > 0 && !LogBook.testCallSign(errorProvider1, textBoxCallSign))
            {
                labelErr.Visible = true;
                tabControl1.SelectedTab = tabPageLogBook;
                return;
            }
            try
            {
                saveSettings();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                labelErr.Visible = true;
                MessageBox.ShowError(ex.Message);
            }
        }

        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}

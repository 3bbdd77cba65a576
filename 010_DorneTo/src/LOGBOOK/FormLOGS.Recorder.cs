// The QSO audio recorder of the logbook: its settings (the audio tab of the settings, section
// AudioRecorder), the record button with its menu, and the recording that joins a saved QSO.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NAudio.Lame;

namespace LOGBOOK
{
    public partial class FormLOGS
    {
        public static string recSect = nameof(AudioRecorder);
        public AudioRecorder recorder;
        public bool recordEnabled, recordByButton, recordByEnterKey, recordByPTT, recordLoop;
        private string recordDevice = "", recordFileName = "", recordCallSign = "";
        private int recordSampleRate = 22050, recordTimeLimit = 2;
        private LAMEPreset recordBitrate = LAMEPreset.ABR_96;

        /// <summary>
        /// Reads the audio tab's settings and creates the recorder, which, when enabled, keeps the
        /// last seconds of the device in its buffer. Called at start and after the settings are saved.
        /// </summary>
        public void initRecorder()
        {
            recordEnabled = Config.ReadBoolValue(recSect, "enabled", false);
            recordDevice = Config.ReadValue(recSect, "device", "");
            recordSampleRate = Config.ReadIntValue(recSect, "sampleRate", 22050);
            // The ABR presets are numbered by their bit rate in kbit/s.
            recordBitrate = int.TryParse(Config.ReadValue(recSect, "bitrate", "96"), out int kbps) ? (LAMEPreset)kbps : LAMEPreset.ABR_96;
            // The tab's limit (at least 2, as the recorder's) is the recorder's time limit in minutes.
            recordTimeLimit = Config.ReadIntValue(recSect, "timeLimit", 2);
            recordByButton = Config.ReadBoolValue(recSect, "onButton", true);
            recordByEnterKey = Config.ReadBoolValue(recSect, "onEnter", false);
            recordByPTT = Config.ReadBoolValue(recSect, "onPTT", false);
            recordLoop = Config.ReadBoolValue(recSect, "loop", false);
            recordFileName = Config.ReadValue(recSect, "fileName", "#DATETIME#_#THEIR_CALLSIGN#_#FREQKHZ#kHz");
            if (recorder == null)
            {
                recorder = new AudioRecorder(recordEnabled);
                recorder.RecordingStatus += recorder_RecordingStatus;
            }
            else recorder.Enabled = recordEnabled;
            recorder.secondsToBuffer = Config.ReadIntValue(recSect, "bufferSeconds", 4);
            buttonRec.Visible = recordEnabled;
            if (recordEnabled) recorder.StartBuffering(recordDevice, recordSampleRate, 1);
            recorder_RecordingStatus(recorder, EventArgs.Empty);
        }

        /// <summary>True when a recording can run for the QSO being entered.</summary>
        private bool checkQSORecorder()
        {
            return recordEnabled && recorder != null && recorder.Enabled;
        }

        /// <summary>A recording runs, or has reached its time limit and waits for the QSO's save.</summary>
        private bool recordingOpen => recorder.Status == RecorderStatus.Recording || recorder.Status == RecorderStatus.RecordTimeout;

        /// <summary>Starts recording the QSO with callSign; the file is named when the QSO is saved.</summary>
        public void startRecording(string callSign)
        {
            if (!checkQSORecorder()) return;
            recordCallSign = callSign.Trim();
            _ = recorder.Record(recordDevice, recordSampleRate, 1, recordTimeLimit, recordBitrate);
        }

        /// <summary>
        /// Ends the recording and keeps it in RECORDS under a name made from the file name template;
        /// returns that name without ".mp3".
        /// </summary>
        private string stopRecording()
        {
            string call = textBoxCallSign.Text.Trim();
            if (call.Length == 0) call = recordCallSign;
            string fn = recordFileName.Replace("#DATETIME#", (book.timeInUTC ? DateTime.UtcNow : DateTime.Now).ToString("yyyyMMdd_HHmmss"))
                .Replace("#THEIR_CALLSIGN#", call).Replace("#FREQKHZ#", textBoxFrequency.Text.Replace(" ", ""));
            fn = DorneTo.LOGBOOK.LogBook.removeBadPathChars(fn, false);
            recorder.StopRecord(Path.Combine(PROCKI.exePath, "RECORDS", fn + ".mp3"));
            return fn;
        }

        private void recorder_RecordingStatus(object sender, EventArgs e)
        {
            RecorderStatus st = recorder.Status;
            string text = LANG.Lang.getText(this, "recStatus", "Status:") + " " + st + (st == RecorderStatus.Error ? ": " + recorder.ErrorCode : "");
            toolTipSmall.SetToolTip(buttonRec, text);
            statusToolStripMenuItem.Text = text;
            buttonRec.BackgroundImage = st == RecorderStatus.Error ? DorneTo.Properties.Resources.recError : DorneTo.Properties.Resources.settings_icon_14970;
            buttonRec.BackColor = st == RecorderStatus.Recording ? Color.Red : st == RecorderStatus.Error || st == RecorderStatus.RecordTimeout ? Color.FromArgb(255, 128, 128) : SystemColors.Control;
        }

        private void buttonRec_Click(object sender, EventArgs e)
        {
            if (recordByButton && checkQSORecorder() && !recordingOpen)
                startRecording(textBoxCallSign.Text);
            else contextMenuStripRecord.Show(buttonRec, 0, buttonRec.Height);
        }

        private void contextMenuStripRecord_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool on = checkQSORecorder();
            RecorderStatus st = recorder?.Status ?? RecorderStatus.Stopped;
            startRecordToolStripMenuItem.Enabled = on && st != RecorderStatus.Recording;
            stopRecordToolStripMenuItem.Enabled = st == RecorderStatus.Recording;
            offRecordingToolStripMenuItem.Enabled = on;
            onRecordingToolStripMenuItem.Enabled = recordEnabled && recorder != null && !recorder.Enabled;
            offRecordLoopToolStripMenuItem.Enabled = recordLoop;
            showErrorToolStripMenuItem.Enabled = st == RecorderStatus.Error;
            if (recorder != null) recorder_RecordingStatus(recorder, EventArgs.Empty);
        }

        private void startRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            startRecording(textBoxCallSign.Text);
        }

        /// <summary>Ends the recording without keeping it.</summary>
        private void stopRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            recorder?.StopRecord();
        }

        /// <summary>Off and on for this session; the settings stay.</summary>
        private void offRecordingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (recorder != null) recorder.Enabled = false;
            recorder_RecordingStatus(recorder, EventArgs.Empty);
        }

        private void onRecordingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            recorder.Enabled = true;
            recorder.StartBuffering(recordDevice, recordSampleRate, 1);
        }

        private void configureToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            recorder?.StopRecord();
            cfg(DorneTo.LOGBOOK.CFG_TABS.AUDIO);
        }

        private void offRecordLoopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            recordLoop = false;
        }

        private void showErrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (recorder != null && recorder.ErrorCode.Length > 0) MessageBox.ShowError(recorder.ErrorCode);
        }

        private void turnOffRecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Config.WriteValue(recSect, "enabled", false);
            Config.WriteConfig();
            initRecorder();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LANG;
using ColorScheme = SelvaRa.VisualStyles.ColorScheme;

/// <summary>
/// Buttons of a message box: the standard sets, plus Custom, whose buttons carry customText1..3.
/// </summary>
public enum MessageBoxButtons { Custom = -1, OK = 0, OKCancel = 1, AbortRetryIgnore = 2, YesNoCancel = 3, YesNo = 4, RetryCancel = 5 }

/// <summary>
/// The standard icon values times 100; a MessageBoxStyle may be added to them.
/// </summary>
public enum MessageBoxIcon { None = 0, Hand = 1600, Error = 1600, Question = 3200, Warning = 4800, Information = 6400 }

public enum MessageBoxStyle { normal = 0, dark = 50 }

public enum MessageBoxDefaultButton { None = -1, Button1 = 0, Button2 = 256, Button3 = 512 }

/// <summary>
/// The program's own message box, in the colours of the given scheme.
/// </summary>
public class MyBox : BaseForm
{
    public string customText1 = "";
    public string customText2 = "";
    public string customText3 = "";
    public bool hideButtonImages;

    private readonly ColorScheme scheme;
    /// <summary>
    /// Text wraps at 560 pixels wide, and its height grows without limit.
    /// </summary>
    private readonly Label labelText = new Label { AutoSize = true, MaximumSize = new Size(560, 0), Padding = new Padding(8) };
    private readonly PictureBox pictureIcon = new PictureBox { Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.CenterImage };
    private readonly FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, Padding = new Padding(10) };
    private readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, WrapContents = false, AutoSize = true, Padding = new Padding(6) };

    public MyBox(ColorScheme colorScheme)
    {
        scheme = colorScheme;
        Name = nameof(MyBox);
        StartPosition = FormStartPosition.CenterScreen;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = MinimizeBox = false;
        ShowInTaskbar = false;
        top.Controls.Add(pictureIcon);
        top.Controls.Add(labelText);
        Controls.Add(top);
        Controls.Add(panelButtons);
    }

    /// <summary>
    /// Shows the box and returns the button pressed; closing it returns Cancel. Custom buttons
    /// return Yes, No and Cancel in order.
    /// </summary>
    public DialogResult ShowMessage(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defB, bool btn1ToRed)
    {
        Text = title;
        labelText.Text = message;
        // icon packs the icon kind in the hundreds and a MessageBoxStyle in the remainder. Warning
        // + dark = 4850 gives kind 48 and remainder 50.
        int kind = (int)icon / 100;
        pictureIcon.Visible = kind != 0;
        // Any kind other than 16, 32 or 48 shows the Information icon; for None the image is set
        // but hidden.
        pictureIcon.Image = (kind == 16 ? SystemIcons.Error : kind == 32 ? SystemIcons.Question : kind == 48 ? SystemIcons.Warning : SystemIcons.Information).ToBitmap();
        bool dark = (int)icon % 100 == (int)MessageBoxStyle.dark || SelvaRa.VisualStyles.DARK_MODE;

        var list = new List<(string text, DialogResult result)>();
        switch (buttons)
        {
            case MessageBoxButtons.OK: list.Add((Lang.OK, DialogResult.OK)); break;
            case MessageBoxButtons.OKCancel: list.Add((Lang.OK, DialogResult.OK)); list.Add((Lang.CANCEL, DialogResult.Cancel)); break;
            case MessageBoxButtons.AbortRetryIgnore: list.Add((Lang._abort, DialogResult.Abort)); list.Add((Lang._retry, DialogResult.Retry)); list.Add((Lang.IGNORE, DialogResult.Ignore)); break;
            case MessageBoxButtons.YesNoCancel: list.Add((Lang.YES, DialogResult.Yes)); list.Add((Lang.NO, DialogResult.No)); list.Add((Lang.CANCEL, DialogResult.Cancel)); break;
            case MessageBoxButtons.YesNo: list.Add((Lang.YES, DialogResult.Yes)); list.Add((Lang.NO, DialogResult.No)); break;
            case MessageBoxButtons.RetryCancel: list.Add((Lang._retry, DialogResult.Retry)); list.Add((Lang.CANCEL, DialogResult.Cancel)); break;
            case MessageBoxButtons.Custom:
                if (!string.IsNullOrEmpty(customText1)) list.Add((customText1, DialogResult.Yes));
                if (!string.IsNullOrEmpty(customText2)) list.Add((customText2, DialogResult.No));
                // Empty texts are skipped, but each text keeps its own result, so customText2
                // alone still returns No.
                if (!string.IsNullOrEmpty(customText3)) list.Add((customText3, DialogResult.Cancel));
                break;
        }

        // Button2 = 256 gives index 1 and Button3 = 512 gives index 2; None selects the first
        // button.
        int def = defB == MessageBoxDefaultButton.None ? 0 : (int)defB / 256;
        // The panel flows right to left. Adding from the last item therefore puts list[0]
        // leftmost, and the buttons read in list order.
        for (int i = list.Count - 1; i >= 0; i--)
        {
            var b = new XButton { Text = list[i].text, DialogResult = list[i].result, AutoSize = true, MinimumSize = new Size(90, 32) };
            if (!hideButtonImages)
            {
                b.Image = list[i].result == DialogResult.Yes || list[i].result == DialogResult.OK ? PelvaLio.Properties.Resources.Very_Small_Symbol_Check : PelvaLio.Properties.Resources.Very_Small_Symbol_Delete;
                b.ImageAlign = ContentAlignment.MiddleLeft;
            }
            // Index 0 is the leftmost button. With btn1ToRed it is red whatever the scheme, and
            // under Classic the buttons use black.
            SelvaRa.VisualStyles.setXButtonGradients(b, i == 0 && btn1ToRed ? ColorScheme.red : scheme == ColorScheme.Classic ? ColorScheme.black : scheme);
            panelButtons.Controls.Add(b);
            // The index is capped at the last button, so Button3 on YesNo makes No the accept
            // button.
            if (i == Math.Min(def, list.Count - 1)) AcceptButton = b;
        }
        if (scheme == ColorScheme.red || scheme == ColorScheme.dark_red) SelvaRa.VisualStyles.setRedScheme(this);
        SelvaRa.VisualStyles.setDefaultDarkScheme(this, dark, true, true);
        BackColor = dark ? SelvaRa.VisualStyles.BackColorDark : SelvaRa.VisualStyles.BackColorLight;
        labelText.ForeColor = dark ? SelvaRa.VisualStyles.ForeColorDark : SelvaRa.VisualStyles.ForeColorLight;

        // The size is taken from preferred sizes only after the buttons, text and styles are in
        // place.
        Size topSize = top.PreferredSize, buttonsSize = panelButtons.PreferredSize;
        ClientSize = new Size(Math.Max(topSize.Width, buttonsSize.Width), topSize.Height + buttonsSize.Height);

        DialogResult r = ShowDialog();
        return r == DialogResult.None ? DialogResult.Cancel : r;
    }
}

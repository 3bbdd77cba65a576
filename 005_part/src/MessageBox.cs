/*
 * Shows message dialogs from one static entry point. Every overload fills in defaults and passes
 * them to the full Show method. That method logs the call when AddMessagesToLog is set, then shows
 * either the custom MyBox dialog or, when CustomBoxesEnable is false, the standard Windows Forms
 * message box. The error and warning helpers go through ShowRed, which adds the red colour scheme
 * and a highlighted first button. The settings are shared static fields, so changing one affects
 * every later call.
 */
using System;
using LANG;
using System.Windows.Forms;
using static SelvaRa.VisualStyles;

public static class MessageBox
{
    /// <summary>
    /// When true, Show writes the title, the message, the returned result and any exception it
    /// caught to Log.
    /// </summary>
    public static bool AddMessagesToLog = false;
    /// <summary>
    /// Show reads this on each call to choose between MyBox and the standard Windows Forms box.
    /// </summary>
    public static bool CustomBoxesEnable = true;

    public static bool BLIND_MODE = false;

    public static string[] MessageBoxesText = new string[]{"Error !!!", "Attention !!!", "Abort", "Retry", "Ignore", "OK", "Cancel", "Repeat", "Yes", "No", "Close"};


    public static void ShowError(string Message)
    {
        ShowRed(Message, Lang._error + " !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    /// <summary>
    /// Uses the red colour scheme with btn1ToRed set, and passes empty custom texts because the
    /// buttons are standard ones.
    /// </summary>
    private static void ShowRed(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        Show(message, title, buttons, icon, MessageBoxDefaultButton.None, "", "", "", ColorScheme.red, true);
    }
    public static void ShowWarning(string Message)
    {
        ShowRed(Message, Lang._attention + " !!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
    public static DialogResult ShowQuestion(string Message)
    {
        return Show(Message, Lang._attention + " !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    }
    public static void ShowError(Exception ex)
    {
        ShowRed(ex.Message, Lang._error + " !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    /// <summary>
    /// Shows an OK box with no icon and no default button.
    /// </summary>
    public static DialogResult Show(string Message, string Title)
    {
        return Show(Message, Title, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.None);
    }

    public static DialogResult ShowInfo(string Message)
    {
        return Show(Message, Lang.INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public static DialogResult Show(string Message, string Title, MessageBoxIcon icon)
    {
        return Show(Message, Title, MessageBoxButtons.OK, icon);
    }

    public static DialogResult Show(string Message, string Title, MessageBoxButtons buttons)
    {
        return Show(Message, Title, buttons, MessageBoxIcon.None);
    }

    public static DialogResult Show(string Message, string Title, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return Show(Message, Title, buttons, icon, MessageBoxDefaultButton.None);
    }

    public static DialogResult Show(string Message, string Title, MessageBoxButtons buttons, MessageBoxIcon icons, MessageBoxDefaultButton defB)
    {
        return Show(Message, Title, buttons, icons, defB, "", "", "");
    }

    /// <summary>
    /// Passes the Custom buttons value so that MyBox can label its buttons with the three given
    /// texts.
    /// </summary>
    public static DialogResult ShowCustomMessage(string Message, string Title, MessageBoxIcon icons, MessageBoxDefaultButton defB,string customText1,string customText2,string customText3)
    {
        return Show(Message, Title, MessageBoxButtons.Custom, icons, defB, customText1, customText2, customText3);
    }
    /// <summary>
    /// Returns DialogResult.None if showing the dialog throws, because the exception is caught and
    /// logged only when logging is on. The colour scheme and btn1ToRed are used only on the custom
    /// path.
    /// </summary>
    public static DialogResult Show(string Message, string Title, MessageBoxButtons buttons, MessageBoxIcon icons, MessageBoxDefaultButton defB, string customText1, string customText2, string customText3,ColorScheme csh=ColorScheme.Classic, bool btn1ToRed = false)
    {      
       
     DialogResult dr = DialogResult.None;
        
        try
        {
            if(AddMessagesToLog)
            {
                Log.Add("[MESSAGE BOX SHOW]- title :" + Title);
                Log.Add("[MESSAGE BOX SHOW]- mesage :" + Message);
            }
            if (CustomBoxesEnable)
            {
                MyBox mbDialog = new MyBox(csh);
                mbDialog.customText1 = customText1;
                mbDialog.customText2 = customText2;
                mbDialog.customText3 = customText3;
                // Only the custom path appends a line break to the message.
                dr = mbDialog.ShowMessage(Message + "\r\n" , Title, buttons, icons, defB, btn1ToRed);
                mbDialog.Dispose();
            }
            else
            {
                // The standard box cannot label its buttons, so Custom falls back to Yes/No/Cancel
                // and the custom texts are dropped.
                if (buttons == MessageBoxButtons.Custom)
                {
                    buttons = MessageBoxButtons.YesNoCancel;
                }
                dr = System.Windows.Forms.MessageBox.Show(Message, Title, ConvertToStandardButtons(buttons), ConvertToStandardIcons(icons), ConvertToStandardDefaultButton(defB));
            }
            if(AddMessagesToLog)
                Log.Add("[MESSAGE BOX SHOW]- return option : '" + dr.ToString() + "'");
        }
        catch (Exception ex)
        {
            if (AddMessagesToLog)
                Log.AddException(ex);
        }
        return dr;
    }

    /// <summary>
    /// Converts by numeric value, so each value of the custom enum must match the standard one it
    /// stands for. A negative value such as -1 becomes 0, which is Button1.
    /// </summary>
    private static System.Windows.Forms.MessageBoxDefaultButton ConvertToStandardDefaultButton(MessageBoxDefaultButton defB)
    {
        int val = (int)defB;
        if (val < 0)
        {
            val = 0;    
        }

        return (System.Windows.Forms.MessageBoxDefaultButton)val;

    }
    /// <summary>
    /// Converts value for value in the same way, and any negative value becomes 0, which is OK in
    /// the standard enum.
    /// </summary>
    private static System.Windows.Forms.MessageBoxButtons ConvertToStandardButtons(MessageBoxButtons buttons)
    {
        int val = (int)buttons;
        if (val < 0)
        {
            val = 0;    
        }
        return (System.Windows.Forms.MessageBoxButtons)val;
    }
    /// <summary>
    /// Divides by 100 with integer division before the cast, so 250 becomes 2 and any value below
    /// 100 becomes 0, which is None.
    /// </summary>
    private static System.Windows.Forms.MessageBoxIcon ConvertToStandardIcons(MessageBoxIcon icons)
    {
        return (System.Windows.Forms.MessageBoxIcon)((int)icons/100);
    }
}

using System.Windows.Forms;

/// <summary>
/// The button pressed in a FastQuestion; None when the box was closed without a choice.
/// </summary>
public enum FastQuestionResult { None, btn1, btn2, btn3 }

public enum ImageType { Information, Question, Warning }

/// <summary>
/// How many buttons a FastQuestion shows.
/// </summary>
public enum IloscPrzyciskow { dwa = 2, TRZY = 3 }

/// <summary>
/// A question answered with one of two or three buttons that carry their own texts.
/// </summary>
public static class FastQuestion
{
    public static bool HIDE_BUTTONS_IMAGES = false;

    public static FastQuestionResult ShowQuestion(string question, string title, ImageType image, IloscPrzyciskow buttons, string button1, string button2, string button3)
    {
        var icon = image == ImageType.Question ? MessageBoxIcon.Question : image == ImageType.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
        using (var box = new MyBox(SelvaRa.VisualStyles.ColorScheme.Classic))
        {
            box.customText1 = button1;
            box.customText2 = button2;
            box.customText3 = buttons == IloscPrzyciskow.TRZY ? button3 : "";
            box.hideButtonImages = HIDE_BUTTONS_IMAGES;
            switch (box.ShowMessage(question, title, MessageBoxButtons.Custom, icon, MessageBoxDefaultButton.Button1, false))
            {
                case DialogResult.Yes: return FastQuestionResult.btn1;
                case DialogResult.No: return FastQuestionResult.btn2;
                case DialogResult.Cancel: return buttons == IloscPrzyciskow.TRZY ? FastQuestionResult.btn3 : FastQuestionResult.None;
                default: return FastQuestionResult.None;
            }
        }
    }
}

/*
 * A TextBox whose colours show its state. setBColor picks a background from focus, error and
 * required flags out of five configurable colours, and can also swap ForeColor. Enter and Leave
 * set isActive and recolour unless the box is ReadOnly. The error helpers set isError and an
 * ErrorProvider message, checkTextIsEmpty sets or clears the error in one call, and forceError
 * keeps an error in place when clearError is called.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class XText : TextBox
{
    /// <summary>
    /// These starting values are the same colours given in the DefaultValue attributes below.
    /// </summary>
    private Color bColor = Color.FromArgb(234, 234, 234), aColor = Color.FromArgb(192, 255, 192),
        eColor = Color.FromArgb(255, 128, 128), eaColor = Color.FromArgb(255, 255, 128), reqColor = Color.FromArgb(200, 222, 255);
    bool _isError = false;
    bool _isReqired = false;

    [Category("Appearance")][Description("")]
    [DefaultValue(typeof(Color), "200; 222; 255")]
    public Color BackColorRequired
    {
        get { return reqColor; }
        set { reqColor = value; Invalidate(); }
    }
    [Category("Appearance")][Description("")]
    [DefaultValue(typeof(Color), "234; 234; 234")]
    public Color BackColorNormal
    {
        get { return bColor; }
        set { bColor = value; Invalidate(); }
    }

    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "192; 255; 192")]
    public Color BackColorActivate
    {
        get { return aColor; }
        set { aColor = value; Invalidate(); }
    }
    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "255; 128; 128")]
    public Color BackColorError
    {
        get { return eColor; }
        set { eColor = value; Invalidate(); }
    }
    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "255; 255; 128")]
    public Color BackColorErrorActivate
    {
        get { return eaColor; }
        set { eaColor = value; Invalidate(); }
    }




    /// <summary>
    /// Set to keep VisualStyles from changing this box's colours.
    /// </summary>
    public bool IgnoreColorChange = false;

    /// <summary>
    /// Text colour while the box is not focused and while it is; Empty leaves ForeColor as it is.
    /// </summary>
    public Color foreColor = Color.Empty, foreColorActive = Color.Empty;

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        base.OnKeyPress(e);
        // Carriage return and line feed key presses are marked handled, so they are not typed into
        // the box.
        if (e.KeyChar == '\n' || e.KeyChar == '\r')
            e.Handled = true;
    }

    [Category("Appearance")]
    [Description("")]
    public bool isError
    {
        get
        {
            return _isError;
        }
        set
        {
            _isError = value;
            setBColor();
        }
    }

    public bool isRequired
    {
        get
        {
            return _isReqired;
        }
        set
        {
            _isReqired = value;
            setBColor();
        }
    }
    /// <summary>
    /// Choice order: focused with an error uses eaColor, focused otherwise uses aColor; unfocused
    /// with an error uses eColor, then reqColor if required, else bColor. A disabled box returns
    /// early and keeps its current colours.
    /// </summary>
    public void setBColor()
    {
        if (!this.Enabled) return;

        Color fore = isActive ? foreColorActive : foreColor;
        if (!fore.IsEmpty) this.ForeColor = fore;

        if (isActive)
        {
            if (_isError) this.BackColor = eaColor; else this.BackColor = aColor;
        }
        else //nieaktywny
        {
            if (_isError) this.BackColor = eColor; else
            {
                if (!_isReqired) this.BackColor = bColor; else this.BackColor = reqColor;
            }
        }
    }

    public void setError(ErrorProvider errorProvider, string error)
    {
        isError = true;
        // A null provider is skipped, but isError is still set and the background still changes.
        errorProvider?.SetError(this, error);
        errorProvider?.SetIconAlignment(this, ErrorIconAlignment.MiddleLeft);
    }

    public bool isTextEmpty
    {
        get { return string.IsNullOrEmpty(this.Text); }
    }

    /// <summary>
    /// Returns true and sets the error when Text is null or empty; text made only of spaces counts
    /// as filled and clears the error.
    /// </summary>
    public bool checkTextIsEmpty(ErrorProvider errorProvider, string errorIfEmpty)
    {
        if (isTextEmpty)
        {
            setError(errorProvider, errorIfEmpty);
            return true;
        }
        else
        {
            clearError();
            return false;
        }
    }

    /// <summary>
    /// While set, clearError leaves the error standing.
    /// </summary>
    public bool forceError = false;

    public void clearError()
    {
        // While forceError is true the box stays in the error state.
        if (!forceError) isError = false;
    }

    /// <summary>
    /// Set only by OnEnter and OnLeave; setBColor uses it to choose the focused colours.
    /// </summary>
    bool isActive = false;

    protected override void OnEnter(System.EventArgs e)
    {
        base.OnEnter(e);
        isActive = true;
        // A ReadOnly box keeps its colours when focus moves.
        if (!ReadOnly) setBColor();
    }

    protected override void OnLeave(System.EventArgs e)
    {
        base.OnLeave(e);
        isActive = false;
        if (!ReadOnly) setBColor();
    }

    protected override void OnReadOnlyChanged(System.EventArgs e)
    {
        // Recolours each time ReadOnly changes, whichever way it changes.
        setBColor();
    }

}

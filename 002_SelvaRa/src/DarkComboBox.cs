/*
 * Owner-draws a combo box limited to choosing from its list. Each item's background depends on
 * whether it is the closed edit area (BackColor), the highlighted list entry, or any other entry;
 * the last two take dark or light colors from VisualStyles.DARK_MODE. The text is then drawn over
 * it in ForeColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa;

public class DarkComboBox : ComboBox
{
    public override Color BackColor {
        get { return base.BackColor; }
        set
        {
            base.BackColor = value;
        }
    } 
    public Color BackColorHover { get; set; } = Color.FromArgb(55, 55, 155);

    bool _hover;

    public DarkComboBox()
    {
        DrawMode = DrawMode.OwnerDrawFixed;
        DropDownStyle = ComboBoxStyle.DropDownList;

        DoubleBuffered = true;
        FlatStyle = FlatStyle.Flat;

        // Entering and leaving only flip _hover and force a repaint.
        MouseEnter += (s, e) => { _hover = true; Invalidate(); };
        MouseLeave += (s, e) => { _hover = false; Invalidate(); };
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        // Index is -1 when nothing is selected, so the closed box then gets no background or text
        // from this method.
        if (e.Index < 0) return;

        bool editArea = (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit;
        bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;

        Color back;

        // editArea = área do topo da lista em repouso

        if (editArea)
        {
            // The closed box uses the control's own BackColor rather than a list color.
            back = this.BackColor ;
        }
        else
        if (selected)
        {
            back = VisualStyles.DARK_MODE
                ? VisualStyles.selBackGridDark
                : VisualStyles.selBackGridLight;
        }
        else
        {
            back = VisualStyles.DARK_MODE
                ? VisualStyles.backAltGridDark
                : VisualStyles.backAltGridLight;
        }

        using (SolidBrush bb = new SolidBrush(back))
            e.Graphics.FillRectangle(bb, e.Bounds);

        TextFormatFlags flags = TextFormatFlags.VerticalCenter;

        TextRenderer.DrawText(
            e.Graphics,
            Items[e.Index].ToString(),
            Font,
            e.Bounds,
            ForeColor,
            flags);
    }

    protected override void WndProc(ref Message m)
    {
        // Returning without base.WndProc keeps this message from reaching the default handling.
        if (m.Msg == 0x133) // WM_CTLCOLOREDIT
            return;

        base.WndProc(ref m);
    }
}

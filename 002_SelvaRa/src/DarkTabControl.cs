/*
 * Dark-themed tab control and tab page. DarkTabControl clears its whole area and owner-draws each
 * tab header: the selected tab is taller and lighter, with a left, top and right border but an
 * open bottom. It then frames the content area on its left, right and bottom sides. DarkTabPage
 * draws the missing top edge on the page itself, leaving a gap where the selected tab header sits.
 * The icons come from the ImageList by state (0 unselected, 1 selected), not from each page.
 */
using System.Drawing;
using System.Windows.Forms;

public class DarkTabPage : TabPage
{
    /// <summary>
    /// Null when the page is not hosted directly in a TabControl; OnPaint then draws only the base
    /// content.
    /// </summary>
    public TabControl OwnerTabControl
    {
        get { return this.Parent as TabControl; }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        Rectangle r = this.ClientRectangle;
        // Shrinking by one makes Right and Bottom the last drawn pixel instead of one past it.
        r.Width -= 1;
        r.Height -= 1;

        using (Pen pen = new Pen(Color.FromArgb(90, 90, 90)))
        {
            if (OwnerTabControl != null)
            {
                int selected = OwnerTabControl.SelectedIndex;
                if (selected >= 0)
                {
                    Rectangle sel = OwnerTabControl.GetTabRect(selected);
                    int selLeft = sel.Left;
                    int selRight = sel.Right;

                    // The top line is split around the selected tab. For example, with the tab
                    // spanning 80 to 160, one segment runs from 0 to 77 and another from 154 to
                    // the right edge; when the tab starts at 10 or less, the left segment is
                    // skipped.
                    if (selLeft > 10)
                    {
                        e.Graphics.DrawLine(pen,
                            r.Left, r.Top,
                            selLeft - 3, r.Top);
                    }

                    e.Graphics.DrawLine(pen,
                        selRight - 6, r.Top,
                        r.Right, r.Top);
                }
            }
        }
    }
}





public class DarkTabControl : TabControl
{
    public DarkTabControl()
    {
        SetStyle(
            ControlStyles.UserPaint |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);

        DrawMode = TabDrawMode.OwnerDrawFixed;
        Appearance = TabAppearance.Normal;
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            // Removing the sunken client edge leaves the border entirely to OnPaint.
            cp.ExStyle &= ~0x00000200; // WS_EX_CLIENTEDGE off
            return cp;
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        e.Graphics.Clear(Color.FromArgb(30, 30, 30)); // cor do tabData (o que inclui os header)

        // Ends as the last tab's height, or 1 when there are no tabs; it positions the content
        // frame below.
        int headerHeight = 1;

        // tabHeader

        for (int i = 0; i < TabCount; i++)
        {
            Rectangle tr = GetTabRect(i);

            int imageIndex = 0;
            headerHeight = tr.Height;

            bool selected = (i == SelectedIndex);

            // bg

            Color bg = selected
                ? Color.FromArgb(54, 54, 54)
                : Color.FromArgb(44, 44, 44);

            // rect

            Rectangle r = tr;
            // For a tab rect of (10,2,80,20), r becomes (11,2,77,22). Selected, it grows to Y 0
            // with Height 24; unselected, it shrinks to Y 4 with Height 20. Both end at bottom 24,
            // so the selected tab just stands 4 px taller.
            r.X += 1;
            r.Width -= 3;
            r.Height += 2;

            Rectangle TT = r;

            Color borderColor = Color.FromArgb(60, 60, 60);

            // selected

            if (selected)
            {
                imageIndex = 1;
                borderColor = Color.FromArgb(90, 90, 90);

                r.Y -= 2;
                r.Height += 2;
            }
            else
            {
                // Unselected text moves down one pixel to match the lowered tab.
                TT.Y += 1;

                r.Y += 2;
                r.Height -= 2;
            }

            // fill

            using (SolidBrush bg2 = new SolidBrush(bg))
                e.Graphics.FillRectangle(bg2, r);

            // border

            using (Pen pen = new Pen(borderColor))
            {
                // No bottom line is drawn, so the tab stays open toward the page.
                e.Graphics.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                e.Graphics.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                e.Graphics.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
            }

            // icon

            if (ImageList != null && ImageList.Images.Count > imageIndex)
            {
                Image icon = ImageList.Images[imageIndex];
                // The icon is vertically centered in the tab and placed 6 px from its left edge.
                int x = r.Top + (r.Height - icon.Height) / 2;
                int y = r.Left + 6;
                e.Graphics.DrawImage(icon, y, x);
            }

            TextRenderer.DrawText(
                e.Graphics,
                TabPages[i].Text,
                Font,
                TT,
                Color.White,
                TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        // tabData bg

        Rectangle DisplayRectangle2 = this.ClientRectangle;
        // For a 400x300 client area with headerHeight 20, the frame spans X 3 to 396 and Y 24 to
        // 296; only its left, right and bottom sides are drawn.
        DisplayRectangle2.X += 3;
        DisplayRectangle2.Width -= 7;
        DisplayRectangle2.Height -= headerHeight + 8;
        DisplayRectangle2.Y += headerHeight + 4;

        using (var pen = new Pen(Color.FromArgb(90, 90, 90)))
        {
            e.Graphics.DrawLine(pen, DisplayRectangle2.Left, DisplayRectangle2.Top, DisplayRectangle2.Left, DisplayRectangle2.Bottom);
            e.Graphics.DrawLine(pen, DisplayRectangle2.Right, DisplayRectangle2.Top, DisplayRectangle2.Right, DisplayRectangle2.Bottom);
            e.Graphics.DrawLine(pen, DisplayRectangle2.Left, DisplayRectangle2.Bottom, DisplayRectangle2.Right, DisplayRectangle2.Bottom);
        }
    }
}

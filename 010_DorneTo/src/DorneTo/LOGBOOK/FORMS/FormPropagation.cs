using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// The propagation window: a propagation graphic beside a propagation map, each shown or
    /// hidden from the context menu, the window sized to what is shown. Both pictures are blank
    /// placeholders.
    /// </summary>
    public class FormPropagation : BaseForm
    {
        public ToolStripMenuItem pokazujGrafikęToolStripMenuItem = new ToolStripMenuItem("Show graphics") { Name = "pokazujGrafikęToolStripMenuItem", CheckOnClick = true, Checked = true };
        public ToolStripMenuItem pokażMapęPropagacjiToolStripMenuItem = new ToolStripMenuItem("Show propagation map") { Name = "pokażMapęPropagacjiToolStripMenuItem", CheckOnClick = true, Checked = true };
        private readonly PictureBox pictureGraphic = new PictureBox();
        private readonly PictureBox pictureMap = new PictureBox();
        private const int graphicWidth = 240, mapWidth = 480, pictureHeight = 240;

        public FormPropagation()
        {
            Name = "FormPropagation";
            Text = "Propagation";
            foreach (PictureBox p in new[] { pictureMap, pictureGraphic })
            {
                p.Dock = DockStyle.Left;
                p.SizeMode = PictureBoxSizeMode.StretchImage;
                p.Image = DorneTo.Properties.Resources.no_image;
                Controls.Add(p);
            }
            pictureGraphic.Width = graphicWidth;
            pictureMap.Width = mapWidth;
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.AddRange(new ToolStripItem[] { pokazujGrafikęToolStripMenuItem, pokażMapęPropagacjiToolStripMenuItem });
            pokazujGrafikęToolStripMenuItem.Click += pokazujGrafikęToolStripMenuItem_Click;
            pokażMapęPropagacjiToolStripMenuItem.Click += pokażMapęPropagacjiToolStripMenuItem_Click;
            ClientSize = new Size(graphicWidth + mapWidth, pictureHeight);
            LANG.Lang.setLanguage(this, null);
        }

        /// <summary>
        /// Shows or hides the graphic and sets the width.
        /// </summary>
        public void pokazujGrafikęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureGraphic.Visible = pokazujGrafikęToolStripMenuItem.Checked;
            ClientSize = new Size(Math.Max((pictureGraphic.Visible ? graphicWidth : 0) + (pictureMap.Visible ? mapWidth : 0), 120), ClientSize.Height);
        }

        /// <summary>
        /// Shows or hides the map and sets the width and height.
        /// </summary>
        public void pokażMapęPropagacjiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureMap.Visible = pokażMapęPropagacjiToolStripMenuItem.Checked;
            pokazujGrafikęToolStripMenuItem_Click(sender, e);
            ClientSize = new Size(ClientSize.Width, pictureHeight);
        }
    }
}

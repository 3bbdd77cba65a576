/*
 * Scales the main form to one of four fixed percentages, saves the chosen level and keeps its four
 * scale menu items in step. It also arranges every other visible open form on a screen's working
 * area by tiling, cascading, centring or reloading saved sizes. A find-window dropdown is rebuilt
 * each time it opens; each item carries its form in Tag so a click can show that form next to the
 * cursor. The last helpers start the close and restart timers, close the logbook form and dispose
 * components.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Pipes;
using System.Linq;
using System.Net.Http;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using CydeVo;
using LANG;
using LOGBOOK;
using Microsoft.Web.WebView2.WinForms;
using NAudio;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using DorneTo.Properties;

namespace DorneTo
{
	public partial class Form1_RIG : BaseForm
	{
		/// <summary>
		/// The stored ScaleLevel is the percentage itself.
		/// </summary>
		public enum ScaleLevels { Scale50 = 50, Scale70 = 70, Scale85 = 85, Scale100 = 100 }

		/// <summary>
		/// decrease to 50% of the size
		/// </summary>
		private void Scale50()
		{
			float num = 50f;
			this.scaleLevel = Form1_RIG.ScaleLevels.Scale50;
			num /= 100f;
			// Base.Scale multiplies the present size, so the factor is target divided by
			// currentScale, which must be nonzero. For example, going from 0.85 to 0.5 gives 0.5 /
			// 0.85 ≈ 0.588, and currentScale must then be updated or the next change would
			// compound from the wrong base.
			float num2 = num / this.currentScale;
			base.Scale(new SizeF(num2, num2));
			this.currentScale = num;
			base.setSizes();
			this.SaveScale();
			// Exactly one of the four scale items ends up checked, matching scaleLevel.
			this.scale85ToolStripMenuItem.Checked = false;
			this.scale70ToolStripMenuItem.Checked = false;
			this.scale50ToolStripMenuItem.Checked = true;
			this.scale100ToolStripMenuItem.Checked = false;
		}

		/// <summary>
		/// decrease to 70% of the size
		/// </summary>
		private void Scale70()
		{
			float num = 70f;
			this.scaleLevel = Form1_RIG.ScaleLevels.Scale70;
			num /= 100f;
			// Going from 0.5 to 0.7, for example, gives a factor of 1.4.
			float num2 = num / this.currentScale;
			base.Scale(new SizeF(num2, num2));
			this.currentScale = num;
			base.setSizes();
			this.SaveScale();
			this.scale85ToolStripMenuItem.Checked = false;
			this.scale70ToolStripMenuItem.Checked = true;
			this.scale50ToolStripMenuItem.Checked = false;
			this.scale100ToolStripMenuItem.Checked = false;
		}

		/// <summary>
		/// decrease to 85% of the size
		/// </summary>
		private void Scale85()
		{
			float num = 85f;
			this.scaleLevel = Form1_RIG.ScaleLevels.Scale85;
			num /= 100f;
			// Going from 1.0 to 0.85, for example, gives a factor of 0.85.
			float num2 = num / this.currentScale;
			base.Scale(new SizeF(num2, num2));
			this.currentScale = num;
			base.setSizes();
			this.SaveScale();
			this.scale85ToolStripMenuItem.Checked = true;
			this.scale70ToolStripMenuItem.Checked = false;
			this.scale50ToolStripMenuItem.Checked = false;
			this.scale100ToolStripMenuItem.Checked = false;
		}

		/// <summary>
		/// restore to 100% of the size
		/// </summary>
		private void Scale100()
		{
			float num = 100f;
			this.scaleLevel = Form1_RIG.ScaleLevels.Scale100;
			num /= 100f;
			// Going from 0.7 back to 1.0 gives 1.0 / 0.7 ≈ 1.4286; choosing 100 again gives factor
			// 1 and no size change, but the level is still saved.
			float num2 = num / this.currentScale;
			base.Scale(new SizeF(num2, num2));
			this.currentScale = num;
			base.setSizes();
			this.SaveScale();
			this.scale85ToolStripMenuItem.Checked = false;
			this.scale70ToolStripMenuItem.Checked = false;
			this.scale50ToolStripMenuItem.Checked = false;
			this.scale100ToolStripMenuItem.Checked = true;
		}

		/// <summary>
		/// Do save the form scale
		/// </summary>
		private void SaveScale()
		{
			// Because each enum value is its own percentage, the stored text is 50, 70, 85 or 100.
			Config.WriteValue(Form1_RIG.sect, "ScaleLevel", ((int)this.scaleLevel).ToString());
		}

		private void scale100ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Scale100();
		}

		/// <summary>
		/// decrease size to 70%
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void scale75ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// This handler, despite its name, selects the 70 percent level.
			this.Scale70();
		}

		private void scale50ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Scale50();
		}

		/// <summary>
		/// decrease size to 85%
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void scale85ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Scale85();
		}

		private void timerSplashClose_Tick(object sender, EventArgs e)
		{
			// Stopping first makes the tick run CSP once per start of the timer.
			this.timerSplashClose.Stop();
			this.CSP();
		}

		private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.cascadeWindows(this);
		}

		private void tileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tileHorizontalWindows(this);
		}

		private void tileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tileVerticalWindows(this);
		}

		private void centerAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.centerAllWindows(this);
		}

		private void findWindowToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			this.findWindow(this, this.findWindowToolStripMenuItem);
		}

		private void restoreLastLocationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.restoreLastLocation(this);
		}

		public void tileVerticalWindows(Form form)
		{
			// The main form and hidden forms are left out; with none left, nothing is moved or
			// activated.
			List<Form> list = (from f in Application.OpenForms.Cast<Form>()
			where f != this && f.Visible
			select f).ToList<Form>();
			if (list.Count == 0)
			{
				return;
			}
			// The columns go on the screen under the cursor, not necessarily the screen holding
			// the main form.
			Rectangle rescueArea = this.getRescueArea();
			int count = list.Count;
			// For example, a working area 1920 wide with 3 forms gives columns of 640. With 30
			// forms the width would be 64, so it is raised to the minimum of 100, and the later
			// columns would run past the edge.
			int width = Math.Max(100, rescueArea.Width / count);
			int height = rescueArea.Height;
			for (int i = 0; i < count; i++)
			{
				Form form2 = list[i];
				// The form is set back to Normal so the new Bounds apply to the visible window,
				// not only to its restore size.
				form2.WindowState = FormWindowState.Normal;
				form2.StartPosition = FormStartPosition.Manual;
				int num = rescueArea.Left + i * width;
				// Columns that would pass the right edge are pulled back, so the overflow forms
				// stack at the right.
				if (num + width > rescueArea.Right)
				{
					num = rescueArea.Right - width;
				}
				form2.Bounds = new Rectangle(num, rescueArea.Top, width, height);
			}
			form.Activate();
			form.Focus();
		}

		public void tileHorizontalWindows(Form form)
		{
			List<Form> list = (from f in Application.OpenForms.Cast<Form>()
			where f != this && f.Visible
			select f).ToList<Form>();
			if (list.Count == 0)
			{
				return;
			}
			Rectangle rescueArea = this.getRescueArea();
			int count = list.Count;
			// The variable named width holds the row height, at least 80. For example, a working
			// area 1040 high with 4 forms gives rows of 260.
			int width = Math.Max(80, rescueArea.Height / count);
			int width2 = rescueArea.Width;
			for (int i = 0; i < count; i++)
			{
				Form form2 = list[i];
				form2.WindowState = FormWindowState.Normal;
				form2.StartPosition = FormStartPosition.Manual;
				int num = rescueArea.Top + i * width;
				// Rows that would pass the bottom are pulled back, so the overflow forms stack at
				// the bottom.
				if (num + width > rescueArea.Bottom)
				{
					num = rescueArea.Bottom - width;
				}
				form2.Bounds = new Rectangle(rescueArea.Left, num, width2, width);
			}
			form.Activate();
			form.Focus();
		}

		private Rectangle getRescueArea()
		{
			return Screen.FromPoint(Cursor.Position).WorkingArea;
		}

		private Screen contextScreen(Form context)
		{
			// The screen comes from the given form if it is visible; otherwise it is the screen
			// under the cursor.
			if (context != null && context.Visible)
			{
				return Screen.FromControl(context);
			}
			return Screen.FromPoint(Cursor.Position);
		}

		public void cascadeWindows(Form form)
		{
			Screen screen = this.contextScreen(form);
			Rectangle workingArea = screen.WorkingArea;
			// Each form is moved 30 pixels further right and down. The fifth form, index 4, starts
			// 30 + 4 × 30 = 150 from the left and top of the working area.
			int num = 30;
			int num2 = workingArea.Left + 30;
			int num3 = workingArea.Top + 30;
			int num4 = 0;
			foreach (Form form2 in from f in Application.OpenForms.Cast<Form>()
			where f != this && f.Visible
			select f)
			{
				form2.WindowState = FormWindowState.Normal;
				form2.StartPosition = FormStartPosition.Manual;
				int num5 = num2 + num4 * num;
				int num6 = num3 + num4 * num;
				// The overflow tests use fixed margins of 120 and 40 rather than the form's size.
				// A form that trips them is put against the right or bottom edge.
				if (num5 + 120 > workingArea.Right)
				{
					num5 = workingArea.Right - form2.Width;
				}
				if (num6 + 40 > workingArea.Bottom)
				{
					num6 = workingArea.Bottom - form2.Height;
				}
				// These clamps run last, so a form larger than the area keeps its left or top edge
				// visible.
				if (num5 < workingArea.Left)
				{
					num5 = workingArea.Left;
				}
				if (num6 < workingArea.Top)
				{
					num6 = workingArea.Top;
				}
				form2.Location = new Point(num5, num6);
				num4++;
			}
			form.Activate();
			form.Focus();
		}

		public void centerAllWindows(Form form)
		{
			foreach (Form form2 in Application.OpenForms)
			{
				if (!(form2 == this) && form2.Visible)
				{
					Screen screen = Screen.FromControl(form2);
					Rectangle workingArea = screen.WorkingArea;
					form2.WindowState = FormWindowState.Normal;
					form2.StartPosition = FormStartPosition.Manual;
					// Each form is centred on its own screen. For example, a form 800 wide in an
					// area 1920 wide starting at 0 is placed at x 560.
					int num = workingArea.Left + (workingArea.Width - form2.Width) / 2;
					int num2 = workingArea.Top + (workingArea.Height - form2.Height) / 2;
					form2.Location = new Point(num, num2);
				}
			}
			form.Activate();
			form.Focus();
		}

		public void restoreLastLocation(Form form)
		{
			foreach (Form form2 in Application.OpenForms)
			{
				if (!(form2 == this) && form2.Visible)
				{
					// Each visible form other than the main form is passed to PROCKI.loadFormSize
					// with an empty string and null.
					PROCKI.loadFormSize(form2, "", null);
				}
			}
			form.Activate();
			form.Focus();
		}

		public void findWindow(Form form, System.Windows.Forms.ToolStripMenuItem findWindowToolStripMenuItem)
		{
			// Clearing on every open drops stale items and their Click handlers, so the list shows
			// only the forms open at that moment.
			findWindowToolStripMenuItem.DropDownItems.Clear();
			foreach (Form form2 in Application.OpenForms)
			{
				if (!(form2 == form) && form2.Visible)
				{
					// When logIsMainWindow is set, the main form is also left out, even when it is
					// not the given form.
					if (this.logIsMainWindow && form2 == this)
					{
						continue;
					}
					System.Windows.Forms.ToolStripMenuItem toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
					toolStripMenuItem.Text = form2.Text;
					// Tag links the item to its form for FindWindowItem_Click.
					toolStripMenuItem.Tag = form2;
					toolStripMenuItem.Click += this.FindWindowItem_Click;
					findWindowToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
				}
			}
			// A disabled placeholder, with text from Lang and "(no windows)" as the fallback,
			// keeps the dropdown from opening empty.
			if (findWindowToolStripMenuItem.DropDownItems.Count == 0)
			{
				System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem(Lang.getText(this, "noWindows", "(no windows)", ""));
				toolStripMenuItem2.Enabled = false;
				findWindowToolStripMenuItem.DropDownItems.Add(toolStripMenuItem2);
			}
		}

		private void FindWindowItem_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.ToolStripMenuItem toolStripMenuItem = sender as System.Windows.Forms.ToolStripMenuItem;
			Form form;
			if (toolStripMenuItem != null && (form = (toolStripMenuItem.Tag as Form)) != null)
			{
				// The form may have been closed after the menu was built, so a disposed form is
				// ignored.
				if (form == null || form.IsDisposed)
				{
					return;
				}
				// The form is shown through Program.ShowForm and then placed next to the cursor.
				Program.ShowForm(form, 2, false, null);
				this.MoveFormFromCursorTopLeft(form);
			}
		}

		private void MoveFormFromCursorTopLeft(Form f)
		{
			if (f.WindowState != FormWindowState.Normal)
			{
				f.WindowState = FormWindowState.Normal;
			}
			f.StartPosition = FormStartPosition.Manual;
			Point position = Cursor.Position;
			Screen screen = Screen.FromPoint(position);
			Rectangle workingArea = screen.WorkingArea;
			// With the cursor at (500, 300), the form's top-left goes to (470, 280). It is then
			// pulled in from the right and bottom edges of the working area.
			int num = position.X - 30;
			int num2 = position.Y - 20;
			if (num + f.Width > workingArea.Right)
			{
				num = workingArea.Right - f.Width;
			}
			if (num2 + f.Height > workingArea.Bottom)
			{
				num2 = workingArea.Bottom - f.Height;
			}
			// Left and top clamps come last, so a form bigger than the working area keeps its
			// top-left corner on screen.
			if (num < workingArea.Left)
			{
				num = workingArea.Left;
			}
			if (num2 < workingArea.Top)
			{
				num2 = workingArea.Top;
			}
			f.Location = new Point(num, num2);
			f.BringToFront();
			f.Activate();
		}

		/// <summary>
		/// Faster close, if a new version should be installed
		/// </summary>
		internal void updateMainFormFastClose()
		{
			// The close timer starts only when fastCloseForUpdate is set and logIsMainWindow is
			// not.
			if (this.fastCloseForUpdate && !this.logIsMainWindow)
			{
				this.timerToClose.Start();
			}
		}

		/// <summary>
		/// close this app for restart
		/// </summary>
		public void startRestartTimer()
		{
			// The form is made fully transparent and hidden before the restart timer begins.
			base.Opacity = 0.0;
			base.Visible = false;
			// The Enabled check means repeated calls leave an already running timer alone.
			if (!this.timerRestart.Enabled)
			{
				this.timerRestart.Start();
			}
		}

		/// <summary>
		/// Hide LÖGBOOK - all
		/// (no restart here)
		/// </summary>
		internal void hideLogBook()
		{
			try
			{
				if (this.formLogs != null && !this.formLogs.IsDisposed)
				{
					// The form's addsClose runs before Close; any exception from either is logged
					// and not rethrown.
					this.formLogs.addsClose();
					this.formLogs.Close();
				}
			}
			catch (Exception ex)
			{
				Log.AddException(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on the disposing path and only when the container
			// exists.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

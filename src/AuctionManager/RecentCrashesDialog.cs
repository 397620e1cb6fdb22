/*
 * A Windows Forms dialog that reports recent crashes. A caller fills crash_rows before showing it,
 * and the constructor starts that array empty. On load the dialog closes itself when there are no
 * rows. Otherwise it writes a headline sized to the crash count and lists each row's Date and
 * Exception values in a read-only text box.
 */
namespace AuctionManager
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public class RecentCrashesDialog : Form
	{
		/// <summary>
		/// Each row must have "Date" and "Exception" columns, which the Load handler reads by name.
		/// </summary>
		public DataRow[] crash_rows;
		private Panel Panel_Bottom;
		private Button Button_Done;
		private Button Button_Cancel;
		private Label Label_Top;
		private Label label1;
		private TextBox TextBox_Details;
		private Panel panel1;
		private Container components;

		public RecentCrashesDialog()
		{
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				// Resizing the null field to length 0 creates an empty array, so the Load
				// handler's Length check works even if no caller assigns rows.
				Array.Resize<DataRow>(ref this.crash_rows, 0);
				initialized = true;
			}
			finally
			{
				// If InitializeComponent throws, the half-built form is disposed before the
				// exception propagates.
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		[DebuggerNonUserCode]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RecentCrashesDialog));
			this.Panel_Bottom = new Panel();
			this.Button_Done = new Button();
			this.Button_Cancel = new Button();
			this.Label_Top = new Label();
			this.label1 = new Label();
			this.TextBox_Details = new TextBox();
			this.panel1 = new Panel();
			this.Panel_Bottom.SuspendLayout();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.Panel_Bottom.Controls.Add(this.panel1);
			this.Panel_Bottom.Dock = DockStyle.Bottom;
			this.Panel_Bottom.Location = new Point(5, 0x13f);
			this.Panel_Bottom.Name = "Panel_Bottom";
			this.Panel_Bottom.Size = new Size(0x22a, 0x26);
			this.Panel_Bottom.TabIndex = 12;
			this.Button_Done.DialogResult = DialogResult.OK;
			this.Button_Done.Location = new Point(15, 6);
			this.Button_Done.Name = "Button_Done";
			this.Button_Done.Size = new Size(100, 0x1a);
			this.Button_Done.TabIndex = 2;
			this.Button_Done.Text = "Done";
			this.Button_Done.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.Button_Done.UseVisualStyleBackColor = true;
			this.Button_Cancel.DialogResult = DialogResult.Cancel;
			this.Button_Cancel.Location = new Point(0x79, 6);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new Size(100, 0x1a);
			this.Button_Cancel.TabIndex = 3;
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.Button_Cancel.UseVisualStyleBackColor = true;
			this.Label_Top.Dock = DockStyle.Top;
			this.Label_Top.Location = new Point(5, 5);
			this.Label_Top.Name = "Label_Top";
			this.Label_Top.Size = new Size(0x22a, 0x20);
			this.Label_Top.TabIndex = 13;
			this.Label_Top.Text = "Auction Manager recently encountered a problem that was not expected and crashed.";
			this.label1.AutoSize = true;
			this.label1.Dock = DockStyle.Top;
			this.label1.Location = new Point(5, 0x25);
			this.label1.Name = "label1";
			this.label1.Size = new Size(42, 13);
			this.label1.TabIndex = 15;
			this.label1.Text = "Details:";
			this.TextBox_Details.Dock = DockStyle.Fill;
			this.TextBox_Details.Location = new Point(5, 50);
			this.TextBox_Details.Multiline = true;
			this.TextBox_Details.Name = "TextBox_Details";
			this.TextBox_Details.ReadOnly = true;
			this.TextBox_Details.ScrollBars = ScrollBars.Vertical;
			this.TextBox_Details.Size = new Size(0x22a, 0x10d);
			this.TextBox_Details.TabIndex = 14;
			this.panel1.Controls.Add(this.Button_Done);
			this.panel1.Controls.Add(this.Button_Cancel);
			this.panel1.Dock = DockStyle.Right;
			this.panel1.Location = new Point(0x14e, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(220, 0x26);
			this.panel1.TabIndex = 4;
			base.AcceptButton = this.Button_Done;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.Button_Cancel;
			base.ClientSize = new Size(0x234, 0x16a);
			base.Controls.Add(this.TextBox_Details);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.Label_Top);
			base.Controls.Add(this.Panel_Bottom);
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "RecentCrashesDialog";
			base.Padding = new Padding(5);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Recent Crash Reports";
			base.Load += new EventHandler(this.RecentCrashesDialog_Load);
			this.Panel_Bottom.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void RecentCrashesDialog_Load(object sender, EventArgs e)
		{
			if (this.crash_rows.Length == 0)
			{
				base.Close();
			}
			else
			{
				this.Label_Top.Text = "Auction Manager recently encountered ";
				// For example, three rows give "encountered 3 problems that were not expected and
				// crashed."
				if (this.crash_rows.Length > 1)
				{
					this.Label_Top.Text = this.Label_Top.Text + this.crash_rows.Length + " problems that were";
				}
				else
				{
					this.Label_Top.Text = this.Label_Top.Text + "a problem that was";
				}
				this.Label_Top.Text = this.Label_Top.Text + " not expected and crashed.";
				this.Label_Top.Text = this.Label_Top.Text + " The reports for these have already been submitted, so you do not need to do anything. You can view the details below.";
				this.TextBox_Details.Text = "";
				int num = 0;
				// A do-while is sound here because this branch runs only when at least one row
				// exists.
				do
				{
					this.TextBox_Details.Text += "Time: " + this.crash_rows[num]["Date"] + "\r\n";
					this.TextBox_Details.Text += "Error: " + this.crash_rows[num]["Exception"] + "\r\n";
					this.TextBox_Details.Text += "--------------------------------\r\n";
					num++;
				}
				while (num < this.crash_rows.Length);
			}
		}

		[DebuggerNonUserCode]
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
	}
}

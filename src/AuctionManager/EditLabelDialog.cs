/*
 * A modal dialog for editing a multi-line label's text. The caller sets label and options before
 * showing it. On load, the text area is sized to hold options.labels.num_lines lines. On closing
 * with OK, the edited text is copied back to label, and the user is warned if it has more lines
 * than that maximum.
 */
namespace AuctionManager
{
	using System;
	using System.Resources;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	using AuctionManagerResources;

	/// <summary>
	/// Summary description for EditLabelDialog.
	/// </summary>
	public class EditLabelDialog : Form
	{
		/// <summary>
		/// Holds the text shown for editing; it is replaced with the edited text only when the
		/// dialog closes with OK.
		/// </summary>
		public string label;

		/// <summary>
		/// Must be set before the dialog loads, because both the sizing and the line check read
		/// labels.num_lines from it.
		/// </summary>
		public Options options;

		private System.Windows.Forms.Panel Panel_Bottom;

		Images resources;

		private System.Windows.Forms.TextBox TextBox_Label;
		private System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.Button Button_Cancel;
		private System.Windows.Forms.Label Label_Top;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EditLabelDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.TextBox_Label = new System.Windows.Forms.TextBox();
			this.Button_OK = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.Label_Top = new System.Windows.Forms.Label();
			this.Panel_Bottom = new System.Windows.Forms.Panel();
			this.Panel_Bottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// TextBox_Label
			// 
			this.TextBox_Label.AcceptsReturn = true;
			this.TextBox_Label.Location = new System.Drawing.Point(12, 26);
			this.TextBox_Label.Multiline = true;
			this.TextBox_Label.Name = "TextBox_Label";
			this.TextBox_Label.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextBox_Label.Size = new System.Drawing.Size(250, 88);
			this.TextBox_Label.TabIndex = 2;
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.Location = new System.Drawing.Point(76, 0);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(90, 26);
			this.Button_OK.TabIndex = 0;
			this.Button_OK.Text = "   OK";
			this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_OK.UseVisualStyleBackColor = true;
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.Location = new System.Drawing.Point(172, 0);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
			this.Button_Cancel.TabIndex = 1;
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// Label_Top
			// 
			this.Label_Top.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label_Top.Location = new System.Drawing.Point(12, 7);
			this.Label_Top.Name = "Label_Top";
			this.Label_Top.Size = new System.Drawing.Size(250, 16);
			this.Label_Top.TabIndex = 3;
			this.Label_Top.Text = "Edit the label if it takes up more than 4 lines.";
			// 
			// Panel_Bottom
			// 
			this.Panel_Bottom.Controls.Add(this.Button_OK);
			this.Panel_Bottom.Controls.Add(this.Button_Cancel);
			this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel_Bottom.Location = new System.Drawing.Point(0, 120);
			this.Panel_Bottom.Name = "Panel_Bottom";
			this.Panel_Bottom.Size = new System.Drawing.Size(273, 32);
			this.Panel_Bottom.TabIndex = 4;
			// 
			// EditLabelDialog
			// 
			this.AcceptButton = this.Button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size(273, 152);
			this.Controls.Add(this.Panel_Bottom);
			this.Controls.Add(this.Label_Top);
			this.Controls.Add(this.TextBox_Label);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditLabelDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Edit Label";
			this.Load += new System.EventHandler(this.EditLabelDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditLabelDialog_FormClosing);
			this.Panel_Bottom.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Set the label to edit.
		/// </summary>
		private void EditLabelDialog_Load(object sender, System.EventArgs e)
		{
			// Load resources.
			resources = new AuctionManagerResources.Images();

			// Set the resources.
			Button_OK.Image = resources.image_button_ok;
			Button_Cancel.Image = resources.image_button_cancel;

			// Set the top text.
			Label_Top.Text = "Edit the label if it takes up more than " + options.labels.num_lines + " lines.";

			// Set the text area to the label.
			TextBox_Label.Text = label;

			// Figure out how high to make the text area.
			SizeF extent = TextBox_Label.CreateGraphics().MeasureString("X", TextBox_Label.Font);
			// Each line is given the truncated height of "X" plus one pixel; for example, a
			// measured height of 13.6 with 4 lines gives (13+1)*4 = 56 pixels.
			TextBox_Label.Height = ((int)extent.Height+1) * options.labels.num_lines;

			// Make the height of the dialog enough to fit the text area and other controls.
			this.Height = TextBox_Label.Height + 92;

			// Focus the OK button.
			Button_OK.Focus();
		}

		/// <summary>
		/// Set the label if the OK button was clicked.
		/// </summary>
		private void EditLabelDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			string message = null;

			// Cancelling leaves label as it was.
			if (this.DialogResult == DialogResult.OK)
			{
				label = TextBox_Label.Text;

				// Removing carriage returns before splitting on newlines counts "a\r\nb" as 2
				// lines; empty text counts as 1, and a trailing newline adds a line.
				int num_lines = label.Replace("\r", "").Split('\n').Length;

				if (num_lines > options.labels.num_lines)
				{
					message = "The label has " + num_lines + " lines which is more than the maximum of " + options.labels.num_lines;
					message += "\nAre you sure you want to print this label?";
					if (System.Windows.Forms.MessageBox.Show(message, "Shipping Label Error", MessageBoxButtons.YesNo) == DialogResult.No)
					{
						// Answering No keeps the dialog open for more editing.
						e.Cancel = true;
					}
				}
			}
		}
	}
}

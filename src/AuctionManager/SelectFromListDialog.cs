/*
 * A modal picker: the caller fills the public ListBox, shows the form as a dialog, and then reads
 * the selection once it returns. OK, Enter and a double-click each close it with DialogResult.OK.
 * Cancel and Escape close it with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AuctionManager
{
	public class SelectFromListDialog : System.Windows.Forms.Form
	{
		private AuctionManagerResources.Images resources;
		/// <summary>
		/// Public so that the caller can add items before showing the form and read SelectedIndex
		/// or SelectedItem afterwards.
		/// </summary>
		public System.Windows.Forms.ListBox ListBox;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button Button_Cancel;
		private System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.Panel panel2;
		private System.ComponentModel.Container components;

		public SelectFromListDialog()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFromListDialog));
			this.panel1 = new System.Windows.Forms.Panel();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.Button_OK = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ListBox = new System.Windows.Forms.ListBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.Button_Cancel);
			this.panel1.Controls.Add(this.Button_OK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 251);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(313, 32);
			this.panel1.TabIndex = 0;
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.Location = new System.Drawing.Point(212, 0);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
			this.Button_Cancel.TabIndex = 2;
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.Location = new System.Drawing.Point(116, 0);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(90, 26);
			this.Button_OK.TabIndex = 1;
			this.Button_OK.Text = "OK";
			this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_OK.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ListBox);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(6, 6, 6, 3);
			this.panel2.Size = new System.Drawing.Size(313, 251);
			this.panel2.TabIndex = 1;
			// 
			// ListBox
			// 
			this.ListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListBox.FormattingEnabled = true;
			this.ListBox.Location = new System.Drawing.Point(6, 6);
			this.ListBox.Name = "ListBox";
			this.ListBox.Size = new System.Drawing.Size(301, 238);
			this.ListBox.TabIndex = 0;
			this.ListBox.DoubleClick += new System.EventHandler(this.ListBox_DoubleClick);
			// 
			// SelectFromListDialog
			// 
			this.AcceptButton = this.Button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size(313, 283);
			this.ControlBox = false;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectFromListDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select Item";
			this.Load += new System.EventHandler(this.SelectFromListDialog_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Button images are attached at Load rather than in InitializeComponent.
		/// </summary>
		private void SelectFromListDialog_Load(object sender, EventArgs e) {
			resources = new AuctionManagerResources.Images ();
			Button_OK.Image = resources.image_button_ok;
			Button_Cancel.Image = resources.image_button_cancel;
		}

		/// <summary>
		/// A double-click accepts the item under the current selection, just as OK would.
		/// </summary>
		private void ListBox_DoubleClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}

/*
 * Shows one internal message between users, either as a form for writing a new one or as a
 * read-only view of a received one. The caller fills the public fields before showing the dialog.
 * Load copies them into the controls. When writing, FormClosing checks the input and writes the
 * title, the timestamped text and the recipient ID back into those fields. In view mode, Reply
 * appends the reply to the message and closes with Retry for the caller to handle. Window size and
 * position come from options on load and are saved back unless a validation failure keeps the
 * dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using CustomControls;

namespace AuctionManager
{
	public class InternalMessageDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// True selects writing mode. False selects view mode, with the text read-only and the OK
		/// button relabelled Remove.
		/// </summary>
		public bool editing;
		public SqlDatabase.Database data;
		public Options options;
		public string title;
		public string message;
		/// <summary>
		/// In view mode this is the sender shown in the title bar. In writing mode it is
		/// overwritten on close with the chosen recipient's ID.
		/// </summary>
		public int userID;

		private AuctionManagerResources.Images resources;
		private Button Button_Reply;
		private Panel Panel_Reply;
		private TextBox TextBox_Reply;
		private Label label1;
		private Label label2;
		private ComboBox ComboBox_User;
		private Panel Panel_Bottom;
		private Panel panel5;
		private Button Button_Cancel;
		private Button Button_OK;
		private Panel Panel_Top;
		private Panel Panel_Main;
		private TextBox TextBox_Message;
		private Label Label_Title;
		private TextBox TextBox_Title;
		private System.ComponentModel.Container components = null;

		public InternalMessageDialog()
		{
			InitializeComponent();
		}
		
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InternalMessageDialog));
			this.Panel_Bottom = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.Button_Reply = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.Button_OK = new System.Windows.Forms.Button();
			this.Panel_Top = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.ComboBox_User = new System.Windows.Forms.ComboBox();
			this.Label_Title = new System.Windows.Forms.Label();
			this.TextBox_Title = new System.Windows.Forms.TextBox();
			this.Panel_Main = new System.Windows.Forms.Panel();
			this.TextBox_Message = new System.Windows.Forms.TextBox();
			this.Panel_Reply = new System.Windows.Forms.Panel();
			this.TextBox_Reply = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.Panel_Bottom.SuspendLayout();
			this.panel5.SuspendLayout();
			this.Panel_Top.SuspendLayout();
			this.Panel_Main.SuspendLayout();
			this.Panel_Reply.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel_Bottom
			// 
			this.Panel_Bottom.Controls.Add(this.panel5);
			this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel_Bottom.Location = new System.Drawing.Point(0, 378);
			this.Panel_Bottom.Name = "Panel_Bottom";
			this.Panel_Bottom.Size = new System.Drawing.Size(634, 34);
			this.Panel_Bottom.TabIndex = 2;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.Button_Reply);
			this.panel5.Controls.Add(this.Button_Cancel);
			this.panel5.Controls.Add(this.Button_OK);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(341, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(293, 34);
			this.panel5.TabIndex = 2;
			// 
			// Button_Reply
			// 
			this.Button_Reply.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.Button_Reply.Location = new System.Drawing.Point(3, 2);
			this.Button_Reply.Name = "Button_Reply";
			this.Button_Reply.Size = new System.Drawing.Size(90, 26);
			this.Button_Reply.TabIndex = 19;
			this.Button_Reply.Text = "  Reply";
			this.Button_Reply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Reply.UseVisualStyleBackColor = true;
			this.Button_Reply.Click += new System.EventHandler(this.Button_Reply_Click);
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.Location = new System.Drawing.Point(195, 2);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
			this.Button_Cancel.TabIndex = 18;
			this.Button_Cancel.Text = "  Cancel";
			this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.Location = new System.Drawing.Point(99, 2);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(90, 26);
			this.Button_OK.TabIndex = 17;
			this.Button_OK.Text = "  Done";
			this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_OK.UseVisualStyleBackColor = true;
			// 
			// Panel_Top
			// 
			this.Panel_Top.Controls.Add(this.label2);
			this.Panel_Top.Controls.Add(this.ComboBox_User);
			this.Panel_Top.Controls.Add(this.Label_Title);
			this.Panel_Top.Controls.Add(this.TextBox_Title);
			this.Panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel_Top.Location = new System.Drawing.Point(0, 0);
			this.Panel_Top.Name = "Panel_Top";
			this.Panel_Top.Size = new System.Drawing.Size(634, 42);
			this.Panel_Top.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(414, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 13);
			this.label2.TabIndex = 17;
			this.label2.Text = "User:";
			// 
			// ComboBox_User
			// 
			this.ComboBox_User.DropDownHeight = 120;
			this.ComboBox_User.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_User.FormattingEnabled = true;
			this.ComboBox_User.IntegralHeight = false;
			this.ComboBox_User.Location = new System.Drawing.Point(448, 10);
			this.ComboBox_User.MaxDropDownItems = 10;
			this.ComboBox_User.Name = "ComboBox_User";
			this.ComboBox_User.Size = new System.Drawing.Size(180, 21);
			this.ComboBox_User.TabIndex = 16;
			// 
			// Label_Title
			// 
			this.Label_Title.AutoSize = true;
			this.Label_Title.Location = new System.Drawing.Point(8, 14);
			this.Label_Title.Name = "Label_Title";
			this.Label_Title.Size = new System.Drawing.Size(30, 13);
			this.Label_Title.TabIndex = 1;
			this.Label_Title.Text = "Title:";
			// 
			// TextBox_Title
			// 
			this.TextBox_Title.Location = new System.Drawing.Point(40, 11);
			this.TextBox_Title.Name = "TextBox_Title";
			this.TextBox_Title.Size = new System.Drawing.Size(365, 20);
			this.TextBox_Title.TabIndex = 0;
			// 
			// Panel_Main
			// 
			this.Panel_Main.Controls.Add(this.TextBox_Message);
			this.Panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Main.Location = new System.Drawing.Point(0, 42);
			this.Panel_Main.Name = "Panel_Main";
			this.Panel_Main.Padding = new System.Windows.Forms.Padding(5);
			this.Panel_Main.Size = new System.Drawing.Size(634, 186);
			this.Panel_Main.TabIndex = 4;
			// 
			// TextBox_Message
			// 
			this.TextBox_Message.AcceptsReturn = true;
			this.TextBox_Message.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TextBox_Message.Location = new System.Drawing.Point(5, 5);
			this.TextBox_Message.MaxLength = 10000;
			this.TextBox_Message.Multiline = true;
			this.TextBox_Message.Name = "TextBox_Message";
			this.TextBox_Message.Size = new System.Drawing.Size(624, 176);
			this.TextBox_Message.TabIndex = 0;
			// 
			// Panel_Reply
			// 
			this.Panel_Reply.Controls.Add(this.TextBox_Reply);
			this.Panel_Reply.Controls.Add(this.label1);
			this.Panel_Reply.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel_Reply.Location = new System.Drawing.Point(0, 228);
			this.Panel_Reply.Name = "Panel_Reply";
			this.Panel_Reply.Padding = new System.Windows.Forms.Padding(5);
			this.Panel_Reply.Size = new System.Drawing.Size(634, 150);
			this.Panel_Reply.TabIndex = 5;
			// 
			// TextBox_Reply
			// 
			this.TextBox_Reply.AcceptsReturn = true;
			this.TextBox_Reply.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TextBox_Reply.Location = new System.Drawing.Point(5, 23);
			this.TextBox_Reply.MaxLength = 10000;
			this.TextBox_Reply.Multiline = true;
			this.TextBox_Reply.Name = "TextBox_Reply";
			this.TextBox_Reply.Size = new System.Drawing.Size(624, 122);
			this.TextBox_Reply.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(5, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(624, 18);
			this.label1.TabIndex = 2;
			this.label1.Text = "Reply Text:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// InternalMessageDialog
			// 
			this.AcceptButton = this.Button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size(634, 412);
			this.Controls.Add(this.Panel_Main);
			this.Controls.Add(this.Panel_Reply);
			this.Controls.Add(this.Panel_Top);
			this.Controls.Add(this.Panel_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "InternalMessageDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Internal Message";
			this.Load += new System.EventHandler(this.InternalMessageDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InternalMessageDialog_FormClosing);
			this.Panel_Bottom.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.Panel_Top.ResumeLayout(false);
			this.Panel_Top.PerformLayout();
			this.Panel_Main.ResumeLayout(false);
			this.Panel_Main.PerformLayout();
			this.Panel_Reply.ResumeLayout(false);
			this.Panel_Reply.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void InternalMessageDialog_Load(object sender, System.EventArgs e)
		{
			string username;
			string firstname;
			string lastname;
			string lastname_part;
			string name_suffix;
			int i;

			DataRow[] rows = null;

			// Load resources
			this.resources = new AuctionManagerResources.Images();

			// Setup button images
			this.Button_OK.Image = this.resources.image_button_ok;
			this.Button_Cancel.Image = this.resources.image_button_cancel;
			this.Button_Reply.Image = this.resources.image_button_reply;

			// Create list of users
			if (this.editing)
			{
				// Show editing controls
				this.TextBox_Title.Text = this.title;
				this.Button_Reply.Visible = false;
				this.Panel_Reply.Visible = false;

				// Populate matched users list
				rows = this.data.databaseDataSet.Users.Select("ID <> " + this.options.general.current_user_id);

				// Lists every user except the current one, as "Username (First Last)", for example
				// "ab (Ann Bell)". The bracketed part is left out when there is no first name.
				for (i = 0; i < rows.Length; i++)
				{
					// Concatenating with "" turns a database null into an empty string, so the
					// Length checks below cannot fail.
					username = "" + rows[i]["Username"];
					firstname = "" + rows[i]["FirstName"];
					lastname = "" + rows[i]["LastName"];
					if (firstname.Length > 0)
					{
						if (lastname.Length > 0)
						{
							lastname_part = " " + lastname;
						}
						else
						{
							lastname_part = "";
						}
						name_suffix = " (" + firstname + lastname_part + ")";
					}
					else
					{
						name_suffix = "";
					}
					this.ComboBox_User.Items.Add(username + name_suffix);
				}
			}
			else
			{
				// Hide editing controls
				this.Panel_Top.Visible = false;
				this.Text = this.title + " (Sent from " + this.data.Functions.GetUsername(this.userID) + ")";
				this.TextBox_Message.ReadOnly = true;
				// Only the caption changes; the button still closes the dialog with
				// DialogResult.OK.
				this.Button_OK.Text = "Remove";
			}

			this.TextBox_Message.Text = this.message;

			// Set window size properties
			if (this.options.general.internal_message_window_width != -1) this.Width = this.options.general.internal_message_window_width;
			// A value of -1 means nothing has been saved yet, so the designer default is kept.
			if (this.options.general.internal_message_window_height != -1) this.Height = this.options.general.internal_message_window_height;
			if (this.options.general.internal_message_window_top != -1) this.Top = this.options.general.internal_message_window_top;
			if (this.options.general.internal_message_window_left != -1) this.Left = this.options.general.internal_message_window_left;
		}

		private void InternalMessageDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			string username;
			DataRow[] rows = null;

			// Checks run only when writing, and the Cancel button skips them.
			if (this.editing && this.DialogResult != DialogResult.Cancel)
			{
				// Get title
				this.title = this.TextBox_Title.Text;

				// Get message
				DateTime now = DateTime.Now;
				// Built again from the text box on each attempt, so a refused close followed by a
				// retry never stamps the text twice.
				this.message = Utilities.Time.ShortDateTimeString(now) + ": " + this.TextBox_Message.Text;

				// Get user
				if (this.ComboBox_User.SelectedIndex < 0)
				{
					MessageBox.Show("Please select a user to send the message to!", "Input Error");
					// Cancelling keeps the dialog open, and the return also skips saving the
					// window position.
					e.Cancel = true;
					return;
				}

				username = this.ComboBox_User.Text;
				int pos;
				// Removes the " (First Last)" part added in Load to recover the username, so "ab
				// (Ann Bell)" becomes "ab".
				pos = username.IndexOf(" (");
				if (pos > 0)
				{
					username = username.Substring(0, pos).Trim();
				}
				// Exactly one matching row is required, and the name is escaped before it goes
				// into the filter expression.
				rows = this.data.databaseDataSet.Users.Select("Username = '" + Utilities.Expression.EscapeChars(username) + "'");
				if (rows.Length == 1)
				{
					// Match found, set userID
					this.userID = Utilities.Ddb.GetIntValue(rows[0], "ID");
				}
				else
				{
					MessageBox.Show("The selected user data could not be found", "Data Error");
					e.Cancel = true;
					return;
				}
			}

			// Save window size properties
			this.options.general.internal_message_window_width = this.Width;
			// This is also saved after Cancel.
			this.options.general.internal_message_window_height = this.Height;
			this.options.general.internal_message_window_top = this.Top;
			this.options.general.internal_message_window_left = this.Left;
		}

		private void Button_Reply_Click(object sender, EventArgs e)
		{
			DateTime now = DateTime.Now;
			// Adds a blank line and then the timestamped reply after the original text.
			this.message = this.message + System.Environment.NewLine + System.Environment.NewLine + Utilities.Time.ShortDateTimeString(now) + ": " + this.TextBox_Reply.Text;
			// Retry tells the caller that a reply was added. FormClosing then saves only the
			// window position, since editing is false.
			this.DialogResult = DialogResult.Retry;
			this.Close();
		}
	}
}

/*
 * Lets a user edit one automated sale email rule, a row of the AutomatedSaleEmails table, in a
 * modal Windows Forms dialog. The caller sets automated_email and data before showing the dialog,
 * because the Load handler reads both to fill the lists and copy the row's values into the
 * controls. Every edit handler sets the shared changed flag. On closing, that flag decides what
 * happens: a cancelled dialog asks before discarding edits, and an accepted one is checked and
 * then written back into the row. If nothing was changed, the row is left as it was, even when
 * Done is pressed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Net.Mail;
using System.Net.Mime;
using System.Windows.Forms;

namespace AuctionManager
{
	/// <summary>
	/// Works on the row in place: the closing handler assigns into automated_email, so the caller
	/// sees the edits in the same row object.
	/// </summary>
	public class EditAutomatedSaleEmailDialog : Form
	{
		/// <summary>
		/// The row being edited. It must be set before the form loads, because Load reads its
		/// columns straight away.
		/// </summary>
		public SqlDatabase.databaseDataSet.AutomatedSaleEmailsRow automated_email;
		/// <summary>
		/// Source of the EmailTemplates and ShippingMethods tables, which fill the lists and turn
		/// the chosen labels back into IDs on save.
		/// </summary>
		public SqlDatabase.Database data;
		public Options options;
		private AuctionManagerResources.Images resources;
		/// <summary>
		/// Set to true by every control handler. Load resets it to false as its last step, because
		/// Load's own control updates fire those same handlers.
		/// </summary>
		private bool changed;
		private ListBox ListBox_TriggerList;
		private TextBox TextBox_RepeatCount;
		private CheckBox CheckBox_IgnoreCompleted;
		private CheckBox CheckBox_IgnoreFlagged;
		private Label Label_TriggerDescription;
		private Label label4;
		private ComboBox ComboBox_EmailTemplate;
		private Label label3;
		private CheckBox CheckBox_Enabled;
		private Panel panel1;
		private Panel panel5;
		private Button Button_Cancel;
		private Button Button_OK;
		private ComboBox ComboBox_TriggerType;
		private Label label1;
		private TextBox TextBox_TriggerTime;
		private Label label2;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private TextBox TextBox_Repeat;
		private CheckBox CheckBox_Repeat;
		private GroupBox groupBox4;
		private TextBox TextBox_Name;
		private System.ComponentModel.Container components = null;
		
		public EditAutomatedSaleEmailDialog ()
		{
			InitializeComponent();
		}
		
		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Builds and lays out the controls and connects their events. Inside this method, the
		/// local resources is a ComponentResourceManager used only for the form icon, not the image
		/// field of the same name.
		/// </summary>
		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditAutomatedSaleEmailDialog));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.Button_OK = new System.Windows.Forms.Button();
			this.ComboBox_TriggerType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.TextBox_TriggerTime = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.TextBox_Repeat = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ListBox_TriggerList = new System.Windows.Forms.ListBox();
			this.CheckBox_IgnoreFlagged = new System.Windows.Forms.CheckBox();
			this.CheckBox_IgnoreCompleted = new System.Windows.Forms.CheckBox();
			this.Label_TriggerDescription = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.TextBox_RepeatCount = new System.Windows.Forms.TextBox();
			this.CheckBox_Repeat = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ComboBox_EmailTemplate = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.CheckBox_Enabled = new System.Windows.Forms.CheckBox();
			this.TextBox_Name = new System.Windows.Forms.TextBox();
			this.panel1.SuspendLayout();
			this.panel5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 345);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(461, 32);
			this.panel1.TabIndex = 5;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.Button_Cancel);
			this.panel5.Controls.Add(this.Button_OK);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(251, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(210, 32);
			this.panel5.TabIndex = 3;
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.Location = new System.Drawing.Point(109, 0);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
			this.Button_Cancel.TabIndex = 51;
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.Location = new System.Drawing.Point(13, 0);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(90, 26);
			this.Button_OK.TabIndex = 50;
			this.Button_OK.Text = " Done ";
			this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_OK.UseVisualStyleBackColor = true;
			// 
			// ComboBox_TriggerType
			// 
			this.ComboBox_TriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_TriggerType.FormattingEnabled = true;
			this.ComboBox_TriggerType.Location = new System.Drawing.Point(58, 17);
			this.ComboBox_TriggerType.Name = "ComboBox_TriggerType";
			this.ComboBox_TriggerType.Size = new System.Drawing.Size(337, 21);
			this.ComboBox_TriggerType.TabIndex = 10;
			this.ComboBox_TriggerType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_TriggerType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "Trigger:";
			// 
			// TextBox_TriggerTime
			// 
			this.TextBox_TriggerTime.Enabled = false;
			this.TextBox_TriggerTime.Location = new System.Drawing.Point(109, 75);
			// Three characters allow at most 999 typed days. A minus sign still fits, which is why
			// the closing handler tests for negative values.
			this.TextBox_TriggerTime.MaxLength = 3;
			this.TextBox_TriggerTime.Name = "TextBox_TriggerTime";
			this.TextBox_TriggerTime.Size = new System.Drawing.Size(40, 20);
			this.TextBox_TriggerTime.TabIndex = 11;
			this.TextBox_TriggerTime.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 78);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(94, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "Days Until Trigger:";
			// 
			// TextBox_Repeat
			// 
			this.TextBox_Repeat.Enabled = false;
			this.TextBox_Repeat.Location = new System.Drawing.Point(131, 18);
			this.TextBox_Repeat.MaxLength = 2;
			this.TextBox_Repeat.Name = "TextBox_Repeat";
			this.TextBox_Repeat.Size = new System.Drawing.Size(32, 20);
			this.TextBox_Repeat.TabIndex = 22;
			// This default and the count default of 2 stay in place whenever the loaded row has no
			// repeat period.
			this.TextBox_Repeat.Text = "3";
			this.TextBox_Repeat.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ListBox_TriggerList);
			this.groupBox1.Controls.Add(this.CheckBox_IgnoreFlagged);
			this.groupBox1.Controls.Add(this.CheckBox_IgnoreCompleted);
			this.groupBox1.Controls.Add(this.Label_TriggerDescription);
			this.groupBox1.Controls.Add(this.ComboBox_TriggerType);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.TextBox_TriggerTime);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(12, 69);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(438, 154);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Trigger";
			// 
			// ListBox_TriggerList
			// 
			this.ListBox_TriggerList.FormattingEnabled = true;
			this.ListBox_TriggerList.Location = new System.Drawing.Point(157, 75);
			this.ListBox_TriggerList.Name = "ListBox_TriggerList";
			this.ListBox_TriggerList.ScrollAlwaysVisible = true;
			// MultiSimple lets several shipping methods be toggled on by single clicks. Their IDs
			// are saved together as the comma separated IDList.
			this.ListBox_TriggerList.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.ListBox_TriggerList.Size = new System.Drawing.Size(270, 69);
			this.ListBox_TriggerList.TabIndex = 14;
			// Starts hidden and is shown only for the NoAddress trigger. The ignore completed box
			// starts hidden and is shown only for NoFeedback.
			this.ListBox_TriggerList.Visible = false;
			this.ListBox_TriggerList.SelectedIndexChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_IgnoreFlagged
			// 
			this.CheckBox_IgnoreFlagged.AutoSize = true;
			// Stays disabled, like the trigger time box, until a trigger type is chosen. The
			// trigger type handler enables both.
			this.CheckBox_IgnoreFlagged.Enabled = false;
			this.CheckBox_IgnoreFlagged.Location = new System.Drawing.Point(16, 122);
			this.CheckBox_IgnoreFlagged.Name = "CheckBox_IgnoreFlagged";
			this.CheckBox_IgnoreFlagged.Size = new System.Drawing.Size(121, 17);
			this.CheckBox_IgnoreFlagged.TabIndex = 13;
			this.CheckBox_IgnoreFlagged.Text = "Ignore flagged sales";
			this.CheckBox_IgnoreFlagged.UseVisualStyleBackColor = true;
			this.CheckBox_IgnoreFlagged.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_IgnoreCompleted
			// 
			this.CheckBox_IgnoreCompleted.AutoSize = true;
			this.CheckBox_IgnoreCompleted.Location = new System.Drawing.Point(16, 102);
			this.CheckBox_IgnoreCompleted.Name = "CheckBox_IgnoreCompleted";
			this.CheckBox_IgnoreCompleted.Size = new System.Drawing.Size(135, 17);
			this.CheckBox_IgnoreCompleted.TabIndex = 12;
			this.CheckBox_IgnoreCompleted.Text = "Ignore completed sales";
			this.CheckBox_IgnoreCompleted.UseVisualStyleBackColor = true;
			this.CheckBox_IgnoreCompleted.Visible = false;
			this.CheckBox_IgnoreCompleted.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// Label_TriggerDescription
			// 
			this.Label_TriggerDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Label_TriggerDescription.Location = new System.Drawing.Point(10, 43);
			this.Label_TriggerDescription.Name = "Label_TriggerDescription";
			this.Label_TriggerDescription.Size = new System.Drawing.Size(420, 26);
			this.Label_TriggerDescription.TabIndex = 10;
			this.Label_TriggerDescription.Text = "Please select a trigger.";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.TextBox_RepeatCount);
			this.groupBox2.Controls.Add(this.TextBox_Repeat);
			this.groupBox2.Controls.Add(this.CheckBox_Repeat);
			this.groupBox2.Location = new System.Drawing.Point(11, 225);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(438, 49);
			this.groupBox2.TabIndex = 13;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Repeat";
			// 
			// TextBox_RepeatCount
			// 
			this.TextBox_RepeatCount.Enabled = false;
			this.TextBox_RepeatCount.Location = new System.Drawing.Point(280, 18);
			this.TextBox_RepeatCount.MaxLength = 2;
			this.TextBox_RepeatCount.Name = "TextBox_RepeatCount";
			this.TextBox_RepeatCount.Size = new System.Drawing.Size(32, 20);
			this.TextBox_RepeatCount.TabIndex = 23;
			this.TextBox_RepeatCount.Text = "2";
			this.TextBox_RepeatCount.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_Repeat
			// 
			this.CheckBox_Repeat.AutoSize = true;
			this.CheckBox_Repeat.Location = new System.Drawing.Point(12, 20);
			this.CheckBox_Repeat.Name = "CheckBox_Repeat";
			this.CheckBox_Repeat.Size = new System.Drawing.Size(351, 17);
			this.CheckBox_Repeat.TabIndex = 21;
			this.CheckBox_Repeat.Text = "Repeat trigger every              days (for a maximum of              repeats)";
			this.CheckBox_Repeat.UseVisualStyleBackColor = true;
			this.CheckBox_Repeat.CheckedChanged += new System.EventHandler(this.CheckBox_Repeat_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.ComboBox_EmailTemplate);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Location = new System.Drawing.Point(11, 280);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(438, 54);
			this.groupBox3.TabIndex = 14;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Email";
			// 
			// ComboBox_EmailTemplate
			// 
			this.ComboBox_EmailTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_EmailTemplate.FormattingEnabled = true;
			this.ComboBox_EmailTemplate.Location = new System.Drawing.Point(60, 20);
			this.ComboBox_EmailTemplate.Name = "ComboBox_EmailTemplate";
			this.ComboBox_EmailTemplate.Size = new System.Drawing.Size(335, 21);
			this.ComboBox_EmailTemplate.TabIndex = 30;
			this.ComboBox_EmailTemplate.SelectedIndexChanged += new System.EventHandler(this.TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(4, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "Template:";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.CheckBox_Enabled);
			this.groupBox4.Controls.Add(this.TextBox_Name);
			this.groupBox4.Location = new System.Drawing.Point(11, 11);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(439, 52);
			this.groupBox4.TabIndex = 15;
			this.groupBox4.TabStop = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 22);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(38, 13);
			this.label4.TabIndex = 14;
			this.label4.Text = "Name:";
			// 
			// CheckBox_Enabled
			// 
			this.CheckBox_Enabled.AutoSize = true;
			this.CheckBox_Enabled.Location = new System.Drawing.Point(318, 22);
			this.CheckBox_Enabled.Name = "CheckBox_Enabled";
			this.CheckBox_Enabled.Size = new System.Drawing.Size(65, 17);
			this.CheckBox_Enabled.TabIndex = 2;
			this.CheckBox_Enabled.Text = "Enabled";
			this.CheckBox_Enabled.UseVisualStyleBackColor = true;
			this.CheckBox_Enabled.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// TextBox_Name
			// 
			this.TextBox_Name.Location = new System.Drawing.Point(50, 19);
			this.TextBox_Name.MaxLength = 100;
			this.TextBox_Name.Name = "TextBox_Name";
			this.TextBox_Name.Size = new System.Drawing.Size(185, 20);
			this.TextBox_Name.TabIndex = 1;
			this.TextBox_Name.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// EditAutomatedSaleEmailDialog
			// 
			this.AcceptButton = this.Button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size(461, 377);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditAutomatedSaleEmailDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit Automated Sale Email";
			this.Load += new System.EventHandler(this.EditAutomatedSaleEmailDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditAutomatedSaleEmailDialog_FormClosing);
			this.panel1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
		}
		
		#endregion
		
		/// <summary>
		/// Fills the pick lists, then copies the row into the controls, and last restores the
		/// shipping method selection. Order matters here: setting the trigger type index runs
		/// ComboBox_TriggerType_SelectedIndexChanged, which clears the list selection, so the
		/// IDList selection has to be applied after it.
		/// </summary>
		private void EditAutomatedSaleEmailDialog_Load (object sender, EventArgs e)
		{
			// Assigned here, not in the constructor, so the button images are created only when
			// the form is actually shown.
			resources = new AuctionManagerResources.Images();
			Button_OK.Image = resources.image_button_ok;
			Button_Cancel.Image = resources.image_button_cancel;
			
			AutomatedSaleEmail.TriggerData trigger_data = new AutomatedSaleEmail.TriggerData();
			// Items are added in TriggerData order, so the selected index is the TriggerType value
			// saved on closing and looked up in ComboBox_TriggerType_SelectedIndexChanged.
			for (int i = 0; i < trigger_data.Data.Length; ++i)
				ComboBox_TriggerType.Items.Add(trigger_data.Data[i].Label);
			
			// Templates are listed by label in table order. On save, the chosen label is matched
			// back to a row ID.
			for (int i = 0; i < data.databaseDataSet.EmailTemplates.Rows.Count; ++i)
				ComboBox_EmailTemplate.Items.Add(data.databaseDataSet.EmailTemplates.Rows[i]["Label"]);
			
			CheckBox_Enabled.Checked = Utilities.Ddb.GetBoolValue(automated_email, "Enabled");
			TextBox_Name.Text = Utilities.Ddb.GetStrValue(automated_email, "Label");
			// The stored TriggerType is used directly as the list position. This raises the
			// selection changed handler, which shows or hides the trigger specific controls.
			ComboBox_TriggerType.SelectedIndex = Utilities.Ddb.GetIntValue(automated_email, "TriggerType");
			TextBox_TriggerTime.Text = "" + Utilities.Ddb.GetIntValue(automated_email, "TriggerTime");
			
			// A positive period means repeating is on. When repeating is off, the closing handler
			// stores -1. With a period of 0 or -1 the checkbox stays clear, and the text boxes
			// keep their designer defaults.
			int repeat = Utilities.Ddb.GetIntValue(automated_email, "RepeatPeriod");
			if (repeat > 0) {
				CheckBox_Repeat.Checked = true;
				TextBox_Repeat.Text = "" + repeat;
				
				int repeat_count = Utilities.Ddb.GetIntValue(automated_email, "RepeatCount");
				// A stored count of 0 or less leaves the default "2" in the box.
				if (repeat_count > 0)
					TextBox_RepeatCount.Text = "" + repeat_count;
			}
			CheckBox_IgnoreCompleted.Checked = Utilities.Ddb.GetBoolValue(automated_email, "IgnoreCompleted");
			CheckBox_IgnoreFlagged.Checked = Utilities.Ddb.GetBoolValue(automated_email, "IgnoreFlagged");
			
			DataRow[] rows;
			// Turns the stored template ID back into its label. Because the combo is a
			// DropDownList, setting Text selects the item with that label. If no template matches,
			// nothing is selected.
			rows = data.databaseDataSet.EmailTemplates.Select("ID = '" + automated_email["EmailTemplateID"] + "'");
			if (rows.Length > 0)
				ComboBox_EmailTemplate.Text = Utilities.Ddb.GetStrValue(rows[0], "Label");
			
			ListBox_TriggerList.Items.Clear();
			// An empty filter returns every shipping method.
			rows = data.databaseDataSet.ShippingMethods.Select("");
			for (int i = 0; i < rows.Length; ++i)
				ListBox_TriggerList.Items.Add("" + rows[i]["Label"]);
			// IDList holds comma separated IDs, for example "3,7". It is placed in an IN filter,
			// so Select becomes "ID IN (3,7)", and each matching label is then selected in the
			// list.
			if (Utilities.Ddb.GetStrValue(automated_email, "IDList").Length > 0) {
				rows = data.databaseDataSet.ShippingMethods.Select("ID IN (" + automated_email["IDList"] + ")");
				for (int i = 0; i < rows.Length; ++i)
					ListBox_TriggerList.SelectedItems.Add(rows[i]["Label"]);
			}
			
			// Clears the flag that all the control assignments above just set, so only edits made
			// by the user count as changes.
			changed = false;
		}
		
		/// <summary>
		/// Does nothing when changed is false. For a cancel with edits, it confirms the discard.
		/// For an accept with edits, it checks the inputs, keeps the form open on any failure by
		/// setting e.Cancel, and otherwise writes every field back into the row.
		/// </summary>
		private void EditAutomatedSaleEmailDialog_FormClosing (object sender, FormClosingEventArgs e)
		{
			string idlist;
			DataRow[] rows = null;
			
			if (changed) {
				if (DialogResult == System.Windows.Forms.DialogResult.Cancel) {
					// Choosing Cancel in the message box keeps the dialog open with the edits
					// intact. Choosing OK lets it close, and the row is left untouched.
					if (MessageBox.Show("You will lose your changes. Are you sure?", "Cancel Changes", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
						e.Cancel = true;
				} else {
					// The numeric checks run only for an enabled rule, so a disabled rule can be
					// saved with a negative trigger time or a zero repeat period.
					if (CheckBox_Enabled.Checked) {
						if (Utilities.Strings.ToInt(TextBox_TriggerTime.Text) < 0) {
							MessageBox.Show("The trigger time is invalid", "Data Error");
							e.Cancel = true;
							return;
						} else if (CheckBox_Repeat.Checked && Utilities.Strings.ToInt(TextBox_Repeat.Text) < 1) {
							MessageBox.Show("The repeat period must be 1 or greater if enabled", "Data Error");
							e.Cancel = true;
							return;
						} else if (CheckBox_Repeat.Checked && Utilities.Strings.ToInt(TextBox_RepeatCount.Text) < 1) {
							MessageBox.Show("The repeat count must be 1 or greater if enabled", "Data Error");
							e.Cancel = true;
							return;
						}
					}
					// These two selections are required whether or not the rule is enabled.
					if (ComboBox_TriggerType.SelectedIndex < 0) {
						MessageBox.Show("You must select a trigger!", "Data Error");
						e.Cancel = true;
					} else if (ComboBox_EmailTemplate.SelectedIndex < 0) {
						MessageBox.Show("You must select an email template!", "Data Error");
						e.Cancel = true;
					} else {
						// Reached only after every check has passed. No column is written until
						// then, so a failed check never leaves the row half updated.
						automated_email["Enabled"] = CheckBox_Enabled.Checked;
						automated_email["Label"] = TextBox_Name.Text;
						automated_email["TriggerType"] = ComboBox_TriggerType.SelectedIndex;
						automated_email["TriggerTime"] = Utilities.Strings.ToInt(TextBox_TriggerTime.Text);
						
						int repeat;
						// Example: with repeat unchecked, RepeatPeriod becomes -1, while
						// RepeatCount below is still taken from its box, for example the default
						// 2.
						if (CheckBox_Repeat.Checked)
							repeat = Utilities.Strings.ToInt(TextBox_Repeat.Text);
						else
							repeat = -1;
						
						automated_email["RepeatPeriod"] = repeat;
						automated_email["RepeatCount"] = Utilities.Strings.ToInt(TextBox_RepeatCount.Text);
						automated_email["IgnoreCompleted"] = CheckBox_IgnoreCompleted.Checked;
						automated_email["IgnoreFlagged"] = CheckBox_IgnoreFlagged.Checked;
						
						// Quotes are doubled for the DataTable filter syntax, so a label O'Brien
						// becomes the filter Label = 'O''Brien'. If labels are duplicated, the
						// first matching row's ID is used.
						rows = data.databaseDataSet.EmailTemplates.Select("Label = '" + ComboBox_EmailTemplate.Text.Replace("'", "''") + "'");
						// -1 is stored when the selected label no longer matches any template row.
						if (rows.Length > 0)
							automated_email["EmailTemplateID"] = rows[0]["ID"];
						else
							automated_email["EmailTemplateID"] = -1;
						
						// Builds the comma list without a leading comma: the separator is added
						// only once idlist already has an entry. Example: selections with IDs 3
						// and 7 give "3,7".
						idlist = "";
						for (int i = 0; i < ListBox_TriggerList.SelectedItems.Count; ++i) {
							rows = data.databaseDataSet.ShippingMethods.Select("Label = '" + ListBox_TriggerList.SelectedItems[i].ToString().Replace("'", "''") + "'");
							// A label that matches no row, or more than one row, is skipped, so
							// its method is left out of the saved list.
							if (rows.Length == 1) {
								if (idlist.Length > 0)
									idlist = idlist + ",";
								idlist = idlist + "" + rows[0]["ID"];
							}
						}
						// Always written, even for trigger types whose list is hidden. It is empty
						// when nothing is selected, and Load then skips the IN lookup.
						automated_email["IDList"] = idlist;
					}
				}
			}
		}
		
		/// <summary>
		/// The period and count boxes can be typed in only while repeating is checked. Their text
		/// is kept when the box is unchecked.
		/// </summary>
		private void CheckBox_Repeat_CheckedChanged (object sender, EventArgs e)
		{
			TextBox_Repeat.Enabled = CheckBox_Repeat.Checked;
			TextBox_RepeatCount.Enabled = CheckBox_Repeat.Checked;
			changed = true;
		}
		
		/// <summary>
		/// One handler shared by the text boxes, checkboxes, template combo and shipping list. Any
		/// edit in them marks the dialog as changed.
		/// </summary>
		private void TextChanged (object sender, EventArgs e)
		{
			changed = true;
		}
		
		/// <summary>
		/// Fetches the trigger table again and indexes it by the selected position, which must
		/// match the order Load used to fill the combo. It then shows the description and turns the
		/// trigger specific controls on or off.
		/// </summary>
		private void ComboBox_TriggerType_SelectedIndexChanged (object sender, EventArgs e)
		{
			AutomatedSaleEmail.TriggerData trigger_data = new AutomatedSaleEmail.TriggerData();
			Label_TriggerDescription.Text = trigger_data.Data[ComboBox_TriggerType.SelectedIndex].Description;
			CheckBox_IgnoreFlagged.Enabled = true;
			TextBox_TriggerTime.Enabled = true;
			// Example: selecting the NoFeedback entry shows the ignore completed box and hides the
			// shipping list. Selecting NoAddress does the reverse.
			CheckBox_IgnoreCompleted.Visible = (ComboBox_TriggerType.SelectedIndex == AutomatedSaleEmail.TriggerTypes.NoFeedback);
			ListBox_TriggerList.Visible = (ComboBox_TriggerType.SelectedIndex == AutomatedSaleEmail.TriggerTypes.NoAddress);
			// Switching trigger type drops any shipping method selection. This is why Load
			// restores IDList only after it sets the trigger type.
			ListBox_TriggerList.ClearSelected();
			changed = true;
		}
	}
}

namespace AuctionManager
{
    partial class ReminderDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReminderDialog));
            this.Button_ChooseCard = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.Button_Edit = new System.Windows.Forms.Button();
            this.Button_Postpone = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ListBox_Users = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ComboBox_RescheduleType = new System.Windows.Forms.ComboBox();
            this.TextBox_RescheduleQuantity = new System.Windows.Forms.TextBox();
            this.CheckBox_Reschedule = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CheckBox_Priority = new System.Windows.Forms.CheckBox();
            this.DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.Label_LinkInfo = new System.Windows.Forms.Label();
            this.TextBox_Reminder = new System.Windows.Forms.TextBox();
            this.Panel_Right = new System.Windows.Forms.Panel();
            this.Button_ChooseAuction = new System.Windows.Forms.Button();
            this.PictureBox_Priority = new System.Windows.Forms.PictureBox();
            this.Button_ChooseSale = new System.Windows.Forms.Button();
            this.Button_ChoosePart = new System.Windows.Forms.Button();
            this.Panel_Text = new System.Windows.Forms.Panel();
            this.Panel_Settings = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Panel_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Priority)).BeginInit();
            this.Panel_Text.SuspendLayout();
            this.Panel_Settings.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button_ChooseCard
            // 
            this.Button_ChooseCard.Location = new System.Drawing.Point(6, 8);
            this.Button_ChooseCard.Name = "Button_ChooseCard";
            this.Button_ChooseCard.Size = new System.Drawing.Size(100, 26);
            this.Button_ChooseCard.TabIndex = 10;
            this.Button_ChooseCard.Text = "Choose Card";
            this.Button_ChooseCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_ChooseCard.UseVisualStyleBackColor = true;
            this.Button_ChooseCard.Click += new System.EventHandler(this.Button_ChooseCard_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 378);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(734, 34);
            this.panel2.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.Button_Edit);
            this.panel5.Controls.Add(this.Button_Postpone);
            this.panel5.Controls.Add(this.Button_Cancel);
            this.panel5.Controls.Add(this.Button_OK);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(344, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(390, 34);
            this.panel5.TabIndex = 2;
            // 
            // Button_Edit
            // 
            this.Button_Edit.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.Button_Edit.Location = new System.Drawing.Point(101, 1);
            this.Button_Edit.Name = "Button_Edit";
            this.Button_Edit.Size = new System.Drawing.Size(90, 26);
            this.Button_Edit.TabIndex = 16;
            this.Button_Edit.Text = "  Edit ";
            this.Button_Edit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Edit.UseVisualStyleBackColor = true;
            // 
            // Button_Postpone
            // 
            this.Button_Postpone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_Postpone.Location = new System.Drawing.Point(3, 1);
            this.Button_Postpone.Name = "Button_Postpone";
            this.Button_Postpone.Size = new System.Drawing.Size(92, 26);
            this.Button_Postpone.TabIndex = 15;
            this.Button_Postpone.Text = " Postpone";
            this.Button_Postpone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Postpone.UseVisualStyleBackColor = true;
            this.Button_Postpone.Click += new System.EventHandler(this.Button_Postpone_Click);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(293, 2);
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
            this.Button_OK.Location = new System.Drawing.Point(197, 2);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 26);
            this.Button_OK.TabIndex = 17;
            this.Button_OK.Text = "  Done";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ListBox_Users);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ComboBox_RescheduleType);
            this.groupBox1.Controls.Add(this.TextBox_RescheduleQuantity);
            this.groupBox1.Controls.Add(this.CheckBox_Reschedule);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.CheckBox_Priority);
            this.groupBox1.Controls.Add(this.DateTimePicker);
            this.groupBox1.Controls.Add(this.Label_LinkInfo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(6, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(612, 90);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // ListBox_Users
            // 
            this.ListBox_Users.FormattingEnabled = true;
            this.ListBox_Users.Location = new System.Drawing.Point(414, 13);
            this.ListBox_Users.Name = "ListBox_Users";
            this.ListBox_Users.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ListBox_Users.Size = new System.Drawing.Size(192, 69);
            this.ListBox_Users.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(375, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Users:";
            // 
            // ComboBox_RescheduleType
            // 
            this.ComboBox_RescheduleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_RescheduleType.Enabled = false;
            this.ComboBox_RescheduleType.FormattingEnabled = true;
            this.ComboBox_RescheduleType.Items.AddRange(new object[] {
            "Hours",
            "Days",
            "Weeks"});
            this.ComboBox_RescheduleType.Location = new System.Drawing.Point(189, 39);
            this.ComboBox_RescheduleType.Name = "ComboBox_RescheduleType";
            this.ComboBox_RescheduleType.Size = new System.Drawing.Size(120, 21);
            this.ComboBox_RescheduleType.TabIndex = 6;
            this.ComboBox_RescheduleType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // TextBox_RescheduleQuantity
            // 
            this.TextBox_RescheduleQuantity.Enabled = false;
            this.TextBox_RescheduleQuantity.Location = new System.Drawing.Point(122, 39);
            this.TextBox_RescheduleQuantity.Name = "TextBox_RescheduleQuantity";
            this.TextBox_RescheduleQuantity.Size = new System.Drawing.Size(60, 20);
            this.TextBox_RescheduleQuantity.TabIndex = 5;
            // 
            // CheckBox_Reschedule
            // 
            this.CheckBox_Reschedule.AutoSize = true;
            this.CheckBox_Reschedule.Location = new System.Drawing.Point(11, 41);
            this.CheckBox_Reschedule.Name = "CheckBox_Reschedule";
            this.CheckBox_Reschedule.Size = new System.Drawing.Size(112, 17);
            this.CheckBox_Reschedule.TabIndex = 4;
            this.CheckBox_Reschedule.Text = "Reschedule every";
            this.CheckBox_Reschedule.UseVisualStyleBackColor = true;
            this.CheckBox_Reschedule.CheckedChanged += new System.EventHandler(this.CheckBox_Reschedule_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Remind me on:";
            // 
            // CheckBox_Priority
            // 
            this.CheckBox_Priority.AutoSize = true;
            this.CheckBox_Priority.Location = new System.Drawing.Point(258, 13);
            this.CheckBox_Priority.Name = "CheckBox_Priority";
            this.CheckBox_Priority.Size = new System.Drawing.Size(115, 17);
            this.CheckBox_Priority.TabIndex = 2;
            this.CheckBox_Priority.Text = "This is High Priority";
            this.CheckBox_Priority.UseVisualStyleBackColor = true;
            this.CheckBox_Priority.CheckedChanged += new System.EventHandler(this.CheckBox_Priority_CheckedChanged);
            // 
            // DateTimePicker
            // 
            this.DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimePicker.Location = new System.Drawing.Point(88, 12);
            this.DateTimePicker.Name = "DateTimePicker";
            this.DateTimePicker.Size = new System.Drawing.Size(161, 20);
            this.DateTimePicker.TabIndex = 1;
            // 
            // Label_LinkInfo
            // 
            this.Label_LinkInfo.AutoSize = true;
            this.Label_LinkInfo.Location = new System.Drawing.Point(8, 67);
            this.Label_LinkInfo.Name = "Label_LinkInfo";
            this.Label_LinkInfo.Size = new System.Drawing.Size(187, 13);
            this.Label_LinkInfo.TabIndex = 0;
            this.Label_LinkInfo.Text = "This reminder is not linked to anything.";
            // 
            // TextBox_Reminder
            // 
            this.TextBox_Reminder.AcceptsReturn = true;
            this.TextBox_Reminder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_Reminder.Location = new System.Drawing.Point(6, 4);
            this.TextBox_Reminder.MaxLength = 5000;
            this.TextBox_Reminder.Multiline = true;
            this.TextBox_Reminder.Name = "TextBox_Reminder";
            this.TextBox_Reminder.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_Reminder.Size = new System.Drawing.Size(612, 274);
            this.TextBox_Reminder.TabIndex = 8;
            // 
            // Panel_Right
            // 
            this.Panel_Right.Controls.Add(this.Button_ChooseCard);
            this.Panel_Right.Controls.Add(this.Button_ChooseAuction);
            this.Panel_Right.Controls.Add(this.PictureBox_Priority);
            this.Panel_Right.Controls.Add(this.Button_ChooseSale);
            this.Panel_Right.Controls.Add(this.Button_ChoosePart);
            this.Panel_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel_Right.Location = new System.Drawing.Point(622, 0);
            this.Panel_Right.Name = "Panel_Right";
            this.Panel_Right.Size = new System.Drawing.Size(112, 378);
            this.Panel_Right.TabIndex = 4;
            // 
            // Button_ChooseAuction
            // 
            this.Button_ChooseAuction.Location = new System.Drawing.Point(6, 101);
            this.Button_ChooseAuction.Name = "Button_ChooseAuction";
            this.Button_ChooseAuction.Size = new System.Drawing.Size(100, 26);
            this.Button_ChooseAuction.TabIndex = 12;
            this.Button_ChooseAuction.Text = "Choose Auction";
            this.Button_ChooseAuction.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_ChooseAuction.UseVisualStyleBackColor = true;
            // 
            // PictureBox_Priority
            // 
            this.PictureBox_Priority.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PictureBox_Priority.BackgroundImage")));
            this.PictureBox_Priority.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PictureBox_Priority.Location = new System.Drawing.Point(6, 133);
            this.PictureBox_Priority.Name = "PictureBox_Priority";
            this.PictureBox_Priority.Size = new System.Drawing.Size(100, 80);
            this.PictureBox_Priority.TabIndex = 7;
            this.PictureBox_Priority.TabStop = false;
            this.PictureBox_Priority.Visible = false;
            // 
            // Button_ChooseSale
            // 
            this.Button_ChooseSale.Location = new System.Drawing.Point(6, 39);
            this.Button_ChooseSale.Name = "Button_ChooseSale";
            this.Button_ChooseSale.Size = new System.Drawing.Size(100, 26);
            this.Button_ChooseSale.TabIndex = 13;
            this.Button_ChooseSale.Text = "Choose Sale";
            this.Button_ChooseSale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_ChooseSale.UseVisualStyleBackColor = true;
            this.Button_ChooseSale.Click += new System.EventHandler(this.Button_ChooseSale_Click);
            // 
            // Button_ChoosePart
            // 
            this.Button_ChoosePart.Location = new System.Drawing.Point(6, 70);
            this.Button_ChoosePart.Name = "Button_ChoosePart";
            this.Button_ChoosePart.Size = new System.Drawing.Size(100, 26);
            this.Button_ChoosePart.TabIndex = 11;
            this.Button_ChoosePart.Text = "Choose Part";
            this.Button_ChoosePart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_ChoosePart.UseVisualStyleBackColor = true;
            this.Button_ChoosePart.Click += new System.EventHandler(this.Button_ChoosePart_Click);
            // 
            // Panel_Text
            // 
            this.Panel_Text.Controls.Add(this.TextBox_Reminder);
            this.Panel_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Text.Location = new System.Drawing.Point(0, 96);
            this.Panel_Text.Name = "Panel_Text";
            this.Panel_Text.Padding = new System.Windows.Forms.Padding(6, 4, 4, 4);
            this.Panel_Text.Size = new System.Drawing.Size(622, 282);
            this.Panel_Text.TabIndex = 6;
            // 
            // Panel_Settings
            // 
            this.Panel_Settings.Controls.Add(this.groupBox1);
            this.Panel_Settings.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Settings.Location = new System.Drawing.Point(0, 0);
            this.Panel_Settings.Name = "Panel_Settings";
            this.Panel_Settings.Padding = new System.Windows.Forms.Padding(6, 2, 4, 4);
            this.Panel_Settings.Size = new System.Drawing.Size(622, 96);
            this.Panel_Settings.TabIndex = 7;
            // 
            // ReminderDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(734, 412);
            this.Controls.Add(this.Panel_Text);
            this.Controls.Add(this.Panel_Settings);
            this.Controls.Add(this.Panel_Right);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(750, 350);
            this.Name = "ReminderDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Edit Reminder";
            this.Load += new System.EventHandler(this.ReminderDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReminderDialog_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Panel_Right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Priority)).EndInit();
            this.Panel_Text.ResumeLayout(false);
            this.Panel_Text.PerformLayout();
            this.Panel_Settings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox ListBox_Users;
        private System.Windows.Forms.Button Button_ChooseSale;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Button_Edit;
        private System.Windows.Forms.Button Button_ChooseCard;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox TextBox_Reminder;
        private System.Windows.Forms.Panel Panel_Right;
        private System.Windows.Forms.DateTimePicker DateTimePicker;
        private System.Windows.Forms.Label Label_LinkInfo;
        private System.Windows.Forms.CheckBox CheckBox_Priority;
        private System.Windows.Forms.Button Button_ChoosePart;
        private System.Windows.Forms.Button Button_ChooseAuction;
        private System.Windows.Forms.Button Button_Postpone;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel Panel_Text;
        private System.Windows.Forms.PictureBox PictureBox_Priority;
        private System.Windows.Forms.Panel Panel_Settings;
        private System.Windows.Forms.TextBox TextBox_RescheduleQuantity;
        private System.Windows.Forms.CheckBox CheckBox_Reschedule;
        private System.Windows.Forms.ComboBox ComboBox_RescheduleType;
    }
}

/*
 * A dialog for editing one scheduled time. Load copies the caller's ScheduledTime into a date-time
 * picker and a repeat-days box, and FormClosing writes them back only when the dialog closes with
 * OK. The days box is usable only while Repeat is ticked, and CheckedChanged keeps the two in
 * step.
 */
using System;
using System.Windows.Forms;

namespace AuctionManager
{
    /// <summary>
    /// Edits one scheduled time of a listing template. The caller sets reminder before showing
    /// the dialog and, after OK, reads the same object back; Cancel leaves it untouched. Enabled
    /// is left as it is: the template dialog's tick list sets it.
    /// </summary>
    public class EditScheduleDialog : Form
    {
        public ScheduledTime reminder;

        AuctionManagerResources.Images resources;

        private System.Windows.Forms.Panel Panel_Bottom;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Label Label_Time;
        private System.Windows.Forms.DateTimePicker DateTimePicker_Time;
        private System.Windows.Forms.CheckBox CheckBox_Repeat;
        private System.Windows.Forms.NumericUpDown NumericUpDown_RepeatDays;
        private System.Windows.Forms.Label Label_Days;
        private System.ComponentModel.Container components = null;

        public EditScheduleDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Panel_Bottom = new System.Windows.Forms.Panel();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Label_Time = new System.Windows.Forms.Label();
            this.DateTimePicker_Time = new System.Windows.Forms.DateTimePicker();
            this.CheckBox_Repeat = new System.Windows.Forms.CheckBox();
            this.NumericUpDown_RepeatDays = new System.Windows.Forms.NumericUpDown();
            this.Label_Days = new System.Windows.Forms.Label();
            this.Panel_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_RepeatDays)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Bottom
            // 
            this.Panel_Bottom.Controls.Add(this.Button_OK);
            this.Panel_Bottom.Controls.Add(this.Button_Cancel);
            this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Bottom.Location = new System.Drawing.Point(0, 74);
            this.Panel_Bottom.Name = "Panel_Bottom";
            this.Panel_Bottom.Size = new System.Drawing.Size(284, 32);
            this.Panel_Bottom.TabIndex = 5;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(88, 0);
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
            this.Button_Cancel.Location = new System.Drawing.Point(184, 0);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
            this.Button_Cancel.TabIndex = 1;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Label_Time
            // 
            this.Label_Time.Location = new System.Drawing.Point(12, 15);
            this.Label_Time.Name = "Label_Time";
            this.Label_Time.Size = new System.Drawing.Size(80, 16);
            this.Label_Time.TabIndex = 0;
            this.Label_Time.Text = "Date and time:";
            // 
            // DateTimePicker_Time
            // 
            this.DateTimePicker_Time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimePicker_Time.Location = new System.Drawing.Point(98, 12);
            this.DateTimePicker_Time.Name = "DateTimePicker_Time";
            this.DateTimePicker_Time.Size = new System.Drawing.Size(176, 20);
            this.DateTimePicker_Time.TabIndex = 1;
            // 
            // CheckBox_Repeat
            // 
            this.CheckBox_Repeat.Location = new System.Drawing.Point(12, 42);
            this.CheckBox_Repeat.Name = "CheckBox_Repeat";
            this.CheckBox_Repeat.Size = new System.Drawing.Size(94, 20);
            this.CheckBox_Repeat.TabIndex = 2;
            this.CheckBox_Repeat.Text = "Repeat every";
            this.CheckBox_Repeat.UseVisualStyleBackColor = true;
            this.CheckBox_Repeat.CheckedChanged += new System.EventHandler(this.CheckBox_Repeat_CheckedChanged);
            // 
            // NumericUpDown_RepeatDays
            // 
            this.NumericUpDown_RepeatDays.Location = new System.Drawing.Point(110, 42);
            this.NumericUpDown_RepeatDays.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.NumericUpDown_RepeatDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDown_RepeatDays.Name = "NumericUpDown_RepeatDays";
            this.NumericUpDown_RepeatDays.Size = new System.Drawing.Size(60, 20);
            this.NumericUpDown_RepeatDays.TabIndex = 3;
            this.NumericUpDown_RepeatDays.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // Label_Days
            // 
            this.Label_Days.Location = new System.Drawing.Point(176, 45);
            this.Label_Days.Name = "Label_Days";
            this.Label_Days.Size = new System.Drawing.Size(60, 16);
            this.Label_Days.TabIndex = 4;
            this.Label_Days.Text = "day(s)";
            // 
            // EditScheduleDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 106);
            this.Controls.Add(this.Label_Days);
            this.Controls.Add(this.NumericUpDown_RepeatDays);
            this.Controls.Add(this.CheckBox_Repeat);
            this.Controls.Add(this.DateTimePicker_Time);
            this.Controls.Add(this.Label_Time);
            this.Controls.Add(this.Panel_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditScheduleDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Scheduled Time";
            this.Load += new System.EventHandler(this.EditScheduleDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditScheduleDialog_FormClosing);
            this.Panel_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_RepeatDays)).EndInit();
            this.ResumeLayout(false);
        }

        private void EditScheduleDialog_Load(object sender, EventArgs e)
        {
            resources = new AuctionManagerResources.Images();
            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;

            // The custom format stops at minutes, so the picker never shows seconds.
            DateTimePicker_Time.CustomFormat = " dd MMM yyyy, HH:mm";
            DateTimePicker_Time.Value = reminder.dt;
            // The repeat is edited in whole days, the unit ScheduledTime.totext shows; a one-off
            // time keeps the box's default of 7 days for when repeating is turned on.
            if (reminder.recurring && reminder.frequency.Days >= 1)
            {
                // Math.Min caps the value at the box's Maximum of 365, because a larger Value
                // would throw. For example, 400 stored days show as 365, and OK then saves 365.
                // Days also drops part days, so 36 hours shows as 1.
                NumericUpDown_RepeatDays.Value = Math.Min(reminder.frequency.Days, (int)NumericUpDown_RepeatDays.Maximum);
            }
            CheckBox_Repeat.Checked = reminder.recurring;
            // This is set directly because assigning Checked its current value, such as false on a
            // new dialog, raises no CheckedChanged.
            NumericUpDown_RepeatDays.Enabled = reminder.recurring;
        }

        private void EditScheduleDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            DateTime new_time;

            // FormClosing also runs on Cancel and on the close box, and neither of those writes
            // anything back.
            if (DialogResult == DialogResult.OK)
            {
                // The picker shows only minutes, so seconds are dropped to match what was shown.
                new_time = DateTimePicker_Time.Value;
                // For example, 14:30:45 is saved as 14:30:00.
                reminder.dt = new DateTime(new_time.Year, new_time.Month, new_time.Day, new_time.Hour, new_time.Minute, 0);
                reminder.recurring = CheckBox_Repeat.Checked;
                if (reminder.recurring)
                {
                    reminder.frequency = new TimeSpan((int)NumericUpDown_RepeatDays.Value, 0, 0, 0);
                }
                else
                {
                    // A one-off time stores a zero span.
                    reminder.frequency = new TimeSpan(0, 0, 0);
                }
                // This is called last, after dt, recurring and frequency are all set.
                reminder.text = reminder.totext();
            }
        }

        private void CheckBox_Repeat_CheckedChanged(object sender, EventArgs e)
        {
            NumericUpDown_RepeatDays.Enabled = CheckBox_Repeat.Checked;
        }
    }
}

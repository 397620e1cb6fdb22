/*
 * Collects free-text feedback and a three-way rating from image radio buttons in a modal dialog.
 * When the form closes, whether by OK, Cancel or the window frame, the FormClosing handler copies
 * the text into FeedbackText and maps the checked button to FeedbackType. Callers read those two
 * public fields after the dialog returns, and must check the dialog result themselves to tell a
 * cancel from a confirm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SqlDatabase;

namespace AuctionManager
{
    public class CustomFeedbackDialog : System.Windows.Forms.Form
    {
		private AuctionManagerResources.Images resources;

        /// <summary>
        /// Set only in FormClosing from the text box, whose MaxLength is 500, so typed input stays
        /// within 500 characters.
        /// </summary>
        public String FeedbackText;
        /// <summary>
        /// Holds one of the Negative, Neutral or Positive feedback constants, chosen in FormClosing
        /// from the checked radio button.
        /// </summary>
        public int FeedbackType;

        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Label Label;
        private System.Windows.Forms.TextBox TextBox_FeedbackText;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton RadioButton_FBBad;
        private System.Windows.Forms.RadioButton RadioButton_FBNeutral;
        private System.Windows.Forms.RadioButton RadioButton_FBGood;
        private System.ComponentModel.Container components = null;
        public CustomFeedbackDialog()
        {
            InitializeComponent();
        }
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
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Label = new System.Windows.Forms.Label();
            this.TextBox_FeedbackText = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RadioButton_FBBad = new System.Windows.Forms.RadioButton();
            this.RadioButton_FBNeutral = new System.Windows.Forms.RadioButton();
            this.RadioButton_FBGood = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(317, 191);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
            this.Button_Cancel.TabIndex = 4;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(221, 191);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 26);
            this.Button_OK.TabIndex = 3;
            this.Button_OK.Text = "  OK  ";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            
			// 
            // Label
            // 
            this.Label.AutoSize = true;
            this.Label.Location = new System.Drawing.Point(9, 40);
            this.Label.Name = "Label";
            this.Label.Size = new System.Drawing.Size(58, 13);
            this.Label.TabIndex = 5;
            this.Label.Text = "Feedback:";
            // 
            // TextBox_FeedbackText
            // 
            this.TextBox_FeedbackText.Location = new System.Drawing.Point(9, 55);
            this.TextBox_FeedbackText.MaxLength = 500;
            this.TextBox_FeedbackText.Multiline = true;
            this.TextBox_FeedbackText.Name = "TextBox_FeedbackText";
            this.TextBox_FeedbackText.Size = new System.Drawing.Size(398, 130);
            this.TextBox_FeedbackText.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.RadioButton_FBBad);
            this.panel1.Controls.Add(this.RadioButton_FBNeutral);
            this.panel1.Controls.Add(this.RadioButton_FBGood);
            this.panel1.Location = new System.Drawing.Point(12, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(153, 32);
            this.panel1.TabIndex = 6;
            // 
            // RadioButton_FBBad
            // 
            this.RadioButton_FBBad.Location = new System.Drawing.Point(111, 3);
            this.RadioButton_FBBad.Name = "RadioButton_FBBad";
            this.RadioButton_FBBad.Size = new System.Drawing.Size(40, 26);
            this.RadioButton_FBBad.TabIndex = 4;
            this.RadioButton_FBBad.UseVisualStyleBackColor = true;
            // 
            // RadioButton_FBNeutral
            // 
            this.RadioButton_FBNeutral.Location = new System.Drawing.Point(57, 3);
            this.RadioButton_FBNeutral.Name = "RadioButton_FBNeutral";
            this.RadioButton_FBNeutral.Size = new System.Drawing.Size(40, 26);
            this.RadioButton_FBNeutral.TabIndex = 3;
            this.RadioButton_FBNeutral.UseVisualStyleBackColor = true;
            
			// 
            // RadioButton_FBGood
            // 
            this.RadioButton_FBGood.Checked = true;
            this.RadioButton_FBGood.Location = new System.Drawing.Point(2, 3);
            this.RadioButton_FBGood.Name = "RadioButton_FBGood";
            this.RadioButton_FBGood.Size = new System.Drawing.Size(40, 26);
            this.RadioButton_FBGood.TabIndex = 2;
            this.RadioButton_FBGood.TabStop = true;
            this.RadioButton_FBGood.UseVisualStyleBackColor = true;

            // 
            // CustomFeedbackDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(417, 225);
            this.Controls.Add(this.TextBox_FeedbackText);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Label);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CustomFeedbackDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Place Feedback";
            this.Load += new System.EventHandler(this.CustomFeedbackDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomFeedbackDialog_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void CustomFeedbackDialog_Load(object sender, System.EventArgs e)
        {
            // Button and radio images are assigned here on Load, not in InitializeComponent, so
            // the controls carry no icons until the form is first loaded.
            resources = new AuctionManagerResources.Images();
            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;
            RadioButton_FBGood.Image = resources.image_button_tmhappy;
            RadioButton_FBNeutral.Image = resources.image_button_tmneutral;
            RadioButton_FBBad.Image = resources.image_button_tmsad;
        }

        private void CustomFeedbackDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            FeedbackText = TextBox_FeedbackText.Text;
            // The good button starts checked and all three share panel1 as one radio group, so one
            // is normally checked; the final else still makes positive the result if none is.
            if (RadioButton_FBBad.Checked)
            {
                FeedbackType = Trademe.Feedback.Negative;
            }
            else if (RadioButton_FBNeutral.Checked)
            {
                FeedbackType = Trademe.Feedback.Neutral;
            }
            else
            {
                FeedbackType = Trademe.Feedback.Positive;
            }
        }
    }
}

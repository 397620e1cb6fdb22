using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AuctionManager
{
    public class ProgressDialog : System.Windows.Forms.Form
    {
		
		/// <summary>
		/// Assigned in ProgressDialog_Load, so both stay null until the form has loaded. They bind
		/// to the (string, int) overloads.
		/// </summary>
		public ProgressDialog.updateDelegate SetMajorDelegate;
		public ProgressDialog.updateDelegate SetMinorDelegate;

        private System.Windows.Forms.Label Label_Major;
        private System.Windows.Forms.Label Label_Minor;
        private System.Windows.Forms.ProgressBar ProgressBar_Major;
        private System.Windows.Forms.ProgressBar ProgressBar_Minor;
        private System.Windows.Forms.PictureBox pictureBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public delegate void updateDelegate(string text, int val);

		/// <summary>
		/// Updates the value of the major progress bar.
		/// </summary>
		/// <param name="val">The new value. Values below 0 or above 100 will result in the bar having a 0 value.</param>
        public void set_major(int val)
        {
            // ProgressBar.Value throws outside Minimum..Maximum, which keep their defaults of 0
            // and 100 here, so out-of-range values are set to 0 instead.
            if (val < 0 || val > 100)
            {
                ProgressBar_Major.Value = 0;
            }
            else
            {
                ProgressBar_Major.Value = val;
            }
        }

		/// <summary>
		/// Updates the label and value of the major progress bar. If the provided string is the same as the one currently in the box, no refresh will be called.
		/// </summary>
		/// <param name="text">The new label.</param>
		/// <param name="val">The new value. Values below 0 or above 100 will result in the bar having a 0 value.</param>
		public void set_major(string text, int val)
		{
            // Refresh repaints at once, and it is called only when the text actually changes, not
            // on every value update.
            if (Label_Major.Text != text)
            {
                Label_Major.Text = text;
                this.Refresh();
            }
			set_major(val);
		}

        /// <summary>
        /// Updates the value of the minor progress bar. Values below 0 or above 100 will hide the minor label and box, and set the major box back to its smaller size. If the value is in range however,
		/// and the dialog is not at its larger size, then the label and box will be made visible and the major box will change to its larger size.
        /// </summary>
        /// <param name="val">The new value. Values below 0 or above 100 will hide the bar. A value that results in the bar being hidden and a value that results in the bar being
		/// shown will both call the Refresh method.</param>
        public void set_minor(int val)
        {
            if (val < 0 || val > 100)
            {
                Label_Minor.Visible = false;
                ProgressBar_Minor.Visible = false;
                // Collapsed layout: the major bar moves up into the minor bar's space. This branch
                // refreshes on every call, even when the form is already collapsed.
                ProgressBar_Major.Top = 38;
                this.Height = 100;
				this.Refresh();
            }
            else
            {
                // The value is set on every in-range call, while the layout changes only when the
                // form is not yet expanded.
                ProgressBar_Minor.Value = val;
                // Height 130 marks the expanded layout. Top 68 places the major bar below the
                // minor bar at 47.
                if (this.Height != 130)
                {
                    Label_Minor.Visible = true;
                    ProgressBar_Minor.Visible = true;
                    ProgressBar_Major.Top = 68;
                    this.Height = 130;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Updates the label and value of the minor progress bar. Values below 0 or above 100 will result in the label and bar being hidden, and the major box going back to its smaller size. If the value is
		/// in range and the label and bar are not visible, then they will be made visible and the major progress box will enlarge. If the provided label is the same as the one currently being displayed,
		/// no Refresh call will be made for the label.
        /// </summary>
        /// <param name="text">The new label.</param>
        /// <param name="val">The new value.</param>
		public void set_minor(string text, int val)
		{
            if (Label_Minor.Text != text)
            {
                Label_Minor.Text = text;
                this.Refresh();
            }
			set_minor(val);
		}

		/// <summary>
		/// Sets the image that the dialog uses.
		/// </summary>
		/// <param name="img">The new image.</param>
        public void set_image(System.Drawing.Image img)
        {
            pictureBox.Image = img;
        }


        public ProgressDialog()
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
				if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ProgressDialog));
            this.ProgressBar_Major = new System.Windows.Forms.ProgressBar();
            this.Label_Major = new System.Windows.Forms.Label();
            this.Label_Minor = new System.Windows.Forms.Label();
            this.ProgressBar_Minor = new System.Windows.Forms.ProgressBar();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox)).BeginInit();
            this.SuspendLayout();
            //
            // ProgressBar_Major
            //
            this.ProgressBar_Major.Location = new System.Drawing.Point(7, 68);
            this.ProgressBar_Major.MarqueeAnimationSpeed = 1;
            this.ProgressBar_Major.Name = "ProgressBar_Major";
            this.ProgressBar_Major.Size = new System.Drawing.Size(380, 24);
            this.ProgressBar_Major.Step = 1;
            this.ProgressBar_Major.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressBar_Major.TabIndex = 0;
            //
            // Label_Major
            //
            this.Label_Major.AutoSize = true;
            this.Label_Major.Location = new System.Drawing.Point(7, 13);
            this.Label_Major.Name = "Label_Major";
            this.Label_Major.Size = new System.Drawing.Size(84, 13);
            this.Label_Major.TabIndex = 1;
            this.Label_Major.Text = "Operation Name";
            //
            // Label_Minor
            //
            this.Label_Minor.AutoSize = true;
            this.Label_Minor.Location = new System.Drawing.Point(11, 30);
            this.Label_Minor.Name = "Label_Minor";
            this.Label_Minor.Size = new System.Drawing.Size(115, 13);
            this.Label_Minor.TabIndex = 2;
            this.Label_Minor.Text = "The operation details...";
            //
            // ProgressBar_Minor
            //
            this.ProgressBar_Minor.Location = new System.Drawing.Point(7, 47);
            this.ProgressBar_Minor.Name = "ProgressBar_Minor";
            this.ProgressBar_Minor.Size = new System.Drawing.Size(380, 16);
            this.ProgressBar_Minor.TabIndex = 3;
            //
            // pictureBox
            //
            this.pictureBox.Location = new System.Drawing.Point(353, 5);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(32, 32);
            this.pictureBox.TabIndex = 4;
            this.pictureBox.TabStop = false;
            //
            // ProgressDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 98);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.ProgressBar_Minor);
            this.Controls.Add(this.Label_Minor);
            this.Controls.Add(this.Label_Major);
            this.Controls.Add(this.ProgressBar_Major);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "ProgressDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please Wait...";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox)).EndInit();
            this.Load += new EventHandler(this.ProgressDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

        private void ProgressDialog_Load(object sender, EventArgs e)
        {
			//Initialize delegates used in threaded operations.
			SetMajorDelegate = new ProgressDialog.updateDelegate(set_major);
			SetMinorDelegate = new ProgressDialog.updateDelegate(set_minor);
			//Initialize the progress bars and labels
            ProgressBar_Major.Value = 100;
            ProgressBar_Minor.Value = 100;
            Label_Minor.Text = "";
            Label_Major.Text = "";
            this.DoubleBuffered = true;
        }
    }
}

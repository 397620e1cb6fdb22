/*
 * Shows question-and-answer records for listings as a vertical stack of panels. Callers set data
 * and either listingAnswerID, for one record, or listingNumber, empty for all listings, before
 * showing the form. On load, the first row fills the designer panel Panel_Question. Each further
 * row gets a recursive copy of that panel from cloneControl, which is shaded in alternation and
 * added to the form. populate_question_panel fills any such panel by matching its child labels
 * against the designer labels.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace AuctionManager {
    public class ListingQuestions : System.Windows.Forms.Form {
        public SqlDatabase.Database data;
        /// <summary>
        /// Empty means all listings: the info line then names each row's listing, and the title
        /// says ALL Listings.
        /// </summary>
        public string listingNumber;
        /// <summary>
        /// A value above zero selects one record by ID and skips the listing-based query entirely.
        /// </summary>
        public int listingAnswerID;
        private AuctionManagerResources.Images resources;
        private System.Windows.Forms.Button Button_Done;
        private System.Windows.Forms.Panel Panel_Question;
        private System.Windows.Forms.Label Label_Info;
        private System.Windows.Forms.Label Label_Answer;
        private System.Windows.Forms.Label Label_Question;
        private System.Windows.Forms.Panel Panel_Left;
        private System.Windows.Forms.Label Label_Q;
        private System.Windows.Forms.Label Label_A;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Matches children by ToString(), which for a Label includes its type and current text. A
        /// copy's labels therefore match only while they hold the same text as the designer labels.
        /// Panel_Question is filled before any copy is made, and copies take over its text, so each
        /// fresh copy still matches when it is filled. The nested Q:/A: panel never matches a label
        /// string and is left unchanged.
        /// </summary>
        private void populate_question_panel(System.Windows.Forms.Panel panel, DataRow row) {

            for (int i = 0; i < panel.Controls.Count; i++) {
                if (panel.Controls[i].ToString() == Label_Info.ToString()) {
                    string listing;

                    DateTime date = Utilities.Ddb.GetDateTimeValue(row, "Date");

                    // When a single listing is shown, the window title names it, so the per-row
                    // prefix is left out.
                    if (listingNumber.Length > 0)
                        listing = "";
                    else
                        listing = "Listing '" + row["ListingNumber"] + "': ";

                    panel.Controls[i].Text = listing + Utilities.Time.ShortDateTimeString(date) +
                                    ". Asked by " + row["MemberName"] + " and answered by " + data.Functions.GetUserFirstName(Utilities.Ddb.GetIntValue(row, "UserID"));
                } else if (panel.Controls[i].ToString() == Label_Question.ToString()) {
                    // Each pair of consecutive Environment.NewLine sequences collapses into one,
                    // e.g. "a", newline, newline, "b" becomes "a", newline, "b".
                    panel.Controls[i].Text = Utilities.Ddb.GetStrValue(row, "Question").Replace(System.Environment.NewLine + System.Environment.NewLine, System.Environment.NewLine);
                } else if (panel.Controls[i].ToString() == Label_Answer.ToString()) {
                    panel.Controls[i].Text = Utilities.Ddb.GetStrValue(row, "Answer").Replace(System.Environment.NewLine + System.Environment.NewLine, System.Environment.NewLine);
                }
            }

        }

        /// <summary>
        /// Only Label and Panel are recreated, with Panel children copied recursively. Only the
        /// text, position, size, dock, padding, back colour and font are carried over, so Name,
        /// AutoSize and event handlers are not.
        /// </summary>
        private Control cloneControl(Control In) {


            Control OutCont = null;
            Type t = null;

            t = In.GetType();

            if (t == typeof(Label)) {
                OutCont = new Label();
            } else if (t == typeof(Panel)) {
                OutCont = new Panel();

                // Children are added in the source's index order, which keeps the nested docking
                // order the same as in the original panel.
                for (int i = 0; i < In.Controls.Count; i++) {
                    OutCont.Controls.Add(cloneControl(In.Controls[i]));
                }
            }

            OutCont.Text = In.Text;
            OutCont.Top = In.Top;
            OutCont.Left = In.Left;
            OutCont.Width = In.Width;
            OutCont.Height = In.Height;
            OutCont.Dock = In.Dock;
            OutCont.Padding = In.Padding;
            OutCont.BackColor = In.BackColor;
            OutCont.Font = In.Font;
            return OutCont;
        }

        public ListingQuestions() {

            // Required for Windows Form Designer support

            try {
                InitializeComponent();
                listingNumber = "";
            } catch {
                Dispose();
                throw;
            }
        }




        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    if (components != null)
                        components.Dispose();
                } finally {
                    base.Dispose(disposing);
                }
            } else {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent() {
            this.Panel_Question = new System.Windows.Forms.Panel();
            this.Label_Answer = new System.Windows.Forms.Label();
            this.Label_Question = new System.Windows.Forms.Label();
            this.Panel_Left = new System.Windows.Forms.Panel();
            this.Label_Q = new System.Windows.Forms.Label();
            this.Label_A = new System.Windows.Forms.Label();
            this.Label_Info = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Button_Done = new System.Windows.Forms.Button();
            this.Panel_Question.SuspendLayout();
            this.Panel_Left.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_Question
            // 
            this.Panel_Question.BackColor = System.Drawing.SystemColors.Control;
            this.Panel_Question.Controls.Add(this.Label_Answer);
            this.Panel_Question.Controls.Add(this.Label_Question);
            this.Panel_Question.Controls.Add(this.Panel_Left);
            this.Panel_Question.Controls.Add(this.Label_Info);
            this.Panel_Question.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Question.Location = new System.Drawing.Point(0, 0);
            this.Panel_Question.Name = "Panel_Question";
            this.Panel_Question.Padding = new System.Windows.Forms.Padding(6);
            this.Panel_Question.Size = new System.Drawing.Size(704, 180);
            this.Panel_Question.TabIndex = 0;
            // 
            // Label_Answer
            // 
            this.Label_Answer.BackColor = System.Drawing.Color.Transparent;
            this.Label_Answer.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label_Answer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Answer.Location = new System.Drawing.Point(35, 112);
            this.Label_Answer.Name = "Label_Answer";
            this.Label_Answer.Padding = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.Label_Answer.Size = new System.Drawing.Size(663, 68);
            this.Label_Answer.TabIndex = 4;
            this.Label_Answer.Text = "The answer...";
            // 
            // Label_Question
            // 
            this.Label_Question.BackColor = System.Drawing.Color.Transparent;
            this.Label_Question.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label_Question.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Question.Location = new System.Drawing.Point(35, 24);
            this.Label_Question.Name = "Label_Question";
            this.Label_Question.Padding = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.Label_Question.Size = new System.Drawing.Size(663, 88);
            this.Label_Question.TabIndex = 3;
            this.Label_Question.Text = "The question...";
            // 
            // Panel_Left
            // 
            this.Panel_Left.BackColor = System.Drawing.Color.Transparent;
            this.Panel_Left.Controls.Add(this.Label_Q);
            this.Panel_Left.Controls.Add(this.Label_A);
            this.Panel_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_Left.Location = new System.Drawing.Point(6, 24);
            this.Panel_Left.Name = "Panel_Left";
            this.Panel_Left.Size = new System.Drawing.Size(29, 150);
            this.Panel_Left.TabIndex = 5;
            // 
            // Label_Q
            // 
            this.Label_Q.AutoSize = true;
            this.Label_Q.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Q.Location = new System.Drawing.Point(6, 5);
            this.Label_Q.Name = "Label_Q";
            this.Label_Q.Size = new System.Drawing.Size(20, 13);
            this.Label_Q.TabIndex = 1;
            this.Label_Q.Text = "Q:";
            // 
            // Label_A
            // 
            this.Label_A.AutoSize = true;
            this.Label_A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_A.Location = new System.Drawing.Point(6, 94);
            this.Label_A.Name = "Label_A";
            this.Label_A.Size = new System.Drawing.Size(19, 13);
            this.Label_A.TabIndex = 2;
            this.Label_A.Text = "A:";
            // 
            // Label_Info
            // 
            this.Label_Info.BackColor = System.Drawing.Color.Transparent;
            this.Label_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label_Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Info.Location = new System.Drawing.Point(6, 6);
            this.Label_Info.Name = "Label_Info";
            this.Label_Info.Size = new System.Drawing.Size(692, 18);
            this.Label_Info.TabIndex = 0;
            this.Label_Info.Text = "13 Mar 2014 11:33am. Asked by sample_member42 and answered by Sam";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 580);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(704, 32);
            this.panel3.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Button_Done);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(573, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(131, 32);
            this.panel1.TabIndex = 4;
            // 
            // Button_Done
            // 
            this.Button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_Done.Location = new System.Drawing.Point(6, 0);
            this.Button_Done.Name = "Button_Done";
            this.Button_Done.Size = new System.Drawing.Size(100, 26);
            this.Button_Done.TabIndex = 3;
            this.Button_Done.Text = "Done";
            this.Button_Done.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Done.UseVisualStyleBackColor = true;
            // 
            // ListingQuestions
            // 
            this.AcceptButton = this.Button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.Button_Done;
            this.ClientSize = new System.Drawing.Size(704, 612);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Panel_Question);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "ListingQuestions";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Listing Questions + Answers";
            this.Load += new System.EventHandler(this.ListingQuestions_Load);
            this.Panel_Question.ResumeLayout(false);
            this.Panel_Left.ResumeLayout(false);
            this.Panel_Left.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void ListingQuestions_Load(object sender, EventArgs e) {
            DataRow[] answer_rows = null;
            DataRow[] rows = null;
            Panel temp_panel = null;

            // The single-record path builds a DataTable.Select filter expression from the numeric
            // ID.
            if (listingAnswerID > 0) {

                answer_rows = data.databaseDataSet.ListingQuestions.Select("ID = " + listingAnswerID);

                if (answer_rows.Length > 0)
                    populate_question_panel(Panel_Question, answer_rows[0]);
            }
            else {
                // Layout stays suspended while the labels are rewritten, and it resumes after all
                // rows are placed.
                Panel_Question.SuspendLayout();
                rows = data.GetListingAnswers(listingNumber);

                if (rows.Length > 0) {
                    for (int i = 0; i < rows.Length; i++) {
                        if (i == 0) {
                            populate_question_panel(Panel_Question, rows[i]);
                        }
                        else {
                            // Odd rows get the lighter shade, e.g. rows 1 and 3 get ControlLight
                            // and row 2 gets Control, so adjacent panels alternate.
                            temp_panel = (Panel)cloneControl(Panel_Question);
                            if (i % 2 != 0)
                                temp_panel.BackColor = SystemColors.ControlLight;
                            else
                                temp_panel.BackColor = SystemColors.Control;
                            populate_question_panel(temp_panel, rows[i]);
                            // The copies go straight onto the form, and the form's AutoScroll lets
                            // the stack grow beyond the window height.
                            this.Controls.Add(temp_panel);
                        }
                    }
                } else {
                    // With no rows, the form closes from inside its own Load handler, and the
                    // title update below is skipped.
                    MessageBox.Show("No questions & answers were found for the given listing(s).", "Listing Questions & Answers");
                    Close();
                    return;
                }

                Panel_Question.ResumeLayout(false);

                // The title shows the row count, e.g. 3 rows for listing 'X' gives "3 Questions +
                // Answers for Listing 'X'".
                if (listingNumber.Length > 0)
                    Text = rows.Length + " Questions + Answers for Listing '" + this.listingNumber + "'";
                else
                    Text = rows.Length + " Questions + Answers for ALL Listings";
            }
        }
    }
}

/*
 * A modal form that edits a copy of the rows in the public DataTable feedback, which must be set
 * before the form loads. Load copies each row's text, type and ID into three parallel arrays. The
 * list box shows only the entries that pass the filter radio buttons, and feedback_list_map turns
 * a list row into an array index. Editor changes are written back to the arrays whenever the
 * selection, filter or entry set changes. Closing with OK after changes updates matching table
 * rows, adds new ones and deletes rows no longer in the arrays.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace AuctionManager
{
	public class FeedbackDialog : System.Windows.Forms.Form
	{
        private AuctionManagerResources.Images resources;
        public DataTable feedback;
        private string[] feedback_text_buffer;
        private int[] feedback_type_buffer;
        private int[] feedback_id_buffer;
        private int feedback_index;
        private int[] feedback_list_map;
        /// <summary>
        /// True while code is changing controls, so the selection, filter and text handlers ignore
        /// the events this raises.
        /// </summary>
        private bool loading;
        private bool changed = false;
        private System.Windows.Forms.Button Button_Ok;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.RadioButton RadioButton_FBGood;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton RadioButton_FBBad;
        private System.Windows.Forms.RadioButton RadioButton_FBNeutral;
        private System.Windows.Forms.TextBox TextBox_FeedbackText;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton_Bad;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButton_Neutral;
        private System.Windows.Forms.RadioButton radioButton_Good;
        private System.Windows.Forms.RadioButton radioButton_All;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox ListBox_Feedback;
        private System.Windows.Forms.Button Button_Delete;
        private System.Windows.Forms.Button Button_Add;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Returns an ID below every ID in the buffer, so added entries never share an ID. For
		/// example, IDs {3,-1,-4} give -2 at -1, then -5 at -4. An empty buffer, or one with no IDs
		/// of -1 or lower, gives -1.
		/// </summary>
		private int get_new_id()
		{
			int i;
			int id=-1;
			for (i=0; i<feedback_id_buffer.Length; i++)
				if (feedback_id_buffer[i]<=id) id=feedback_id_buffer[i]-1;	return id;
		}
		
		/// <summary>
		/// The row shows the text cut to 65 characters with "..."; the full text stays in the
		/// buffer.
		/// </summary>
		private void add_feedback_to_list(string text)
		{	ListBox_Feedback.Items.Add(Utilities.Strings.CapLength(text,65,"..."));
		}
		
		private void set_feedback_item_text(int index, string text)
		{	ListBox_Feedback.Items[index]=Utilities.Strings.CapLength(text,65,"...");
		}	

		private void load_feedback_list()
		{
			loading=true;
			int i;
			// With "All" checked, item_type keeps Unknown, and the item_type<0 test below lets
			// every entry through.
			int item_type=Trademe.Feedback.Unknown;
		if (radioButton_Good.Checked)			item_type=Trademe.Feedback.Positive;
		else if (radioButton_Neutral.Checked)	item_type=Trademe.Feedback.Neutral;
		else if (radioButton_Bad.Checked)		item_type=Trademe.Feedback.Negative;
			ListBox_Feedback.Items.Clear();
			// Rebuilt with the list, so that map[row] is the buffer index of that row.
			feedback_list_map=new int[0];
			for (i=0; i<feedback_text_buffer.Length; i++)
				if ((feedback_type_buffer[i]==item_type)||(item_type<0))
				{	add_feedback_to_list(feedback_text_buffer[i]);
					Array.Resize<int>(ref feedback_list_map,feedback_list_map.Length+1);
					feedback_list_map[feedback_list_map.Length-1]=i;
				}
			// Selecting row 0 raises SelectedIndexChanged, which returns at once because loading
			// is true; the index and editor are set directly below instead.
			if (ListBox_Feedback.Items.Count!=0)
			{	ListBox_Feedback.SelectedIndex=0;
				groupBox1.Enabled=true;
			}
			else
			{	groupBox1.Enabled=false;
				TextBox_FeedbackText.Text="";
			}
			// feedback_index is a list row, and feedback_list_map gives its buffer index.
			feedback_index=ListBox_Feedback.SelectedIndex;
			load_feedback_data();
			loading=false;
		}

		/// <summary>
		/// Shows the selected entry in the editor; any type other than Negative or Neutral shows as
		/// Good. Checking a type button raises FeedbackTypeChanged, which sets changed.
		/// </summary>
		private void load_feedback_data()
		{	if (feedback_index<0) return;
			int buffer_index=feedback_list_map[feedback_index];
		if (feedback_type_buffer[buffer_index]==Trademe.Feedback.Negative)	RadioButton_FBBad.Checked=true;
		else if (feedback_type_buffer[buffer_index]==Trademe.Feedback.Neutral) RadioButton_FBNeutral.Checked=true;
		else RadioButton_FBGood.Checked=true;
			TextBox_FeedbackText.Text=feedback_text_buffer[buffer_index];
		}

		/// <summary>
		/// If building the controls throws, the form is disposed before the exception is passed on.
		/// </summary>
		public FeedbackDialog()
		{	try
			{
				InitializeComponent();
			}
			catch { this.Dispose(); throw; }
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
			this.Button_Ok = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.RadioButton_FBGood = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.RadioButton_FBBad = new System.Windows.Forms.RadioButton();
			this.RadioButton_FBNeutral = new System.Windows.Forms.RadioButton();
			this.TextBox_FeedbackText = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioButton_Bad = new System.Windows.Forms.RadioButton();
			this.radioButton_Neutral = new System.Windows.Forms.RadioButton();
			this.radioButton_Good = new System.Windows.Forms.RadioButton();
			this.radioButton_All = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.ListBox_Feedback = new System.Windows.Forms.ListBox();
			this.Button_Delete = new System.Windows.Forms.Button();
			this.Button_Add = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// Button_Ok
			// 
			this.Button_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_Ok.Location = new System.Drawing.Point(310, 369);
			this.Button_Ok.Name = "Button_Ok";
			this.Button_Ok.Size = new System.Drawing.Size(90, 26);
			this.Button_Ok.TabIndex = 0;
			this.Button_Ok.Text = " Done ";
			this.Button_Ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Ok.UseVisualStyleBackColor = true;
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.Location = new System.Drawing.Point(406, 369);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
			this.Button_Cancel.TabIndex = 1;
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Cancel.UseVisualStyleBackColor = true;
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
			this.RadioButton_FBGood.CheckedChanged += new System.EventHandler(this.FeedbackTypeChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.RadioButton_FBBad);
			this.panel1.Controls.Add(this.RadioButton_FBNeutral);
			this.panel1.Controls.Add(this.RadioButton_FBGood);
			this.panel1.Location = new System.Drawing.Point(10, 15);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(153, 32);
			this.panel1.TabIndex = 3;
			// 
			// RadioButton_FBBad
			// 
			this.RadioButton_FBBad.Location = new System.Drawing.Point(111, 3);
			this.RadioButton_FBBad.Name = "RadioButton_FBBad";
			this.RadioButton_FBBad.Size = new System.Drawing.Size(40, 26);
			this.RadioButton_FBBad.TabIndex = 4;
			this.RadioButton_FBBad.UseVisualStyleBackColor = true;
			this.RadioButton_FBBad.CheckedChanged += new System.EventHandler(this.FeedbackTypeChanged);
			// 
			// RadioButton_FBNeutral
			// 
			this.RadioButton_FBNeutral.Location = new System.Drawing.Point(57, 3);
			this.RadioButton_FBNeutral.Name = "RadioButton_FBNeutral";
			this.RadioButton_FBNeutral.Size = new System.Drawing.Size(40, 26);
			this.RadioButton_FBNeutral.TabIndex = 3;
			this.RadioButton_FBNeutral.UseVisualStyleBackColor = true;
			this.RadioButton_FBNeutral.CheckedChanged += new System.EventHandler(this.FeedbackTypeChanged);
			// 
			// TextBox_FeedbackText
			// 
			this.TextBox_FeedbackText.Location = new System.Drawing.Point(7, 48);
			this.TextBox_FeedbackText.MaxLength = 500;
			this.TextBox_FeedbackText.Multiline = true;
			this.TextBox_FeedbackText.Name = "TextBox_FeedbackText";
			this.TextBox_FeedbackText.Size = new System.Drawing.Size(474, 105);
			this.TextBox_FeedbackText.TabIndex = 4;
			this.TextBox_FeedbackText.TextChanged += new System.EventHandler(this.TextBox_FeedbackText_TextChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.TextBox_FeedbackText);
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Enabled = false;
			this.groupBox1.Location = new System.Drawing.Point(8, 203);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(488, 160);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Edit Feedback";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel2);
			this.groupBox2.Controls.Add(this.ListBox_Feedback);
			this.groupBox2.Controls.Add(this.Button_Delete);
			this.groupBox2.Controls.Add(this.Button_Add);
			this.groupBox2.Location = new System.Drawing.Point(8, 7);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(488, 190);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Feedback";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radioButton_Bad);
			this.panel2.Controls.Add(this.radioButton_Neutral);
			this.panel2.Controls.Add(this.radioButton_Good);
			this.panel2.Controls.Add(this.radioButton_All);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(395, 82);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(78, 100);
			this.panel2.TabIndex = 3;
			// 
			// radioButton_Bad
			// 
			this.radioButton_Bad.AutoSize = true;
			this.radioButton_Bad.Location = new System.Drawing.Point(6, 79);
			this.radioButton_Bad.Name = "radioButton_Bad";
			this.radioButton_Bad.Size = new System.Drawing.Size(44, 17);
			this.radioButton_Bad.TabIndex = 4;
			this.radioButton_Bad.Text = "Bad";
			this.radioButton_Bad.UseVisualStyleBackColor = true;
			this.radioButton_Bad.CheckedChanged += new System.EventHandler(this.FilterCheckChanged);
			// 
			// radioButton_Neutral
			// 
			this.radioButton_Neutral.AutoSize = true;
			this.radioButton_Neutral.Location = new System.Drawing.Point(6, 59);
			this.radioButton_Neutral.Name = "radioButton_Neutral";
			this.radioButton_Neutral.Size = new System.Drawing.Size(59, 17);
			this.radioButton_Neutral.TabIndex = 3;
			this.radioButton_Neutral.Text = "Neutral";
			this.radioButton_Neutral.UseVisualStyleBackColor = true;
			this.radioButton_Neutral.CheckedChanged += new System.EventHandler(this.FilterCheckChanged);
			// 
			// radioButton_Good
			// 
			this.radioButton_Good.AutoSize = true;
			this.radioButton_Good.Location = new System.Drawing.Point(6, 39);
			this.radioButton_Good.Name = "radioButton_Good";
			this.radioButton_Good.Size = new System.Drawing.Size(51, 17);
			this.radioButton_Good.TabIndex = 2;
			this.radioButton_Good.Text = "Good";
			this.radioButton_Good.UseVisualStyleBackColor = true;
			this.radioButton_Good.CheckedChanged += new System.EventHandler(this.FilterCheckChanged);
			// 
			// radioButton_All
			// 
			this.radioButton_All.AutoSize = true;
			this.radioButton_All.Checked = true;
			this.radioButton_All.Location = new System.Drawing.Point(6, 19);
			this.radioButton_All.Name = "radioButton_All";
			this.radioButton_All.Size = new System.Drawing.Size(36, 17);
			this.radioButton_All.TabIndex = 1;
			this.radioButton_All.TabStop = true;
			this.radioButton_All.Text = "All";
			this.radioButton_All.UseVisualStyleBackColor = true;
			this.radioButton_All.CheckedChanged += new System.EventHandler(this.FilterCheckChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Filter:";
			// 
			// ListBox_Feedback
			// 
			this.ListBox_Feedback.FormattingEnabled = true;
			this.ListBox_Feedback.Location = new System.Drawing.Point(9, 20);
			this.ListBox_Feedback.Name = "ListBox_Feedback";
			this.ListBox_Feedback.Size = new System.Drawing.Size(379, 160);
			this.ListBox_Feedback.TabIndex = 2;
			this.ListBox_Feedback.SelectedIndexChanged += new System.EventHandler(this.ListBox_Feedback_SelectedIndexChanged);
			// 
			// Button_Delete
			// 
			this.Button_Delete.Location = new System.Drawing.Point(394, 49);
			this.Button_Delete.Name = "Button_Delete";
			this.Button_Delete.Size = new System.Drawing.Size(85, 26);
			this.Button_Delete.TabIndex = 1;
			this.Button_Delete.Text = "Remove";
			this.Button_Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Delete.UseVisualStyleBackColor = true;
			this.Button_Delete.Click += new System.EventHandler(this.Button_Delete_Click);
			// 
			// Button_Add
			// 
			this.Button_Add.Location = new System.Drawing.Point(394, 19);
			this.Button_Add.Name = "Button_Add";
			this.Button_Add.Size = new System.Drawing.Size(85, 26);
			this.Button_Add.TabIndex = 0;
			this.Button_Add.Text = "  Add  ";
			this.Button_Add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Add.UseVisualStyleBackColor = true;
			this.Button_Add.Click += new System.EventHandler(this.Button_Add_Click);
			// 
			// FeedbackDialog
			// 
			this.AcceptButton = this.Button_Ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size(504, 402);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.Button_Cancel);
			this.Controls.Add(this.Button_Ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FeedbackDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Manage Feedback";
			this.Load += new System.EventHandler(this.FeedbackDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FeedbackDialog_FormClosing);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void FeedbackDialog_Load(object sender, System.EventArgs e)
		{	
			resources=new AuctionManagerResources.Images();
			Button_Ok.Image=resources.image_button_ok;
			Button_Cancel.Image=resources.image_button_cancel;
			Button_Add.Image=resources.image_button_add;
			Button_Delete.Image=resources.image_button_remove;
			RadioButton_FBGood.Image=resources.image_button_tmhappy;
			RadioButton_FBNeutral.Image=resources.image_button_tmneutral;
			RadioButton_FBBad.Image=resources.image_button_tmsad;
			// An empty filter returns every row. Array.Resize on the still-null buffers creates
			// them at this length.
			DataRow[] rows=feedback.Select("");
			
			Array.Resize<string>(ref feedback_text_buffer,rows.Length);
			Array.Resize<int>(ref feedback_type_buffer,rows.Length);
			Array.Resize<int>(ref feedback_id_buffer,rows.Length);
			for (int i=0; i<rows.Length; i++)
			{	feedback_text_buffer[i]=""+rows[i]["Text"];
				feedback_type_buffer[i]=(int)rows[i]["Type"];
				feedback_id_buffer[i]=(int)rows[i]["ID"];
			}
			load_feedback_list();
			// Cleared because checking type buttons during the first load_feedback_data sets it.
			changed=false;
		}

		/// <summary>
		/// When nothing changed, the form just closes. Cancel asks before dropping edits and keeps
		/// the form open if that is refused.
		/// </summary>
		private void FeedbackDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{	string sql_filter=null;
			int i;
			DataRow newrow=null;
			if (changed)
			{	if (this.DialogResult==DialogResult.Cancel)
				{	if (MessageBox.Show("You will lose your changes. Are you sure?","Cancel Changes",MessageBoxButtons.OKCancel)==DialogResult.Cancel) { e.Cancel=true; return; }
				}
				else
				{	ListBox_Feedback_SelectedIndexChanged(null,null);
					// The call above flushes the editor into the buffers. With an empty buffer,
					// sql_filter stays "" and Select("") returns every row, so removing every
					// entry deletes every row.
					bool select_none=false;
					if (feedback.Rows.Count==0) select_none=true;
					sql_filter="";
					DataRow[] rows=null;
					for (i=0; i<feedback_text_buffer.Length; i++)
					{	rows=feedback.Select("ID = "+feedback_id_buffer[i]);
						if (rows.Length!=0)
						{	rows[0]["Text"]=feedback_text_buffer[i];
							rows[0]["Type"]=feedback_type_buffer[i];
							if (sql_filter.Length!=0) sql_filter+=" AND ";
							sql_filter+="(ID <> "+feedback_id_buffer[i]+")";
						}
						else
						{	newrow=feedback.NewRow();
							newrow["Text"]=feedback_text_buffer[i];
							newrow["Type"]=feedback_type_buffer[i];
							feedback.Rows.Add(newrow);
							if (sql_filter.Length!=0) sql_filter+=" AND ";
							// The ID is read after Rows.Add, so the filter excludes whatever value
							// the new row's ID column then holds.
							sql_filter+="(ID <> "+newrow["ID"]+")";
						}
					}
					if (!select_none)
					{	rows=feedback.Select(sql_filter);
						for (int x=0; x<rows.Length; x++) rows[x].Delete();
					}
				}
			}
		}

		/// <summary>
		/// Saves the editor into the entry of the previously selected row, then loads the new row.
		/// Other handlers call this with nulls just to flush the editor.
		/// </summary>
		private void ListBox_Feedback_SelectedIndexChanged(object sender, System.EventArgs e)
		{	if (loading) return;
			if (ListBox_Feedback.SelectedIndex<0) return; // no index was selected
			loading=true;
			if (feedback_index>=0)
			{	int buffer_index=feedback_list_map[feedback_index];
				feedback_text_buffer[buffer_index]=TextBox_FeedbackText.Text;
			if (RadioButton_FBBad.Checked) feedback_type_buffer[buffer_index]=Trademe.Feedback.Negative;
			else if (RadioButton_FBNeutral.Checked) feedback_type_buffer[buffer_index]=Trademe.Feedback.Neutral;
			else feedback_type_buffer[buffer_index]=Trademe.Feedback.Positive;
			}
			feedback_index=ListBox_Feedback.SelectedIndex;
			load_feedback_data();
			loading=false;
		}

		/// <summary>
		/// The new entry takes its type from the filter (Positive under All or Good), so it passes
		/// the filter and is the last list row after the reload.
		/// </summary>
		private void Button_Add_Click(object sender, System.EventArgs e)
		{	ListBox_Feedback_SelectedIndexChanged(null,null);
			loading=true;
			Array.Resize<string>(ref feedback_text_buffer,feedback_text_buffer.Length+1);
			Array.Resize<int>(ref feedback_type_buffer,feedback_type_buffer.Length+1);
			Array.Resize<int>(ref feedback_id_buffer,feedback_id_buffer.Length+1);
			feedback_text_buffer[feedback_text_buffer.Length-1]="Great Trade";
			int item_type=Trademe.Feedback.Positive;
			if (radioButton_Neutral.Checked) item_type=Trademe.Feedback.Neutral;
			else if (radioButton_Bad.Checked) item_type=Trademe.Feedback.Negative;
			feedback_type_buffer[feedback_type_buffer.Length-1]=item_type;
			feedback_id_buffer[feedback_id_buffer.Length-1]=get_new_id();
			load_feedback_list();
			loading=false;
			// This fires the selection handler with loading false, which flushes the editor into
			// row 0's entry and then loads the new one.
			ListBox_Feedback.SelectedIndex=ListBox_Feedback.Items.Count-1;
			feedback_index=ListBox_Feedback.SelectedIndex;
			TextBox_FeedbackText.Focus();
			changed=true;		
		}

		private void Button_Delete_Click(object sender, System.EventArgs e)
		{	if (feedback_index<0) return;
			loading=true;
			// Shifts the later entries down by one, and the row map with them, so that the buffers
			// stay aligned with the list rows.
			for (int i=feedback_list_map[feedback_index]; i<feedback_text_buffer.Length-1; i++)
			{	feedback_text_buffer[i]=feedback_text_buffer[i+1];
				feedback_type_buffer[i]=feedback_type_buffer[i+1];
				feedback_id_buffer[i]=feedback_id_buffer[i+1];
			}
			Array.Resize<string>(ref feedback_text_buffer,feedback_text_buffer.Length-1);
			Array.Resize<int>(ref feedback_type_buffer,feedback_type_buffer.Length-1);
			Array.Resize<int>(ref feedback_id_buffer,feedback_id_buffer.Length-1);
			// Buffer indices after the removed one drop by one. For example, map {0,2,5} with row
			// 1 removed gives {0,4}.
			for (int i=feedback_index; i<feedback_list_map.Length-1; i++) feedback_list_map[i]=feedback_list_map[i+1]-1;
			Array.Resize<int>(ref feedback_list_map,feedback_list_map.Length-1);
			ListBox_Feedback.Items.RemoveAt(feedback_index);
			// Keeps the same row position, or the new last row if the last was removed. An empty
			// list gives -1, and load_feedback_data returns.
			if (feedback_index<ListBox_Feedback.Items.Count) ListBox_Feedback.SelectedIndex=feedback_index;
			else ListBox_Feedback.SelectedIndex=ListBox_Feedback.Items.Count-1;
			feedback_index=ListBox_Feedback.SelectedIndex;	
			load_feedback_data();
			loading=false;
			changed=true;
		}

		/// <summary>
		/// The editor is flushed first, so a pending edit is not lost when the list is rebuilt.
		/// </summary>
		private void FilterCheckChanged(object sender, System.EventArgs e)
		{	if (loading) return;
			ListBox_Feedback_SelectedIndexChanged(null,null);
			load_feedback_list();
		}
	
		/// <summary>
		/// Only the list text changes here; the buffer text is written when the editor is flushed.
		/// </summary>
		private void TextBox_FeedbackText_TextChanged(object sender, System.EventArgs e)
		{	if (loading) return;
			if (feedback_index<0) return; // no item is selected
			set_feedback_item_text(feedback_index,TextBox_FeedbackText.Text);
			changed=true;
		}

		/// <summary>
		/// This also fires when code checks a type button, which is why Load resets changed.
		/// </summary>
		private void FeedbackTypeChanged(object sender, System.EventArgs e)
		{	changed=true;
		}
	}
}

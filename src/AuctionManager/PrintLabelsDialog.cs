/*
 * Shows a modal confirmation for printing the labels array, with the starting sheet position and a
 * checklist where the user ticks labels to drop. The caller must set options, labels and data
 * before showing it, because Load reads all three. Ticking sets changed, and FormClosing uses that
 * flag to decide whether to prompt and whether to compact labels in place. The caller should
 * therefore read labels after the dialog closes. A Retry close with changes removes the ticked
 * labels without a prompt.
 */
using System;
using System.Collections.Generic;
using SqlDatabase;
using System.Windows.Forms;
using System.Management;
using AuctionManagerResources;
using CustomControls;

namespace AuctionManager
{
    public class PrintLabelsDialog : Form
    {
        /// <summary>
        /// Public fields filled in by the caller; labels may be replaced by a shorter array when
        /// the dialog closes.
        /// </summary>
        public Options options;
        public ShippingLabel[] labels;
        public SqlDatabase.Database data;
        private AuctionManagerResources.Images resources;

        private Boolean editing;
        private Boolean changed;

        private System.Windows.Forms.Button Button_LabelSetup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Label_Info;
        private System.Windows.Forms.CheckedListBox CheckedListBox_Labels;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button Button_Cancel;
        private System.ComponentModel.Container components = null;
        
        public PrintLabelsDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.Label_Info = new System.Windows.Forms.Label();
            this.CheckedListBox_Labels = new System.Windows.Forms.CheckedListBox();
            this.Button_OK = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Button_LabelSetup = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label_Info
            // 
            this.Label_Info.AutoSize = true;
            this.Label_Info.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Info.Location = new System.Drawing.Point(10, 8);
            this.Label_Info.Name = "Label_Info";
            this.Label_Info.Size = new System.Drawing.Size(275, 16);
            this.Label_Info.TabIndex = 0;
            this.Label_Info.Text = "Print x Labels Starting From Label Position x?";
            // 
            // CheckedListBox_Labels
            // 
            this.CheckedListBox_Labels.CheckOnClick = true;
            this.CheckedListBox_Labels.FormattingEnabled = true;
            this.CheckedListBox_Labels.Location = new System.Drawing.Point(12, 46);
            this.CheckedListBox_Labels.Name = "CheckedListBox_Labels";
            this.CheckedListBox_Labels.Size = new System.Drawing.Size(479, 229);
            this.CheckedListBox_Labels.TabIndex = 1;
            this.CheckedListBox_Labels.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox_Labels_ItemCheck);
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(12, 281);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(98, 26);
            this.Button_OK.TabIndex = 2;
            this.Button_OK.Text = "Print Labels";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.button1.Location = new System.Drawing.Point(305, 281);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 26);
            this.button1.TabIndex = 3;
            this.button1.Text = "Update Que";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(401, 281);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
            this.Button_Cancel.TabIndex = 4;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Select labels to remove:";
            // 
            // Button_LabelSetup
            // 
            this.Button_LabelSetup.Location = new System.Drawing.Point(391, 8);
            this.Button_LabelSetup.Name = "Button_LabelSetup";
            this.Button_LabelSetup.Size = new System.Drawing.Size(100, 24);
            this.Button_LabelSetup.TabIndex = 6;
            this.Button_LabelSetup.Text = "Label Setup...";
            this.Button_LabelSetup.UseVisualStyleBackColor = true;
            this.Button_LabelSetup.Click += new System.EventHandler(this.Button_LabelSetup_Click);
            // 
            // PrintLabelsDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(501, 313);
            this.Controls.Add(this.Button_LabelSetup);
            this.Controls.Add(this.CheckedListBox_Labels);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.Label_Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintLabelsDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Print Labels";
            this.Load += new System.EventHandler(this.PrintLabelsDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintLabelsDialog_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void PrintLabelsDialog_Load( object sender, EventArgs e )
        {
            Int32 i;
            String name;
            Int32 position;
            Int32 position_number;

            resources = new AuctionManagerResources.Images();
            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;
            editing = true;

            // The position is zero-based and comes either from the local options or from the
            // shared database configuration.
            if (options.labels.track_position_locally)
                position = options.labels.position;
            else
                position = data.Configuration.ShippingLabelsPosition;

            // With num_labels 30 and position 5, reverse printing shows 25; otherwise it shows 6.
            if (options.labels.reverse_printing)
                position_number = options.labels.num_labels - position;
            else
                position_number = position + 1;
            Label_Info.Text = "Print " + labels.Length + " Labels Starting From Label Position "
                + position_number + "?";

            // List every label's name and address.
            for ( i = 0; i < labels.Length; ++i )
            {
                // Line breaks are flattened so each entry fits on one row, for example "A\r\nB"
                // becomes "A, B".
                name = labels[i].name.Replace("\r\n", ", ");
                if (labels[i].address.Length > 0)
                    name += ", " + labels[i].address.Replace("\r\n", ", ");

                // Item indices match labels indices, and FormClosing relies on that when mapping
                // ticks back to labels.
                CheckedListBox_Labels.Items.Add( name, false );
            }
            
            changed = false;
            editing = false;
        }

        private void PrintLabelsDialog_FormClosing( object sender, FormClosingEventArgs e )
        {
            Int32 i;
            Int32 index;
            Boolean[] remove_label = null;

            // Without ticks, nothing prompts and labels is returned unchanged.
            if (changed)
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    if (MessageBox.Show("You will lose your changes. Are you sure?",
                        "Cancel Changes", MessageBoxButtons.OKCancel) ==
                        DialogResult.Cancel)
                        e.Cancel = true;
                }
                else if (DialogResult == DialogResult.OK &&
                    MessageBox.Show("The selected labels will be removed before printing. Continue?",
                        "Remove Labels", MessageBoxButtons.OKCancel) ==
                        DialogResult.Cancel)
                    e.Cancel = true;
                else
                {
                    // Resizing a null array creates a new one, so remove_label becomes a flag
                    // array parallel to labels.
                    Array.Resize(ref remove_label, labels.Length);
                    Array.Clear(remove_label, 0, remove_label.Length);
                    for (i = 0; i < CheckedListBox_Labels.CheckedIndices.Count; ++i)
                        remove_label[CheckedListBox_Labels.CheckedIndices[i]] = true;

                    for (i = 0; i < labels.Length; ++i)
                    {
                        if (remove_label[i])
                        {
                            // Shifting both arrays left together keeps each flag with its label.
                            // Decrementing i then rechecks the element that moved into slot i. For
                            // example, [A,B,C] with flags [F,T,T]: removing B gives [A,C], and
                            // slot 1 is checked again, which removes C and leaves [A].
                            for (index = i; index < labels.Length - 1; ++index)
                            {
                                labels[index] = labels[index + 1];
                                remove_label[index] = remove_label[index + 1];
                            }
                            Array.Resize(ref labels, labels.Length - 1);
                            Array.Resize(ref remove_label, labels.Length);
                            --i;
                        }
                    }
                }
            }
        }

        private void CheckedListBox_Labels_ItemCheck( object sender, ItemCheckEventArgs e )
        {
            // ItemCheck fires before CheckedIndices is updated, so the count is the old state. A
            // count above one means a tick survives any single change; otherwise the new value
            // decides. Unchecking the only ticked item gives false.
            changed = ( CheckedListBox_Labels.CheckedIndices.Count > 1 ||
                e.NewValue == CheckState.Checked );
        }

        private void Button_LabelSetup_Click(object sender, EventArgs e)
        {
            Int32 position_number;
            OptionsDialog options_dialog = null;

            // The dialog receives the same options object, so accepted edits apply to it directly.
            options_dialog = new OptionsDialog();

            options_dialog.visible_node = OptionsDialog.Node.ShippingLabelsNode;
            options_dialog.options = options;
            options_dialog.data = data;
            if (options_dialog.ShowDialog() == DialogResult.OK)
            {

                // The text is recomputed from options.labels.position, because the setup may have
                // changed the position, the label count or the direction.
                if (options.labels.reverse_printing)
                    position_number = options.labels.num_labels - options.labels.position;
                else
                    position_number = options.labels.position + 1;

                Label_Info.Text = "Print " + labels.Length + " Labels Starting From Label Position " 
                    + position_number + "?";
            }
        }
    }
}

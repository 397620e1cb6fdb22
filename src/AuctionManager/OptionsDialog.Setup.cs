/*
 * Sets the dialog's starting state, rebuilds the shipping-method list from the dataset, and
 * selects the tree entry whose text matches a Node value. NodeToString yields the text that
 * select_tree_node compares against each tree node.
 */
using System;
using System.Windows.Forms;

namespace AuctionManager
{
	public partial class OptionsDialog : Form
	{
		/// Constructor(s)
		public OptionsDialog()
		{
			InitializeComponent();
			visible_node = Node.AllNodes;
			visible_tab = Tab.Default;
			enableDdbSettings = false;
		}

		void load_shipping_method_list()
		{
			editing = true;
			int selected_index = ListBox_ShippingMethods.SelectedIndex;
			ListBox_ShippingMethods.Items.Clear();
			Array.Resize<int>(ref shipping_method_ids, 0);
			for (int a = 0; a < data.databaseDataSet.ShippingMethods.Rows.Count; a++) {
				// Each row that is not deleted adds one label and one ID, so
				// shipping_method_ids[i] is the ID for list item i.
				if (data.databaseDataSet.ShippingMethods.Rows[a].RowState != System.Data.DataRowState.Deleted) {
					ListBox_ShippingMethods.Items.Add(data.databaseDataSet.ShippingMethods.Rows[a]["Label"]);
					Array.Resize<int>(ref shipping_method_ids, shipping_method_ids.Length + 1);
					shipping_method_ids[shipping_method_ids.Length - 1] = (int)data.databaseDataSet.ShippingMethods.Rows[a]["ID"];
				}
			}
			// The old index is restored only if it still fits; for example, index 3 is dropped
			// when three items remain.
			if (selected_index < ListBox_ShippingMethods.Items.Count) {
				ListBox_ShippingMethods.SelectedIndex = selected_index;
			}
			editing = false;
		}

		string NodeToString(Node value)
		{
			Object[] attributes = null;

			System.Reflection.FieldInfo fieldInfo = value.GetType().GetField(value.ToString());
			attributes = fieldInfo.GetCustomAttributes(false);
			// The first attribute on the enum field is read as its Description; with none, the
			// enum name is used.
			if (attributes.Length > 0) {
				return ((System.ComponentModel.DescriptionAttribute)attributes[0]).Description;
			} else {
				return value.ToString();
			}
		}

		void select_tree_node(Node node)
		{
			for (int a = 0; a < TreeView_Menu.Nodes.Count; a++) {
				if (TreeView_Menu.Nodes[a].Text == NodeToString(node)) {
					TreeView_Menu.SelectedNode = TreeView_Menu.Nodes[a];
					break;
				}

				for (int b = 0; b < TreeView_Menu.Nodes[a].Nodes.Count; b++) {
					if (TreeView_Menu.Nodes[a].Nodes[b].Text == NodeToString(node)) {
						TreeView_Menu.SelectedNode = TreeView_Menu.Nodes[a].Nodes[b];
						// Pushing a past the last root ends the outer loop, so the first match
						// wins and only two tree levels are searched.
						a = TreeView_Menu.Nodes.Count;
						break;
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

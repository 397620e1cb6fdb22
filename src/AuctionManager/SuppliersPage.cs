/*
 * A user control that places two read-only, single-selection grids side by side in a split
 * container, each under a caption and a button strip. Its own code only assigns button images when
 * it loads.
 */
using System;
using AuctionManagerResources;

namespace AuctionManager
{
    /// <summary>
    /// The suppliers view: the suppliers grid and, beside it, the purchase orders grid. The host
    /// form fills both grids and wires the public buttons.
    /// </summary>
    public partial class SuppliersPage : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created in Load, not in the constructor, so it is null until the control first loads.
        /// </summary>
        private Images resources;

        public System.Windows.Forms.DataGridView SuppliersTable;
        public System.Windows.Forms.DataGridView PurchaseOrdersTable;
        public System.Windows.Forms.SplitContainer SplitContainer_Suppliers;
        public System.Windows.Forms.Button Button_NewSupplier;
        public System.Windows.Forms.Button Button_EditSupplier;
        public System.Windows.Forms.Button Button_DeleteSupplier;
        public System.Windows.Forms.Button Button_NewPurchaseOrder;
        public System.Windows.Forms.Button Button_EditPurchaseOrder;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        public SuppliersPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Images are assigned only here, so until the control loads the buttons show their text
        /// alone.
        /// </summary>
        private void SuppliersPage_Load(object sender, EventArgs e)
        {
            // Load images into controls
            resources = new Images();
            // Both New buttons show the same add image and both Edit buttons the same edit image.
            Button_NewSupplier.Image = resources.image_button_add;
            Button_EditSupplier.Image = resources.image_button_edit;
            Button_DeleteSupplier.Image = resources.image_button_remove;
            Button_NewPurchaseOrder.Image = resources.image_button_add;
            Button_EditPurchaseOrder.Image = resources.image_button_edit;
        }
    }
}

namespace VELLENO.Client.UI.Warehousing
{
    partial class frmStockOutManagement
    {
        /// <summary>
        /// The controls are frmStockInManagement's; only the names of the screen and of its columns differ.
        /// </summary>
        private void InitializeComponent()
        {
            this.colEmployee.HeaderText = "领用人";
            this.colTotal.Visible = false;
            this.Name = "frmStockOutManagement";
            this.Text = "仓储出库";
        }
    }
}

/*
 * Reuses the goods picker to choose a goods origin. The base form is built with the given list and
 * the unit column is dropped. Every new search goes through the overridden Query, which asks
 * StockManager for origins that match the short name within this form's warehouse. GetOriginInfo
 * shows the picker modally and turns the chosen row into a GoodsOrigin.
 */
using VELLENO.ClientBiz.Warehousing;
using VELLENO.Interfaces.Persistence;
namespace VELLENO.Client.UI.Warehousing {
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// 选择货物来源: the goods picker over the origins of one warehouse (no unit column).
    /// </summary>
    public class frmOriginInfoQuery : frmGoodsInfoQuery {
        public frmOriginInfoQuery(DataTable dtOriginList, string ShortName, string WHSysNO)
            : base(dtOriginList, ShortName, WHSysNO) {
            this.dgvQuery.Columns.Remove("Unit");
            base.Name = "frmOriginInfoQuery";
            this.Text = "选择货物来源";
        }

        protected override DataTable Query(string ShortName) {
            return StockManager.GetOriginShortNameInfo(ShortName, this.WHSysNO);
        }

        /// <summary>
        /// Returns null when the dialog is closed without choosing.
        /// </summary>
        public static GoodsOrigin GetOriginInfo(DataTable dtOriginList, string ShortName, string WHSysNO) {
            using (frmOriginInfoQuery query = new frmOriginInfoQuery(dtOriginList, ShortName, WHSysNO)) {
                if (query.ShowDialog() != DialogResult.OK) {
                    return null;
                }
                GoodsOrigin origin = new GoodsOrigin();
                origin.SysNO = query.SelectedRow["SysNO"].ToString().Trim();
                origin.Name = query.SelectedRow["Name"].ToString().Trim();
                origin.ShortName = query.SelectedRow["ShortName"].ToString().Trim();
                origin.Memo = query.SelectedRow["Memo"].ToString().Trim();
                // The warehouse is taken from the argument, not from the chosen row, so the origin
                // always belongs to the warehouse the picker was opened for.
                origin.WarehouseSysNO = WHSysNO;
                return origin;
            }
        }
    }
}

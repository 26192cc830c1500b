using System.Windows.Forms;

namespace VELLENO.Client.UI.Warehousing
{
    /// <summary>
    /// 仓储管理-仓储出库: the stock-out receipts, listed as frmStockInManagement lists the stock-in ones;
    /// 新增 and 查看 open frmStockOutDetail, which refuses taking out more than the warehouse holds.
    /// </summary>
    public partial class frmStockOutManagement : frmStockInManagement
    {
        public frmStockOutManagement()
        {
            InitializeComponent();
        }

        protected override string StockType
        {
            get { return "O"; }
        }

        protected override Form GetDetail(string StockSysNO, string WHSysNO, bool IsAdd)
        {
            return new frmStockOutDetail(StockSysNO, WHSysNO, IsAdd);
        }
    }
}

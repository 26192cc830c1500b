/*
 * Holds one number found in a sheet, together with its row and column, all kept as strings.
 */
namespace DALDEFEN.ClientBiz.Files.ExcelImport
{
    /// <summary>
    /// 表内查重用：某个号码（卡号或手机号）所在的表格行号与列号
    /// </summary>
    public class CheckRow_Excel
    {
        public string row_number { get; set; }
        public string column_number { get; set; }
        public string number { get; set; }
    }
}

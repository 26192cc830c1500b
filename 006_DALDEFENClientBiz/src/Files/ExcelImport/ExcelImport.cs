/*
 * Parses a spreadsheet file into a DataTable through ExcelOP2 and renames its three columns, by
 * position, to fixed names.
 */
namespace DALDEFEN.ClientBiz.Files.ExcelImport
{
    public class excelImport
    {
        static public System.Data.DataTable GetTable(string FileName)
        {
            System.Data.DataTable _dt = ExcelOP2.GetExcelData(FileName);
            if (_dt == null)
            {
                throw new System.Exception("未能解析表格");
            }
            // The renaming below is positional, so any column count other than three is rejected.
            if (_dt.Columns.Count != 3)
            {
                throw new System.Exception("列数不正确");
            }

            _dt.Columns[0].ColumnName = "CardNumber";
            _dt.Columns[1].ColumnName = "RecordTime";
            _dt.Columns[2].ColumnName = "RealPic";
            return _dt;
        }
    }
}

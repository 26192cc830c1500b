namespace VELLENO.Client.UI.Files.ExcelImport
{
    using DALDEFEN.ClientBiz.Files.ExcelImport;
    using VELLENO.Common.CommonForm;
    using System.Data;

    /// <summary>
    /// 快捷导入结果: the quick sheet has one parent per row, so rows with the same class and pupil
    /// name are imported as one pupil with several parents (InsertStudent3).
    /// </summary>
    public class frmResult2 : frmResult
    {
        public frmResult2(DataSet ds, string ExcelPath, string ImportType)
            : base(ds, ExcelPath, ImportType)
        {
            this.Name = "frmResult2";
        }

        protected override string InsertRows(DataTable dt, ucCommonProgress bar)
        {
            return DataImportSQL.InsertStudent3(dt, ExcelPath, bar);
        }

        protected override void ExportRows(DataSet dsWrong, string FileName)
        {
            DataImportCheck.GetExcel_Student2(dsWrong, FileName);
        }
    }
}

// The Crystal report classes the managers fill. Their .rpt layouts are not part of the tree; over
// the CrystalDecisions stand-in a report is its text objects (created by name on first use) and
// the data source rows, so each class only names its report.
using CrystalDecisions.CrystalReports.Engine;

namespace VELLENO.Client.Report
{
    /// <summary>学生【单人】视图</summary>
    public class crStudentSingle : ReportClass { }
    /// <summary>学生基本信息汇总 (rows: dsStudentSUM)</summary>
    public class crStudentSUM : ReportClass { }
    /// <summary>员工【单人】视图</summary>
    public class crEmployeeSingle : ReportClass { }
    /// <summary>员工基本信息汇总 (rows: dsEmployeeSUM)</summary>
    public class crEmployeeSUM : ReportClass { }
    /// <summary>历史学生单人视图 (rows: dsHistorySingleList)</summary>
    public class crHistorySingleList : ReportClass { }
}

namespace VELLENO.Client.Report.Financial
{
    /// <summary>财务收据</summary>
    public class crFinancialReceipt : ReportClass { }
    /// <summary>财务报表 (rows: dsFinancialReport.dtFinancialReportDataTable)</summary>
    public class crFinancialReport : ReportClass { }
}

namespace VELLENO.Client.Report.Health
{
    /// <summary>学生单次体检记录</summary>
    public class crPhysicalExamSingle : ReportClass { }
    /// <summary>日晨检记录单</summary>
    public class crMorningCheckSingle : ReportClass { }
    /// <summary>日晨检统计单</summary>
    public class crMorningCheckSUM : ReportClass { }
    /// <summary>按接种项目的学生名单</summary>
    public class crImmuneByImmune : ReportClass { }
    /// <summary>按学生的接种记录</summary>
    public class crImmuneByStudent : ReportClass { }
}

namespace VELLENO.Client.Report.Diet
{
    /// <summary>当日食材采购单</summary>
    public class crDietDayNutrition : ReportClass { }
}

namespace VELLENO.Client.Report.Warehousing
{
    /// <summary>入库单</summary>
    public class crStockIn : ReportClass { }
    /// <summary>出库单</summary>
    public class crStockOut : ReportClass { }
}

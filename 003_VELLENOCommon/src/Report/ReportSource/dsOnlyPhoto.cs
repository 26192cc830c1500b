/*
 * A report data set with one table, dtOnlyPhoto, whose single column Photo holds image bytes.
 */
using System.Data;

namespace VELLENO.Common.Report.ReportSource
{
    /// <summary>
    /// 报表照片数据源：一张表，一列照片
    /// </summary>
    public class dsOnlyPhoto : DataSet
    {
        public dsOnlyPhoto()
        {
            this.Tables.Add("dtOnlyPhoto").Columns.Add("Photo", typeof(byte[]));
        }
    }
}

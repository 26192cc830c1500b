/*
 * Exports a DataTable to an .xls workbook at a path picked in a save dialog, and puts a Photo
 * folder beside it. ExcelExportByDialog asks for the path, calls
 * Type_A_MachineRESTServiceManager.SavePhotoToFile with the table, and moves any Photo folder
 * under CommonData.TempFileFolderPath to a Photo folder next to the chosen file. It then writes
 * the sheet through ExcelExport and shows a completion message. ExcelExport uses the sheet,
 * SetContent and WriteToFile members inherited from ExcelBase, after calling InitWorkBook first.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using VELLENO.Common;
using VELLENO.Common.Excel;

namespace SimServer
{
    public class ExcelOperation3 : ExcelBase
    {
        /// <summary>
        /// 弹出对话框, 保存Excel文件
        /// </summary>
        /// <param name="dt"></param>
        public static void ExcelExportByDialog(DataTable dt, string PreFileName)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Execl files (*.xls)|*.xls";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.CreatePrompt = true;
            saveFileDialog1.Title = "保存为Excel文件";
            // The suggested name is PreFileName plus an underscore, the date with hyphens, another
            // underscore and the 24-hour time as HHmm, so exports in different minutes get
            // distinct names.
            saveFileDialog1.FileName = PreFileName + DateTime.Now.ToString("_yyyy-MM-dd_HHmm");

            // Cancelling the dialog skips everything, including the photo step and the message.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string FilePath = saveFileDialog1.FileName;

                Type_A_MachineRESTServiceManager.SavePhotoToFile(dt);
                string SourcePath = CommonData.TempFileFolderPath + "Photo";
                // The target sits in the same folder as the workbook; files already there with the
                // same name are kept as .bak copies by MoveFolderTo.
                string TargetPath = Path.GetDirectoryName(FilePath) + "\\Photo";
                if (Directory.Exists(SourcePath))
                {
                    MoveFolderTo(SourcePath, TargetPath);
                }

                // Photos are moved before the workbook is written, so if writing fails the photos
                // are already at the target.
                new ExcelOperation3().ExcelExport(dt, FilePath);
                MsgManager.Show("导出完成");
            }
        }

        protected override void InitWorkBook()
        {
            base.InitWorkBook();
        }

        public override void ExcelExport(DataTable dt, string FileName)
        {
            InitWorkBook();

            // Row 0 holds the column names. Each column is set to width 4500 in NPOI's units of
            // 1/256 of a character, about 17 characters.
            for(int i = 0; i < dt.Columns.Count; i++)
            {
                sheet.SetColumnWidth(i, 4500);
                SetContent(dt.Columns[i].ColumnName, new NPOI.SS.Util.CellRangeAddress(0, 0, i, i));
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // Data rows are shifted down one past the header. Each value is converted with
                    // ToString and trimmed, so DBNull becomes an empty cell.
                    SetContent(dt.Rows[i][j].ToString().Trim(), new NPOI.SS.Util.CellRangeAddress(i + 1, i + 1, j, j));
                }
            }

            WriteToFile(FileName);
        }

        /// <summary>
        /// <para>递归方式 复制文件夹</para>
        /// <para>没有文件夹动态创建</para>
        /// </summary>
        /// <param name="directorySource"></param>
        /// <param name="directoryTarget"></param>
        private static void CopyFolderTo(string directorySource, string directoryTarget)
        {
            if (!Directory.Exists(directoryTarget))
            {
                Directory.CreateDirectory(directoryTarget);
            }

            DirectoryInfo sourceInfo = new DirectoryInfo(directorySource);
            FileInfo[] files = sourceInfo.GetFiles();
            foreach (FileInfo fileInfo in files)
            {
                fileInfo.CopyTo(Path.Combine(directoryTarget, fileInfo.Name));
            }
            DirectoryInfo[] childDirectories = sourceInfo.GetDirectories();
            foreach (DirectoryInfo childInfo in childDirectories)
            {
                CopyFolderTo(Path.Combine(directorySource, childInfo.Name), Path.Combine(directoryTarget, childInfo.Name));
            }
        }
        /// <summary>
        /// Recursive move that creates missing target folders. On a name clash it deletes any older
        /// name.bak, then renames the existing target file to name.bak, so one backup per name is
        /// kept. Source directories themselves are left in place.
        /// </summary>
        private static void MoveFolderTo(string directorySource, string directoryTarget)
        {
            if (!Directory.Exists(directoryTarget))
            {
                Directory.CreateDirectory(directoryTarget);
            }

            DirectoryInfo sourceInfo = new DirectoryInfo(directorySource);
            FileInfo[] files = sourceInfo.GetFiles();
            foreach (FileInfo fileInfo in files)
            {
                if (File.Exists(Path.Combine(directoryTarget, fileInfo.Name)))
                {
                    if (File.Exists(Path.Combine(directoryTarget, fileInfo.Name + ".bak")))
                    {
                        File.Delete(Path.Combine(directoryTarget, fileInfo.Name + ".bak"));
                    }
                    File.Move(Path.Combine(directoryTarget, fileInfo.Name), Path.Combine(directoryTarget, fileInfo.Name + ".bak"));
                }

                fileInfo.MoveTo(Path.Combine(directoryTarget, fileInfo.Name));
            }
            DirectoryInfo[] childDirectories = sourceInfo.GetDirectories();
            foreach (DirectoryInfo childInfo in childDirectories)
            {
                MoveFolderTo(Path.Combine(directorySource, childInfo.Name), Path.Combine(directoryTarget, childInfo.Name));
            }
        }
    }
}

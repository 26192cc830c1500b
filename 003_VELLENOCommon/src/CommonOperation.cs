/*
 * Collects stateless helpers used across the client: Unix-millisecond timestamps, UTF-8 Base64
 * text, and picture downloads that log failures and return null or an empty string. It also holds
 * MD5 and DES string transforms and checks for card numbers, IPv4 addresses, phone numbers and
 * full-width characters. DataGridView styling and export are here too. The only outside values
 * read are AppConst settings and the configuration file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace VELLENO.Common
{
    /// <summary>
    /// 公共操作：时间戳、Base64文本、图片下载、MD5/DES、IP与手机号检查、表格样式
    /// </summary>
    public static class CommonOperation
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// 时间戳：自1970-01-01 UTC起的毫秒数
        /// </summary>
        public static long GetTimeStamp(DateTime Time)
        {
            // Local and unspecified times are converted to UTC first, and any fraction of a
            // millisecond is dropped. Example: 1970-01-01 08:00 local time in a UTC+8 zone gives
            // 0.
            return (long)(Time.ToUniversalTime() - UnixEpoch).TotalMilliseconds;
        }

        public static long GetTimeStamp()
        {
            return GetTimeStamp(DateTime.Now);
        }

        public static DateTime GetDateTimeFromTimeStamp(long TimeStamp)
        {
            // Reverses GetTimeStamp but returns local time, so 0 becomes 1970-01-01 08:00 in a
            // UTC+8 zone.
            return UnixEpoch.AddMilliseconds(TimeStamp).ToLocalTime();
        }

        /// <summary>
        /// 编码为Base64（UTF-8），空值原样返回
        /// </summary>
        public static string SetBase64_string(string Text)
        {
            if (string.IsNullOrEmpty(Text)) return Text;
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Text));
        }

        /// <summary>
        /// 从Base64（UTF-8）解码，空值原样返回
        /// </summary>
        public static string GetBase64_string(string Base64)
        {
            if (string.IsNullOrEmpty(Base64)) return Base64;
            // Input that is not valid Base64 throws FormatException.
            return Encoding.UTF8.GetString(Convert.FromBase64String(Base64));
        }

        /// <summary>
        /// 下载图片并转为Base64，地址为空或失败时返回空串
        /// </summary>
        public static string DownloadPicture_Base64(string URL)
        {
            byte[] data = DownloadPicture(URL);
            return data == null ? string.Empty : Convert.ToBase64String(data);
        }

        /// <summary>
        /// 下载图片，地址为空或失败时返回null
        /// </summary>
        public static Image DownloadPicture_Image(string URL)
        {
            byte[] data = DownloadPicture(URL);
            try
            {
                // The MemoryStream stays open on purpose, because GDI+ needs the stream for as
                // long as the Image is in use.
                return data == null ? null : Image.FromStream(new MemoryStream(data));
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
                return null;
            }
        }

        private static byte[] DownloadPicture(string URL)
        {
            if (string.IsNullOrEmpty(URL)) return null;
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Any failure, from a bad address to a network error, is logged and becomes
                    // null.
                    return client.DownloadData(URL);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
                return null;
            }
        }

        /// <summary>
        /// MD5，形如"E1-0A-..."（调用方去掉"-"）
        /// </summary>
        public static string StringToMd5(string Text)
        {
            using (MD5 md5 = MD5.Create())
            {
                // BitConverter.ToString writes upper-case hex pairs joined by "-", which is 47
                // characters for the 16-byte hash; a null Text throws.
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(Text)));
            }
        }

        /// <summary>
        /// DES加密（密钥AppConst.DESKey），结果为Base64
        /// </summary>
        public static string DESEncrypt(string Text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                // The same ASCII bytes serve as key and IV, so DESKey must be 8 characters long,
                // and DESDecrypt with the same key reverses DESEncrypt.
                byte[] key = Encoding.ASCII.GetBytes(AppConst.DESKey);
                byte[] input = Encoding.UTF8.GetBytes(Text);
                return Convert.ToBase64String(des.CreateEncryptor(key, key).TransformFinalBlock(input, 0, input.Length));
            }
        }

        public static string DESDecrypt(string Text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] key = Encoding.ASCII.GetBytes(AppConst.DESKey);
                byte[] input = Convert.FromBase64String(Text);
                return Encoding.UTF8.GetString(des.CreateDecryptor(key, key).TransformFinalBlock(input, 0, input.Length));
            }
        }

        /// <summary>
        /// 占位卡号：不是10位数字的卡号（含空卡号）
        /// </summary>
        public static bool IsFakeCard(this string Card)
        {
            // Only exactly ten ASCII digits make a real card. "0012345678" is real; null, "12345",
            // or ten characters containing a letter or a full-width digit count as fake.
            if (Card == null || Card.Length != 10) return true;
            foreach (char c in Card)
            {
                if (c < '0' || c > '9') return true;
            }
            return false;
        }

        public static string GetLocalIPV4()
        {
            // appSettings 中配置了 LocalIP 时，门口机和闸机按它连回本机
            string configured = System.Configuration.ConfigurationManager.AppSettings["LocalIP"];
            // The configured value is returned without any check. Otherwise the first IPv4 address
            // of the host is used, or an empty string if there is none.
            if (!string.IsNullOrEmpty(configured))
            {
                return configured;
            }
            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 是否为IPv4地址（四段点分）
        /// </summary>
        public static bool IsIPAddress(string IP)
        {
            IPAddress address;
            return IPAddress.TryParse(IP, out address) && address.AddressFamily == AddressFamily.InterNetwork && IP.Split('.').Length == 4;
        }

        public static bool IsMobilePhoneNumber(string Number)
        {
            try
            {
                // Parsing drops leading zeros and a plus sign, so "+12345678901" passes as 11
                // digits. A null, blank or non-numeric value, or one with spaces inside it,
                // returns false.
                Number = long.Parse(Number.Trim()).ToString();
            }
            catch
            {
                return false;
            }
            return Number.Length == 11 || Number.Length == 8;
        }

        /// <summary>
        /// 是否存在全角
        /// </summary>
        /// <returns>存在返回true</returns>
        public static bool HasSBC(string input)
        {
            foreach (char c in input)
            {
                // 12288 is U+3000, the ideographic space, and 65281–65374 is U+FF01–U+FF5E, the
                // full-width forms of the printable ASCII characters.
                if (c == 12288 || (c > 65280 && c < 65375)) return true;
            }
            return false;
        }

        /// <summary>
        /// 表格显示的列（列名换成表格的列标题）的数据（导出到Excel用）；没有数据时为 null
        /// </summary>
        public static System.Data.DataTable GetGridExportTable(DataGridView dgv)
        {
            System.Data.DataTable dt = dgv.DataSource as System.Data.DataTable;
            // Only a DataTable bound directly is exported; a grid bound through another source, or
            // an empty table, yields null.
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }
            List<DataGridViewColumn> shown = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
            // ToTable keeps the default view's sort and filter and takes the visible columns in
            // the order of the grid's Columns collection. The result is a new table, and the bound
            // table is left unchanged.
            dt = dt.DefaultView.ToTable(false, shown.Select(c => c.DataPropertyName).ToArray());
            foreach (DataGridViewColumn c in shown)
            {
                dt.Columns[c.DataPropertyName].ColumnName = c.HeaderText;
            }
            return dt;
        }

        /// <summary>
        /// 查询表格样式：整行选择（只读由各列自定）；有设计器列的表格只显示这些列（数据源的其余列不生成）
        /// </summary>
        public static void SetDataGridStyle(DataGridView dgv)
        {
            SetDataGridStyle_Input(dgv);
            // Columns.Count is read when this runs, so columns already generated by an earlier
            // binding also count as designer columns.
            dgv.AutoGenerateColumns = dgv.Columns.Count == 0;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// 录入表格样式：只设颜色，可编辑
        /// </summary>
        public static void SetDataGridStyle_Input(DataGridView dgv)
        {
            dgv.BackgroundColor = Color.White;
            dgv.RowHeadersVisible = false;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 245, 250);
            dgv.DefaultCellStyle.SelectionBackColor = Color.FromArgb(51, 153, 255);
            dgv.DefaultCellStyle.SelectionForeColor = Color.White;
        }
    }
}

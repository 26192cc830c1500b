/*
 * Computes a CRC-16 over a byte array and formats it as four hex digits.
 */
namespace DALDEFEN.ClientBiz
{
    /// <summary>
    /// CRC校验
    /// </summary>
    public class CRCManager
    {
        /// <summary>
        /// CRC-16/MODBUS（初值0xFFFF，多项式0xA001），返回4位十六进制字符串，低字节在前，如 "5CA6"
        /// </summary>
        /// <param name="data">待校验的字节</param>
        /// <returns>校验码</returns>
        public static string CalculateCrc162(byte[] data)
        {
            int crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    // This is the reflected form: shift right one bit, and XOR with 0xA001
                    // whenever the bit shifted out was 1.
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            // The low byte comes first: a CRC of 0x1234 prints "3412", and an empty array leaves
            // 0xFFFF, printed "FFFF".
            return (crc & 0xFF).ToString("X2") + (crc >> 8).ToString("X2");
        }
    }
}

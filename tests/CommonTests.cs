/*
 * Checks CommonOperation's conversions and format checks, along with MessageCensorship, ZipManager
 * and two base forms. Most tests are round trips, encode then decode or zip then unzip, so they
 * hold whatever key or format is used inside as long as both directions agree.
 */
using System;
using System.IO;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        [Fact]
        public void TimeStamp_IsMillisecondsSinceEpoch_AndRoundTrips()
        {
            // One second past the Unix epoch in UTC gives 1000, so the stamp counts milliseconds.
            Assert.Equal(1000, CommonOperation.GetTimeStamp(new DateTime(1970, 1, 1, 0, 0, 1, DateTimeKind.Utc)));
            DateTime now = new DateTime(2024, 5, 6, 7, 8, 9, 123, DateTimeKind.Local);
            // A Local time with 123 ms must come back equal, so the milliseconds and the local
            // offset survive the round trip.
            Assert.Equal(now, CommonOperation.GetDateTimeFromTimeStamp(CommonOperation.GetTimeStamp(now)));
        }

        [Fact]
        public void Base64Text_RoundTrips()
        {
            string encoded = CommonOperation.SetBase64_string("幼儿园 memo");
            Assert.NotEqual("幼儿园 memo", encoded);
            Assert.Equal("幼儿园 memo", CommonOperation.GetBase64_string(encoded));
            // A null input decodes to null rather than throwing.
            Assert.Null(CommonOperation.GetBase64_string(null));
        }

        [Fact]
        public void DES_RoundTrips()
        {
            string encrypted = CommonOperation.DESEncrypt("sms密码");
            Assert.NotEqual("sms密码", encrypted);
            Assert.Equal("sms密码", CommonOperation.DESDecrypt(encrypted));
        }

        [Fact]
        public void Md5_IsDashedUpperHex()
        {
            // This is the known MD5 digest of abc; dashes are stripped first, so the method's
            // uppercase hex may come dash-separated.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", CommonOperation.StringToMd5("abc").Replace("-", ""));
        }

        [Fact]
        public void Checks_IP_Phone_FullWidth_FakeCard()
        {
            Assert.True(CommonOperation.IsIPAddress("127.0.0.1"));
            // Three octets, or an octet above 255, are refused.
            Assert.False(CommonOperation.IsIPAddress("127.0.1"));
            Assert.False(CommonOperation.IsIPAddress("256.0.0.1"));
            Assert.True(CommonOperation.IsMobilePhoneNumber("13800138000"));
            Assert.False(CommonOperation.IsMobilePhoneNumber("1380013800x"));
            // Full-width digits in the text make HasSBC true.
            Assert.True(CommonOperation.HasSBC("１２７.0.0.1"));
            Assert.False(CommonOperation.HasSBC("127.0.0.1"));
            // IsFakeCard also works as an extension method; a ten-digit numeric card is not fake,
            // while F12 and the empty string are.
            Assert.False("0000012345".IsFakeCard());
            Assert.True(CommonOperation.IsFakeCard("F12"));
            Assert.True(CommonOperation.IsFakeCard(string.Empty));
        }

        [Fact]
        public void Censorship_CatchesListedWord_PassesCleanText()
        {
            string word = null;
            // A listed word makes the check return false and fills word with it in brackets. Clean
            // text returns true and resets word to empty, so the reused variable holds no
            // leftover.
            Assert.False(MessageCensorship.CheckCensorship("周末超市促销", ref word));
            Assert.Contains("[促销]", word);
            Assert.True(MessageCensorship.CheckCensorship("明天上午九点家长会", ref word));
            Assert.Equal(string.Empty, word);
        }

        [Fact]
        public void Zip_ThenUnZip_RestoresFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "CommonTests-" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(root, "data");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.txt"), "hello");
            string zip = Path.Combine(root, "data.zip");

            Assert.True(ZipManager.Zip(folder, zip, "pw"));
            ZipManager.UnZip(zip, Path.Combine(root, "out"), "pw");

            // The archive keeps the folder's own name, so unzipping into out recreates
            // out/data/a.txt.
            Assert.Equal("hello", File.ReadAllText(Path.Combine(root, "out", "data", "a.txt")));
            Directory.Delete(root, true);
        }

        [Fact]
        public void BaseForms_ReadTheirDesignerResources()
        {
            using (NewBaseForm form = new NewBaseForm())
            {
                Assert.Equal(1, form.Icon.Width);
            }
            using (frmHelp help = new frmHelp())
            {
                Assert.Equal(1, help.Icon.Width);
            }
        }
    }
}

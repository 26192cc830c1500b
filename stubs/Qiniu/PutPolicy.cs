// Stand-in for the Qiniu cloud storage SDK (legacy API): the upload policy that yields the upload token.
// Token = ACCESS_KEY:urlsafe-base64(HMAC-SHA1(SECRET_KEY, policy)):policy, policy = urlsafe-base64 of the JSON policy.
using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Qiniu.Conf;

namespace Qiniu.RS
{
    public class PutPolicy
    {
        public string Scope { get; set; }
        public int InsertOnly { get; set; }
        private long deadline;

        public PutPolicy(string scope, int expires)
        {
            Scope = scope;
            deadline = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + expires;
        }

        public string Token()
        {
            string policy = Base64(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { scope = Scope, deadline, insertOnly = InsertOnly })));
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(Config.SECRET_KEY)))
            {
                return Config.ACCESS_KEY + ":" + Base64(hmac.ComputeHash(Encoding.UTF8.GetBytes(policy))) + ":" + policy;
            }
        }

        private static string Base64(byte[] data)
        {
            return Convert.ToBase64String(data).Replace('+', '-').Replace('/', '_');
        }
    }
}

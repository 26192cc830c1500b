// Stand-in for the Qiniu cloud storage SDK (legacy API): the upload policy that yields the upload token.
// The token is the Base64 of the policy (scope, deadline, insertOnly) as JSON; the upload host only needs one.
using System;
using System.Text;
using Newtonsoft.Json;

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
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { scope = Scope, deadline, insertOnly = InsertOnly })));
        }
    }
}

// Stand-in for the outside HTTP servers the client talks to, on one port (default http://127.0.0.1:18080/):
//   the cloud REST backend (employee_login.do, kindergarten/..., api/v1..v4/...) at the root,
//   the Qiniu upload host at /upload/ (multipart token, key, file -> {"hash","key"}) with the stored files at /cdn/{key},
//   the SMS gateway at /sms/{GetAvailableQTY|SendSingle|SendBatch} (form UserID, Password, Mobile, Content; plain-text replies),
//   the school web portal at /portal/redirect_entry (checks the MD5 sign-in link that WebManager builds).
// Records are JSON objects kept in memory per collection path, loaded from a seed file (seed.json), with the files it
// serves at /cdn/ (the stored logs that log_store links to).
// The card supplier's registry (api/v3/kindergarten/K/card) starts empty and cannot be filled over HTTP.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStub
{
    public class CloudServer
    {
        public static CloudServer Current;

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, List<JObject>> store = new Dictionary<string, List<JObject>>();
        private readonly Dictionary<string, string> passwords;          // login_name -> password
        private readonly Dictionary<string, JObject> smsAccounts = new Dictionary<string, JObject>();
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        private readonly HashSet<string> sessions = new HashSet<string>();
        private readonly List<JObject> cards = new List<JObject>();     // cards sold by the supplier
        private long nextId;

        /// <summary>Every SMS the gateway accepted: {UserID, Mobile, Content, time}.</summary>
        public readonly List<JObject> SmsMessages = new List<JObject>();

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            CloudServer server = Start(port, seed);
            Console.WriteLine("CloudServer listening on http://127.0.0.1:" + port + "/");
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
        }

        public static CloudServer Start(int port, string seedPath)
        {
            CloudServer server = new CloudServer(seedPath);
            server.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.listener.Start();
            new Thread(server.Loop) { IsBackground = true }.Start();
            return Current = server;
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>The supplier sells a card: only a test calls this, in-process.</summary>
        public static void RegisterCard(string number, string origin)
        {
            lock (Current.store) Current.cards.Add(new JObject { ["number"] = number, ["origin"] = origin });
        }

        private CloudServer(string seedPath)
        {
            JObject seed = JObject.Parse(File.ReadAllText(seedPath));
            foreach (JProperty c in seed["collections"])
                store[c.Name] = c.Value.Cast<JObject>().ToList();
            passwords = seed["passwords"].ToObject<Dictionary<string, string>>();
            foreach (JObject a in seed["sms_accounts"])
                smsAccounts[(string)a["UserID"]] = a;
            foreach (JProperty f in seed["files"])
                files[f.Name] = Encoding.UTF8.GetBytes((string)f.Value);
            nextId = store.Values.SelectMany(l => l).SelectMany(o => o.Descendants().OfType<JProperty>())
                .Where(p => (p.Name == "id" || p.Name == "class_id" || p.Name == "uid") && p.Value.Type == JTokenType.Integer)
                .Select(p => (long)p.Value).DefaultIfEmpty(0).Max();
        }

        private class Fail : Exception
        {
            public int Status;
            public Fail(int status, string msg) : base(msg) { Status = status; }
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                try
                {
                    lock (store) Handle(ctx);
                }
                catch (Exception e)
                {
                    int status = e is Fail ? ((Fail)e).Status : e is JsonException ? 400 : 500;
                    try { Reply(ctx, status, "application/json", Error(status, e.Message)); } catch { }
                }
                finally
                {
                    try { ctx.Response.Close(); } catch { }
                }
            }
        }

        private static string Error(long code, string msg)
        {
            return new JObject { ["error_code"] = code, ["error_msg"] = msg }.ToString(Formatting.None);
        }

        private static void Reply(HttpListenerContext ctx, int status, string type, object body)
        {
            byte[] data = body as byte[] ?? Encoding.UTF8.GetBytes((string)body);
            ctx.Response.StatusCode = status;
            // Each answer closes its connection: Mono's HttpWebRequest may otherwise reuse one the listener has dropped.
            ctx.Response.KeepAlive = false;
            ctx.Response.ContentType = type + (body is string ? "; charset=utf-8" : "");
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
        }

        private void Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            byte[] raw;
            using (MemoryStream ms = new MemoryStream()) { req.InputStream.CopyTo(ms); raw = ms.ToArray(); }
            string body = Encoding.UTF8.GetString(raw);
            string[] s = req.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();

            switch (s[0])
            {
                case "upload": Reply(ctx, 200, "application/json", Upload(raw, req.ContentType)); return;
                case "cdn":
                    byte[] file;
                    if (!files.TryGetValue(string.Join("/", s.Skip(1)), out file)) throw new Fail(404, "no such file");
                    Reply(ctx, 200, "application/octet-stream", file); return;
                case "sms": Reply(ctx, 200, "text/plain", Sms(s[s.Length - 1], Form(body))); return;
                case "portal": Portal(ctx, s, req.QueryString); return;
                case "employee_login.do": Login(ctx, body); return;
            }
            Cookie session = req.Cookies["session"];
            if (session == null || !sessions.Contains(session.Value)) throw new Fail(401, "未登录");
            Reply(ctx, 200, "application/json", Api(req.HttpMethod, s, req.QueryString, body));
        }

        // ---------------- cloud REST API ----------------

        private List<JObject> Coll(string path)
        {
            List<JObject> list;
            if (!store.TryGetValue(path, out list)) store[path] = list = new List<JObject>();
            return list;
        }

        private static string KeyField(string coll)
        {
            if (coll.EndsWith("/relationship")) return "card";
            if (coll == "kindergarten" || coll.EndsWith("/school_config")) return "school_id";
            if (coll.StartsWith("kindergarten/") && coll.EndsWith("/class")) return "class_id";
            return "id";
        }

        private JObject Find(string coll, string key)
        {
            string kf = KeyField(coll);
            return Coll(coll).FirstOrDefault(o => (string)o[kf] == key);
        }

        private static string Arr(IEnumerable<JObject> items)
        {
            return new JArray(items).ToString(Formatting.None);
        }

        private string Api(string verb, string[] s, NameValueCollection q, string body)
        {
            int n = s.Length;
            string last = s[n - 1];
            if (s[0] == "api" && last == "card")
            {
                if (verb != "GET") throw new Fail(405, "卡号由购卡供应商登记");
                return Arr(cards.Where(c => (string)c["number"] == q["q"]));
            }
            if (n > 1 && s[n - 2] == "card_check") return CardCheck(s[3], last);
            if (n > 3 && s[2] == "phone_check") return PhoneCheck(last, q["employee"] == "true");
            if (last == "dailylog") return DailyLog(s, q);
            if (last == "password" && s[0] == "kindergarten") return ChangePassword(s[1], s[3], JObject.Parse(body));

            // the last segment is a record key when it is a number, or a card under relationship
            bool keyed = n > 1 && (Regex.IsMatch(last, "^[0-9]+$") || s[n - 2] == "relationship");
            string coll = string.Join("/", s.Take(keyed ? n - 1 : n));
            string key = keyed ? last : null;
            JObject found = keyed ? Find(coll, key) : null;
            switch (verb)
            {
                case "GET":
                    if (!keyed)
                    {
                        // a child carries the current name of its class, which can be renamed
                        if (coll.EndsWith("/student"))
                            foreach (JObject o in Coll(coll))
                            {
                                JObject cls = Find("kindergarten/" + s[3] + "/class", (string)o["basic"]["class_id"]);
                                if (cls != null) o["basic"]["class_name"] = cls["name"];
                            }
                        // a link carries the current name and phone of its parent, which can be edited
                        if (coll.EndsWith("/relationship"))
                            foreach (JObject o in Coll(coll))
                            {
                                JObject parent = Coll("api/v3/kindergarten/" + s[1] + "/relative").FirstOrDefault(p => (string)p["basic"]["parent_id"] == (string)o["parent"]["parent_id"]);
                                if (parent != null) { o["parent"]["name"] = parent["basic"]["name"]; o["parent"]["phone"] = parent["basic"]["phone"]; }
                            }
                        int most;
                        return Arr(Coll(coll).Take(int.TryParse(q["most"], out most) ? most : int.MaxValue));
                    }
                    if (found != null) return found.ToString(Formatting.None);
                    if (KeyField(coll) == "card") return "null";
                    throw new Fail(404, "记录不存在");
                case "DELETE":
                    if (found == null) throw new Fail(404, "记录不存在");
                    Coll(coll).Remove(found);
                    foreach (string sub in store.Keys.Where(k => k.StartsWith(coll + "/" + key + "/")).ToList())
                        store.Remove(sub);
                    // a deleted child or parent takes its links (and their cards) with it
                    string side = coll.EndsWith("/student") ? "child" : coll.EndsWith("/relative") ? "parent" : null;
                    if (side != null) Coll("kindergarten/" + s[3] + "/relationship").RemoveAll(r => (string)r[side][side + "_id"] == (string)found["basic"][side + "_id"]);
                    return found.ToString(Formatting.None);
                case "POST":
                    JToken posted = JToken.Parse(body);
                    posted.SelectTokens("$..IgnoreList").Select(t => t.Parent).ToList().ForEach(p => p.Remove());
                    if (posted is JArray) return Arr(posted.Cast<JObject>().Select(o => Save(coll, null, o)).ToList());
                    return Save(coll, key, (JObject)posted).ToString(Formatting.None);
            }
            throw new Fail(405, "不支持的请求");
        }

        /// <summary>POST to a collection inserts (or updates when the body names a stored key); POST to …/{key} updates.</summary>
        private JObject Save(string coll, string key, JObject obj)
        {
            string kf = KeyField(coll);
            // the server stamps the write time when the client leaves updated_at out (receipts, classes)
            if (obj["updated_at"] == null) obj["updated_at"] = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
            string k2 = key ?? (kf == "card" ? null : (string)obj[kf]);
            JObject old = string.IsNullOrEmpty(k2) || k2 == "0" ? null : Find(coll, k2);
            if (old != null && coll.EndsWith("/school_config"))
            {
                // the client posts only the entries it changes; the others (module switches, CardBinding) stay
                JArray config = (JArray)old["config"];
                foreach (JObject item in obj["config"] ?? new JArray())
                {
                    JObject same = config.Cast<JObject>().FirstOrDefault(c => (string)c["name"] == (string)item["name"]);
                    if (same != null) same["value"] = item["value"]; else config.Add(item);
                }
                return old;
            }
            if (old != null)
            {
                old.Merge(obj, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
                if (key != null && kf != "card") old[kf] = JToken.FromObject(long.Parse(key));
                return old;
            }
            if (key != null && kf == "id") throw new Fail(404, "记录不存在");

            long id = ++nextId;
            // a link posted without a card gets a placeholder card (not 10 digits) that keys it
            if (kf == "card") { obj["id"] = id; obj["card"] = key ?? (string.IsNullOrEmpty((string)obj["card"]) ? "N" + id : obj["card"]); }
            else obj[kf] = key != null ? long.Parse(key) : id;
            JObject basic = obj["basic"] as JObject;
            string kind = coll.Substring(coll.LastIndexOf('/') + 1);
            if (basic != null && kind == "student" && string.IsNullOrEmpty((string)basic["child_id"])) basic["child_id"] = id.ToString();
            if (basic != null && kind == "relative")
            {
                basic["id"] = id;
                if (string.IsNullOrEmpty((string)basic["parent_id"])) basic["parent_id"] = id.ToString();
            }
            if (basic != null && kind == "employee")
            {
                basic["uid"] = id;
                if (string.IsNullOrEmpty((string)basic["id"])) basic["id"] = id.ToString();
            }
            if (kind == "student" && obj["check_status"] == null) obj["check_status"] = "out";
            Coll(coll).Add(obj);
            if (kind == "check") ToggleCheckStatus(coll.Substring(0, coll.Length - 6), (string)obj["card_no"], (long?)obj["notice_type"]);
            return obj;
        }

        /// <summary>A parent's swipe (kindergarten/K/check) takes the child in (notice_type 1) or out (0).</summary>
        private void ToggleCheckStatus(string school, string card, long? notice)
        {
            JObject rel = Find(school + "/relationship", card);
            JObject child = rel == null ? null : Student(school.Substring(13), (string)rel["child"]["child_id"]);
            if (child != null) child["check_status"] = notice == 0 ? "out" : "in";
        }

        private JObject Student(string k, string childId)
        {
            return Coll("api/v3/kindergarten/" + k + "/student").FirstOrDefault(o => (string)o["basic"]["child_id"] == childId);
        }

        private string CardCheck(string k, string card)
        {
            bool used = Find("kindergarten/" + k + "/relationship", card) != null
                || Coll("api/v3/kindergarten/" + k + "/employee_card").Any(c => (string)c["card"] == card);
            if (used) return Error(1, "卡号已存在");
            if (!cards.Any(c => (string)c["number"] == card)) return Error(3, "卡未授权，请向购卡供应商确认");
            return Error(0, "");
        }

        private string PhoneCheck(string phone, bool employee)
        {
            string kind = employee ? "/employee" : "/relative";
            bool used = store.Where(c => c.Key.StartsWith("api/v3/") && c.Key.EndsWith(kind))
                .Any(c => c.Value.Any(o => (string)o["basic"]["phone"] == phone));
            return used ? Error(1, "手机号已存在") : Error(0, "");
        }

        /// <summary>Daily logs are read from the stored swipes: kindergarten/K/child/{id}/dailylog,
        /// kindergarten/K/dailylog?class_id=1,2 and api/v4/kindergarten/K/employee/{id}/dailylog.</summary>
        private string DailyLog(string[] s, NameValueCollection q)
        {
            bool v4 = s[0] == "api";
            string k = v4 ? s[3] : s[1];
            List<JObject> history = Coll("api/v2/kindergarten/" + k + "/check_history");
            IEnumerable<JObject> logs;
            if (v4)
            {
                logs = Coll("api/v4/kindergarten/" + k + "/employee_check").Concat(history)
                    .Where(c => (string)c["employee_id"] == s[5])
                    .Select(c => new JObject { ["timestamp"] = c["timestamp"], ["card"] = c["card_no"], ["notice_type"] = c["notice_type"],
                        ["employee_id"] = c["employee_id"], ["record_url"] = c["record_url"] });
            }
            else
            {
                string[] classes = (q["class_id"] ?? "").Split(',');
                logs = Coll("kindergarten/" + k + "/check").Concat(history.Where(c => (long?)c["employee_id"] == null || (long)c["employee_id"] == 0))
                    .Select(c => new { c, rel = Find("kindergarten/" + k + "/relationship", (string)c["card_no"]) })
                    .Where(x => x.rel != null)
                    .Select(x => new JObject { ["timestamp"] = x.c["timestamp"], ["card"] = x.c["card_no"], ["notice_type"] = x.c["notice_type"],
                        ["child_id"] = x.rel["child"]["child_id"], ["record_url"] = x.c["record_url"], ["parent_name"] = x.rel["parent"]["name"] })
                    .Where(l => s[2] == "child" ? (string)l["child_id"] == s[3]
                        : classes.Contains((string)Student(k, (string)l["child_id"])?["basic"]?["class_id"]));
            }
            long from, to;
            if (long.TryParse(q["from"], out from)) logs = logs.Where(l => (long)l["timestamp"] >= from);
            if (long.TryParse(q["to"], out to)) logs = logs.Where(l => (long)l["timestamp"] <= to);
            int most;
            return Arr(logs.OrderByDescending(l => (long)l["timestamp"]).Take(int.TryParse(q["most"], out most) ? most : int.MaxValue));
        }

        private string ChangePassword(string k, string phone, JObject body)
        {
            JObject emp = Coll("api/v3/kindergarten/" + k + "/employee").FirstOrDefault(o => (string)o["basic"]["phone"] == phone);
            string login = emp == null ? null : (string)emp["basic"]["login_name"];
            string old;
            // an employee who has no password yet is given a first one without an old one
            if (login == null || (passwords.TryGetValue(login, out old) && old != (string)body["old_password"]))
                throw new Fail(400, "原密码错误");
            passwords[login] = (string)body["new_password"];
            return Error(0, "");
        }

        private void Login(HttpListenerContext ctx, string body)
        {
            JObject cred = JObject.Parse(body);
            string name = (string)cred["account_name"], pwd = (string)cred["password"], stored;
            JObject emp = store.Where(c => c.Key.StartsWith("api/v3/kindergarten/") && c.Key.EndsWith("/employee"))
                .SelectMany(c => c.Value).FirstOrDefault(o => (string)o["basic"]["login_name"] == name);
            if (emp == null || !passwords.TryGetValue(name, out stored) || stored != pwd)
                throw new Fail(401, "用户名或密码错误");
            string token = Guid.NewGuid().ToString("N");
            sessions.Add(token);
            ctx.Response.SetCookie(new Cookie("session", token, "/"));
            JObject user = (JObject)emp["basic"].DeepClone();
            user["password"] = pwd;
            Reply(ctx, 200, "application/json", user.ToString(Formatting.None));
        }

        // ---------------- upload host and CDN ----------------

        private string Upload(byte[] data, string contentType)
        {
            Dictionary<string, byte[]> form = Multipart(data, contentType ?? "");
            // Only a missing or empty token is refused, and any non-empty token passes. Qiniu, by
            // contrast, verifies the upload token's signature.
            if (!form.ContainsKey("token") || form["token"].Length == 0) throw new Fail(401, "token not specified");
            if (!form.ContainsKey("file")) throw new Fail(400, "file not specified");
            string hash;
            // The returned hash is the lowercase hex SHA-1 of the whole file. Qiniu's hash is
            // instead its own etag, a URL-safe Base64 value built from SHA-1 over 4 MB blocks.
            using (SHA1 sha = SHA1.Create()) hash = BitConverter.ToString(sha.ComputeHash(form["file"])).Replace("-", "").ToLower();
            string key = form.ContainsKey("key") ? Encoding.UTF8.GetString(form["key"]) : hash;
            files[key] = form["file"];
            return new JObject { ["hash"] = hash, ["key"] = key }.ToString(Formatting.None);
        }

        private static Dictionary<string, byte[]> Multipart(byte[] data, string contentType)
        {
            Dictionary<string, byte[]> parts = new Dictionary<string, byte[]>();
            Match b = Regex.Match(contentType, "boundary=\"?([^\";]+)");
            if (!b.Success) throw new Fail(400, "not multipart");
            byte[] boundary = Encoding.ASCII.GetBytes("--" + b.Groups[1].Value);
            byte[] blank = Encoding.ASCII.GetBytes("\r\n\r\n");
            int pos = IndexOf(data, boundary, 0);
            while (pos >= 0)
            {
                int start = pos + boundary.Length + 2;          // past the boundary and its CRLF ("--" ends the form)
                int next = IndexOf(data, boundary, start);
                int head = IndexOf(data, blank, start);
                if (next < 0 || head < 0 || head > next) break;
                Match name = Regex.Match(Encoding.UTF8.GetString(data, start, head - start), "\\bname=\"?([^\";\r\n]+)");
                byte[] value = new byte[next - 2 - (head + 4)];
                Array.Copy(data, head + 4, value, 0, value.Length);
                parts[name.Groups[1].Value] = value;
                pos = next;
            }
            return parts;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }

        // ---------------- SMS gateway ----------------

        /// <summary>Reads a form body. Not with System.Web's HttpUtility: under Mono it empties the appSettings
        /// of the process that hosts this server (the tests do).</summary>
        private static NameValueCollection Form(string body)
        {
            NameValueCollection f = new NameValueCollection();
            foreach (string pair in body.Split('&'))
            {
                int i = pair.IndexOf('=');
                if (i > 0) f[WebUtility.UrlDecode(pair.Substring(0, i))] = WebUtility.UrlDecode(pair.Substring(i + 1));
            }
            return f;
        }

        private string Sms(string method, NameValueCollection f)
        {
            JObject acc;
            bool ok = smsAccounts.TryGetValue(f["UserID"] ?? "", out acc) && (string)acc["Password"] == f["Password"];
            if (method == "GetAvailableQTY") return ok ? (string)acc["balance"] : "-1";
            if (method != "SendSingle" && method != "SendBatch") throw new Fail(404, "unknown method");
            string[] numbers = (f["Mobile"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(m => m.Trim()).ToArray();
            if (!ok || numbers.Length == 0 || (long)acc["balance"] < numbers.Length) return "false";
            acc["balance"] = (long)acc["balance"] - numbers.Length;
            foreach (string m in numbers)
                SmsMessages.Add(new JObject { ["UserID"] = f["UserID"], ["Mobile"] = m, ["Content"] = f["Content"], ["time"] = DateTime.Now });
            return "true";
        }

        // ---------------- school web portal ----------------

        private void Portal(HttpListenerContext ctx, string[] s, NameValueCollection q)
        {
            string user = q["user"], go = q["goto"] ?? "";
            Match m = Regex.Match(go, "^/kindergarten/([0-9]+)/(.+)$");
            JObject school = s.Length == 2 && s[1] == "redirect_entry" && m.Success ? Find("kindergarten", m.Groups[1].Value) : null;
            JObject emp = school == null ? null : Coll("api/v3/kindergarten/" + m.Groups[1].Value + "/employee")
                .FirstOrDefault(o => (string)o["basic"]["login_name"] == user);
            string pwd;
            bool ok = emp != null && passwords.TryGetValue(user, out pwd)
                && string.Equals(q["token"], Md5((string)emp["basic"]["id"] + "_" + (string)school["token"] + "_" + q["timestamp"] + "_" + go + "_" + Md5(pwd)),
                    StringComparison.OrdinalIgnoreCase);
            string html = ok
                ? "<html><head><title>" + WebUtility.HtmlEncode((string)school["name"]) + "</title></head><body><h1>" + WebUtility.HtmlEncode(m.Groups[2].Value)
                    + "</h1><p>" + WebUtility.HtmlEncode((string)emp["basic"]["name"]) + " · " + WebUtility.HtmlEncode(go) + "</p></body></html>"
                : "<html><head><title>签名错误</title></head><body><h1>签名错误</h1><p>登录链接无效或已失效</p></body></html>";
            Reply(ctx, ok ? 200 : 403, "text/html", html);
        }

        /// <summary>Upper-case hex MD5 of the UTF-8 text, as CommonOperation.StringToMd5(..).Replace("-", "") gives it.</summary>
        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }
    }
}

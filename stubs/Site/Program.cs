/*
 * Stand-in for the lead site, which can't be reached here: a small HTTP server on 127.0.0.1 that
 * serves search pages and user records from a users file (an array of records in
 * IndonetworkUserData's shape). Start: mono Site.exe <port> <users.json>
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Site
{
    public static class Program
    {
        private const int PageSize = 3;

        public static void Main(string[] args)
        {
            var users = JArray.Parse(File.ReadAllText(args[1]));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            while (true)
            {
                var context = listener.GetContext();
                var query = context.Request.QueryString;
                string path = context.Request.Url.AbsolutePath, body = null;
                if (path == "/search")
                {
                    string q = query["q"] ?? "";
                    int page = int.TryParse(query["page"], out int p) ? p : 1;
                    var links = users.Where(u => Holds(u, "name", q) || Holds(u, "about", q)).Skip((page - 1) * PageSize).Take(PageSize)
                        .Select(u => $"<a href=\"/users/{u["id"]}\"><img></a> <a href=\"/users/{u["id"]}\">{WebUtility.HtmlEncode((string)u["name"])}</a>");
                    body = "<html><body><a href=\"/users/settings\">Settings</a> <a href=\"/users/premium\">Premium</a>\n"
                        + string.Join("\n", links) + "\n</body></html>";
                }
                else if (path.StartsWith("/api/users/"))
                {
                    var user = users.FirstOrDefault(u => (string)u["id"] == path.Substring("/api/users/".Length));
                    if (user != null) body = new JObject { ["data"] = user }.ToString();
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "Not found");
                context.Response.StatusCode = body == null ? 404 : 200;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static bool Holds(JToken user, string field, string q)
        {
            return ((string)user[field] ?? "").IndexOf(q, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}

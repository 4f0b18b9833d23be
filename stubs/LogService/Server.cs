// Stand-in for the log service's web API and its file bucket (see Program.cs).
using System.Net;
using System.Text;
using Dalveria.LogClientApp.LocalObject;
using Dalveria.LogClientApp.LocalObject.Request;
using Dalveria.LogClientApp.LocalObject.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LogService
{
    public class Server : IDisposable
    {
        private readonly string _data;
        private readonly HttpListener _listener = new HttpListener();

        public Server(string dataFolder)
        {
            _data = dataFolder;
        }

        public void Start(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    Handle(await _listener.GetContextAsync());
                }
            });
        }

        public void Dispose() => _listener.Close();

        private void Handle(HttpListenerContext context)
        {
            var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).Trim('/');
            try
            {
                if (context.Request.HttpMethod == "GET" && path.StartsWith("bucket/"))
                {
                    var bytes = File.ReadAllBytes(Path.Combine(_data, path));
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                    return;
                }
                if (!Authorized(context.Request.Headers["Authorization"]))
                {
                    Reply(context, 401, false, null, "Kullanıcı adı/ parola yanlış!");
                    return;
                }
                var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                switch (path)
                {
                    case "product/filter":
                        Reply(context, 200, true, Filter(JsonConvert.DeserializeObject<PageFilterOrder>(body)));
                        break;
                    case "files/getfilelist":
                        var product = JsonConvert.DeserializeObject<PData>(body);
                        Reply(context, 200, true, FileList(Path.Combine(_data, "bucket", product.BucketYear.ToString(), product.NAME.Replace(".", ""))));
                        break;
                    case "files/getdownloadlink":
                        var request = JsonConvert.DeserializeObject<FileDownloadRequest>(body);
                        var file = string.Join("/", "bucket", request.BucketYear, request.ProductNameOnBucket, request.FileName);
                        // like a bucket's signed link: handed out without a lookup; a missing file answers 404 when fetched
                        Reply(context, 200, true, context.Request.Url.GetLeftPart(UriPartial.Authority) + "/" + Uri.EscapeUriString(file));
                        break;
                    default:
                        Reply(context, 404, false, null, "Bilinmeyen adres: " + path);
                        break;
                }
            }
            catch (Exception ex)
            {
                Reply(context, ex is FileNotFoundException || ex is DirectoryNotFoundException ? 404 : 500, false, null, ex.Message);
            }
        }

        private bool Authorized(string header)
        {
            if (header == null || !header.StartsWith("Basic "))
                return false;
            var credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2);
            return JArray.Parse(File.ReadAllText(Path.Combine(_data, "users.json")))
                .Any(user => (string)user["username"] == credentials[0] && (string)user["password"] == credentials.ElementAtOrDefault(1));
        }

        private Product Filter(PageFilterOrder request)
        {
            var products = JsonConvert.DeserializeObject<List<PData>>(File.ReadAllText(Path.Combine(_data, "products.json")));
            var isActive = request.Query.IsActive;
            var matched = products.Where(p => isActive == "" || p.ISACTIVE == bool.Parse(isActive)).ToList();
            var page = request.Pagination;
            return new Product
            {
                meta = new Meta { Page = page.Page, PerPage = page.PerPage, Total = matched.Count },
                data = matched.Skip((page.Page - 1) * page.PerPage).Take(page.PerPage).ToList()
            };
        }

        private static List<Files> FileList(string folder)
        {
            if (!Directory.Exists(folder))
                return new List<Files>();
            return Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => new Files { FileName = Path.GetFileName(f), Size = new FileInfo(f).Length, LastModified = File.GetLastWriteTime(f) })
                .ToList();
        }

        private static void Reply(HttpListenerContext context, int status, bool isSuccessful, object value, string message = "")
        {
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { IsSuccessful = isSuccessful, Object = value, Message = message, Description = message }));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}

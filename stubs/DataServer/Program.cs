// Stand-in for the provincial server (省级服务器): its SOAP 1.1 web services (test, sendData, sendBzhzData,
// setFkState, GetDownLoadUrl) and the HTTP download of upgrade packages, answered on 127.0.0.1 from a folder.
// Usage: DataServer <port> <folder>. The FTP server (python3 -m pyftpdlib) serves the same folder.
//   bs_data/smz/<c6>/<code>/<id>/<id>.zip   业务单 package of unit <code>; package.txt beside it: blr=<BLR code>, type=<type>
//   bs_data/bzhz/<c6>/<code>/<id>/<id>.zip  核编单 package; package.txt: tybh=<tybh>
//   <package folder>/received               written by setFkState: the package is not offered again
//   upgrade_package/upgrade_info.ini        lines <version>=<file>; the files lie beside it and are served at /AzUpgrade/<file>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace DataServer
{
    /// <summary>
    /// 省级服务器（替身）：按目录内容回答 WebService 调用并提供升级包下载
    /// </summary>
    public static class Program
    {
        private static string root;
        /// <summary>
        /// 每个单位最近一次下发的数据包目录（setFkState 时记为已接收）
        /// </summary>
        private static readonly Dictionary<string, List<string>> offered = new Dictionary<string, List<string>>();

        public static void Main(string[] args)
        {
            root = Path.GetFullPath(args[1]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", args[0]));
            listener.Start();
            Console.WriteLine("DataServer listening on 127.0.0.1:{0}, folder {1}", args[0], root);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    if (context.Request.HttpMethod == "GET") SendFile(context);
                    else Answer(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    Reply(context, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
                }
            }
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>
        /// 升级包下载：…/AzUpgrade/<file>
        /// </summary>
        private static void SendFile(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string file = Path.Combine(root, "upgrade_package", Path.GetFileName(path));
            if (path.IndexOf("/AzUpgrade/", StringComparison.OrdinalIgnoreCase) < 0 || !File.Exists(file))
                Reply(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
            else
                Reply(context, 200, "application/octet-stream", File.ReadAllBytes(file));
        }

        /// <summary>
        /// SOAP 1.1 调用：Body 的首个元素为方法，其子元素为参数
        /// </summary>
        private static void Answer(HttpListenerContext context)
        {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlElement call = (XmlElement)request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
            Func<string, string> arg = name => call.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == name).Select(e => e.InnerText).FirstOrDefault() ?? "";
            Console.WriteLine("{0}({1})", call.LocalName, string.Join(",", call.ChildNodes.OfType<XmlElement>().Select(e => e.InnerText)));
            var results = new List<KeyValuePair<string, string>>();
            switch (call.LocalName)
            {
                case "test":
                    results.Add(Result("test", "success"));
                    break;
                case "sendData":
                    results.Add(Result("sendData", Pending("smz", arg("jgsyCode"))));
                    break;
                case "sendBzhzData":
                    results.Add(Result("sendBzhzData", Pending("bzhz", arg("jgsyCode"))));
                    break;
                case "setFkState":
                    results.Add(Result("setFkState", Received(arg("jgsyCode"))));
                    break;
                case "GetDownLoadUrl":
                    string version = "";
                    results.Add(new KeyValuePair<string, string>("downUrl", NewestUpgrade(arg("nowVersion"), out version)));
                    results.Add(new KeyValuePair<string, string>("newVersion", version));
                    break;
                default:
                    throw new InvalidOperationException("unknown method " + call.LocalName);
            }
            StringBuilder body = new StringBuilder();
            body.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>");
            body.AppendFormat("<{0}Response xmlns=\"{1}\">", call.LocalName, call.NamespaceURI);
            foreach (var r in results) body.AppendFormat("<{0}>{1}</{0}>", r.Key, System.Security.SecurityElement.Escape(r.Value));
            body.AppendFormat("</{0}Response></soap:Body></soap:Envelope>", call.LocalName);
            Reply(context, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(body.ToString()));
        }

        private static KeyValuePair<string, string> Result(string method, string value)
        {
            return new KeyValuePair<string, string>(method + "Result", value);
        }

        /// <summary>
        /// 单位待接收的数据包：smz 记录为 "blr,id,type"，bzhz 为 "id,tybh"，以 ';' 分隔
        /// </summary>
        private static string Pending(string kind, string jgsyCode)
        {
            string unitDir = Path.Combine(root, "bs_data", kind, jgsyCode.Length >= 6 ? jgsyCode.Substring(0, 6) : jgsyCode, jgsyCode);
            var dirs = new List<string>();
            var records = new List<string>();
            if (jgsyCode != "" && Directory.Exists(unitDir))
            {
                foreach (string dir in Directory.GetDirectories(unitDir).OrderBy(d => d, StringComparer.Ordinal))
                {
                    string id = Path.GetFileName(dir);
                    if (File.Exists(Path.Combine(dir, "received")) || !File.Exists(Path.Combine(dir, id + ".zip"))) continue;
                    Dictionary<string, string> fields = File.ReadAllLines(Path.Combine(dir, "package.txt")).Where(l => l.Contains("="))
                        .ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
                    records.Add(kind == "smz" ? fields["blr"] + "," + id + "," + fields["type"] : id + "," + fields["tybh"]);
                    dirs.Add(dir);
                }
            }
            offered[jgsyCode] = dirs;
            return string.Join(";", records);
        }

        /// <summary>
        /// 确认接收：单位最近一次下发的数据包记为已接收
        /// </summary>
        private static string Received(string jgsyCode)
        {
            List<string> dirs;
            if (!offered.TryGetValue(jgsyCode, out dirs) || dirs.Count == 0) return "0";
            foreach (string dir in dirs) File.WriteAllText(Path.Combine(dir, "received"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            offered.Remove(jgsyCode);
            return dirs.Count.ToString();
        }

        /// <summary>
        /// 高于所给版本的最新升级包文件名，并给出其版本；没有时均为空
        /// </summary>
        private static string NewestUpgrade(string nowVersion, out string newVersion)
        {
            newVersion = "";
            string ini = Path.Combine(root, "upgrade_package", "upgrade_info.ini");
            double now, best = double.MinValue;
            if (!File.Exists(ini) || !double.TryParse(nowVersion, NumberStyles.Float, CultureInfo.InvariantCulture, out now)) return "";
            string file = "";
            foreach (string line in File.ReadAllLines(ini).Where(l => l.Contains("=")))
            {
                string[] parts = line.Split('=');
                double version;
                if (double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out version) && version > now && version > best
                    && File.Exists(Path.Combine(root, "upgrade_package", parts[1].Trim())))
                {
                    best = version;
                    newVersion = parts[0].Trim();
                    file = parts[1].Trim();
                }
            }
            return file;
        }
    }
}

using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Mimeza.OrgCertificate.Tools;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// The provincial server's stand-ins on the ports of App.config over one temp folder:
    /// the FTP server (Debian's python3-pyftpdlib) and stubs/DataServer (SOAP services, upgrade downloads).
    /// </summary>
    public sealed class Servers : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "OrgCertificate.Server." + Guid.NewGuid().ToString("N"));
        private Process ftp, data;
        private static readonly int FtpPort = int.Parse(ConfigurationManager.AppSettings["FtpPort"]);
        private static readonly int DataPort = new Uri(ConfigurationManager.AppSettings["DataServiceUrl"]).Port;

        static Servers()
        {
            // Mono's System.Web, which the SOAP proxies load, swaps in its own configuration system on first use; it reads
            // the entry program's config, which a test host lacks. Keep the test's own configuration system.
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            object own = system.GetValue(null);
            DataTransfer.TestConnect();
            system.SetValue(null, own);
        }

        public Servers()
        {
            Directory.CreateDirectory(Folder);
            StartFtp();
            StartData();
        }

        public void StartFtp()
        {
            ftp = Start("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -d \"{1}\" -u {2} -P {3}", FtpPort, Folder,
                ConfigurationManager.AppSettings["FtpUser"], ConfigurationManager.AppSettings["FtpPassword"]), FtpPort);
        }

        public void StartData()
        {
            data = Start("mono", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataServer.exe"), DataPort, Folder), DataPort);
        }

        public void StopFtp() { Stop(ref ftp, FtpPort); }
        public void StopData() { Stop(ref data, DataPort); }

        public void Dispose()
        {
            StopFtp();
            StopData();
            Process.Start("rm", "-rf \"" + Folder + "\"").WaitForExit();
        }

        /// <summary>
        /// Writes a package into the folder: &lt;kind&gt;/&lt;c6&gt;/&lt;code&gt;/&lt;id&gt;/&lt;id&gt;.zip from XML files
        /// (table → records "FIELD=value;…", a field varchar unless written FIELD:type) and the descriptor package.txt.
        /// </summary>
        public string Package(string kind, string code, string id, string descriptor, string[][] tables, Action<string> more = null)
        {
            string dir = Path.Combine(Folder, "bs_data", kind, code.Substring(0, 6), code, id);
            string src = Path.Combine(Path.GetTempPath(), "OrgCertificate.Package." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(src);
            foreach (string[] table in tables)
            {
                var xml = new System.Text.StringBuilder("<" + table[0] + "s>");
                for (int i = 1; i < table.Length; i++)
                {
                    xml.Append("<" + table[0] + ">");
                    foreach (string field in table[i].Split(';'))
                    {
                        string[] name = (field.Split('=')[0] + ":varchar").Split(':');
                        xml.AppendFormat("<f field_name=\"{0}\" field_type=\"{2}\">{1}</f>", name[0], field.Split('=')[1], name[1]);
                    }
                    xml.Append("</" + table[0] + ">");
                }
                File.WriteAllText(Path.Combine(src, table[0] + ".xml"), xml + "</" + table[0] + "s>");
            }
            if (more != null) more(src);
            new SharpZipLibHelper().Compress(src, Path.Combine(dir, id + ".zip"), true);
            File.WriteAllText(Path.Combine(dir, "package.txt"), descriptor.Replace(";", "\n"));
            Directory.Delete(src, true);
            return dir;
        }

        /// <summary>
        /// Gives a package a name as the server's file system takes it (MONO_IOMAP would turn a '\\' into a folder).
        /// </summary>
        public void Rename(string dir, string name)
        {
            string id = Path.GetFileName(dir);
            Process.Start("sh", string.Format("-c \"cd '{0}' && mv '{1}.zip' '{2}.zip' && mv '{0}' '../{2}'\"", dir, id, name)).WaitForExit();
        }

        /// <summary>
        /// Shows a DataUpdate and lets it work until it closes itself; returns its DialogResult. (Shown modally, Mono may
        /// close a form whose job ends at once before its modal loop starts.)
        /// </summary>
        public static System.Windows.Forms.DialogResult Run(System.Windows.Forms.Form form)
        {
            // Under Mono a form's Load (which starts DataUpdate's worker) runs inside the creation of its window, before the
            // form knows its thread, so the worker would write the log from its own thread: the window is made first.
            IntPtr handle = form.Handle;
            form.Show();
            Xunit.Assert.True(Ui.WaitFor(() => form.IsDisposed || !form.Visible, 120));
            return form.DialogResult;
        }

        private static Process Start(string file, string arguments, int port)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables.Remove("MONO_IOMAP");
            Process process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            for (int i = 0; i < 200 && !Listening(port); i++) Thread.Sleep(50);
            return process;
        }

        private static void Stop(ref Process process, int port)
        {
            if (process == null) return;
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
            process = null;
            for (int i = 0; i < 100 && Listening(port); i++) Thread.Sleep(50);
        }

        private static bool Listening(int port)
        {
            try
            {
                using (var client = new TcpClient("127.0.0.1", port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}

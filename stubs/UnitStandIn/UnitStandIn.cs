// Stand-in for the network monitoring unit's web interface. The unit is a device and is not
// rebuilt here: this small server answers the requests the settings tool makes, on 127.0.0.1 only.
// Every request needs the Basic credentials given on the command line (else 401). It serves a
// settings file zipped from the sample folder beside it, and keeps an uploaded zip as the file it
// serves from then on.
//   UnitStandIn.exe <port> <user> <password> [firmware version, default 7.0.0]
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using Codeplex.Data;

namespace UnitStandIn
{
    public class UnitStandIn
    {
        private const string DownloadPath = "/download/settings.zip";

        private readonly HttpListener listener = new HttpListener();
        private readonly string credentials;
        private readonly string firmwareVersion;
        private byte[] settingFile;

        public UnitStandIn(int port, string user, string password, string firmwareVersion, string sampleDirectory)
        {
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            credentials = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            this.firmwareVersion = firmwareVersion;
            string zip = Path.GetTempFileName();
            File.Delete(zip);
            ZipFile.CreateFromDirectory(sampleDirectory, zip);
            settingFile = File.ReadAllBytes(zip);
            File.Delete(zip);
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        handle(listener.GetContext());
                    }
                    catch (Exception)
                    {
                        // Stop() ends GetContext with an exception; a broken request is dropped.
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void handle(HttpListenerContext context)
        {
            byte[] body;
            using (MemoryStream buffer = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            HttpListenerResponse response = context.Response;
            if (context.Request.Headers["Authorization"] != credentials)
            {
                response.StatusCode = 401;
                response.AddHeader("WWW-Authenticate", "Basic realm=\"unit\"");
                response.Close();
                return;
            }

            string path = context.Request.Url.AbsolutePath;
            dynamic reply = new DynamicJson();
            reply.status = 0;
            reply.message = "";
            dynamic data = new DynamicJson();
            if (path == "/api/version")
            {
                data.FirmwareVersion = firmwareVersion;
            }
            else if (path == "/api/config/download")
            {
                data.RedirectUrl = DownloadPath;
            }
            else if (path == DownloadPath)
            {
                response.ContentType = "application/zip";
                response.Close(settingFile, false);
                return;
            }
            else if (path == "/api/config/upload")
            {
                byte[] file = getFilePart(body, context.Request.ContentType);
                if (isZip(file))
                {
                    settingFile = file;
                }
                else
                {
                    reply.status = 1;
                    reply.message = "the uploaded file is not a settings file.<br>check the file.";
                }
            }
            else if (path == "/api/operate")
            {
                dynamic request = DynamicJson.Parse(Encoding.UTF8.GetString(body));
                if (request.reqType != "WELLATIA_CONF_UP_REBOOT")
                {
                    reply.status = 1;
                    reply.message = "unknown request.";
                }
            }
            else
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }
            reply.data = data;
            response.ContentType = "application/json";
            response.Close(Encoding.UTF8.GetBytes(reply.ToString()), false);
        }

        // The content of the multipart part named "file", or null.
        private static byte[] getFilePart(byte[] body, string contentType)
        {
            if (contentType == null || !contentType.Contains("boundary="))
            {
                return null;
            }
            byte[] boundary = Encoding.ASCII.GetBytes("\r\n--" + contentType.Substring(contentType.IndexOf("boundary=") + 9));
            int disposition = indexOf(body, Encoding.ASCII.GetBytes("name=\"file\""), 0);
            int start = indexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), Math.Max(disposition, 0));
            int end = indexOf(body, boundary, Math.Max(start, 0));
            if (disposition < 0 || start < 0 || end < 0)
            {
                return null;
            }
            byte[] file = new byte[end - start - 4];
            Array.Copy(body, start + 4, file, 0, file.Length);
            return file;
        }

        private static int indexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }

        private static bool isZip(byte[] file)
        {
            try
            {
                using (ZipArchive archive = new ZipArchive(new MemoryStream(file ?? new byte[0])))
                {
                    return archive.Entries.Count > 0;
                }
            }
            catch (InvalidDataException)
            {
                return false;
            }
        }

        public static void Main(string[] args)
        {
            UnitStandIn unit = new UnitStandIn(int.Parse(args[0]), args[1], args[2], args.Length > 3 ? args[3] : "7.0.0",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample"));
            unit.Start();
            Console.WriteLine("unit stand-in listening on 127.0.0.1:{0}", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

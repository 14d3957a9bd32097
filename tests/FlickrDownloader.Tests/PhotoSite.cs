using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace FlickrDownloader.Tests
{
    /// <summary>
    /// Runs stubs/flickr_server.py on a free port over a photos folder of the tests' own, and
    /// points http_proxy at it before the program makes its first request.
    /// </summary>
    public sealed class PhotoSite : IDisposable
    {
        readonly Process _Server;

        public readonly string PhotosDir = Path.Combine(Path.GetTempPath(), "flickr-photos-" + Guid.NewGuid().ToString("N"));

        public PhotoSite()
        {
            string root = Application.StartupPath;
            while (!File.Exists(Path.Combine(root, "stubs", "flickr_server.py")))
                root = Path.GetDirectoryName(root);

            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Directory.CreateDirectory(PhotosDir);
            _Server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "flickr_server.py") + "\" \"" + PhotosDir + "\" " + port) { UseShellExecute = false });
            for (int i = 0; ; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        break;
                }
                catch (SocketException)
                {
                    if (i == 100)
                        throw;
                    Thread.Sleep(100);
                }
            }
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
        }

        /// <summary>
        /// Makes the folder PATH of the site with a file ID_SECRET_SIZE.jpg of each given length.
        /// A file's bytes name the file, so a saved copy tells which size it came from.
        /// </summary>
        public void AddPhotos(string path, params object[] nameAndLength)
        {
            string folder = Path.Combine(PhotosDir, path);
            Directory.CreateDirectory(folder);
            for (int i = 0; i < nameAndLength.Length; i += 2)
                File.WriteAllBytes(Path.Combine(folder, (string)nameAndLength[i]), Bytes((string)nameAndLength[i], (int)nameAndLength[i + 1]));
        }

        public static byte[] Bytes(string name, int length)
        {
            byte[] bytes = new byte[length];
            for (int i = 0; i < length; i++)
                bytes[i] = (byte)name[i % name.Length];
            return bytes;
        }

        public void Dispose()
        {
            _Server.Kill();
            Directory.Delete(PhotosDir, true);
        }
    }
}

// Stand-in for the Unity engine (UnityEngine): WWW downloads for real with an HTTP GET. The
// setting WWW_HOST=host:port sends every request to that host instead of the URL's. Not Unity's code.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<byte[]> download;

        public WWW(string url)
        {
            var target = new UriBuilder(url);
            var host = Environment.GetEnvironmentVariable("WWW_HOST");
            if (!string.IsNullOrEmpty(host))
            {
                var parts = host.Split(':');
                target.Host = parts[0];
                target.Port = parts.Length > 1 ? int.Parse(parts[1]) : 80;
            }
            download = client.GetByteArrayAsync(target.Uri);
        }

        /// <summary>The body, or empty when the download failed.</summary>
        public string text => Encoding.UTF8.GetString(Bytes);

        /// <summary>Null, or why the download failed.</summary>
        public string error
        {
            get
            {
                Wait();
                return download.IsCompletedSuccessfully ? null : download.Exception?.GetBaseException().Message ?? "timed out";
            }
        }

        /// <summary>Gives the texture the image's bytes and its PNG size; a failed download leaves it as it was.</summary>
        public void LoadImageIntoTexture(Texture2D tex)
        {
            var data = Bytes;
            if (data.Length == 0) return;
            tex.bytes = data;
            if (data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return;
            tex.width = BigEndian(data, 16);
            tex.height = BigEndian(data, 20);
        }

        byte[] Bytes
        {
            get
            {
                Wait();
                return download.IsCompletedSuccessfully ? download.Result : new byte[0];
            }
        }

        internal void Wait()
        {
            ((IAsyncResult)download).AsyncWaitHandle.WaitOne();
        }

        static int BigEndian(byte[] data, int at) => data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3];
    }

    public class Texture2D : Object
    {
        public int width, height;
        public byte[] bytes;

        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
}

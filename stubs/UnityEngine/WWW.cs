// Stand-in for Unity's WWW and WWWForm (UnityEngine): real HTTP through HttpClient. The setting
// WWW_HOSTS ("host=http://127.0.0.1:PORT,host2=...") points a host that the code names at this
// machine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public Dictionary<string, string> headers = new Dictionary<string, string>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly string url;
        readonly Task<HttpResponseMessage> request;
        byte[] body;

        public WWW(string url) : this(url, null, new Dictionary<string, string>()) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
            : this(url, postData == null ? HttpMethod.Get : HttpMethod.Post, postData == null ? null : new ByteArrayContent(postData), headers) { }

        public WWW(string url, WWWForm form)
            : this(url, HttpMethod.Post, new FormUrlEncodedContent(form.fields), form.headers) { }

        WWW(string url, HttpMethod method, HttpContent content, Dictionary<string, string> headers)
        {
            this.url = url;
            HttpRequestMessage message = new HttpRequestMessage(method, Redirect(url)) { Content = content };
            foreach (var header in headers) message.Headers.TryAddWithoutValidation(header.Key, header.Value);
            request = client.SendAsync(message);
        }

        static string Redirect(string url)
        {
            Uri uri = new Uri(url);
            foreach (string pair in (Environment.GetEnvironmentVariable("WWW_HOSTS") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split('=', 2);
                if (parts[0] == uri.Host) return parts[1].TrimEnd('/') + uri.PathAndQuery;
            }
            return url;
        }

        public override bool keepWaiting => !request.IsCompleted;

        public string error
        {
            get
            {
                if (request.IsFaulted) return request.Exception.GetBaseException().Message;
                return request.Result.IsSuccessStatusCode ? null : (int)request.Result.StatusCode + " " + request.Result.ReasonPhrase;
            }
        }

        byte[] bytes => body ??= request.IsFaulted ? new byte[0] : request.Result.Content.ReadAsByteArrayAsync().Result;
        public string text => System.Text.Encoding.UTF8.GetString(bytes);

        /// <summary>The image's size comes from its JPEG frame header.</summary>
        public Texture2D texture
        {
            get
            {
                // Only width and height are taken and no pixels are decoded, unlike Unity, whose
                // texture holds the loaded image; data with no frame header found gives an empty
                // 8x8 texture.
                byte[] b = bytes;
                for (int i = 2; i + 8 < b.Length; i += 2 + (b[i + 2] << 8 | b[i + 3]))
                {
                    if (b[i + 1] >= 0xC0 && b[i + 1] <= 0xC2)
                        return new Texture2D { name = url, height = b[i + 5] << 8 | b[i + 6], width = b[i + 7] << 8 | b[i + 8] };
                }
                return new Texture2D { name = url, width = 8, height = 8 };
            }
        }

        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);

        public void Dispose() => request.Dispose();
    }
}

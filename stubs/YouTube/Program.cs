// Stand-in for the YouTube Data API and YouTube's thumbnail host, which can't be reached here:
// /youtube/v3/playlistItems answers a playlist's items (playlistId, at most maxResults) from a
// file shaped {"PLAYLIST_ID": [{"videoId": "...", "title": "..."}]}, and /vi/ID/maxresdefault.jpg
// answers a blank placeholder image. Usage: dotnet run --project stubs/YouTube -- PORT FILE
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

public static class YouTubeReplacement
{
    public static void Main(string[] args)
    {
        Serve(int.Parse(args[0]), args[1]);
        Console.WriteLine("Serving on http://127.0.0.1:" + args[0] + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    public static HttpListener Serve(int port, string playlistsFile)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                Answer(context, playlistsFile);
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    static void Answer(HttpListenerContext context, string playlistsFile)
    {
        string path = context.Request.Url.AbsolutePath;
        byte[] body;
        if (path == "/youtube/v3/playlistItems")
        {
            // An unknown or missing playlistId answers an empty item list with status 200, and no
            // API key is checked; the YouTube Data API answers both with errors.
            JsonArray videos = JsonNode.Parse(File.ReadAllText(playlistsFile))[context.Request.QueryString["playlistId"] ?? ""]?.AsArray() ?? new JsonArray();
            int max = int.TryParse(context.Request.QueryString["maxResults"], out int m) ? m : 5;
            // Each item holds only snippet.title and snippet.resourceId.videoId, with no paging
            // token, unlike the real answer's many fields.
            JsonArray items = new JsonArray(videos.Take(max).Select(v => (JsonNode)new JsonObject
            {
                ["snippet"] = new JsonObject { ["title"] = v["title"].GetValue<string>(), ["resourceId"] = new JsonObject { ["videoId"] = v["videoId"].GetValue<string>() } }
            }).ToArray());
            body = Encoding.UTF8.GetBytes(new JsonObject { ["items"] = items }.ToJsonString());
            context.Response.ContentType = "application/json";
        }
        else if (path.StartsWith("/vi/") && path.EndsWith("/maxresdefault.jpg"))
        {
            body = BlankJpeg(1280, 720);
            context.Response.ContentType = "image/jpeg";
        }
        else
        {
            context.Response.StatusCode = 404;
            body = new byte[0];
        }
        context.Response.OutputStream.Write(body);
        context.Response.Close();
    }

    /// <summary>A flat grey baseline JPEG: every 8x8 block is a zero DC difference and an end of block.</summary>
    static byte[] BlankJpeg(int width, int height)
    {
        MemoryStream jpeg = new MemoryStream();
        void Write(params byte[] bytes) => jpeg.Write(bytes);
        void Segment(byte marker, byte[] data) { Write(0xFF, marker, (byte)((data.Length + 2) >> 8), (byte)(data.Length + 2)); Write(data); }
        byte[] OneCodeTable(byte tableClass) => new byte[] { tableClass }.Concat(new byte[] { 1 }).Concat(new byte[15]).Concat(new byte[] { 0 }).ToArray();
        Write(0xFF, 0xD8);
        Segment(0xDB, new byte[] { 0 }.Concat(Enumerable.Repeat((byte)1, 64)).ToArray());
        Segment(0xC0, new byte[] { 8, (byte)(height >> 8), (byte)height, (byte)(width >> 8), (byte)width, 1, 1, 0x11, 0 });
        Segment(0xC4, OneCodeTable(0x00));
        Segment(0xC4, OneCodeTable(0x10));
        Segment(0xDA, new byte[] { 1, 1, 0x00, 0, 63, 0 });
        Write(new byte[((width + 7) / 8) * ((height + 7) / 8) * 2 / 8 + 1]);
        Write(0xFF, 0xD9);
        return jpeg.ToArray();
    }
}

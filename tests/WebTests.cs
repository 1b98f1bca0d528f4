/*
 * These tests run the network jobs against HttpListener servers on local free ports. The recipes
 * test points the googleapis and img.youtube hosts at YouTubeReplacement through the WWW_HOSTS
 * variable. The graph test's server echoes each request's method, raw URL, body and user agent, so
 * the assertions read exactly what AsyncRequestString sent. Each server is stopped in a finally
 * block, since test classes share one process and run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Facebook.Unity;
using UnityEngine;
using Xunit;

/// <summary>The jobs that go over the network, against servers on this machine.</summary>
public class WebTests : SceneTest
{
    static int FreePort()
    {
        // Port 0 makes the system choose an unused port, and stopping the probe leaves that port
        // free for the test's own server.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    [Fact]
    public void Recipes_ListThePlaylistWithThumbnailsAndATapOpensTheVideo()
    {
        int port = FreePort();
        string playlists = Path.Combine(dataPath, "playlists.json");
        // The playlist file holds three videos under YOUR_PLAYLIST_ID, so the list must get three
        // rows.
        File.WriteAllText(playlists, "{\"YOUR_PLAYLIST_ID\": [{\"videoId\": \"v1\", \"title\": \"Caipirinha\"}, {\"videoId\": \"v2\", \"title\": \"Mojito\"}, {\"videoId\": \"v3\", \"title\": \"Sangria\"}]}");
        HttpListener youTube = YouTubeReplacement.Serve(port, playlists);
        // Each entry maps a host to a base address, and entries are separated by commas.
        Environment.SetEnvironmentVariable("WWW_HOSTS", $"www.googleapis.com=http://127.0.0.1:{port},img.youtube.com=http://127.0.0.1:{port}");
        try
        {
            Start();
            string recipes = Run("click Button Recipes");

            // The expected sprite still names the img.youtube.com address, so the host mapping
            // does not show up on screen.
            Assert.Contains("Mojito\n            Image sprite=http://img.youtube.com/vi/v2/maxresdefault.jpg", recipes.Replace("\r", ""));
            Assert.Equal(3, GameObject.Find("Videos Scroll").transform.Find("Content").childCount);
            // The Text Recipes object must be gone once the videos have loaded.
            Assert.Null(GameObject.Find("Text Recipes"));
            Run("click Sangria");
            // Opening a video is checked through the OpenURL line the engine writes to the
            // captured output.
            Assert.Contains("OpenURL https://www.youtube.com/watch?v=v3", Output);
        }
        finally
        {
            // The variable is cleared so that later tests do not send requests to this stopped
            // server.
            Environment.SetEnvironmentVariable("WWW_HOSTS", null);
            youTube.Stop();
        }
    }

    [Fact]
    public void GraphRequests_GetEscapesAQueryPostSendsAFormDeleteAddsMethodAndTheCallbackGetsTheResult()
    {
        int port = FreePort();
        HttpListener server = new HttpListener();
        server.Prefixes.Add($"http://127.0.0.1:{port}/");
        server.Start();
        // The thread is a background thread, so it cannot keep the process alive; when Stop is
        // called, GetContext throws HttpListenerException and the loop returns.
        new Thread(() =>
        {
            while (server.IsListening)
            {
                HttpListenerContext context;
                try { context = server.GetContext(); } catch (HttpListenerException) { return; }
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                // The four echoed fields are separated by single spaces, so an empty body shows up
                // as two spaces in a row.
                byte[] answer = System.Text.Encoding.UTF8.GetBytes($"{context.Request.HttpMethod} {context.Request.RawUrl} {body} {context.Request.UserAgent}");
                context.Response.OutputStream.Write(answer);
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
        List<IGraphResult> results = new List<IGraphResult>();
        try
        {
            // Only a bare scene is loaded, without starting the game, and RunUntilIdle after each
            // call lets the request finish and its callback run.
            Engine.LoadScene(() => new GameObject("Scene"));
            Dictionary<string, string> form = new Dictionary<string, string> { { "b", "c d" } };
            AsyncRequestString.Get(new Uri($"http://127.0.0.1:{port}/me?a=1"), form, results.Add);
            Engine.RunUntilIdle();
            AsyncRequestString.Post(new Uri($"http://127.0.0.1:{port}/me"), form, results.Add);
            Engine.RunUntilIdle();
            AsyncRequestString.Request(new Uri($"http://127.0.0.1:{port}/me"), Facebook.Unity.HttpMethod.DELETE, form, results.Add);
            Engine.RunUntilIdle();

            // GET appends the form to the existing query after a=1, with %20 for the space and a
            // trailing ampersand; POST form-encodes the space as a plus sign; DELETE goes out as a
            // POST with method=delete placed before the form.
            Assert.Equal($"GET /me?a=1&b=c%20d&  {Constants.GraphApiUserAgent}", results[0].RawResult);
            Assert.Equal($"POST /me b=c+d {Constants.GraphApiUserAgent}", results[1].RawResult);
            Assert.Equal($"POST /me method=delete&b=c+d {Constants.GraphApiUserAgent}", results[2].RawResult);
            Assert.Null(results[0].Error);
            // The AsyncRequestString component must have been removed from its object once the
            // requests finished.
            Assert.Null(GameObject.Find("AsyncRequestString").GetComponent<AsyncRequestString>());
        }
        finally
        {
            server.Stop();
        }
    }
}

// Stand-in for the Facebook SDK (Facebook.Unity): FB.Init initializes at once, ShareLink completes
// a share without a post id, and the Graph types that AsyncRequestString uses do real work over
// the WWW stand-in. Not Facebook's code; written from the callers in src/.
using System;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
        bool Cancelled { get; }
    }

    public interface IShareResult : IResult
    {
        string PostId { get; }
    }

    public interface IGraphResult : IResult { }

    class ShareResult : IShareResult
    {
        public string Error => null;
        public string RawResult => "{}";
        public bool Cancelled => false;
        public string PostId => null;
    }

    public class GraphResult : IGraphResult
    {
        public GraphResult(WWW www)
        {
            Error = www.error;
            RawResult = www.text;
        }

        public string Error { get; }
        public string RawResult { get; }
        public bool Cancelled => false;
    }

    public enum HttpMethod { GET, POST, DELETE }

    public static class Constants
    {
        public const string GraphApiUserAgent = "UnityGraphClient/1.0";
    }

    public static class ComponentFactory
    {
        public static T AddComponent<T>() where T : MonoBehaviour, new() => new GameObject(typeof(T).Name).AddComponent<T>();
    }

    public static class FB
    {
        public static bool IsInitialized { get; internal set; }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            IsInitialized = true;
            onInitComplete?.Invoke();
        }

        public static void ActivateApp() { }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
        {
            Console.WriteLine("Share " + contentURL);
            callback?.Invoke(new ShareResult());
        }
    }
}

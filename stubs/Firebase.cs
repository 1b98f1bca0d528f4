// Stand-in for the Firebase SDK (Firebase, Firebase.Auth, Firebase.Messaging): anonymous sign-in
// gives a user with a fresh id, dependencies are available, a subscribed topic raises
// TokenReceived, and Send plays the push service, delivering only on a subscribed topic. Not
// Firebase's code; written from GameManager's calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Firebase
{
    public enum DependencyStatus { Available, UnavailableOther }

    public static class FirebaseApp
    {
        public static DependencyStatus CheckDependencies() => DependencyStatus.Available;
        public static Task<DependencyStatus> FixDependenciesAsync() => Task.FromResult(CheckDependencies());
    }
}

namespace Firebase.Auth
{
    public class FirebaseUser
    {
        public string DisplayName { get; } = "";
        public string UserId { get; } = Guid.NewGuid().ToString("N");
    }

    public class FirebaseAuth
    {
        public static FirebaseAuth DefaultInstance { get; } = new FirebaseAuth();
        public Task<FirebaseUser> SignInAnonymouslyAsync() => Task.FromResult(new FirebaseUser());
    }
}

namespace Firebase.Messaging
{
    public class FirebaseNotification
    {
        public string Title { get; set; }
        public string Body { get; set; }
    }

    public class FirebaseMessage
    {
        public FirebaseNotification Notification { get; set; }
        public string From { get; set; }
        public IDictionary<string, string> Data { get; set; } = new Dictionary<string, string>();
    }

    public class MessageReceivedEventArgs : EventArgs
    {
        public FirebaseMessage Message { get; set; }
    }

    public class TokenReceivedEventArgs : EventArgs
    {
        public string Token { get; set; }
    }

    public static class FirebaseMessaging
    {
        public static event EventHandler<MessageReceivedEventArgs> MessageReceived;
        public static event EventHandler<TokenReceivedEventArgs> TokenReceived;
        static readonly HashSet<string> topics = new HashSet<string>();

        internal static void Reset()
        {
            MessageReceived = null;
            TokenReceived = null;
            lock (topics) topics.Clear();
        }

        public static void Subscribe(string topic)
        {
            lock (topics) topics.Add(topic);
            TokenReceived?.Invoke(null, new TokenReceivedEventArgs { Token = Guid.NewGuid().ToString("N") });
        }

        /// <summary>The push service: a message on a topic reaches the app only if it subscribed.</summary>
        public static void Send(string topic, string title, string body)
        {
            lock (topics) if (!topics.Contains(topic)) return;
            MessageReceived?.Invoke(null, new MessageReceivedEventArgs { Message = new FirebaseMessage {
                Notification = new FirebaseNotification { Title = title, Body = body }, From = "/topics/" + topic } });
        }
    }
}

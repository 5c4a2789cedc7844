// Stand-in for sign-in and achievements (UnityEngine.Social, UnityEngine.SocialPlatforms, GooglePlayGames): no
// network. The local user signs in when asked; progress reports are kept per id, printed and answered with success.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        private class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }
            /// <summary>
            /// Here sign-in always succeeds at once and the callback runs before Authenticate
            /// returns, unlike Unity's Social API, which goes through the active platform and can
            /// fail or answer later.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                EngineLoop.Print("[sign-in] signed in");
                callback?.Invoke(true);
            }
        }
        private static LocalUser user = new LocalUser();
        /// <summary>The progress reported per achievement id.</summary>
        public static readonly Dictionary<string, double> Progress = new Dictionary<string, double>();

        public static ILocalUser localUser { get { return user; } }
        public static void SignOut() { user = new LocalUser(); Progress.Clear(); }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Progress[achievementID] = progress;
            EngineLoop.Print("[achievement] " + achievementID + " " + progress);
            callback?.Invoke(true);
        }
        public static void ShowAchievementsUI() { EngineLoop.Print("[achievements] shown"); }
    }
}

namespace GooglePlayGames
{
    public static class PlayGamesPlatform
    {
        public static bool Activated { get; private set; }
        public static void Activate() { Activated = true; }
    }
}

namespace GooglePlayGames.BasicApi { internal static class Placeholder { } }

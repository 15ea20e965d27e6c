// Stand-in for the Google Play Games sign-in and achievements service, which is not on these machines
// and is not rebuilt: signing in always succeeds for a local stand-in user.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        private readonly LocalUser user = new LocalUser();

        public static bool DebugLogEnabled { get; set; }
        public static PlayGamesPlatform Instance { get; private set; }

        public ILocalUser localUser => user;

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            Instance = new PlayGamesPlatform();
        }

        // Makes this the social platform that Social reports to.
        public static PlayGamesPlatform Activate()
        {
            Social.localUser = Instance.localUser;
            return Instance;
        }

        public void Authenticate(Action<bool> callback, bool silent)
        {
            user.authenticated = true;
            callback(true);
        }

        private class LocalUser : ILocalUser
        {
            public string userName => "Local Player";
            public bool authenticated { get; set; }
        }
    }
}

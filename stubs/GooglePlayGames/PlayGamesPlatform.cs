// Stand-in for Google Play Games' PlayGamesPlatform. There is no Google account here: the local
// user signs in at once, and the leaderboards are kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    // The platform is its own local user: there is one player.
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        readonly Dictionary<string, long> boards = new Dictionary<string, long>();

        public static void Activate()
        {
            if (!(Social.Active is PlayGamesPlatform)) Social.Active = new PlayGamesPlatform();
        }

        public ILocalUser localUser => this;
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }

        // Keeps the player's best score for each leaderboard; refused before sign-in.
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated) boards[board] = Math.Max(score, boards.GetValueOrDefault(board));
            callback(authenticated);
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("Leaderboard:" + (boards.Count == 0 ? " no scores" : ""));
            foreach (KeyValuePair<string, long> board in boards) Console.WriteLine($"  {board.Key}: {board.Value}");
        }
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// This object is called when a match is receieved or the user selects
    /// a match to resume. This object allows access to play the match and respond
    /// to the match request.
    /// </summary>
    /// <param name="match">the Match being recieved or resumed by this user.
    /// This can be accepted or played.</param>
    /// <param name="shouldAutoLaunch">On Android, some turn-based match responses will
    /// cause the game to foreground, which if true indicates you should begin playing
    /// immediately. If autolding via the configuration property on TurnBasedMatchConfig,
    /// and this value is true and the result returned by match.getStatus() is
    /// TurnBasedMatch.MatchStatus.AutoMatching, then the game should immediately launch
    /// the match by calling acceptAndTakeMatch.
    /// </param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}

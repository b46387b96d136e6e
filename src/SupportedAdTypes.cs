// The kinds of ads the game can show.
public enum SupportedAdTypes
{
    /// <summary>
    /// Banner is 0, so an unset field of this type reads as Banner.
    /// </summary>
    Banner,
    Interstitial,
    Rewarded
}

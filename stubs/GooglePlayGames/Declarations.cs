// Stand-in declarations, empty, for the Google Play Games types that the API files under
// src/GooglePlayGames name. Nothing in the game calls those files: they only have to compile.
namespace GooglePlayGames
{
    public class TokenClient { }
}

namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus { }
    public enum CommonStatusCodes { }
    public class PlayerStats { }
    public class PlayGamesClientConfiguration { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
    public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public class EndpointDetails { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public class SavedGameMetadataUpdate { }
}

namespace GooglePlayGames.BasicApi.Video
{
    public class VideoCapabilities { }
    public class VideoCaptureState { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.OurUtils
{
}

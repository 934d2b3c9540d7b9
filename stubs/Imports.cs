// Stand-ins for GooglePlayGames, UnityEngine.SocialPlatforms and
// UnityStandardAssets.Vehicles.Car: the scripts only import them, so each namespace holds
// one empty type, just enough that the imports compile.
namespace GooglePlayGames
{
    public class PlayGamesPlatform { }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser { }
}

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarController { }
}

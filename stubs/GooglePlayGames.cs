// Stand-in for types of the game-services SDK that src/GooglePlayGames names and no file holds:
// plain empty declarations, since nothing calls a member. There is no sign-in or games service here.
namespace GooglePlayGames.BasicApi
{
	public enum CommonStatusCodes
	{
	}

	public class PlayerStats
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration
	{
	}
}

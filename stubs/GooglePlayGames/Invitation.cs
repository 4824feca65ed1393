// Stand-in for the Google Play Games plugin's Invitation, which InvitationReceivedDelegate names;
// nothing in the game receives one.
namespace GooglePlayGames.BasicApi.Multiplayer {

	public class Invitation {
	}
}

/*
 * Friendship and mapping message kinds with explicit values 0 to 7, so reordering members keeps
 * their numbers.
 */
namespace Prot.Enums
{
    public enum EMessageItemType
    {
        eFriendshipNotSpecified=0,
        eFriendshipRequest = 1,
        eFriendshipConfirm = 2,
        eFriendshipMutualConfirm = 3,
        eFriendshipDeny = 4,
        eRemoveFriend = 5,
        eMappingRequest = 6,
        eFriendshipLater = 7
    }
}

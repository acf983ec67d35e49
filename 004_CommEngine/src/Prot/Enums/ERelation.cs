/*
 * Relationship states between users, with eNoRelationship as the zero default.
 */
namespace Prot.Enums
{
    //users relationships 
    public enum ERelation
    {
        eNoRelationship,
        eFriendshipApproved,
        eFriendshipNotApprovedYet,
        eFriendshipNeedsMyApproval,
        eFriendshipNotApprovedAtAll
    }
}

/*
 * Email folder kinds; UserFolder is 0 and therefore the default, and JunkMail is 6.
 */
namespace Evolution.API.Design
{
    public enum EmailFolderTypes
    {
        UserFolder,
        Inbox ,
        Outbox,
        DeletedItems,
        SentItems,
        Drafts,
        JunkMail
    }
}

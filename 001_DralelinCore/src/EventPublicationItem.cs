/*
 * Declares two delegate types: one takes a PublicationItem, the other a BaseEntity, an AuthorInfo
 * and an urgent flag.
 */
namespace Dralelin.Core
{
    public delegate void EntityListUpdatedDelegate( PublicationItem aPublicationItem );
    public delegate void EntityUpdatedDelegate( BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent );
}

/*
 * Callback registered against a criteria; receives an entity, author info and an urgency flag.
 */
namespace Dralelin.Core.Notifier
{
    public delegate void DelegateEntityNotify(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent);
}

/*
 * Properties for an entity that has a validity flag, a display name and free-text notes.
 */
namespace Dralelin.Core
{
    public interface IStandardEntity
    {
        bool IsValid { get; set; }
        string DisplayName { get; set; }
        string Notes { get; set; }
    }
}

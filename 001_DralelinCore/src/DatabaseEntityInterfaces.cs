namespace Dralelin.Core
{
    /// <summary>Marks an entity kept in the site database.</summary>
    public interface ISiteDatabaseEntity
    {
    }

    /// <summary>Marks an entity kept in the event database.</summary>
    public interface IEventDatabaseEntity
    {
    }
}

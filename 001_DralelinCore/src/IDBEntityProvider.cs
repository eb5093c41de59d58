namespace Dralelin.Core
{
    /// <summary>
    /// The whole entity provider: queries, writes, change notification and publication in one
    /// service, as BaseCacheDBEntityProvider implements it.
    /// </summary>
    public interface IDBEntityProvider : IServiceInterface, IDBEntityProviderQuery, IDBEntityProviderWriter,
        Notifier.IEntityNotifierRegister, IEntityPublicationServer
    {
    }
}

/*
 * Adds serializing a SyncCommand to a byte array to the base Sync serializer.
 */
namespace Dralelin.Core
{
    public interface ISyncSerializer : IBaseEntitySerializer<Sync>
    {
        byte[]                    SerializeCommand(SyncCommand aCommand);
    }
}

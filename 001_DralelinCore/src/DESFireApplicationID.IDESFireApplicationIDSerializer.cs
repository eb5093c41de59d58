/*
 * Extends the base DESFireApplicationID serializer so that a command object can also be turned
 * into bytes.
 */
namespace Dralelin.Core
{
    public interface IDESFireApplicationIDSerializer : IBaseEntitySerializer<DESFireApplicationID>
    {
        /// <summary>
        /// Command serializer
        /// </summary>
        byte[] SerializeCommand(DESFireApplicationIDCommand aCommand);
    }
}

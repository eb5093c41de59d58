/*
 * WCF operations: one generates locks, and the other generates keys from a locks array passed back
 * in.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ILocksAndKeysRetriever : IServiceInterface
    {
        [OperationContract()]
        int[] GenerateLocks();

        [OperationContract()]
        int[] GenerateKeys(int[] aLocks);
    }
}

/*
 * WCF operations that set where a user is located and the value of the user's counter.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IUserCommander : IServiceInterface
    {
        [OperationContract()]
        void SetLocationOutside(User aUser);

        [OperationContract()]
        void SetLocationUnknown(User aUser);

        [OperationContract()]
        void SetLocationArea(User aUser, Partition aPartition);

        /// <summary>
        /// aExpirationDate is nullable, so a counter can be set without any expiry.
        /// </summary>
        [OperationContract()]
        void SetCounterValue(User aUser, UInt32 aCounterValue, Nullable<DateTime> aExpirationDate);
    }
}

/*
 * A WCF operation that logs a trouble by message key with any number of string parameters.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ISWTroubleLogger : IServiceInterface
    {
        [OperationContract()]
        void Log(String aErrorMessageKey, params String[] aParameters);
    }
}

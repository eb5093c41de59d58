/*
 * Exception whose message names the service interface type that could not be found.
 */
using System;

namespace Dralelin.Core
{
    public class ServiceNotFoundException : Exception
    {
        public ServiceNotFoundException(Type aServiceInterface)
            :
            base(string.Format("The service {0} could not be found.", aServiceInterface.ToString()))
        {
        }
    }
}

/*
 * Exception that carries a resource key next to the reason message and the inner exception it
 * wraps.
 */
using System;

namespace Dralelin.Core
{
    public class AccountManagerException : Exception
    {
        public readonly string ResourceKey;

        public AccountManagerException(string ResKey, string Reason, Exception aInnerException) : base(Reason, aInnerException)
        {
            this.ResourceKey = ResKey;
        }
    }
}

/*
 * A logging service with exception, info and debug entry points, each taking a message.
 */
using System;

namespace Dralelin.Core
{
    public interface ILogger : IServiceInterface
    {
        void LogException(String aMessage, Exception aException);
        void LogInfo(String aMessage);
        void LogDebug(String aMessage);        
    }
}

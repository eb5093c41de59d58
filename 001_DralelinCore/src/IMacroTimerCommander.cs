/*
 * WCF operations on a MacroTimer: stop, start, reload the value and start, or set a time and
 * start.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IMacroTimerCommander : IServiceInterface
    {
        [OperationContract()]
        void Stop(MacroTimer aMacroTimer);

        [OperationContract()]
        void Start(MacroTimer aMacroTimer);

        [OperationContract()]
        void ReloadValueAndStart(MacroTimer aMacroTimer);

        [OperationContract()]
        void SetValueAndStart(MacroTimer aMacroTimer, UInt32 aTime);        
    }
}

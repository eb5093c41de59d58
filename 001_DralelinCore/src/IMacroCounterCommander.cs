using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    /// <summary>
    /// WCF operations on a MacroCounter: reset, increment, decrement and reload, plus setting an
    /// explicit count.
    /// </summary>
    [ServiceContract()]
    public interface IMacroCounterCommander : IServiceInterface
    {
        [OperationContract()]
        void Reset(MacroCounter aMacroCounter);

        [OperationContract()]
        void Increment(MacroCounter aMacroCounter);

        [OperationContract()]
        void Decrement(MacroCounter aMacroCounter);

        [OperationContract()]
        void Reload(MacroCounter aMacroCounter);

        /// <summary>
        /// The count is a UInt32, so a negative value cannot be passed.
        /// </summary>
        [OperationContract()]
        void SetValue(MacroCounter aMacroCounter, UInt32 aCount);
    }
}

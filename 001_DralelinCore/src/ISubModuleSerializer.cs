/*
 * Contract for reading sub-module data from raw buffers, each given as a pointer and a byte count,
 * into Module and SubModuleStatus objects, and for writing status back out as bytes.
 */
using System;

namespace Dralelin.Core
{
    public interface ISubModuleSerializer : IBaseEntitySerializer<Module>
    {
        /// <summary>
        /// aModule is passed by ref, so the caller's variable may refer to a different Module
        /// instance after the call.
        /// </summary>
        HWEntityStateEnum        UnserializeConfig(ref Module aModule, Guid aParentModuleId, UInt32 aHWIdInParent, IntPtr aPointer, UInt32 aDataSize);
        void                     UnserializeConfigSerialNumber(IntPtr aPointer, UInt32 aDataSize, out UInt32 aSerialNumber, out HWEntityStateEnum aHwState);
        byte[]                   SerializeStatusEntity(SubModuleStatus aSubModuleStatus);
        /// <summary>
        /// The four status readers share one signature and fill the SubModuleStatus passed in
        /// instead of returning a value.
        /// </summary>
        void                     UnserializeStatusEntity(IntPtr aPointer, UInt32 aDataSize, SubModuleStatus aSubModuleStatus, Module aSubModule);
        void                     UnserializeStatus2Entity(IntPtr aPointer, UInt32 aDataSize, SubModuleStatus aSubModuleStatus, Module aSubModule);
        void                     UnserializeStatusSyncEntity(IntPtr aPointer, UInt32 aDataSize, SubModuleStatus aSubModuleStatus, Module aSubModule);
        void                     UnserializeStatus2SyncEntity(IntPtr aPointer, UInt32 aDataSize, SubModuleStatus aSubModuleStatus, Module aSubModule);
    }
}

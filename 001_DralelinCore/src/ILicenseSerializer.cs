/*
 * Fills either a License or a LicenseStatus2 from a pointer and byte count; the two status readers
 * take different target types.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{    
    public interface ILicenseSerializer : IBaseEntitySerializer<License>
    {       
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, License aEntity);
        void UnserializeStatus2(IntPtr aPointer, UInt32 aDataSize, LicenseStatus2 aEntity);   
    }
}

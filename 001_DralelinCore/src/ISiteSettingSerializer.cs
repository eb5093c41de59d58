/*
 * Fills a SiteSettingStatus from a pointer and byte count.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    public interface ISiteSettingSerializer : IBaseEntitySerializer<SiteSetting>
    {
         void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, SiteSettingStatus aEntity);
    }
}

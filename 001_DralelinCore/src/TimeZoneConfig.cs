/*
 * Concrete, instantiable form of BaseTimeZoneConfig, adding nothing beyond the base constructor.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract()]
	[KnownType(typeof(TimeZoneConfig))]
    public class TimeZoneConfig : BaseTimeZoneConfig, IHWBoundEntity, IModuleId
    {
        public TimeZoneConfig() : base()
        {
        }
	}
}

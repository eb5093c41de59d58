/*
 * Concrete site-setting entity whose fields and change tracking all come from BaseSiteSetting.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[KnownType(typeof(SiteSetting))]
	[DataContract]
	public class SiteSetting : BaseSiteSetting, IHWBoundEntity, IModuleId, ILabeledEntity
	{
	}
}

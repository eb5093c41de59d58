/*
 * Concrete slave power entity; its MustSave override returns false and it adds nothing else.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[KnownType(typeof(SlavePower))]
	[DataContract]
	public class SlavePower : BaseSlavePower, IHWBoundEntity, IModuleId
	{
		#region Overrides of BaseEntity

		public override bool MustSave { get { return (false); } }

		#endregion
	}
}

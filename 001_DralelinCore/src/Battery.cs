/*
 * Concrete, instantiable battery entity; all fields, defaults and dirty tracking come from
 * BaseBattery unchanged.
 */
using System.Data.Common;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[DataContract]
	[KnownType(typeof(Battery))]
	public class Battery : BaseBattery, IHWBoundEntity, IModuleId
	{
		#region Methods

		public Battery()
			: base()
		{
		}

		#endregion
	}
}

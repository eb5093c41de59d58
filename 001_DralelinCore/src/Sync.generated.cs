/*
 * A concrete sync class; all of its state and tracking come from BaseSync unchanged.
 */
namespace Dralelin.Core
{
	using System.Runtime.Serialization;

	[DataContract]
	[KnownType(typeof(Sync))]
	public class Sync : BaseSync, IHWBoundEntity, IModuleId
	{
		#region Public Properties


		#endregion
	}
}

/*
 * A concrete tamper switch class that uses BaseTamperSwitch's state and change tracking as they
 * are.
 */
namespace Dralelin.Core
{
	using System.Runtime.Serialization;

	[DataContract]
	[KnownType(typeof(TamperSwitch))]
	public class TamperSwitch : BaseTamperSwitch, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
		#region Public Properties


		#endregion
	}
}

/*
 * Concrete FirmwareDispatch entity, registered as a known data-contract type, whose members all
 * come from BaseFirmwareDispatch.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	/// <summary>
	/// FirmwareDispatch Entity
	/// </summary>
	[DataContract]
	[KnownType(typeof(FirmwareDispatch))]
	public class FirmwareDispatch : BaseFirmwareDispatch, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity 
	{
		public FirmwareDispatch() : base()
		{
		}
	} // FirmwareDispatch

} // namespace Dralelin.Core

/*
 * Status entity holding four firmware-dispatch counters; it is created either with an id and
 * zeroed counters or through a parameterless constructor that sets nothing.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	/// <summary>
	/// FirmwareDispatchStatus Entity
	/// </summary>
	[DataContract]	
	public class FirmwareDispatchStatus : BaseStatusTimeStampEntity
	{
		#region IHWEntity Members
		[DataMember]
		public ushort NumberOfActiveFirmwareSynchronizing { get; set; }

		[DataMember]
		public ushort NumberOfFirmwareReadyToInstall { get; set; }

		[DataMember]
		public ushort NumberOfModuleMatchTotal { get; set; }

		[DataMember]
		public ushort NumberOfModuleMatchDone { get; set; }
		#endregion

		#region Constructors

		public FirmwareDispatchStatus(Guid aId)
		{
			this.Id = aId;
			NumberOfActiveFirmwareSynchronizing = 0;
			NumberOfFirmwareReadyToInstall = 0;
			NumberOfModuleMatchTotal = 0;
			NumberOfModuleMatchDone = 0;
			// ResetState runs last, after the id and counters are assigned, so whatever it resets
			// reflects these initial values.
			this.ResetState();
		}

		/// <summary>
		/// Leaves Id unset and does not call ResetState.
		/// </summary>
		public FirmwareDispatchStatus()
		{
		}

		#endregion

	} // FirmwareDispatchStatus
} // namespace Dralelin.Core

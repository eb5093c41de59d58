using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	/// <summary>
	/// FirmwareStatus Entity
	/// </summary>
	[DataContract]	
	public class FirmwareStatus : BaseStatusTimeStampEntity
	{
		#region IHWEntity Members

		#region Firmware

		/// <summary>
		/// FirmwareIsNew attribute
		/// </summary>
		[DataMember]
		public bool IsNew { get; set; }

		/// <summary>
		/// FirmwareQueryStatusDone attribute
		/// This flag gets set to be true when Status is being retrieved from module
		/// Required as QueryStatus is now asynchronus. Battery and FirmwareStatus will not be able to know when Status Request is done
		/// Battery and firmwareStatus can only know if a request has been completed if is the 1st poll. 
		/// This flag is cleared by Backup and when Module Goes off-line
		/// </summary>
		[DataMember]
		public bool QueryStatusDone { get; set; }

		/// <summary>
		/// FirmwareNoFirmwareToInstall attribute
		/// </summary>
		[DataMember]
		public bool NoFirmwareToInstall { get; set; }

		/// <summary>
		/// FirmwareErrorCode attribute
		/// </summary>
		[DataMember]
		public byte ErrorCode { get; set; }

		/// <summary>
		/// FirmwareModuleFirmwareVersion attribute
		/// </summary>
		[DataMember]
		public byte ModuleFirmwareVersion { get; set; }

		/// <summary>
		/// FirmwareModuleFirmwareRevision attribute
		/// </summary>
		[DataMember]
		public byte ModuleFirmwareRevision { get; set; }

		/// <summary>
		/// FirmwareModuleFirmwareBuild attribute
		/// </summary>
		[DataMember]
		public uint ModuleFirmwareBuild { get; set; }

		/// <summary>
		/// FirmwareToInstallFirmwareVersion attribute
		/// </summary>
		[DataMember]
		public byte ToInstallFirmwareVersion { get; set; }

		/// <summary>
		/// FirmwareToInstallFirmwareRevision attribute
		/// </summary>
		[DataMember]
		public byte ToInstallFirmwareRevision { get; set; }

		/// <summary>
		/// FirmwareToInstallFirmwareBuild attribute
		/// </summary>
		[DataMember]
		public uint ToInstallFirmwareBuild { get; set; }

		/// <summary>
		/// FirmwareBuildDay attribute
		/// </summary>
		[DataMember]
		public byte BuildDay { get; set; }

		/// <summary>
		/// FirmwareBuildMonth attribute
		/// </summary>
		[DataMember]
		public byte BuildMonth { get; set; }

		/// <summary>
		/// FirmwareBuildYear attribute
		/// </summary>
		[DataMember]
		public ushort BuildYear { get; set; }

		/// <summary>
		/// FirmwareValidateTimestamp attribute
		/// </summary>
		[DataMember]
		public DateTime? ValidateTimestamp { get; set; }

		/// <summary>
		/// FirmwareQueryStatusTimestamp attribute
		/// </summary>
		[DataMember]
		public DateTime? RequestTimestamp { get; set; }

		/// <summary>
		/// FirmwareUploadProgress attribute
		/// </summary>
		[DataMember]
		public double UploadProgress { get; set; }

		/// <summary>
		/// FirmwareState attribute
		/// </summary>
		[DataMember]
		public FirmwareStateEnum FirmwareState { get; set; }
		#endregion

		#region PCK
		/// <summary>
		/// FirmwarePCKFirmwareVersion attribute
		/// </summary>
		[DataMember]
		public byte PCKFirmwareVersion { get; set; }

		/// <summary>
		/// PCKFirmwareRevision attribute
		/// </summary>
		[DataMember]
		public byte PCKFirmwareRevision { get; set; }

		/// <summary>
		/// FirmwarePCKFirmwareBuild attribute
		/// </summary>
		[DataMember]
		public uint PCKFirmwareBuild { get; set; }
		#endregion

		#region Firmware Status
		/// <summary>
		/// FirmwareStatusId attribute
		/// 
		/// Firmware Status ID - ID of the firmware status data sent by module on boot. 
		/// </summary>
		[DataMember]
		public UInt32 FirmwareStatusId { get; set; }

		/// <summary>
		/// FirmwareStatusLength attribute
		/// 
		/// Firmware Status File Length  - Length of all data sent by module after ID and length field. Should be set to 4 + Count * File Name Ext Name + Count 
		/// </summary>
		[DataMember]
		public UInt32 FirmwareStatusLength { get; set; }

		/// <summary>
		/// FirmwareStatusFileCount attribute
		/// 
		/// Number of files on the module
		/// </summary>
		[DataMember]
		public UInt32 FirmwareStatusFileCount { get; set; }

		/// <summary>
		/// FirmwareCopyRAM attribute
		/// 
		/// Firmware Status Calibration File Flag - 2 - Module is currently copying a file in RAM (e.g partially booted)
		/// </summary>
		[DataMember]
		public byte CopyRAM { get; set; }

		/// <summary>
		/// FirmwareMismatchVersion attribute
		/// 
		/// Firmware Status Required File Flag - Not Used
		/// </summary>
		[DataMember]
		public byte MismatchVersion { get; set; }

		/// <summary>
		/// FirmwareFileOutOfRange attribute
		/// 
		/// Firmware Status Warning Flag - Not Used
		/// </summary>
		[DataMember]
		public byte FileOutOfRange { get; set; }
		
		/// <summary>
		/// FirmwareFileCountExceedMemory attribute
		/// 
		/// Firmware Status Warning Flag - Not Used
		/// </summary>
		[DataMember]
		public byte FileCountExceedMemory { get; set; }
		
		/// <summary>
		/// FirmwareFileMissingCount attribute
		/// 
		/// The number of files that is required to boot and apply that is missing on the module and 
		/// must be sent for file synchronization.
		/// </summary>
		[DataMember]
		public byte FileMissingCount { get; set; }

		/// <summary>
		/// Initialised so a fresh status has an empty list rather than null; the setter can still
		/// replace it with null.
		/// </summary>
		private List<string> m_MissingFiles = new List<string>();

		/// <summary>
		/// FirmwareMissingFiles attribute
		/// 
		/// The list of missing files reported by module
		/// </summary>
		[DataMember]
		public List<string> MissingFiles 
		{
			// Returns the live list, so callers that add to it change this status directly.
			get { return m_MissingFiles; }
			// Replaces the list outright; a null value is stored as is, and later reads return
			// null.
			set { m_MissingFiles = value; }
		}

		/// <summary>
		/// FirmwareNumberOfLanguage attribute
		/// 
		/// Number of languages supported by the module. 
		/// </summary>
		[DataMember]
		public byte NumberOfLanguage { get; set; }

		/// <summary>
		/// Initialised empty like MissingFiles; NumberOfLanguage is a separate field and is not
		/// derived from this list's count.
		/// </summary>
		private List<LanguageEnum> m_SupportedLanguages = new List<LanguageEnum>();

		/// <summary>
		/// FirmwareSupportedLanguages attribute
		/// 
		/// A list of supported languages reported by Module. 
		/// </summary>
		[DataMember]
		public List<LanguageEnum> SupportedLanguages 
		{
			// Returns the live list, with no copy.
			get { return m_SupportedLanguages; }
			// Replaces the list outright, null included.
			set { m_SupportedLanguages = value; }
		}

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Starts from the Default state with the query not yet done and no firmware pending, so
        /// nothing is offered for install until the module reports otherwise.
        /// </summary>
        public FirmwareStatus(Guid aId)
		{
			this.Id = aId;
			FirmwareState = FirmwareStateEnum.Default;
			QueryStatusDone = false;
			// True means no image is waiting; starting true keeps an unpolled module from looking
			// as if it has an upgrade pending.
			NoFirmwareToInstall = true;
			// Runs after the defaults so they are not reported as changes.
			this.ResetState();
		}

		/// <summary>
		/// Parameterless form for the serializer; it leaves FirmwareState, NoFirmwareToInstall and
		/// Id at type defaults and skips ResetState.
		/// </summary>
		public FirmwareStatus()
		{
		}

		#endregion

	} // FirmwareStatus
} // namespace Dralelin.Core

using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	#region FirmwareCommand Declaration
	/// <summary>
	/// A firmware command is used to command a firmware image to a module.
	/// </summary>
	[DataContract]
	public class FirmwareCommand : BaseEntity, IEntityCommand
	{
		/// <summary>
		/// The module ID.
		/// </summary>
		public Guid ModuleId
		{
			// Reads through Module with no null check, so a command without a Module throws here
			// rather than yielding an empty id.
			get { return this.Module.Id; }
		}

		/// <summary>
		/// The EntityType.
		/// </summary>
		public EntityTypeEnum EntityType
		{
			// Fixed for every firmware command, whatever FirmwareType or Command is set, since
			// routing goes by entity type and not by the payload.
			get { return EntityTypeEnum.Firmware; }
		}

		/// <summary>
		/// The Module property.
		/// </summary>
		[DataMember]
		public virtual Module Module { get; set; }

		/// <summary>
		/// The Data property.
		/// </summary>
		[DataMember]
		public virtual byte[] Data { get; set; }

		/// <summary>
		/// The Command property.
		/// </summary>
		[DataMember]
		public virtual FirmwareCommandEnum Command { get; set; }

		/// <summary>
		/// The FirmwareType property.
		/// </summary>
		[DataMember]
		public virtual FirmwareTypeEnum FirmwareType { get; set; }

		/// <summary>
		/// The Reload property.
		/// </summary>
		[DataMember]
		public virtual bool ReloadAll { get; set; }
		
		#region IEntityCommand Overrides

		/// <summary>
		/// Indicates if the firmware should not be cached by the service,
		/// false - otherwise.
		/// </summary>
		[DataMember]
		public override bool MustCache
		{
			// The firmware command is one-shot: it is never kept in the service cache, so a later
			// read cannot return a stale upload.
			get { return false; }
		}
		
		/// <summary>
		/// Indicates if the firmware should not be saved by the service,
		/// false - otherwise.
		/// </summary>
		[DataMember]
		public override bool MustSave
		{
			// Never persisted either; the Data image only travels with the command and is not
			// stored alongside the module's entities.
			get { return false; }
		}
		
		/// <summary>
		/// Indicates if the firmware command has any changed properties,
		/// i.e. if the commannd specifies a firmware binary to be uploaded to 
		/// the module.
		/// </summary>
		public override bool HasChanges
		{
			// Always reports changes so the sync layer never skips it; a command has no dirty
			// tracking of its own and sending it is the whole point.
			get { return true; }
		}

		#endregion

	} // FirmwareCommand
	#endregion
	
} // namespace Dralelin.Core

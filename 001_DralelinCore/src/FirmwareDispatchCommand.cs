using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	#region FirmwareDispatchCommand Declaration

	/// <summary>
	/// Represents a command to execute on a FirmwareDispatch entity.
	/// </summary>
	[DataContract]
	public class FirmwareDispatchCommand : BaseEntity, IEntityCommand
	{
		#region ICommand Members

		/// <summary>
		/// The ModuleId.
		/// </summary>
		public Guid ModuleId
		{
			// Goes through FirmwareDispatch, not the Module property below, so the two can
			// disagree; a null FirmwareDispatch throws here.
			get { return this.FirmwareDispatch.ModuleId; }
		}

		/// <summary>
		/// The EntityType.
		/// </summary>
		public EntityTypeEnum EntityType
		{
			// The entity type comes from the dispatch's own hardware type code, cast from the
			// UInt16 it returns, so the command routes like the dispatch it wraps.
			get { return (EntityTypeEnum)(FirmwareDispatch.GetHWEntityType()); }
		}

		#endregion

		/// <summary>
		/// The firmware dispatch.
		/// </summary>
		[DataMember]
		public virtual FirmwareDispatch FirmwareDispatch { get; set; }

		/// <summary>
		/// The command.
		/// </summary>
		[DataMember]
		public virtual FirmwareDispatchCommandEnum Command { get; set; }
		
		/// <summary>
		/// The module.
		/// </summary>
		[DataMember]
		public virtual Module Module { get; set; }
        
		#region IEntityCommand members

        /// <summary>
        /// FirmwareDispatch should not be cached.
        /// </summary>
        [DataMember]
		public override bool MustCache
		{
			// Dispatch commands carry actions, not state, so caching one would replay a stale
			// action.
			get { return false; }
		}
		
		/// <summary>
		/// FirmwareDispatch should not be saved.
		/// </summary>
		[DataMember]
		public override bool MustSave
		{
			// Not persisted for the same reason: it only exists for the duration of the request.
			get { return false; }
		}

		/// <summary>
		/// FirmwareDispatchCommand will always have changes since it contains
        /// meta commands
		/// that execute logic.
		/// </summary>
		public override bool HasChanges
		{
			// Always true so a dispatch command is sent even when no field was changed.
			get { return true; }
		}

        /// <summary>
        /// Length of the file to apply, sent with the command; unsigned so it matches the 32-bit
        /// field on the module.
        /// </summary>
        [DataMember]
        public UInt32 ApplyFileLen { get; set; }

        /// <summary>
        /// Checksum of the file to apply, sent together with ApplyFileLen.
        /// </summary>
        [DataMember]
        public UInt32 ApplyFileCRC { get; set; }

        #endregion
    } // FirmwareDispatchCommand
	#endregion
} // namespace Dralelin.Core

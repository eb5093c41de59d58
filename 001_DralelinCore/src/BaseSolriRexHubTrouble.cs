/*
 * Records a trouble report tied to another entity by id, with a single tamper flag and UTC and
 * local timestamps. Each setter changes its field and sets that property's dirty flag only when
 * the value differs. HasChanges ORs the four flags, and ResetState clears them after the base
 * reset. No defaults are applied, so a new instance holds Guid.Empty, false and default DateTime
 * values, and reports no changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{ 
	[DataContract]
	public abstract class BaseSolriRexHubTrouble : BaseEntity, IHWTroubleEntity, IEntityRelatedEntity
	{
		#region Private Members
		
		private Guid m_EntityId;
		private bool m_IsTamperTriggered;
		private DateTime m_UTCTimeStamp;
		private DateTime m_LocalTimeStamp;

		#endregion

		#region Constructors

		/// <summary>
		/// No setters run, so the flags start false. ResetState is called so that the base reset
		/// also runs.
		/// </summary>
		public BaseSolriRexHubTrouble()
			: base()
		{
			//<DefaultValues>
			//</DefaultValues>
			this.ResetState();
		}
		
		#endregion

		#region Event/Callback Handlers


		#endregion
		#region Public Properties

		[DataMember()]
		public virtual Guid EntityId
		{
			get
			{
				return this.m_EntityId;
			}
			set
			{
				if (this.m_EntityId != value)
				{
					this.m_EntityId = value;
					this.EntityId_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool EntityId_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual bool IsTamperTriggered
		{
			get
			{
				return this.m_IsTamperTriggered;
			}
			set
			{
				// Assigning false to a new instance matches the field and sets no flag. Only an
				// actual switch is tracked.
				if (this.m_IsTamperTriggered != value)
				{
					this.m_IsTamperTriggered = value;
					this.IsTamperTriggered_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool IsTamperTriggered_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual DateTime UTCTimeStamp
		{
			get
			{
				return this.m_UTCTimeStamp;
			}
			set
			{
				// DateTime comparison uses ticks only. A value that differs only in Kind is
				// treated as unchanged and is not stored.
				if (this.m_UTCTimeStamp != value)
				{
					this.m_UTCTimeStamp = value;
					this.UTCTimeStamp_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool UTCTimeStamp_IsDirty { get; private set; }
		
		[DataMember()]
		public virtual DateTime LocalTimeStamp
		{
			get
			{
				return this.m_LocalTimeStamp;
			}
			set
			{
				if (this.m_LocalTimeStamp != value)
				{
					this.m_LocalTimeStamp = value;
					this.LocalTimeStamp_IsDirty = true;
				}
			}
		}

		[DataMember()]
		public virtual bool LocalTimeStamp_IsDirty { get; private set; }
		/// <summary>
		/// True if any property data has changed since this object was initialized or the state was reset.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				// Combines only this class's four flags.
				return this.EntityId_IsDirty || this.IsTamperTriggered_IsDirty || this.UTCTimeStamp_IsDirty || this.LocalTimeStamp_IsDirty;
			}
		}
		#endregion
		
		#region Method Overrides
		/// <summary>
		/// Resets the HasChanges state of the current entity.
		/// </summary>
		public override void ResetState()
		{
			// The base reset runs before the four local flags are cleared.
			base.ResetState();
			this.EntityId_IsDirty = false;
			this.IsTamperTriggered_IsDirty = false;
			this.UTCTimeStamp_IsDirty = false;
			this.LocalTimeStamp_IsDirty = false;
		}
		#endregion
	}

	[DataContract]
	[KnownType(typeof(SolriRexHubTrouble))]
	public class SolriRexHubTrouble : BaseSolriRexHubTrouble, IHWTroubleEntity, IEntityRelatedEntity
	{
		#region Constructors

		public SolriRexHubTrouble()
			: base()
		{
		}
		
		#endregion
	}
}

#pragma warning disable CS0108 // hides inherited member

using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	/// <summary>
	/// Battery trouble state linked to a Battery through EntityId. IsLow and IsAbsent are tracked
	/// independently.
	/// </summary>
	[DataContract]
	public abstract class BaseBatteryTrouble : BaseEntity, IHWTroubleEntity, IEntityRelatedEntity
	{
		#region DataMembers

		private Guid m_EntityId;
		/// <summary>
		///     This is the FK to the Battery this Operating Parameters is related to.
		/// </summary>
		[DataMember]
		public virtual Guid EntityId
		{
			get { return m_EntityId; }
			set
			{
				if (m_EntityId != value)
				{
					m_EntityId = value;
					this.EntityId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool EntityId_IsDirty { get; private set; }

		private bool m_IsLow;
		/// <summary>
		///     Battery voltage is too low to operate the panel.
		/// </summary>
		[DataMember]
		public virtual bool IsLow
		{
			get { return m_IsLow; }
			set
			{
				if (m_IsLow != value)
				{
					m_IsLow = value;
					this.IsLow_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool IsLow_IsDirty { get; private set; }

		private bool m_IsAbsent;
		/// <summary>
		///     The battery is not connected to the panel.
		/// </summary>
		[DataMember]
		public virtual bool IsAbsent
		{
			get { return m_IsAbsent; }
			set
			{
				if (m_IsAbsent != value)
				{
					m_IsAbsent = value;
					this.IsAbsent_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool IsAbsent_IsDirty { get; private set; }

		private DateTime m_UTCTimeStamp;
		/// <summary>
		///     Created Time of the entity in UTC format.
		/// </summary>
		[DataMember]
		public virtual DateTime UTCTimeStamp
		{
			get { return m_UTCTimeStamp; }
			set
			{
				if (m_UTCTimeStamp != value)
				{
					m_UTCTimeStamp = value;
					this.UTCTimeStamp_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool UTCTimeStamp_IsDirty { get; private set; }

		private DateTime m_LocalTimeStamp;
		/// <summary>
		///     Modified Time of the entity in Local format.
		/// </summary>
		[DataMember]
		public virtual DateTime LocalTimeStamp
		{
			get { return m_LocalTimeStamp; }
			set
			{
				if (m_LocalTimeStamp != value)
				{
					m_LocalTimeStamp = value;
					this.LocalTimeStamp_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LocalTimeStamp_IsDirty { get; private set; }

		#endregion

		#region Property Methods

		/// <summary>
		/// True if any trouble field has been edited since the last ResetState.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				return (EntityId_IsDirty
					|| IsLow_IsDirty
					|| IsAbsent_IsDirty
					|| UTCTimeStamp_IsDirty
					|| LocalTimeStamp_IsDirty
				);
			}
		}

		#endregion
		#region Methods


		/// <summary>
		/// All fields start at their type defaults: Guid.Empty, false and default(DateTime).
		/// </summary>
		public BaseBatteryTrouble()
			: base()
		{
			this.ResetState();
		}

		public override void ResetState()
		{
			base.ResetState();
			this.EntityId_IsDirty = false;
			this.IsLow_IsDirty = false;
			this.IsAbsent_IsDirty = false;
			this.UTCTimeStamp_IsDirty = false;
			this.LocalTimeStamp_IsDirty = false;
		}

		#endregion
	}
}

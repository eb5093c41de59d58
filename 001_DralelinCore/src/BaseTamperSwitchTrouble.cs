/*
 * Records a tamper switch trouble state for a related entity: entity key, trouble and compromised
 * flags, and UTC and local timestamps, each with a dirty flag. Setters raise a flag only when the
 * value differs. HasChanges is true if any flag is set, and ResetState clears all of them. The
 * constructor runs ResetState, so new instances start clean.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public abstract class BaseTamperSwitchTrouble : BaseEntity, IHWTroubleEntity, IEntityRelatedEntity
	{
		#region Public Properties

		private System.Guid m_EntityId;
		[DataMember()]
		public virtual System.Guid EntityId
		{
			get { return m_EntityId; }
			set
			{
				if (m_EntityId != value)
				{
					m_EntityId = value;
					EntityId_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool EntityId_IsDirty
		{
			get;
			private set;
		}
		private bool m_HasTrouble;
		[DataMember()]
		public virtual bool HasTrouble
		{
			get { return m_HasTrouble; }
			set
			{
				if (m_HasTrouble != value)
				{
					m_HasTrouble = value;
					HasTrouble_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool HasTrouble_IsDirty
		{
			get;
			private set;
		}
		/// <summary>
		/// Independent of HasTrouble; nothing here sets one from the other, so each is changed and
		/// flagged on its own.
		/// </summary>
		private bool m_Compromised;
		[DataMember()]
		public virtual bool Compromised
		{
			get { return m_Compromised; }
			set
			{
				if (m_Compromised != value)
				{
					m_Compromised = value;
					Compromised_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool Compromised_IsDirty
		{
			get;
			private set;
		}
		private System.DateTime m_UTCTimeStamp;
		[DataMember()]
		public virtual System.DateTime UTCTimeStamp
		{
			get { return m_UTCTimeStamp; }
			set
			{
				if (m_UTCTimeStamp != value)
				{
					m_UTCTimeStamp = value;
					UTCTimeStamp_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool UTCTimeStamp_IsDirty
		{
			get;
			private set;
		}
		private System.DateTime m_LocalTimeStamp;
		[DataMember()]
		public virtual System.DateTime LocalTimeStamp
		{
			get { return m_LocalTimeStamp; }
			set
			{
				if (m_LocalTimeStamp != value)
				{
					m_LocalTimeStamp = value;
					LocalTimeStamp_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool LocalTimeStamp_IsDirty
		{
			get;
			private set;
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// The timestamps count toward HasChanges like any other field, so giving an unchanged
		/// trouble state a new time still reports a change.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				return
					EntityId_IsDirty ||
					HasTrouble_IsDirty ||
					Compromised_IsDirty ||
					UTCTimeStamp_IsDirty ||
					LocalTimeStamp_IsDirty;
			}
		}

		public BaseTamperSwitchTrouble()
			: base()
		{
			ResetState();
		}

		public override void ResetState()
		{
			// The base reset runs first, then this class's five flags are cleared.
			base.ResetState();

			EntityId_IsDirty = false;
			HasTrouble_IsDirty = false;
			Compromised_IsDirty = false;
			UTCTimeStamp_IsDirty = false;
			LocalTimeStamp_IsDirty = false;
		}
		#endregion
	}
}

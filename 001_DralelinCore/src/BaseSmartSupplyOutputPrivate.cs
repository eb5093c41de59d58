/*
 * Holds six tracked values for a related entity, a Guid key plus five integers, each paired with a
 * dirty flag that shows whether it changed since the last reset. A setter stores a value and
 * raises its flag only when the new value differs from the stored one. HasChanges ORs the flags,
 * and ResetState clears them. The constructor runs ResetState, so a new instance reports no
 * changes.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public abstract class BaseSmartSupplyOutputPrivate : BaseEntity, IEntityRelatedEntity
	{
		#region Public Properties

		/// <summary>
		/// Every setter in this class follows the same rule. Assigning the value already held
		/// leaves both the field and its flag untouched, so writing 5 twice marks the property
		/// dirty once. Writing back the original value after a change does not clear the flag.
		/// </summary>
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
		/// <summary>
		/// The flags have private setters, so outside code can only read them. Only ResetState
		/// turns them back to false.
		/// </summary>
		[DataMember()]
		public virtual bool EntityId_IsDirty
		{
			get;
			private set;
		}
		private int m_BatteryM;
		[DataMember()]
		public virtual int BatteryM
		{
			get { return m_BatteryM; }
			set
			{
				if (m_BatteryM != value)
				{
					m_BatteryM = value;
					BatteryM_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool BatteryM_IsDirty
		{
			get;
			private set;
		}
		private int m_BatteryN;
		[DataMember()]
		public virtual int BatteryN
		{
			get { return m_BatteryN; }
			set
			{
				if (m_BatteryN != value)
				{
					m_BatteryN = value;
					BatteryN_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool BatteryN_IsDirty
		{
			get;
			private set;
		}
		private int m_BatteryC;
		[DataMember()]
		public virtual int BatteryC
		{
			get { return m_BatteryC; }
			set
			{
				if (m_BatteryC != value)
				{
					m_BatteryC = value;
					BatteryC_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool BatteryC_IsDirty
		{
			get;
			private set;
		}
		private int m_PrimaryPowerM;
		[DataMember()]
		public virtual int PrimaryPowerM
		{
			get { return m_PrimaryPowerM; }
			set
			{
				if (m_PrimaryPowerM != value)
				{
					m_PrimaryPowerM = value;
					PrimaryPowerM_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool PrimaryPowerM_IsDirty
		{
			get;
			private set;
		}
		private int m_PrimaryPowerB;
		[DataMember()]
		public virtual int PrimaryPowerB
		{
			get { return m_PrimaryPowerB; }
			set
			{
				if (m_PrimaryPowerB != value)
				{
					m_PrimaryPowerB = value;
					PrimaryPowerB_IsDirty = true;
				}
			}
		}
		[DataMember()]
		public virtual bool PrimaryPowerB_IsDirty
		{
			get;
			private set;
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// True as soon as any one flag is set; for example, changing only BatteryC makes it true.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				return
					EntityId_IsDirty ||
					BatteryM_IsDirty ||
					BatteryN_IsDirty ||
					BatteryC_IsDirty ||
					PrimaryPowerM_IsDirty ||
					PrimaryPowerB_IsDirty;
			}
		}

		public BaseSmartSupplyOutputPrivate()
			: base()
		{
			ResetState();
		}

		public override void ResetState()
		{
			base.ResetState();

			EntityId_IsDirty = false;
			BatteryM_IsDirty = false;
			BatteryN_IsDirty = false;
			BatteryC_IsDirty = false;
			PrimaryPowerM_IsDirty = false;
			PrimaryPowerB_IsDirty = false;
		}
		#endregion
	}
}

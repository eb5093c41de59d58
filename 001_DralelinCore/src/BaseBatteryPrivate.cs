#pragma warning disable CS0108 // hides inherited member

using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	/// <summary>
	/// Battery operating parameters linked to a Battery through EntityId. The calibration values
	/// are scaled integers: voltage uses 5500 for 55 volts, and current uses 100 for 1 amp.
	/// </summary>
	[DataContract]
	public abstract class BaseBatteryPrivate : BaseEntity, IEntityRelatedEntity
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

		/// <summary>
		/// The voltage is computed as y = VoltageM * x + VoltageB, with y in hundredths of a volt.
		/// </summary>
		private int m_VoltageM;
		/// <summary>
		///     the M coefficient of y=m*x+b to calulate the battery voltage, the battery voltage is multiplied  by 100 so 5500 = 55 volts
		/// </summary>
		[DataMember]
		public virtual int VoltageM
		{
			get { return m_VoltageM; }
			set
			{
				if (m_VoltageM != value)
				{
					m_VoltageM = value;
					this.VoltageM_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool VoltageM_IsDirty { get; private set; }

		private int m_VoltageB;
		/// <summary>
		///     the B coefficient for VoltageM
		/// </summary>
		[DataMember]
		public virtual int VoltageB
		{
			get { return m_VoltageB; }
			set
			{
				if (m_VoltageB != value)
				{
					m_VoltageB = value;
					this.VoltageB_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool VoltageB_IsDirty { get; private set; }

		private int m_LoadCurrent0M;
		/// <summary>
		///     The M coefficient for lead acid battery loaded  100 = 1amp
		/// </summary>
		[DataMember]
		public virtual int LoadCurrent0M
		{
			get { return m_LoadCurrent0M; }
			set
			{
				if (m_LoadCurrent0M != value)
				{
					m_LoadCurrent0M = value;
					this.LoadCurrent0M_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LoadCurrent0M_IsDirty { get; private set; }

		private int m_LoadCurrent0B;
		/// <summary>
		///     The B coefficient for LoadM Value
		/// </summary>
		[DataMember]
		public virtual int LoadCurrent0B
		{
			get { return m_LoadCurrent0B; }
			set
			{
				if (m_LoadCurrent0B != value)
				{
					m_LoadCurrent0B = value;
					this.LoadCurrent0B_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LoadCurrent0B_IsDirty { get; private set; }

		private int m_LoadCurrent1M;
		/// <summary>
		///     The M coefficient for NiCad  Light Load,  100 = 1amp
		/// </summary>
		[DataMember]
		public virtual int LoadCurrent1M
		{
			get { return m_LoadCurrent1M; }
			set
			{
				if (m_LoadCurrent1M != value)
				{
					m_LoadCurrent1M = value;
					this.LoadCurrent1M_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LoadCurrent1M_IsDirty { get; private set; }

		private int m_LoadCurrent1B;
		/// <summary>
		///     The B coefficient for the Light Load value
		/// </summary>
		[DataMember]
		public virtual int LoadCurrent1B
		{
			get { return m_LoadCurrent1B; }
			set
			{
				if (m_LoadCurrent1B != value)
				{
					m_LoadCurrent1B = value;
					this.LoadCurrent1B_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LoadCurrent1B_IsDirty { get; private set; }

		private int m_LoadCurrent2M;
		/// <summary>
		///     The M coefficient for NiCad  Medium Load, 100 = 1amp
		/// </summary>
		[DataMember]
		public virtual int LoadCurrent2M
		{
			get { return m_LoadCurrent2M; }
			set
			{
				if (m_LoadCurrent2M != value)
				{
					m_LoadCurrent2M = value;
					this.LoadCurrent2M_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LoadCurrent2M_IsDirty { get; private set; }

		private int m_LoadCurrent2B;
		/// <summary>
		///     The B coefficient for Medium Load Value
		/// </summary>
		[DataMember]
		public virtual int LoadCurrent2B
		{
			get { return m_LoadCurrent2B; }
			set
			{
				if (m_LoadCurrent2B != value)
				{
					m_LoadCurrent2B = value;
					this.LoadCurrent2B_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LoadCurrent2B_IsDirty { get; private set; }

		private int m_LoadCurrent3M;
		/// <summary>
		///     The M coefficient for NiCad  Heavy Load, 100 = 1amp
		/// </summary>
		[DataMember]
		public virtual int LoadCurrent3M
		{
			get { return m_LoadCurrent3M; }
			set
			{
				if (m_LoadCurrent3M != value)
				{
					m_LoadCurrent3M = value;
					this.LoadCurrent3M_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LoadCurrent3M_IsDirty { get; private set; }

		private int m_LoadCurrent3B;
		/// <summary>
		///     The B coefficient for Heavy Load Value
		/// </summary>
		[DataMember]
		public virtual int LoadCurrent3B
		{
			get { return m_LoadCurrent3B; }
			set
			{
				if (m_LoadCurrent3B != value)
				{
					m_LoadCurrent3B = value;
					this.LoadCurrent3B_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LoadCurrent3B_IsDirty { get; private set; }

		/// <summary>
		/// The three VBattAdjust flags are independent failsafe options for a failed low battery
		/// test.
		/// </summary>
		private bool m_VBattAdjust0;
		/// <summary>
		///     True if voltage level should be decreased in Watch-serve units (0.5 volt per clock cycle) as a failsafe if the low battery test fails
		/// </summary>
		[DataMember]
		public virtual bool VBattAdjust0
		{
			get { return m_VBattAdjust0; }
			set
			{
				if (m_VBattAdjust0 != value)
				{
					m_VBattAdjust0 = value;
					this.VBattAdjust0_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool VBattAdjust0_IsDirty { get; private set; }

		private bool m_VBattAdjust1;
		/// <summary>
		///     True if voltage level should be decreased in Master-serve units (1 volt per clock cycle) as a failsafe after the low battery test fails
		/// </summary>
		[DataMember]
		public virtual bool VBattAdjust1
		{
			get { return m_VBattAdjust1; }
			set
			{
				if (m_VBattAdjust1 != value)
				{
					m_VBattAdjust1 = value;
					this.VBattAdjust1_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool VBattAdjust1_IsDirty { get; private set; }

		private bool m_VBattAdjust2;
		/// <summary>
		///     True if charging should be disabled as a failsafe after the low battery test fails
		/// </summary>
		[DataMember]
		public virtual bool VBattAdjust2
		{
			get { return m_VBattAdjust2; }
			set
			{
				if (m_VBattAdjust2 != value)
				{
					m_VBattAdjust2 = value;
					this.VBattAdjust2_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool VBattAdjust2_IsDirty { get; private set; }

		#endregion

		#region Property Methods

		/// <summary>
		/// True if any operating parameter has been edited since the last ResetState.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				return (EntityId_IsDirty
					|| VoltageM_IsDirty
					|| VoltageB_IsDirty
					|| LoadCurrent0M_IsDirty
					|| LoadCurrent0B_IsDirty
					|| LoadCurrent1M_IsDirty
					|| LoadCurrent1B_IsDirty
					|| LoadCurrent2M_IsDirty
					|| LoadCurrent2B_IsDirty
					|| LoadCurrent3M_IsDirty
					|| LoadCurrent3B_IsDirty
					|| VBattAdjust0_IsDirty
					|| VBattAdjust1_IsDirty
					|| VBattAdjust2_IsDirty
				);
			}
		}

		#endregion
		#region Methods


		/// <summary>
		/// No defaults are set, so every field starts at its type default, with no flags set.
		/// </summary>
		public BaseBatteryPrivate()
			: base()
		{
			this.ResetState();
		}

		/// <summary>
		/// Every dirty flag in this class must be cleared here, after base.ResetState().
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			this.EntityId_IsDirty = false;
			this.VoltageM_IsDirty = false;
			this.VoltageB_IsDirty = false;
			this.LoadCurrent0M_IsDirty = false;
			this.LoadCurrent0B_IsDirty = false;
			this.LoadCurrent1M_IsDirty = false;
			this.LoadCurrent1B_IsDirty = false;
			this.LoadCurrent2M_IsDirty = false;
			this.LoadCurrent2B_IsDirty = false;
			this.LoadCurrent3M_IsDirty = false;
			this.LoadCurrent3B_IsDirty = false;
			this.VBattAdjust0_IsDirty = false;
			this.VBattAdjust1_IsDirty = false;
			this.VBattAdjust2_IsDirty = false;
		}

		#endregion
	}
}

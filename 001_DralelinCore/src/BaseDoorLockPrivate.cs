using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// Door Lock Private
    /// </summary>
    [DataContract]
    public abstract class BaseDoorLockPrivate : BaseEntity, IEntityRelatedEntity
    {
        /// <summary>
        /// Default value for EntityId.
        /// </summary>
        // Cannot set EntityIdDefaultValue because default value was not specified in definition XML and type was Guid.

        /// <summary>
        /// EntityId
        /// </summary>
        Guid m_EntityId;
        [DataMember]
        public virtual Guid EntityId
        {
            get { return m_EntityId; }
            set { if (m_EntityId != value) { m_EntityId = value; EntityId_IsDirty = true; } }
        }

        /// <summary>
        /// Indicates that EntityId has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
        public virtual bool EntityId_IsDirty { get; private set; }


		/// <summary>
        /// Default value for BatteryM.
        /// </summary>
		// Cannot set BatteryMDefaultValue because default value was null and type was Int32.


        /// <summary>
        /// BatteryM
        /// </summary>
        int m_BatteryM; 
		/// <summary>
		/// No default is set, so BatteryM starts at 0 and the constructor leaves it unmarked.
		/// </summary>
		[DataMember]
        public virtual int BatteryM
        {
            get { return m_BatteryM; }
            set { if (m_BatteryM != value) { m_BatteryM = value; BatteryM_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that BatteryM has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool BatteryM_IsDirty { get; private set; }


		/// <summary>
        /// Default value for BatteryN.
        /// </summary>
		// Cannot set BatteryNDefaultValue because default value was null and type was Int32.


        /// <summary>
        /// BatteryN
        /// </summary>
        int m_BatteryN; 
		[DataMember]
        public virtual int BatteryN
        {
            get { return m_BatteryN; }
            set { if (m_BatteryN != value) { m_BatteryN = value; BatteryN_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that BatteryN has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool BatteryN_IsDirty { get; private set; }


		/// <summary>
        /// Default value for BatteryC.
        /// </summary>
		// Cannot set BatteryCDefaultValue because default value was null and type was Int32.


        /// <summary>
        /// BatteryC
        /// </summary>
        int m_BatteryC; 
		[DataMember]
        public virtual int BatteryC
        {
            get { return m_BatteryC; }
            set { if (m_BatteryC != value) { m_BatteryC = value; BatteryC_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that BatteryC has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool BatteryC_IsDirty { get; private set; }


		/// <summary>
        /// Default value for PrimaryPowerM.
        /// </summary>
		// Cannot set PrimaryPowerMDefaultValue because default value was null and type was Int32.


        /// <summary>
        /// PrimaryPowerM
        /// </summary>
        int m_PrimaryPowerM; 
		[DataMember]
        public virtual int PrimaryPowerM
        {
            get { return m_PrimaryPowerM; }
            set { if (m_PrimaryPowerM != value) { m_PrimaryPowerM = value; PrimaryPowerM_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that PrimaryPowerM has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool PrimaryPowerM_IsDirty { get; private set; }


		/// <summary>
        /// Default value for PrimaryPowerB.
        /// </summary>
		// Cannot set PrimaryPowerBDefaultValue because default value was null and type was Int32.


        /// <summary>
        /// PrimaryPowerB
        /// </summary>
        int m_PrimaryPowerB; 
		[DataMember]
        public virtual int PrimaryPowerB
        {
            get { return m_PrimaryPowerB; }
            set { if (m_PrimaryPowerB != value) { m_PrimaryPowerB = value; PrimaryPowerB_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that PrimaryPowerB has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool PrimaryPowerB_IsDirty { get; private set; }


		/// <summary>
        /// Default value for VLockAdjust0.
        /// </summary>
		// Cannot set VLockAdjust0DefaultValue because default value was null and type was Boolean.


        /// <summary>
        /// VLockAdjust0
        /// </summary>
        bool m_VLockAdjust0; 
		[DataMember]
        public virtual bool VLockAdjust0
        {
            get { return m_VLockAdjust0; }
            set { if (m_VLockAdjust0 != value) { m_VLockAdjust0 = value; VLockAdjust0_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that VLockAdjust0 has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool VLockAdjust0_IsDirty { get; private set; }


		/// <summary>
        /// Default value for VLockAdjust1.
        /// </summary>
		// Cannot set VLockAdjust1DefaultValue because default value was null and type was Boolean.


        /// <summary>
        /// VLockAdjust1
        /// </summary>
        bool m_VLockAdjust1; 
		[DataMember]
        public virtual bool VLockAdjust1
        {
            get { return m_VLockAdjust1; }
            set { if (m_VLockAdjust1 != value) { m_VLockAdjust1 = value; VLockAdjust1_IsDirty = true; } }
        }

		/// <summary>
        /// Indicates that VLockAdjust1 has been changed since being reconstituted from database.
        /// </summary>
        [DataMember]
		public virtual bool VLockAdjust1_IsDirty { get; private set; }


		/// <summary>
        /// Indicates that any of the properties have been changed since being reconstituted from database.
        /// </summary>
        public override bool HasChanges {
            get {
                // True when any calibration field or the owner link changed since the last
                // ResetState.
                return EntityId_IsDirty || BatteryM_IsDirty || BatteryN_IsDirty || BatteryC_IsDirty || PrimaryPowerM_IsDirty || PrimaryPowerB_IsDirty || VLockAdjust0_IsDirty || VLockAdjust1_IsDirty;
            }
        }

        /// <summary>
        /// No defaults are assigned here, so every field keeps its language default (0, false,
        /// Guid.Empty) and starts clean.
        /// </summary>
        public BaseDoorLockPrivate() {
			ResetState();
		}

        /// <summary>
        /// Clears this class's dirty flags after the base class resets its own state; values are
        /// kept.
        /// </summary>
        public override void ResetState() {
			base.ResetState();
            EntityId_IsDirty = false;
            BatteryM_IsDirty = false;
            BatteryN_IsDirty = false;
            BatteryC_IsDirty = false;
            PrimaryPowerM_IsDirty = false;
            PrimaryPowerB_IsDirty = false;
            VLockAdjust0_IsDirty = false;
            VLockAdjust1_IsDirty = false;
        }
    }
}

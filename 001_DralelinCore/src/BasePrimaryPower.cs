/*
 * Describes one primary power hardware record as a serializable entity with per-property dirty
 * tracking: setters raise a property's flag only when the stored value changes, HasChanges ORs all
 * nine flags, and ResetState clears them. Several unsigned properties are stored in signed backing
 * fields and exposed twice, once unsigned and once through an AsSigned view. Both views share the
 * field and the flag. The constructor loads the static defaults and then resets state, and
 * GetHWEntityType reports a fixed type code.
 */
namespace Dralelin.Core {
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public abstract partial class BasePrimaryPower : global::Dralelin.Core.BaseEntity, IHWBoundEntity, IModuleId {

        /// <summary>
        /// Static defaults are shared and writable; changing one affects only instances constructed
        /// afterwards, since the constructor copies the value at that moment.
        /// </summary>
        [DataMember]
        public static int HWIdDefaultValue = 0;

        private int m_HWId;

        [DataMember]
        public virtual int HWId {
            get { return m_HWId; }
            set {
                if (m_HWId!= value) {
                    m_HWId  = value;

                    this.HWId_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool HWId_IsDirty { get; private set; }

        [DataMember]
        public static ushort FailDelayDefaultValue = 0;

        /// <summary>
        /// The backing field is signed while FailDelay is unsigned, and the casts keep all 16 bits.
        /// In an unchecked context, FailDelay = 40000 stores -25536, which FailDelayAsSigned then
        /// returns, and reading FailDelay gives 40000 back.
        /// </summary>
        private short m_FailDelay;

        [DataMember]
        public virtual ushort FailDelay {
            get { return (ushort)m_FailDelay; }
            set {
                if (m_FailDelay!= (short)value) {
                    m_FailDelay  = (short)value;

                    this.FailDelay_IsDirty = true;
                }
            }

        }

        /// <summary>
        /// Writes the same field and flag as FailDelay, so a change made through either view shows
        /// up in the other and in HasChanges.
        /// </summary>
        public virtual short FailDelayAsSigned {
            get { return m_FailDelay; }
            set {
                if (m_FailDelay!= value) {
                    m_FailDelay  = value;

                    this.FailDelay_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool FailDelay_IsDirty { get; private set; }

        [DataMember]
        public static ushort RestoreDelayDefaultValue = 0;

        private short m_RestoreDelay;

        [DataMember]
        public virtual ushort RestoreDelay {
            get { return (ushort)m_RestoreDelay; }
            set {
                if (m_RestoreDelay!= (short)value) {
                    m_RestoreDelay  = (short)value;

                    this.RestoreDelay_IsDirty = true;
                }
            }

        }

        public virtual short RestoreDelayAsSigned {
            get { return m_RestoreDelay; }
            set {
                if (m_RestoreDelay!= value) {
                    m_RestoreDelay  = value;

                    this.RestoreDelay_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool RestoreDelay_IsDirty { get; private set; }

        /// <summary>
        /// With the shown initializers this is the only non-zero default. The fields already start
        /// at 0, so this is the default assignment that actually changes a value and raises a flag
        /// before ResetState clears it.
        /// </summary>
        [DataMember]
        public static byte HWStateDefaultValue = 1;

        private byte m_HWState;

        [DataMember]
        public virtual byte HWState {
            get { return m_HWState; }
            set {
                if (m_HWState!= value) {
                    m_HWState  = value;

                    this.HWState_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool HWState_IsDirty { get; private set; }

        private System.Guid m_ModuleId;

        [DataMember]
        public virtual System.Guid ModuleId {
            get { return m_ModuleId; }
            set {
                if (m_ModuleId!= value) {
                    m_ModuleId  = value;

                    this.ModuleId_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool ModuleId_IsDirty { get; private set; }

        [DataMember]
        public static uint LastSyncVersionDefaultValue = 0;

        /// <summary>
        /// Uses the same signed-storage scheme as FailDelay, but with 32 bits: LastSyncVersion =
        /// 3000000000 stores -1294967296, which LastSyncVersionAsSigned returns.
        /// </summary>
        private int m_LastSyncVersion;

        [DataMember]
        public virtual uint LastSyncVersion {
            get { return (uint)m_LastSyncVersion; }
            set {
                if (m_LastSyncVersion!= (int)value) {
                    m_LastSyncVersion  = (int)value;

                    this.LastSyncVersion_IsDirty = true;
                }
            }

        }

        public virtual int LastSyncVersionAsSigned {
            get { return m_LastSyncVersion; }
            set {
                if (m_LastSyncVersion!= value) {
                    m_LastSyncVersion  = value;

                    this.LastSyncVersion_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool LastSyncVersion_IsDirty { get; private set; }

        [DataMember]
        public static uint CurrentVersionDefaultValue = 0;

        private int m_CurrentVersion;

        [DataMember]
        public virtual uint CurrentVersion {
            get { return (uint)m_CurrentVersion; }
            set {
                if (m_CurrentVersion!= (int)value) {
                    m_CurrentVersion  = (int)value;

                    this.CurrentVersion_IsDirty = true;
                }
            }

        }

        public virtual int CurrentVersionAsSigned {
            get { return m_CurrentVersion; }
            set {
                if (m_CurrentVersion!= value) {
                    m_CurrentVersion  = value;

                    this.CurrentVersion_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool CurrentVersion_IsDirty { get; private set; }

        private byte[] m_ConfigPadding;

        [DataMember]
        public virtual byte[] ConfigPadding {
			get { return m_ConfigPadding; }
			set {
				// The property is marked dirty whenever either side is null, including assigning
				// null over null, so two nulls are never treated as equal.
				if ((this.m_ConfigPadding == null || value == null)) {
					this.ConfigPadding_IsDirty = true;
				}
				else {
					// Arrays of equal length are compared byte by byte from the last index down,
					// stopping at the first difference. Different lengths count as a change
					// without any scanning.
					if ((this.m_ConfigPadding.Length == value.Length)) {
						for (int i = (value.Length - 1); (i >= 0); i = (i - 1)) {
							if ((this.m_ConfigPadding[i] != value[i])) {
								this.ConfigPadding_IsDirty = true;
								break;
							}
						}
					}
					else {
						this.ConfigPadding_IsDirty = true;
					}
				}
				// The incoming array reference is kept, not copied, so later edits to the caller's
				// array change this property without raising ConfigPadding_IsDirty.
				m_ConfigPadding = value;
			}

		}

        [DataMember]
        public virtual bool ConfigPadding_IsDirty { get; private set; }

        [DataMember]
        public static byte SyncStateDefaultValue = 0;

        private byte m_SyncState;

        [DataMember]
        public virtual byte SyncState {
            get { return m_SyncState; }
            set {
                if (m_SyncState!= value) {
                    m_SyncState  = value;

                    this.SyncState_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool SyncState_IsDirty { get; private set; }

        public override bool HasChanges { get{ return 	this.HWId_IsDirty 	 || 	this.FailDelay_IsDirty 	 || 	this.RestoreDelay_IsDirty 	 || 	this.HWState_IsDirty 	 || 	this.ModuleId_IsDirty 	 || 	this.LastSyncVersion_IsDirty 	 || 	this.CurrentVersion_IsDirty 	 || 	this.ConfigPadding_IsDirty 	 || 	this.SyncState_IsDirty ; } }

        /// <summary>
        /// ModuleId and ConfigPadding get no default here, so they stay Guid.Empty and null.
        /// </summary>
        public  BasePrimaryPower(): base() {
            HWId = HWIdDefaultValue;
            
            FailDelay = FailDelayDefaultValue;
            
            RestoreDelay = RestoreDelayDefaultValue;
            
            HWState = HWStateDefaultValue;
            
            LastSyncVersion = LastSyncVersionDefaultValue;
            
            CurrentVersion = CurrentVersionDefaultValue;
            
            SyncState = SyncStateDefaultValue;
            // This call must come last: it lowers the flags that the default assignments above may
            // have raised, so a new object reports HasChanges as false.
            this.ResetState();
        }

        public override void ResetState() {
            base.ResetState();
            this.HWId_IsDirty = false;
            this.FailDelay_IsDirty = false;
            this.RestoreDelay_IsDirty = false;
            this.HWState_IsDirty = false;
            this.ModuleId_IsDirty = false;
            this.LastSyncVersion_IsDirty = false;
            this.CurrentVersion_IsDirty = false;
            this.ConfigPadding_IsDirty = false;
            this.SyncState_IsDirty = false;
      }
        /// <summary>
        /// Returns the fixed code 44 for this hardware type; PrimaryPowerCustomDefault.SetValues
        /// writes the same number into EntityType.
        /// </summary>
        public override ushort GetHWEntityType()
        {
            return 44;
        }
    }
}

/*
 * Pairs a module Guid with an optional entity Guid, a hardware id, a hardware state byte, two
 * 32-bit version counters and a sync state byte, and tracks edits to each. Every setter writes
 * only a differing value and then raises that property's _IsDirty flag. HasChanges ORs the seven
 * flags and ResetState clears them. The constructor applies the class-wide default values through
 * the setters and then resets, so a new instance holds those defaults yet reports no changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    #region BaseCardModuleMapping Class
    [DataContract]
    public abstract class BaseCardModuleMapping : BaseEntity, IHWBoundEntity, IModuleId, IEntityModuleMapping
    {
        #region GenericDefaultValuesClass

        /// <summary>
        /// These defaults are public, static and writable, so one copy is shared by every instance
        /// and derived type. They are read only while the constructor runs, so changing one affects
        /// objects built afterwards and leaves existing ones unchanged.
        /// </summary>
        [DataMember]
        public static Byte HWStateDefaultValue = 1;
        [DataMember]
        public static UInt32 LastSyncVersionDefaultValue = 0;
        [DataMember]
        public static UInt32 CurrentVersionDefaultValue = 0;
        [DataMember]
        public static Byte SyncStateDefaultValue = 0;
        #endregion

        #region Properties & Member-Variables

        private System.Guid m_ModuleId;
        [DataMember]
        public virtual System.Guid ModuleId {
            get {
                return m_ModuleId;
            }
            set {
                if ((m_ModuleId != value)) {
                    m_ModuleId = value;
                    ModuleId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool ModuleId_IsDirty {
            get;
            private set;
        }
        private System.Guid? m_EntityId;
        [DataMember]
        public virtual System.Guid? EntityId {
            get {
                return m_EntityId;
            }
            set {
                // Nullable Guid comparison treats null and any Guid as different, so moving
                // between null and a value raises the flag, while assigning null over null does
                // not.
                if ((m_EntityId != value)) {
                    m_EntityId = value;
                    EntityId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool EntityId_IsDirty {
            get;
            private set;
        }
        private System.Int32 m_HWId;
        [DataMember]
        public virtual System.Int32 HWId {
            get {
                return m_HWId;
            }
            set {
                if ((m_HWId != value)) {
                    m_HWId = value;
                    HWId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool HWId_IsDirty {
            get;
            private set;
        }
        private System.Byte m_HWState;
        [DataMember]
        public virtual System.Byte HWState {
            get {
                return m_HWState;
            }
            set {
                if ((m_HWState != value)) {
                    m_HWState = value;
                    HWState_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool HWState_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// Backs both LastSyncVersion and LastSyncVersionAsSigned. The unchecked casts reinterpret
        /// the bits, so 4294967295 is stored as -1 and still reads back as 4294967295 through the
        /// unsigned view.
        /// </summary>
        private System.Int32 m_LastSyncVersion;
        [DataMember]
        public virtual UInt32 LastSyncVersion {
            get {
                return unchecked((UInt32)m_LastSyncVersion);
            }
            set {
                // The comparison is made in the unsigned view, so rewriting the stored number
                // through either property leaves the flag as it was.
                if ((unchecked((UInt32)m_LastSyncVersion) != value)) {
                    m_LastSyncVersion = unchecked((Int32)value);
                    LastSyncVersion_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Has no DataMember, so only the unsigned form is serialized; it raises
        /// LastSyncVersion_IsDirty like the unsigned setter.
        /// </summary>
        public virtual System.Int32 LastSyncVersionAsSigned {
            get {
                return m_LastSyncVersion;
            }
            set {
                if ((m_LastSyncVersion != value)) {
                    m_LastSyncVersion = value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool LastSyncVersion_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// CurrentVersion repeats the shared signed-storage pattern of LastSyncVersion, with its
        /// own flag.
        /// </summary>
        private System.Int32 m_CurrentVersion;
        [DataMember]
        public virtual UInt32 CurrentVersion {
            get {
                return unchecked((UInt32)m_CurrentVersion);
            }
            set {
                if ((unchecked((UInt32)m_CurrentVersion) != value)) {
                    m_CurrentVersion = unchecked((Int32)value);
                    CurrentVersion_IsDirty = true;
                }
            }
        }
        public virtual System.Int32 CurrentVersionAsSigned {
            get {
                return m_CurrentVersion;
            }
            set {
                if ((m_CurrentVersion != value)) {
                    m_CurrentVersion = value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CurrentVersion_IsDirty {
            get;
            private set;
        }
        private System.Byte m_SyncState;
        [DataMember]
        public virtual System.Byte SyncState {
            get {
                return m_SyncState;
            }
            set {
                if ((m_SyncState != value)) {
                    m_SyncState = value;
                    SyncState_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool SyncState_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// True when any of this class's seven flags is set; the base class's HasChanges is not
        /// consulted.
        /// </summary>
        public override bool HasChanges {
            get {
                return (((((((ModuleId_IsDirty
                    || EntityId_IsDirty)
                    || HWId_IsDirty)
                    || HWState_IsDirty)
                    || LastSyncVersion_IsDirty)
                    || CurrentVersion_IsDirty)
                    || SyncState_IsDirty));
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// HWState starts at 0, so assigning the default 1 raises HWState_IsDirty. The zero
        /// defaults match the initial fields and raise nothing. ResetState has to come last to
        /// clear the flag raised here; otherwise a brand-new object would report HasChanges as
        /// true.
        /// </summary>
        public BaseCardModuleMapping() {
            this.HWState = BaseCardModuleMapping.HWStateDefaultValue;
            this.LastSyncVersion = BaseCardModuleMapping.LastSyncVersionDefaultValue;
            this.CurrentVersion = BaseCardModuleMapping.CurrentVersionDefaultValue;
            this.SyncState = BaseCardModuleMapping.SyncStateDefaultValue;
            ResetState();
        }
        #endregion

        #region Sql & Record-related Code

        /// <summary>
        /// The base reset runs first, then each flag is cleared; property values are left as they
        /// are.
        /// </summary>
        public override void ResetState() {
            base.ResetState();
            ModuleId_IsDirty = false;
            EntityId_IsDirty = false;
            HWId_IsDirty = false;
            HWState_IsDirty = false;
            LastSyncVersion_IsDirty = false;
            CurrentVersion_IsDirty = false;
            SyncState_IsDirty = false;
        }
        #endregion
    }
    #endregion
}

/*
 * Trouble record for a slave power supply that tracks, for each property, whether its value
 * changed since the last reset. Each setter writes the backing field and raises a privately set
 * dirty flag only when the new value differs. HasChanges ORs the four flags, and ResetState clears
 * them after the base reset. The constructor calls ResetState, so a new instance starts with no
 * changes; SlavePowerTrouble is the concrete, empty subclass.
 */
using System.Runtime.Serialization;
using System;

namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public abstract class BaseSlavePowerTrouble : BaseEntity, IHWTroubleEntity, IEntityRelatedEntity
    {
        #region Members

        /// <summary>
        /// Backing fields for the tracked properties; only the setters should write them, so that
        /// the dirty flags stay accurate.
        /// </summary>
        private System.Guid m_EntityId;
        private bool m_HasTrouble;
        private System.DateTime m_UTCTimeStamp;
        private System.DateTime m_LocalTimeStamp;

        #endregion

        #region Properties

        [System.Runtime.Serialization.DataMember]
        public virtual System.Guid ModuleId { get; set; }

        /// <summary>
        /// There is no need in persisting these objects themselves as they are created during the synchronization process.
        /// This property overrides the value in the base class. 
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public override bool MustSave
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Both hardware entity logical ID and the type identify the entity as a whole. 
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public virtual System.Guid EntityId
        {
            get
            {
                return this.m_EntityId;
            }
            set
            {
                // Equal values are ignored: after a reset, assigning the current Guid again leaves
                // the flag down and HasChanges false.
                if (this.m_EntityId != value)
                {
                    this.m_EntityId = value;
                    this.EntityId_IsDirty = true;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual bool EntityId_IsDirty
        {
            get;
            private set;
        }

        [System.Runtime.Serialization.DataMember]
        public virtual bool HasTrouble
        {
            get
            {
                return this.m_HasTrouble;
            }
            set
            {
                if (this.m_HasTrouble != value)
                {
                    this.m_HasTrouble = value;
                    this.HasTrouble_IsDirty = true;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual bool HasTrouble_IsDirty
        {
            get;
            private set;
        }

        [System.Runtime.Serialization.DataMember]
        public virtual System.DateTime UTCTimeStamp
        {
            get
            {
                return this.m_UTCTimeStamp;
            }
            set
            {
                // DateTime inequality compares ticks only, so a value that differs only in Kind
                // counts as unchanged and raises no flag.
                if (this.m_UTCTimeStamp != value)
                {
                    this.m_UTCTimeStamp = value;
                    this.UTCTimeStamp_IsDirty = true;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual bool UTCTimeStamp_IsDirty
        {
            get;
            private set;
        }

        [System.Runtime.Serialization.DataMember]
        public virtual System.DateTime LocalTimeStamp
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

        [System.Runtime.Serialization.DataMember]
        public virtual bool LocalTimeStamp_IsDirty
        {
            get;
            private set;
        }

        public override bool HasChanges
        {
            get
            {
                // Only the four flags decide; ModuleId and base.HasChanges are not consulted.
                return this.EntityId_IsDirty || this.HasTrouble_IsDirty || this.UTCTimeStamp_IsDirty || this.LocalTimeStamp_IsDirty;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// NHibernate required default constructor that sets default values for the properties.
        /// Does not need to be used explicitly.
        /// </summary>
        public BaseSlavePowerTrouble()
        {
            // No setter has run yet, so the new instance starts with every flag false.
            ResetState();
        }

        #endregion

        #region Methods

        public override void ResetState()
        {
            base.ResetState();
            this.EntityId_IsDirty = false;
            this.HasTrouble_IsDirty = false;
            this.UTCTimeStamp_IsDirty = false;
            this.LocalTimeStamp_IsDirty = false;
        }

        #endregion
    }

    /// <summary>
    /// Concrete type with no members of its own, used where the abstract base cannot be
    /// instantiated.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.Serialization.KnownType(typeof(SlavePowerTrouble))]
    public class SlavePowerTrouble: BaseSlavePowerTrouble, IHWTroubleEntity, IEntityRelatedEntity
    {
    }
}

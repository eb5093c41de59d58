/*
 * Holds a record linked to another entity by EntityId that carries two integers, PrimaryPowerM and
 * PrimaryPowerB. Each setter raises its own dirty flag only on a real change, and HasChanges ORs
 * the three flags until ResetState clears them.
 */
namespace Dralelin.Core {
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public abstract partial class BasePrimaryPowerPrivate : global::Dralelin.Core.BaseEntity, IEntityRelatedEntity {

        private System.Guid m_EntityId;

        [DataMember]
        public virtual System.Guid EntityId {
            get { return m_EntityId; }
            set {
                if (m_EntityId!= value) {
                    m_EntityId  = value;

                    this.EntityId_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool EntityId_IsDirty { get; private set; }

        /// <summary>
        /// Has the same two-integer shape as the m and b values that PrimaryPowerCustomDefault
        /// packs into bytes; nothing here converts between the two forms.
        /// </summary>
        private int m_PrimaryPowerM;

        [DataMember]
        public virtual int PrimaryPowerM {
            get { return m_PrimaryPowerM; }
            set {
                if (m_PrimaryPowerM!= value) {
                    m_PrimaryPowerM  = value;

                    this.PrimaryPowerM_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool PrimaryPowerM_IsDirty { get; private set; }

        private int m_PrimaryPowerB;

        [DataMember]
        public virtual int PrimaryPowerB {
            get { return m_PrimaryPowerB; }
            set {
                if (m_PrimaryPowerB!= value) {
                    m_PrimaryPowerB  = value;

                    this.PrimaryPowerB_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool PrimaryPowerB_IsDirty { get; private set; }

        public override bool HasChanges { get{ return 	this.EntityId_IsDirty 	 || 	this.PrimaryPowerM_IsDirty 	 || 	this.PrimaryPowerB_IsDirty ; } }

        /// <summary>
        /// No defaults are applied, so both integers start at 0 and EntityId at Guid.Empty, with
        /// every flag cleared.
        /// </summary>
        public  BasePrimaryPowerPrivate(): base() {
            this.ResetState();
        }

        public override void ResetState() {
            base.ResetState();
            this.EntityId_IsDirty = false;
            this.PrimaryPowerM_IsDirty = false;
            this.PrimaryPowerB_IsDirty = false;
      }
    }
}

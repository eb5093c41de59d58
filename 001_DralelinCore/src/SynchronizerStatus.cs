/*
 * Tracks a synchronizer's status, the progress of its current state and an online flag, with one
 * dirty flag per property. A setter raises its flag only when the value changes; HasChanges ORs
 * the three flags and ResetState clears them before the base reset. The default constructor
 * assigns defaults and then resets, so a fresh instance reports no changes, and the Guid
 * constructor reuses it and then sets Id. MustSave is false.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class SynchronizerStatus : BaseEntity
    {
        /// <summary>
        /// Backing fields; write them through the properties so the dirty flags follow.
        /// </summary>
        private SynchronizerStatusEnum mStatus;

        private double mCurrentStateProgress;

        private bool mIsOnLine;

        [System.Runtime.Serialization.DataMember]
        public virtual System.Boolean SynchronizerStatus_IsDirty
        {
            get;
            private set;
        }

        [System.Runtime.Serialization.DataMember]
        public virtual System.Boolean CurrentStateProgress_IsDirty
        {
            get;
            private set;
        }

        [System.Runtime.Serialization.DataMember]
        public virtual System.Boolean IsOnLine_IsDirty
        {
            get;
            private set;
        }

        [System.Runtime.Serialization.DataMember]
        public SynchronizerStatusEnum Status 
        {
            get 
            {
                return this.mStatus; 
            }
            set 
            {
                if (this.mStatus != value)
                {
                    this.SynchronizerStatus_IsDirty = true;
                    this.mStatus = value;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public double CurrentStateProgress 
        {
            get 
            {
                return this.mCurrentStateProgress; 
            }
            set 
            {
                // Exact double comparison: any change, however small, raises the flag, and
                // assigning NaN over NaN still counts as a change because NaN never equals itself.
                if (this.mCurrentStateProgress != value)
                {
                    this.CurrentStateProgress_IsDirty = true;
                    this.mCurrentStateProgress = value;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public System.Boolean IsOnLine
        {
            get
            {
                return this.mIsOnLine;
            }
            set
            {
                if (this.mIsOnLine != value)
                {
                    this.IsOnLine_IsDirty = true;
                    this.mIsOnLine = value;
                }
            }
        }

        public override void ResetState()
        {
            this.SynchronizerStatus_IsDirty = false;
            this.CurrentStateProgress_IsDirty = false;
            this.IsOnLine_IsDirty = false;
            base.ResetState();
        }

        #region BaseEntity overrides
        /// <summary>
        /// There is no need in persisting the SynchronizerStatus objects themselves as they are created during the synchronization process.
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
        #endregion

        /// <summary>
        /// NHibernate required default constructor that sets default values for the properties.
        /// Does not need to be used explicitly.
        /// </summary>
        public SynchronizerStatus() : base()
        {
            // Assignments that differ from the field defaults raise flags here; the ResetState
            // call below clears them so the new instance reports no changes.
            this.CurrentStateProgress = 0.0;
            this.Status = SynchronizerStatusEnum.OutOfSync;
            this.IsOnLine = false;
            this.ResetState();
        }

        public SynchronizerStatus(System.Guid aModuleId)
            : this()
        {
            // Id is set after ResetState and is not one of the three tracked flags, so the
            // instance still reports no changes.
            this.Id = aModuleId;
        }

        public override bool HasChanges
        {
            get
            {
                // base.HasChanges is not consulted; only the three flags decide.
                return
                    this.SynchronizerStatus_IsDirty ||
                    this.CurrentStateProgress_IsDirty ||
                    this.IsOnLine_IsDirty;
            }
        }
    }
}

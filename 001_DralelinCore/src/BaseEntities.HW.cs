/*
 * Defines non-persisted entities used around hardware communication: a connection snapshot with
 * state predicates, an event command wrapper, and a per-module synchronization progress record.
 * HWConnectionState and HWEventCommand both report HasChanges as true in every case and MustSave
 * as false, and HWEventCommand also opts out of caching. The values of HWConnectionState are fixed
 * by its constructors. HWModuleInfoEntityItem is a plain mutable holder whose setters have no side
 * effects.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class HWConnectionState : BaseEntity
    {
        /// <summary>
        /// The parameterless constructor starts in WaitConnectionKeyReply, the one state
        /// IsDisconnected accepts, and leaves ConnectionSerialNumber unassigned.
        /// </summary>
        public HWConnectionState() { ConnectionState = HWConnectionStateEnum.WaitConnectionKeyReply; State = EntityStateEnum.IsNew; }
        public HWConnectionState(HWConnectionStateEnum aConnectionState, SerialNumber aConnectionSN) { ConnectionSerialNumber = aConnectionSN; ConnectionState = aConnectionState; State = EntityStateEnum.IsNew; }
        /// <summary>
        /// Private setters: outside this class, the serial number and state can only be given
        /// through a constructor.
        /// </summary>
        [DataMember]
        public virtual SerialNumber ConnectionSerialNumber { get; private set; }
        [DataMember]
        public virtual HWConnectionStateEnum ConnectionState { get; private set; }

        /// <summary>
        /// Never saved. Combined with HasChanges returning true unconditionally, any caller
        /// checking for changes always sees this entity as changed.
        /// </summary>
        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }
        public override bool HasChanges
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Five states count as server-connected; the three user-connected states are among them.
        /// </summary>
        public bool IsServerConnected
        {
            get { return (ConnectionState == HWConnectionStateEnum.WaitUserLoginServerConnected || ConnectionState == HWConnectionStateEnum.WaitUserLoginReply || ConnectionState == HWConnectionStateEnum.UserConnected || ConnectionState == HWConnectionStateEnum.WaitDisconnectUserReply || ConnectionState == HWConnectionStateEnum.WaitDisconnectServerReply); }
        }
        /// <summary>
        /// Lists the same three states as IsConnected, so the two properties always agree.
        /// </summary>
        public bool IsUserConnected
        {
            get { return (ConnectionState == HWConnectionStateEnum.UserConnected || ConnectionState == HWConnectionStateEnum.WaitDisconnectServerReply || ConnectionState == HWConnectionStateEnum.WaitDisconnectUserReply); }
        }

        /// <summary>
        /// Accepts the IsServerConnected states plus WaitServerLoginReply.
        /// </summary>
        public bool IsPresent
        {
            get { return (ConnectionState == HWConnectionStateEnum.WaitUserLoginServerConnected || ConnectionState == HWConnectionStateEnum.WaitServerLoginReply || ConnectionState == HWConnectionStateEnum.WaitUserLoginReply || ConnectionState == HWConnectionStateEnum.UserConnected || ConnectionState == HWConnectionStateEnum.WaitDisconnectUserReply || ConnectionState == HWConnectionStateEnum.WaitDisconnectServerReply); }
        }

        public bool IsConnected
        {
            get { return (ConnectionState == HWConnectionStateEnum.UserConnected || ConnectionState == HWConnectionStateEnum.WaitDisconnectServerReply || ConnectionState == HWConnectionStateEnum.WaitDisconnectUserReply); }
        }
        /// <summary>
        /// True only for WaitConnectionKeyReply; any state not named in these lists makes every
        /// predicate false.
        /// </summary>
        public bool IsDisconnected
        {
            get { return (ConnectionState == HWConnectionStateEnum.WaitConnectionKeyReply); }
        }
    }

    /// <summary>
    /// Carries a hardware event together with a command and a module id; it is neither cached nor
    /// saved.
    /// </summary>
    [DataContract]
    public class HWEventCommand : BaseEntity, IEntityCommand
    {
        [DataMember]
        public virtual HWEventCommandEnum Command { get; set; }
        [DataMember]
        public virtual HWEvent HWEvent { get; set; }
        [DataMember]
        public virtual Guid ModuleId { get; set; }

        /// <summary>
        /// Derived from the wrapped event on every read, so HWEvent must be set first; a null
        /// HWEvent makes this throw NullReferenceException.
        /// </summary>
        public EntityTypeEnum EntityType
        {
            get { return (EntityTypeEnum)this.HWEvent.GetHWEntityType(); }
        }

        [DataMember]
        public override bool MustCache
        {
            get { return false; }
        }
        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }
        public override bool HasChanges
        {
            get
            {
                return true;
            }
        }

        public HWEventCommand()
        {
        }
    }

    /// <summary>
    /// Only IsOnLine, ExpectedCount and CompletedCount are data members, so Status, progress,
    /// SyncEntityType and EventSynchronizing are not carried by data-contract serialization.
    /// </summary>
    [DataContract]
    public class HWModuleInfoEntityItem : IDisposable
    {
        /// <summary>
        /// A new item starts out of sync and offline, with an undefined entity type, zero progress
        /// and zero counts.
        /// </summary>
        private SynchronizerStatusEnum mStatus = SynchronizerStatusEnum.OutOfSync;
        private double mCurrentStateProgress = 0;
        private bool mIsOnLine = false;
        private EntityTypeEnum mEntityType = EntityTypeEnum.Undefined;
        private bool mEventSynchronizing = false;
        private int mExpectedCount = 0;
        private int mCompletedCount = 0;
        #region SyncEntityType

        public EntityTypeEnum SyncEntityType
        {
            get { return mEntityType; }
            set { mEntityType = value; }
        }
        #endregion SyncEntityType

        #region Status
        /// <summary>
        /// The inequality check only skips a redundant write; nothing else happens on a change.
        /// </summary>
        public SynchronizerStatusEnum Status
        {
            get { return mStatus; }
            set
            {
                if (mStatus != value)
                {
                    mStatus = value;
                }
            }
        }
        #endregion Status


        #region EventSynchronizing
        public bool EventSynchronizing
        {
            get { return mEventSynchronizing; }
            set
            {
                mEventSynchronizing = value;
            }
        }
        #endregion EventSynchronizing

        #region CurrentStateProgress
        /// <summary>
        /// No range is enforced; any double is stored as given.
        /// </summary>
        public double CurrentStateProgress
        {
            get { return mCurrentStateProgress; }
            set
            {
                if (mCurrentStateProgress != value)
                {
                    mCurrentStateProgress = value;
                }
            }
        }
        #endregion CurrentStateProgress

        #region IsOnLine
        [DataMember]
        public bool IsOnLine
        {
            get { return mIsOnLine; }
            set
            {
                if (mIsOnLine != value)
                {
                    mIsOnLine = value;
                }
            }
        }
        #endregion IsOnLine

        #region ExpectedCount
        /// <summary>
        /// No relation between ExpectedCount and CompletedCount is enforced by either setter.
        /// </summary>
        [DataMember]
        public int ExpectedCount
        {
            get { return mExpectedCount; }
            set
            {
                if (mExpectedCount != value)
                {
                    mExpectedCount = value;
                }
            }
        }
        #endregion ExpectedCount

        #region CompletedCount
        [DataMember]
        public int CompletedCount
        {
            get { return mCompletedCount; }

            set
            {
                if (mCompletedCount != value)
                {
                    mCompletedCount = value;
                }
            }
        }
        #endregion CompletedCount

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Marks the item disposed on the first call; repeated calls have no further effect.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}

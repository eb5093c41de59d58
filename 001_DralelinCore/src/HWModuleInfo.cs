/*
 * Tracks the synchronization state of a hardware module as a data contract. Each state setter
 * raises its own dirty flag only when the value really changes, HasChanges ORs those flags and
 * ResetState clears them. Per-entity-type progress is kept in a list of HWModuleInfoEntityItem
 * that Update and GetEntityItem search by SyncEntityType, appending a new item when none matches.
 * HWModuleInfoMaster copies another instance's values and its whole item list. HWModuleInfoEntity
 * copies values together with the source's dirty flags but keeps only the item matching its own
 * mEntityType, which each small subclass fixes in its constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
	#region User, Normal and Critical - Hardware
	[DataContract]
	public class HWModuleInfo : BaseEntity,IDisposable
	{
		// Private Data
		private SynchronizerStatusEnum mStatus;
		private double mCurrentStateProgress;
		private bool mIsOnLine;
		private bool mIsEditEnable;
		private bool mIsCommandEnable;
		private int mExpectedCount;
		private int mCompletedCount;
		
		/// <summary>
		/// Set to null by Dispose, so code reading the field directly must handle null; Update and
		/// GetEntityItem each do so in their own way.
		/// </summary>
		protected List<HWModuleInfoEntityItem> mEntityInfoItems;	
		#region Status (as many DataMembers as needed)

        #region Public methods
        /// <summary>
        /// The getter never returns null: if the list is missing, for example after Dispose, it
        /// creates and stores an empty one, so even reading it changes the instance's state.
        /// </summary>
        [DataMember]
        public virtual List<HWModuleInfoEntityItem> EntityInfoItems
        {
            get
            {
                if (mEntityInfoItems == null)
                {
                    mEntityInfoItems = new List<HWModuleInfoEntityItem>();
                }
                return mEntityInfoItems;
            }
        }
        #endregion
        
        #region Public Dirty Members

        /// <summary>
        /// One flag per state property, set by that property's setter on a real change and cleared
        /// together by ResetState; as DataMembers they are serialized with the object, so a
        /// deserialized copy keeps them.
        /// </summary>
        [DataMember]
        public virtual bool SynchronizerStatus_IsDirty { get; set; }
        [DataMember]
        public virtual bool CurrentStateProgress_IsDirty { get; set; }
        [DataMember]
        public virtual bool IsOnLine_IsDirty { get; set; }
        [DataMember]
        public virtual bool IsEditEnable_IsDirty { get; set; }
        [DataMember]
        public virtual bool IsCommandEnable_IsDirty { get; set; }
        [DataMember]
        public virtual bool ExpectedCount_IsDirty { get; set; }
        [DataMember]
        public virtual bool CompletedCount_IsDirty { get; set; }
        #endregion

        #region Public Members -- with get / set
        /// <summary>
        /// Every setter below follows the same rule: the flag is set only when the new value
        /// differs, and assigning an equal value leaves the flag as it was rather than clearing it.
        /// For example, changing Status away from OutOfSync and back again leaves
        /// SynchronizerStatus_IsDirty true.
        /// </summary>
        [DataMember]
        public SynchronizerStatusEnum Status
		{
			get
			{
				return mStatus;
			}
			set
			{
				if (mStatus != value)
				{
					SynchronizerStatus_IsDirty = true;
					mStatus = value;
				}
			}
		}
		[DataMember]
		public double CurrentStateProgress 
		{ 
			get
			{
				return mCurrentStateProgress;
			}
			set
			{
				// Exact double comparison: assigning 0.5 over 0.5 leaves the flag alone, while NaN
				// never equals itself, so every assignment of NaN sets the flag.
				if (mCurrentStateProgress != value)
				{
					CurrentStateProgress_IsDirty = true;
					mCurrentStateProgress = value;
				}
			}
		}
		[DataMember]
		public bool IsOnLine 
		{ 
			get
			{
				return mIsOnLine;
			}
			set
			{
				if (mIsOnLine != value)
				{
					IsOnLine_IsDirty = true;
					mIsOnLine = value;
				}
			}
		}
        [DataMember]
        public bool IsEditEnable 
		{ 
			get
			{
				return mIsEditEnable;
			}
			set
			{
				if (mIsEditEnable != value)
				{
					IsEditEnable_IsDirty = true;
					mIsEditEnable = value;
				}
			}
		}
        [DataMember]
        public bool IsCommandEnable 
		{ 
			get
			{
				return mIsCommandEnable;
			}
			set
			{
				if (mIsCommandEnable != value)
				{
					IsCommandEnable_IsDirty = true;
					mIsCommandEnable = value;
				}
			}
		}
		[DataMember]
		public int ExpectedCount 
		{ 
			get
			{
				return mExpectedCount;
			}
			set
			{
				if (mExpectedCount != value)
				{
					ExpectedCount_IsDirty = true;
					mExpectedCount = value;
				}
			}
		}
        [DataMember]
        public int CompletedCount 
		{ 
			get
			{
				return mCompletedCount;
			}
			set
			{
				if (mCompletedCount != value)
				{
					CompletedCount_IsDirty = true;
					mCompletedCount = value;
				}
			}
		}
		/// <summary>
		/// Read-only alias of the inherited Id; it carries no DataMember attribute of its own.
		/// </summary>
		public Guid ModuleId
		{
			get
			{
				return Id;
			}
		}
		#endregion
		
		#region HasChanges

		/// <summary>
		/// Clears exactly the seven flags that HasChanges checks, then lets the base class reset
		/// its own state; the constructor relies on this to start with no changes.
		/// </summary>
		public override void ResetState()
		{
			SynchronizerStatus_IsDirty = false;
			CurrentStateProgress_IsDirty = false;
			IsOnLine_IsDirty = false;
			IsCommandEnable_IsDirty = false;
			IsEditEnable_IsDirty = false;
			ExpectedCount_IsDirty = false;
			CompletedCount_IsDirty = false;
			base.ResetState();
		}
		#endregion
		#endregion
		
		#region MustSave

		/// <summary>
		/// Always false, so this status object is marked as not to be saved.
		/// </summary>
		[DataMember]
		public override bool MustSave
		{
			get
			{
				return false;
			}
		}
		#endregion

		#region Update
		
		/// <summary>
		/// Writes the counts to the module through the setters, so they can raise their dirty
		/// flags. Status, progress, online state and event flag go only to the item for
		/// aEntityType, so the module's own Status, CurrentStateProgress and IsOnLine stay
		/// untouched. The counts default to 0, so a call that omits them resets both. Any exception
		/// is swallowed and the caller gets no sign of it.
		/// </summary>
		public void Update(EntityTypeEnum aEntityType, SynchronizerStatusEnum aStatus, double aCurrentStateProgress, bool aIsOnLine, bool aEventSynchronizing, int aExpectedCount = 0, int aCompletedCount = 0)
		{
			try
			{
				ExpectedCount = aExpectedCount;
				CompletedCount = aCompletedCount;

				// Find the good item
				HWModuleInfoEntityItem tItem = null;
				// Recreates the list when Dispose has dropped it, unlike GetEntityItem, which
				// returns null in that case.
				if (mEntityInfoItems == null)
				{
					mEntityInfoItems = new List<HWModuleInfoEntityItem>();
				}
				// Linear search; the first item with a matching SyncEntityType wins.
				foreach(HWModuleInfoEntityItem tEntityInfoItem in mEntityInfoItems)
				{
					if (tEntityInfoItem.SyncEntityType == aEntityType)
					{
						tItem = tEntityInfoItem;
						break;
					}
				}
				// Not found then create one
				if (tItem == null)
				{
					// Example: Update(EntityTypeEnum.Card, aStatus, 0.5, true, false, 10, 4) with
					// no Card item appends one with progress 0.5, ExpectedCount 10 and
					// CompletedCount 4; a later call for Card reuses that same item.
					tItem = new HWModuleInfoEntityItem();
					tItem.SyncEntityType = aEntityType;
					mEntityInfoItems.Add(tItem);
				}
				// Update the values
				tItem.IsOnLine = aIsOnLine;
				tItem.CurrentStateProgress = aCurrentStateProgress;
				tItem.Status = aStatus;
				tItem.EventSynchronizing = aEventSynchronizing;
				tItem.ExpectedCount = aExpectedCount;
				tItem.CompletedCount = aCompletedCount;
				
			}
			catch (Exception)
			{
			}
		}
		#endregion
		#region GetEntityItem
		/// <summary>
		/// Returns the item for aEntityType, creating and appending it when absent, so even a
		/// lookup grows the list. It returns null only when Dispose has dropped the list or the
		/// search throws.
		/// </summary>
		public HWModuleInfoEntityItem GetEntityItem(EntityTypeEnum aEntityType)
		{
			if (mEntityInfoItems == null)
			{
				return null;
			}
			try
			{
				// Find the good item
				HWModuleInfoEntityItem tItem = null;
				foreach(HWModuleInfoEntityItem tEntityInfoItem in mEntityInfoItems)
				{
					if (tEntityInfoItem.SyncEntityType == aEntityType)
					{
						tItem = tEntityInfoItem;
						break;
					}
				}
				// Not found then create one
				if (tItem == null)
				{
					tItem = new HWModuleInfoEntityItem();
					tItem.SyncEntityType = aEntityType;
					mEntityInfoItems.Add(tItem);
				}
				return tItem;
			}
			catch (Exception)
			{
				return null;
			}
		}
		
		#endregion
		
		#region Constructors
		/// <summary>
		/// Status and progress go through the setters, which may raise dirty flags, and ResetState
		/// afterwards clears them so a new instance reports HasChanges false; the counts are
		/// written to fields directly and never set their flags.
		/// </summary>
		public HWModuleInfo()
		{
			CurrentStateProgress = 0;
			Status = SynchronizerStatusEnum.OutOfSync;
			IsOnLine = false;
			mExpectedCount = 0;
			mCompletedCount = 0;
			ResetState();
			mEntityInfoItems = new List<HWModuleInfoEntityItem>();
		}
		/// <summary>
		/// Id is assigned after the flags were reset and is none of the seven tracked properties,
		/// so HasChanges stays false.
		/// </summary>
		public HWModuleInfo(Guid aModuleId)
			: this()
		{
			this.Id = aModuleId;
		}
		
		#endregion
		#region IHasChanges Members

		/// <summary>
		/// True when any of the seven flags is set; the base class is not consulted, so only
		/// changes made through these properties count.
		/// </summary>
		public override bool HasChanges
		{
			get
			{
				return SynchronizerStatus_IsDirty ||
					CurrentStateProgress_IsDirty ||
					IsOnLine_IsDirty ||
					IsEditEnable_IsDirty ||
                    IsCommandEnable_IsDirty ||
                    ExpectedCount_IsDirty ||
                    CompletedCount_IsDirty;
			}
		}
		#endregion
		#region Dispose
		#region IDisposable Members

		/// <summary>
		/// The body runs once. The first call with disposing true empties and drops the item list,
		/// and later calls do nothing because disposedValue is then true. A first call with false
		/// only sets disposedValue, so a later call with true no longer clears the list.
		/// </summary>
		protected void Dispose(Boolean disposing) 
		{ 
			if (!disposedValue) 
			{ 
				if (disposing) 
				{ 
					if (mEntityInfoItems != null)
					{
						mEntityInfoItems.Clear();
						mEntityInfoItems = null;
					} 
				} 
				 
				disposedValue = true; 
			} 
		}
		 
		private bool disposedValue = false;      // To detect redundant calls 
		 
		/// <summary>
		/// The instance stays usable afterwards: EntityInfoItems and Update recreate an empty list,
		/// while GetEntityItem returns null.
		/// </summary>
		public void Dispose() 
		{
			Dispose(true); 
		}
		#endregion
		#endregion
	}
	
	[DataContract]
	public class HWModuleInfoMaster : HWModuleInfo
	{
		public HWModuleInfoMaster(Guid aModuleId): base (aModuleId){}
		
		/// <summary>
		/// Values go through the setters, so only those differing from this instance's current ones
		/// raise dirty flags; the source's flags are not copied. The item list becomes a new list
		/// holding the same item objects as the source, so changing an item through either instance
		/// affects both.
		/// </summary>
		public void Copy(HWModuleInfo aHWModuleInfo)
		{
			if (aHWModuleInfo != null)
			{
				CurrentStateProgress = aHWModuleInfo.CurrentStateProgress;
				Status = aHWModuleInfo.Status;
				IsOnLine = aHWModuleInfo.IsOnLine;
                IsEditEnable = aHWModuleInfo.IsEditEnable;
                IsCommandEnable = aHWModuleInfo.IsCommandEnable;
				ExpectedCount = aHWModuleInfo.ExpectedCount;
				CompletedCount = aHWModuleInfo.CompletedCount;
				if (aHWModuleInfo.EntityInfoItems != null)
				{
					mEntityInfoItems = new List<HWModuleInfoEntityItem>(aHWModuleInfo.EntityInfoItems);
				}
			}
		}
	}
	
	[DataContract]
	public class HWModuleInfoMasterExtra : HWModuleInfoMaster
	{
		public HWModuleInfoMasterExtra(Guid aModuleId) : base(aModuleId){}
	}
    #endregion

	#region HWModuleInfoUpdatable
	[DataContract]
	public class HWModuleInfoEntity : HWModuleInfo
	{
		/// <summary>
		/// Selects the single item that Copy keeps; the base constructor leaves it Undefined and
		/// each subclass constructor overwrites it afterwards.
		/// </summary>
		protected EntityTypeEnum mEntityType = EntityTypeEnum.Undefined;
		public HWModuleInfoEntity(Guid aModuleId): base (aModuleId)
		{
			mEntityType = EntityTypeEnum.Undefined;
		}
		
		/// <summary>
		/// Mirrors the source exactly. Each value is assigned through its setter, which may raise
		/// the flag, and the next line then overwrites that flag with the source's, so this order
		/// must be kept. For example, if Status differs but the source's SynchronizerStatus_IsDirty
		/// is false, the result is false.
		/// </summary>
		public void Copy(HWModuleInfo aHWModuleInfo)
		{
			if (aHWModuleInfo != null)
			{
				CurrentStateProgress = aHWModuleInfo.CurrentStateProgress;
				CurrentStateProgress_IsDirty = aHWModuleInfo.CurrentStateProgress_IsDirty;
				
				Status = aHWModuleInfo.Status;
				SynchronizerStatus_IsDirty = aHWModuleInfo.SynchronizerStatus_IsDirty;
				
				IsOnLine =aHWModuleInfo.IsOnLine;
				IsOnLine_IsDirty =aHWModuleInfo.IsOnLine_IsDirty;
				
				IsEditEnable = aHWModuleInfo.IsEditEnable;
				IsEditEnable_IsDirty = aHWModuleInfo.IsEditEnable_IsDirty;

				IsCommandEnable = aHWModuleInfo.IsCommandEnable;
				IsCommandEnable_IsDirty = aHWModuleInfo.IsCommandEnable_IsDirty;

				ExpectedCount = aHWModuleInfo.ExpectedCount;
				ExpectedCount_IsDirty = aHWModuleInfo.ExpectedCount_IsDirty;

				CompletedCount = aHWModuleInfo.CompletedCount;
				CompletedCount_IsDirty = aHWModuleInfo.CompletedCount_IsDirty;

				// The list is emptied or recreated first, so after Copy it holds at most one item,
				// and none if the source has no item for mEntityType.
				if (mEntityInfoItems == null)
				{
					mEntityInfoItems = new List<HWModuleInfoEntityItem>();
				}
				else
				{
					mEntityInfoItems.Clear();
				}
				
				
				if (aHWModuleInfo.EntityInfoItems != null)
				{
					// List.Find returns the first item matching mEntityType, or null; the found
					// object is added by reference and stays shared with the source.
					HWModuleInfoEntityItem tFind = aHWModuleInfo.EntityInfoItems.Find(x => (x.SyncEntityType == mEntityType));
					if (tFind != null)
					{
						mEntityInfoItems.Add(tFind);
					}
				}
			}
		}
	}
	
	[DataContract]
	public class HWModuleInfoEvent : HWModuleInfoEntity
	{
		/// <summary>
		/// Sets mEntityType after the base constructor has run, so Copy keeps HWEvent items; every
		/// subclass below follows this pattern with its own type.
		/// </summary>
		public HWModuleInfoEvent(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.HWEvent;}
	}
	
	[DataContract]
	public class HWModuleInfoEventRefresh : HWModuleInfoEntity
	{
		/// <summary>
		/// Also uses HWEvent, so its Copy keeps the same item as HWModuleInfoEvent.
		/// </summary>
		public HWModuleInfoEventRefresh(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.HWEvent;}
	}
	
	[DataContract]
	public class HWModuleInfoCard : HWModuleInfoEntity
	{
		public HWModuleInfoCard(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Card;}
	}
	
	[DataContract]
	public class HWModuleInfoUser : HWModuleInfoEntity
	{
		public HWModuleInfoUser(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.User;}
	}
	
	[DataContract]
	public class HWModuleInfoUserCode : HWModuleInfoEntity
	{
		public HWModuleInfoUserCode(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.UserCode;}
	}
	
	[DataContract]
	public class HWModuleInfoUserLogin : HWModuleInfoEntity
	{
		public HWModuleInfoUserLogin(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.UserLogin;}
	}
	
	[DataContract]
	public class HWModuleInfoSchedule : HWModuleInfoEntity
	{
		public HWModuleInfoSchedule(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Schedule;}
	}
	
	[DataContract]
	public class HWModuleInfoScheduleException : HWModuleInfoEntity
	{
		public HWModuleInfoScheduleException(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.ScheduleException;}
	}
	
	[DataContract]
	public class HWModuleInfoAccessLevel : HWModuleInfoEntity
	{
		public HWModuleInfoAccessLevel(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.AccessLevel;}
	}
	
	[DataContract]
	public class HWModuleInfoElevatorFloorGroup : HWModuleInfoEntity
	{
		public HWModuleInfoElevatorFloorGroup(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.ElevatorFloorGroup;}
	}
	
	[DataContract]
	public class HWModuleInfoAccessLevelGroup : HWModuleInfoEntity
	{
		public HWModuleInfoAccessLevelGroup(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.AccessLevelGroup;}
	}
	
	[DataContract]
	public class HWModuleInfoInput : HWModuleInfoEntity
	{
		public HWModuleInfoInput(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Input;}
	}
	
	[DataContract]
	public class HWModuleInfoOutput : HWModuleInfoEntity
	{
		public HWModuleInfoOutput(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Output;}
	}
	
	[DataContract]
	public class HWModuleInfoReader : HWModuleInfoEntity
	{
		public HWModuleInfoReader(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Reader;}
	}
	
	[DataContract]
	public class HWModuleInfoDoor : HWModuleInfoEntity
	{
		public HWModuleInfoDoor(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Door;}
	}
	
	[DataContract]
	public class HWModuleInfoElevatorFloor : HWModuleInfoEntity
	{
		public HWModuleInfoElevatorFloor(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.ElevatorFloor;}
	}
	
	[DataContract]
	public class HWModuleInfoElevator : HWModuleInfoEntity
	{
		public HWModuleInfoElevator(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Elevator;}
	}
	
	[DataContract]
	public class HWModuleInfoPartition : HWModuleInfoEntity
	{
		public HWModuleInfoPartition(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Partition;}
	}
	
	[DataContract]
	public class HWModuleInfoDoorLock : HWModuleInfoEntity
	{
		public HWModuleInfoDoorLock(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.DoorLock;}
	}
	
	[DataContract]
	public class HWModuleInfoVoltageLock : HWModuleInfoEntity
	{
		public HWModuleInfoVoltageLock(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.VoltageLock;}
	}
	
	[DataContract]
	public class HWModuleInfoDoorOffLine : HWModuleInfoEntity
	{
		public HWModuleInfoDoorOffLine(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.DoorOffLine;}
	}
	
	[DataContract]
	public class HWModuleInfoRelay : HWModuleInfoEntity
	{
		public HWModuleInfoRelay(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Relay;}
	}
	
	[DataContract]
	public class HWModuleInfoBell : HWModuleInfoEntity
	{
		public HWModuleInfoBell(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Bell;}
	}
	
	[DataContract]
	public class HWModuleInfoTamper : HWModuleInfoEntity
	{
		public HWModuleInfoTamper(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Tamper;}
	}
	
	[DataContract]
	public class HWModuleInfoSchlageAPM : HWModuleInfoEntity
	{
		public HWModuleInfoSchlageAPM(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.SchlageAPM;}
	}
	
	[DataContract]
	public class HWModuleInfoSchlagePIM : HWModuleInfoEntity
	{
		public HWModuleInfoSchlagePIM(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.SchlagePIM;}
	}
	
	[DataContract]
	public class HWModuleInfoSolriRexDoorHandle : HWModuleInfoEntity
	{
		public HWModuleInfoSolriRexDoorHandle(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.SolriRexDoorHandle;}
	}
	
	[DataContract]
	public class HWModuleInfoSolriRexHub : HWModuleInfoEntity
	{
		public HWModuleInfoSolriRexHub(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.SolriRexHub;}
	}
	
	[DataContract]
	public class HWModuleInfoMacro : HWModuleInfoEntity
	{
		public HWModuleInfoMacro(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Macro;}
	}
	
	[DataContract]
	public class HWModuleInfoCamera : HWModuleInfoEntity
	{
		public HWModuleInfoCamera(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Camera;}
	}
	
	[DataContract]
	public class HWModuleInfoEmail : HWModuleInfoEntity
	{
		public HWModuleInfoEmail(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Email;}
	}
	
	[DataContract]
	public class HWModuleInfoLockDown : HWModuleInfoEntity
	{
		public HWModuleInfoLockDown(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.LockDown;}
	}
	
	[DataContract]
	public class HWModuleInfoTexecomClient : HWModuleInfoEntity
	{
		public HWModuleInfoTexecomClient(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.TexecomClient;}
	}
	
	[DataContract]
	public class HWModuleInfoTexecomServer : HWModuleInfoEntity
	{
		public HWModuleInfoTexecomServer(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.TexecomServer;}
	}
	
	[DataContract]
	public class HWModuleInfoMacroCounter : HWModuleInfoEntity
	{
		public HWModuleInfoMacroCounter(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.MacroCounter;}
	}
	
	[DataContract]
	public class HWModuleInfoMacroTimer : HWModuleInfoEntity
	{
		public HWModuleInfoMacroTimer(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.MacroTimer;}
	}

	[DataContract]
	public class HWModuleInfoMacroCommandGroup : HWModuleInfoEntity
	{
		public HWModuleInfoMacroCommandGroup(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.MacroCommandGroup;}
	}
	
	[DataContract]
	public class HWModuleInfoSystemLog : HWModuleInfoEntity
	{
		public HWModuleInfoSystemLog(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.SystemLog;}
	}
	
	[DataContract]
	public class HWModuleInfoModule : HWModuleInfoEntity
	{
		public HWModuleInfoModule(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.Module;}
	}
	
	[DataContract]
	public class HWModuleInfoDESFireAppIdMaster : HWModuleInfoEntity
	{
		public HWModuleInfoDESFireAppIdMaster(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.DESFireAppIdMaster;}
	}
	
	[DataContract]
	public class HWModuleInfoDESFireAppIdSlave : HWModuleInfoEntity
	{
		public HWModuleInfoDESFireAppIdSlave(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.DESFireAppIdSlave;}
	}
	
	[DataContract]
	public class HWModuleInfoLicense : HWModuleInfoEntity
	{
		public HWModuleInfoLicense(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.License;}
	}
	
	[DataContract]
	public class HWModuleInfoAccessLevelGlobal : HWModuleInfoEntity
	{
		/// <summary>
		/// Uses AccessLevel, the same type as HWModuleInfoAccessLevel, so both keep the same item
		/// on Copy.
		/// </summary>
		public HWModuleInfoAccessLevelGlobal(Guid aModuleId): base (aModuleId){mEntityType = EntityTypeEnum.AccessLevel;}
	}
	#endregion
}

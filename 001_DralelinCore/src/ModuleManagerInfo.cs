/*
 * Carries per-module flags for informing and asking, the answers as synchronization modes, a GUI
 * command and two lists of entity version mismatches. Tracked values go through setters that raise
 * a public _IsDirty flag only on a real change. HasChanges ORs the eight flags, and ResetState
 * lowers them before calling the base reset. The constructor resets first, so only assignments
 * made after it count. Assigning a module also copies its Id onto this object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// Holds one entity type with either a pair of uint versions or a pair of Int16 factory default
    /// versions, depending on the constructor; the pair not given stays 0. With integer constants
    /// such as (type, 1, 2), C# picks the Int16 overload, because short is the better conversion
    /// target, so pass uint-typed values to fill ModuleVersion and LastSyncVersion.
    /// </summary>
    public class EntityVersionMismatch
    {
        public EntityTypeEnum EntityType { get; set; }
        public uint ModuleVersion { get; set; }
        public uint LastSyncVersion { get; set; }
        public Int16 FactoryDefaultVersion { get; set; }
        public Int16 LastFactoryDefaultVersion { get; set; }
        public EntityVersionMismatch(EntityTypeEnum aEntityType, uint aModuleVersion, uint aLastSyncVersion)
        {
            EntityType = aEntityType;
            ModuleVersion = aModuleVersion;
            LastSyncVersion = aLastSyncVersion;
        }
        public EntityVersionMismatch(EntityTypeEnum aEntityType, Int16 aFactoryDefaultVersion, Int16 aLastFactoryDefaultVersion)
        {
            EntityType = aEntityType;
            FactoryDefaultVersion = aFactoryDefaultVersion;
            LastFactoryDefaultVersion = aLastFactoryDefaultVersion;
        }
    }

    [DataContract]
    public class ModuleManagerInfo : BaseEntity
    {
        #region Durty variables
        private Module mModule;
        private Boolean mInform;
        private Boolean mAskHw;
        private Boolean mAskGlobal;
        private Boolean mAnswered;

        private ModuleModuleGuiEnum mGuiCommand;
        private SynchronizationModeEnum mAnswerHw;
        private SynchronizationModeEnum mAnswerGlobal;

        private List<EntityVersionMismatch> mGlobalEntityVersionMismatchList;
        private List<EntityVersionMismatch> mLocalEntityVersionMismatchList;
        #endregion

        #region Properties

        /// <summary>
        /// Each _IsDirty flag is readable by anyone but set only inside this class. It turns true
        /// in its matching setter and false in ResetState, and as a data member it is part of the
        /// serialized form.
        /// </summary>
        [DataMember]
        public virtual Boolean Inform_IsDirty { get; private set; }

        [DataMember]
        public virtual Boolean AskHw_IsDirty { get; private set; }

        [DataMember]
        public virtual Boolean AskGlobal_IsDirty { get; private set; }
        [DataMember]
        public virtual Boolean GuiCommand_IsDirty { get; private set; }
        [DataMember]
        public virtual Boolean AnswerHw_IsDirty { get; private set; }
        [DataMember]
        public virtual Boolean AnswerGlobal_IsDirty { get; private set; }

        [DataMember]
        public virtual Boolean Module_IsDirty { get; private set; }

        [DataMember]
        public virtual Boolean Answered_IsDirty { get; private set; }

        /// <summary>
        /// This has no flag, so changing it leaves HasChanges unaffected.
        /// </summary>
        [DataMember]
        public virtual Boolean ShowGlobalVersionMismatch { get; set; }

        [DataMember]
        public Boolean Inform
        {
            set
            {
                // The test goes through the getter, which returns mInform, so it acts as a field
                // comparison: true over true is ignored, while false to true raises
                // Inform_IsDirty.
                if (Inform != value)
                {
                    Inform_IsDirty = true;
                    mInform = value;
                }
            }

            get
            {
                return mInform;
            }
        }

        [DataMember]
        public Boolean AskHw
        {
            set
            {
                if (AskHw != value)
                {
                    AskHw_IsDirty = true;
                    mAskHw = value;
                }
            }

            get
            {
                return mAskHw;
            }
        }

        [DataMember]
        public Boolean AskGlobal
        {
            set
            {
                if (AskGlobal != value)
                {
                    AskGlobal_IsDirty = true;
                    mAskGlobal = value;
                }
            }

            get
            {
                return mAskGlobal;
            }
        }

        [DataMember]
        public Boolean Answered
        {
            set
            {
                if (Answered != value)
                {
                    Answered_IsDirty = true;
                    mAnswered = value;
                }
            }

            get
            {
                return mAnswered;
            }
        }

        [DataMember]
        public ModuleModuleGuiEnum GuiCommand
        {
            set
            {
                if (GuiCommand != value)
                {
                    GuiCommand_IsDirty = true;
                    mGuiCommand = value;
                }
            }

            get
            {
                return mGuiCommand;
            }
        }

        [DataMember]
        public SynchronizationModeEnum AnswerHw
        {
            set
            {
                if (AnswerHw != value)
                {
                    AnswerHw_IsDirty = true;
                    mAnswerHw = value;
                }
            }

            get
            {
                return mAnswerHw;
            }
        }

        [DataMember]
        public SynchronizationModeEnum AnswerGlobal
        {
            set
            {
                if (AnswerGlobal != value)
                {
                    AnswerGlobal_IsDirty = true;
                    mAnswerGlobal = value;
                }
            }

            get
            {
                return mAnswerGlobal;
            }
        }


        /// <summary>
        /// module concerned the manager info
        /// </summary>
        [DataMember]
        public Module Module
        {
            set
            {
                // This is a reference test, not an Id test. Replacing the module with a different
                // object of the same Id still raises Module_IsDirty, while null over null does
                // nothing.
                if (!ReferenceEquals(mModule, value))
                {
                    Module_IsDirty = true;
                    mModule = value;
                    // Only a non-null module updates Id. Setting null clears the reference but
                    // keeps the Id of the module held before.
                    if (mModule != null)
                    {
                        //idem Controller info
                        Id = mModule.Id;
                    }
                }
            }

            get
            {
                return mModule;
            }
        }

        /// <summary>
        /// Flags are lowered before the base reset; the tracked values themselves remain.
        /// </summary>
        public override void ResetState()
        {
            Inform_IsDirty = false;
            AskHw_IsDirty = false;
            AskGlobal_IsDirty = false;
            GuiCommand_IsDirty = false;
            AnswerHw_IsDirty = false;
            AnswerGlobal_IsDirty = false;

            Module_IsDirty = false;
            Answered_IsDirty = false;

            base.ResetState();
        }

        [DataMember]
        public override bool MustSave { get { return false; } }

        [DataMember]
        public List<EntityVersionMismatch> GlobalEntityVersionMismatchList
        {
            get
            {
                // Both lists are created on first read and kept, so callers never get null and can
                // add to the returned list directly. Edits to either list do not affect
                // HasChanges.
                if (mGlobalEntityVersionMismatchList == null)
                {
                    mGlobalEntityVersionMismatchList = new List<EntityVersionMismatch>();
                }
                return mGlobalEntityVersionMismatchList;
            }
        }

        [DataMember]
        public List<EntityVersionMismatch> LocalEntityVersionMismatchList
        {
            get
            {
                if (mLocalEntityVersionMismatchList == null)
                {
                    mLocalEntityVersionMismatchList = new List<EntityVersionMismatch>();
                }
                return mLocalEntityVersionMismatchList;
            }
        }
        #endregion

        #region constructors

        public ModuleManagerInfo()
        {
            ResetState();
        }

        /// <summary>
        /// this() runs first, so the Module assignment happens after the reset. new
        /// ModuleManagerInfo(m) with a non-null m therefore reports HasChanges true, while passing
        /// null leaves it false.
        /// </summary>
        public ModuleManagerInfo(Module aModule)
            : this()
        {
            Module = aModule;
        }
        #endregion

        #region Methods
        public override bool HasChanges
        {
            get
            {
                // The mismatch lists, ShowGlobalVersionMismatch and the base class state are not
                // consulted here.
                return Inform_IsDirty || AskHw_IsDirty || AskGlobal_IsDirty || GuiCommand_IsDirty
                    || AnswerHw_IsDirty || AnswerGlobal_IsDirty || Module_IsDirty || Answered_IsDirty;
            }
        }

        public string ToLogString()
        {
            // Inform, Answered and Module are left out of this text, and bools print as True or
            // False, as in "AskHw:True".
            return string.Format(
                "GuiCommand:{0}, AskHw:{1}, AskGlobal:{2}, AnswerHw:{3}, AnswerGlobal:{4}"
                , GuiCommand
                , AskHw
                , AskGlobal
                , AnswerHw
                , AnswerGlobal
                );
        }
        #endregion
    }
}

/*
 * Holds three offline programming values, a bool and two ints, each paired with an _IsDirty flag
 * that its setter raises only on a real change. HasChanges ORs the three flags, and ResetState
 * lowers them before the base reset. The constructor resets, so a new instance starts unflagged,
 * and the object is never saved.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
   public class ModuleProgInfo : BaseEntity
    {
        #region Durty variables
        private bool mUpdatingOfflineProgramming;
        private int mUpdatingOfflineProgrammingEntitiesCount;
        private int mUpdatingOfflineProgrammingValue;
        #endregion Durty variables

        #region Properties
        [DataMember]
        public virtual bool UpdatingOfflineProgramming_IsDirty { get; private set; }

        [DataMember]
        public virtual bool UpdatingOfflineProgrammingEntitiesCount_IsDirty { get; private set; }

        [DataMember]
        public virtual bool UpdatingOfflineProgrammingValue_IsDirty { get; private set; }

        [DataMember]
        public bool UpdatingOfflineProgramming
        {
            set
            {
                if (mUpdatingOfflineProgramming != value)
                {
                    UpdatingOfflineProgramming_IsDirty = true;
                    mUpdatingOfflineProgramming = value;
                }
            }
            get
            {
                return mUpdatingOfflineProgramming;
            }
        }

        [DataMember]
        public int UpdatingOfflineProgrammingEntitiesCount
        {
            set
            {
                // A plain int comparison: 0 to 10 raises the flag, 10 to 10 does not, and negative
                // values are accepted as they are.
                if (mUpdatingOfflineProgrammingEntitiesCount != value)
                {
                    UpdatingOfflineProgrammingEntitiesCount_IsDirty = true;
                    mUpdatingOfflineProgrammingEntitiesCount = value;
                }
            }
            get
            {
                return mUpdatingOfflineProgrammingEntitiesCount;
            }
        }

        [DataMember]
        public int UpdatingOfflineProgrammingValue
        {
            set
            {
                if (mUpdatingOfflineProgrammingValue != value)
                {
                    UpdatingOfflineProgrammingValue_IsDirty = true;
                    mUpdatingOfflineProgrammingValue = value;
                }
            }
            get
            {
                return mUpdatingOfflineProgrammingValue;
            }
        }

        /// <summary>
        /// The values keep their contents and only the three flags drop, so HasChanges is false
        /// until a setter sees a different value.
        /// </summary>
        public override void ResetState()
        {
            UpdatingOfflineProgramming_IsDirty = false;
            UpdatingOfflineProgrammingEntitiesCount_IsDirty = false;
            UpdatingOfflineProgrammingValue_IsDirty = false;

            base.ResetState();
        }

        [DataMember]
        public override bool MustSave { get { return false; } }

        #endregion Properties


        #region constructors

        public ModuleProgInfo()
        {
            // The default field values (false, 0, 0) start unflagged, and a first assignment of 5
            // to the count raises its flag.
            ResetState();
        }

        public override bool HasChanges
        {
            get
            {
                // True if any one of the three flags is raised.
                return UpdatingOfflineProgramming_IsDirty || UpdatingOfflineProgrammingEntitiesCount_IsDirty || UpdatingOfflineProgrammingValue_IsDirty;
            }
        }
        #endregion
    }
}

/*
 * Command of a TamperSwitchCommandEnum kind for one tamper switch, which supplies the module id
 * and the entity type, so TamperSwitch must be set before either is read. MustCache and MustSave
 * are false and HasChanges is true.
 */
using System;

namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class TamperSwitchCommand : BaseEntity, IEntityCommand
    {
        public System.Guid ModuleId
        {
            get
            {
                return this.TamperSwitch.ModuleId;
            }
        }

        public EntityTypeEnum EntityType
        {
            get
            {
                // Converts the switch's hardware entity type by cast, with no check that the
                // result is a defined EntityTypeEnum member.
                return (EntityTypeEnum)this.TamperSwitch.GetHWEntityType();
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual TamperSwitch TamperSwitch { get; set; }

        [System.Runtime.Serialization.DataMember]
        public virtual TamperSwitchCommandEnum Command { get; set; }

        #region BaseEntity overrides

        [System.Runtime.Serialization.DataMember]
        public override bool MustCache {
            get 
            {
                return false; 
            }
        }
        [System.Runtime.Serialization.DataMember]
        public override bool MustSave {
            get 
            {
                return false; 
            }
        }
        public override bool HasChanges {
            get
            {
                return true;
            }
        }
        #endregion
    }
}

/*
 * Adds to the access-level-global entity a schedule list that is created on first read of
 * AccessLevelGlobalScheduleList; later reads return that same instance, so callers add to it
 * directly.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(AccessLevelGlobal))]
    public partial class AccessLevelGlobal : BaseAccessLevelGlobal, IHWBoundEntity, IModuleId, ILabeledEntity
    {
        List<AccessLevelGlobalSchedule> mAccessLevelGlobalScheduleList;
        public virtual List<AccessLevelGlobalSchedule> AccessLevelGlobalScheduleList 
        { 
            get {
                // The getter creates the list, so reading it never yields null.
                if (mAccessLevelGlobalScheduleList == null) mAccessLevelGlobalScheduleList = new List<AccessLevelGlobalSchedule>();
                return mAccessLevelGlobalScheduleList;                
            } 
        }
    }
}

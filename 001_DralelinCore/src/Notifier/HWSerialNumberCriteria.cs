/*
 * Matches Module entities by hardware serial number against one stored 32-bit value. Entities that
 * are not Module, or whose serial is null, never match. For those two cases, ToString(BaseEntity)
 * reports which one applies instead of a comparison. MeetCriteria reuses IsCriteriaMeet on each
 * item, in order.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    public class HWSerialNumberCriteria : Core.Notifier.ICriteria<BaseEntity>
    {
        #region private class fields
        private UInt32 mHWSerialNumber;
        #endregion //private class fields
        #region Constructors
        public HWSerialNumberCriteria(UInt32 aHWSerialNumber)
        {
            mHWSerialNumber = aHWSerialNumber;
        }
        #endregion //Constructors

        #region implementing ICriteria
        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            if (aEntity is Module)
            {
                Module module = aEntity as Module;
                // A null serial fails the first test, so an entity with no serial is not matched
                // even when the stored value is 0.
                return ((module.HWSerialNumber != null) && (module.HWSerialNumber == mHWSerialNumber)) ? true : false; 
            }

            return (false);
        }

        public List<BaseEntity> MeetCriteria(List<BaseEntity> aEntities)
        {
            List<BaseEntity> objFindEntities = new List<BaseEntity>();

            // Keeps input order; a null list throws on enumeration.
            foreach (var entity in aEntities)
            {
                if (IsCriteriaMeet(entity))
                {
                    objFindEntities.Add(entity);
                }
            }

            return objFindEntities;
        }

        public bool IsEqual(Core.Notifier.ICriteria<BaseEntity> aSrc)
        {
            if (aSrc is HWSerialNumberCriteria)
            {
                // Equality depends only on the serial number, not on instance identity.
                return ((mHWSerialNumber == (aSrc as HWSerialNumberCriteria).mHWSerialNumber) ? true : false);
            }
            else
            {
                return false;
            }
        }

        public string ToString(BaseEntity aEntity)
        {
            // Checks the type and then the null serial, so the formatted comparison appears only
            // when both values can be shown.
            if (aEntity is Module)
            {
                if (((Module)aEntity).HWSerialNumber != null)
                {
                    return string.Format("e.HWSerialNumber:{0} == mHWSerialNumber:{1}", ((Module)aEntity).HWSerialNumber, mHWSerialNumber);
                }
                else
                {
                    return "HWSerialNumber is null";
                }
            }
            else
            {
                return "aEntity is not Module";
            }
        }
        #endregion //implementing ICriteria

        public override string ToString()
        {
            return string.Format("{0}:{1}", GetType(), mHWSerialNumber);
        }
    }
}

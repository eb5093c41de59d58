/*
 * Matches HWEvent entities by their ObjectType, held as a 16-bit value. It can be built from an
 * EntityTypeEnum cast to UInt16 or from a raw number. Both routes fill the same field, which
 * matching, IsEqual and ToString read.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    public class HWEventObjectTypeCriteria : Core.Notifier.ICriteria<BaseEntity>
    {
        #region private class fields
        private UInt16 mObjectType;
        #endregion //private class fields
        #region Constructors
        public HWEventObjectTypeCriteria(EntityTypeEnum aObjectType)
        {
            // The cast is unchecked, so only the low 16 bits are kept; a value of 70000, for
            // example, would be stored as 4464.
            mObjectType = (UInt16)aObjectType;
        }

        public HWEventObjectTypeCriteria(UInt16 aObjectType)
        {
            mObjectType = aObjectType;
        }
        #endregion //Constructors

        #region implementing ICriteria
        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            // The type test comes first, so null or non-HWEvent entities return false without a
            // cast.
            return ((((aEntity is HWEvent)) && (((HWEvent)aEntity).ObjectType == mObjectType)) ? true : false); ;
        }

        public List<BaseEntity> MeetCriteria(List<BaseEntity> aEntities)
        {
            List<BaseEntity> objFindEntities = new List<BaseEntity>();

            // Reuses IsCriteriaMeet per item and keeps input order; an empty list gives an empty
            // result.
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
            if (aSrc is HWEventObjectTypeCriteria)
            {
                // A criteria built from the enum equals one built from the same raw number, since
                // only mObjectType is compared.
                return ((mObjectType == (aSrc as HWEventObjectTypeCriteria).mObjectType) ? true : false);
            }
            else
            {
                return false;
            }
        }

        public string ToString(BaseEntity aEntity)
        {
            if (aEntity is HWEvent)
            {
                return string.Format("e.ObjectType:{0} == mObjectType:{1}", ((HWEvent)aEntity).ObjectType, mObjectType);
            }
            else
            {
                return "aEntity is not a HWEvent";
            }
        }        
        #endregion //implementing ICriteria

        public override string ToString()
        {
            return string.Format("{0}:{1}", GetType(), mObjectType);
        }
    }
}

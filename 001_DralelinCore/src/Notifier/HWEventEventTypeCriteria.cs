/*
 * Matches only HWEvent entities whose EventType byte equals the stored byte; every other entity
 * type fails. MeetCriteria filters a list by calling IsCriteriaMeet on each item in order. For an
 * entity that is not an HWEvent, the per-entity ToString reports that instead of a comparison.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    public class HWEventEventTypeCriteria : Core.Notifier.ICriteria<BaseEntity>
    {
        #region private class fields
        private Byte mEventType;
        #endregion //private class fields
        #region Constructors
        public HWEventEventTypeCriteria(Byte aEventType)
        {
            mEventType = aEventType;
        }
        #endregion //Constructors

        #region implementing ICriteria
        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            // The type test runs first, so the cast never fails; a null aEntity fails the is test
            // and returns false.
            return ((((aEntity is HWEvent)) && (((HWEvent)aEntity).EventType == mEventType)) ? true : false); ;
        }

        public List<BaseEntity> MeetCriteria(List<BaseEntity> aEntities)
        {
            List<BaseEntity> objFindEntities = new List<BaseEntity>();

            // Keeps input order; an empty list gives an empty result, while a null list throws on
            // enumeration.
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
            if (aSrc is HWEventEventTypeCriteria)
            {
                // Two criteria built separately with the same byte are equal; only the stored
                // value is compared.
                return ((mEventType == (aSrc as HWEventEventTypeCriteria).mEventType) ? true : false);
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
                return string.Format("e.EventType:{0} == mEventType:{1}", ((HWEvent)aEntity).EventType, mEventType);
            }
            else
            {
                return "aEntity is not a HWEvent";
            }
        }        
        #endregion //implementing ICriteria

        public override string ToString()
        {
            return string.Format("{0}:{1}", GetType(), mEventType);
        }
    }
}

/*
 * Matches entities by their Id against one stored Guid that may be null. A null stored id makes
 * IsCriteriaMeet false for every entity. IsEqual, MeetCriteria and both ToString forms all read
 * that single field, and only the constructors set it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Core.Notifier
{
    public class EntityIdCriteria : Core.Notifier.ICriteria<BaseEntity>
    {
        #region private class fields
        /// <summary>
        /// Null only through the nullable constructor; the Guid overload always stores a value.
        /// </summary>
        private Guid? mId;
        #endregion private class fields

        #region Constructors
        public EntityIdCriteria(Guid aId)
        {
            mId = aId;
        }

        public EntityIdCriteria(Guid? aId)
        {
            mId = aId;
        }
        #endregion Constructors

        #region implementing ICriteria
        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            // The null test short-circuits, so mId.Value is never read when no id is held; aEntity
            // must not be null.
            return (((mId != null) && (aEntity.Id == mId.Value)) ? true : false); ;
        }

        public List<BaseEntity> MeetCriteria(List<BaseEntity> aEntities)
        {
            return new List<BaseEntity>(aEntities.Where<BaseEntity>(e => e.Id == mId).ToList<BaseEntity>());
        }

        public bool IsEqual(Core.Notifier.ICriteria<BaseEntity> aSrc)
        {
            if (aSrc is EntityIdCriteria)
            {
                // Uses lifted nullable comparison: two criteria that both hold null count as
                // equal, while one null and one set do not.
                return ((mId == (aSrc as EntityIdCriteria).mId) ? true : false);
            }
            else
            {
                return false;
            }
        }

        public string ToString(BaseEntity aEntity)
        {
            if (mId != null)
            {
                return string.Format("e.Id:{0} == mId:{1}", aEntity.Id, mId.Value);
            }
            else
            {
                return "mId is null";
            }
        }
        #endregion implementing ICriteria

        public override string ToString()
        {
            if (mId != null)
            {
                return string.Format("{0}:{1}", GetType(), mId.Value);
            }
            else
            {
                return string.Format("{0}:{1}", GetType(), "null");
            }
        }
    }
}

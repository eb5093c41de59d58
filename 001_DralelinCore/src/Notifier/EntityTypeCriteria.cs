/*
 * Matches entities whose hardware type code from GetHWEntityType equals one stored EntityTypeEnum
 * value. Both sides are compared as ints, and the per-entity ToString casts the code back to the
 * enum for display.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Core.Notifier
{
    public class EntityTypeCriteria : Core.Notifier.ICriteria<BaseEntity>
    {
        #region private class fields
        private EntityTypeEnum mEntityType;
        #endregion //private class fields
        #region Constructors
        public EntityTypeCriteria(EntityTypeEnum aType)
        {
            mEntityType = aType;
        }
        #endregion //Constructors

        #region implementing ICriteria
        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            // Casting both sides to int lets the check compare the raw code that GetHWEntityType
            // returns; aEntity must not be null.
            return (((int)aEntity.GetHWEntityType() == (int)mEntityType) ? true : false); ;
        }

        public List<BaseEntity> MeetCriteria(List<BaseEntity> aEntities)
        {
            // Filters by the same comparison as IsCriteriaMeet and keeps input order; a null list
            // throws.
            return new List<BaseEntity>(aEntities.Where<BaseEntity>(e => e.GetHWEntityType() == (int)mEntityType).ToList<BaseEntity>());
        }

        public bool IsEqual(Core.Notifier.ICriteria<BaseEntity> aSrc)
        {
            if (aSrc is EntityTypeCriteria)
            {
                // Equal only to another EntityTypeCriteria that holds the same enum value; any
                // other criteria type gives false.
                return (mEntityType == (aSrc as EntityTypeCriteria).mEntityType);
            }
            else
            {
                return false;
            }
        }

        public string ToString(BaseEntity aEntity)
        {
            return string.Format("e.GetHWEntityType():{0} == mEntityType:{1}", (EntityTypeEnum)aEntity.GetHWEntityType(), mEntityType);
        }
        #endregion //implementing ICriteria

        public override string ToString()
        {
            return string.Format("{0}:{1}", GetType(), mEntityType);
        }
    }
}

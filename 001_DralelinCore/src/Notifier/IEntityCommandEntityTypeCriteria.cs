/*
 * Matches entities of the type argument E, which must derive from BaseEntity and implement
 * IEntityCommand, by comparing their EntityType with a stored enum value. The type argument
 * narrows matching beyond the interface. An entity of another IEntityCommand type fails even when
 * its EntityType is the same.
 */
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    public class IEntityCommandEntityTypeCriteria<E> : Core.Notifier.ICriteria<BaseEntity>
        where E : BaseEntity, IEntityCommand
    {
        #region private class fields
        private EntityTypeEnum mEntityType;
        #endregion //private class fields
        #region Constructors
        public IEntityCommandEntityTypeCriteria(EntityTypeEnum aEntityType)
        {
            mEntityType = aEntityType;
        }
        #endregion //Constructors

        #region implementing ICriteria
        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            // The type test comes before the cast; null or non-E entities return false.
            return ((((aEntity is E)) && (((E)aEntity).EntityType == mEntityType)) ? true : false); ;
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
            // Criteria with different type arguments are distinct classes, so IsEqual is false
            // across them even for the same EntityType.
            if (aSrc is IEntityCommandEntityTypeCriteria<E>)
            {
                return ((mEntityType == (aSrc as IEntityCommandEntityTypeCriteria<E>).mEntityType) ? true : false);
            }
            else
            {
                return false;
            }
        }

        public string ToString(BaseEntity aEntity)
        {
            if (aEntity is E)
            {
                return string.Format("e.EntityType:{0} == mEntityType:{1}", ((E)aEntity).EntityType, mEntityType);
            }
            else
            {
                // Reached for any entity that is not E, including entities of other IEntityCommand
                // types.
                return "aEntity is not IEntityCommand";
            }
        }        
        #endregion //implementing ICriteria

        public override string ToString()
        {
            return string.Format("{0}:{1}", GetType(), mEntityType);
        }
    }
}

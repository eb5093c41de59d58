/*
 * Matches entities of type E, a BaseEntity that implements IEntityRelatedEntity, whose EntityId
 * equals a stored Guid. Entities of any other type never match. MeetCriteria applies the same test
 * item by item, and IsEqual compares only the stored Guid between criteria with the same E.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    public class IEntityRelatedEntityCriteria<E> : Core.Notifier.ICriteria<BaseEntity>
        where E : BaseEntity, IEntityRelatedEntity
    {
        #region private class fields
        private Guid mEntityId;
        #endregion //private class fields
        #region Constructors
        public IEntityRelatedEntityCriteria(Guid aEntityId)
        {
            mEntityId = aEntityId;
        }
        #endregion //Constructors
        #region implementing ICriteria
        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            // The type test comes first, so null or non-E input returns false without a cast.
            return ((((aEntity is E)) && (((E)aEntity).EntityId == mEntityId)) ? true : false); ;
        }

        public List<BaseEntity> MeetCriteria(List<BaseEntity> aEntities)
        {
            List<BaseEntity> objFindEntities = new List<BaseEntity>();

            // Keeps input order; an empty list gives an empty result, while a null list throws.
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
            if (aSrc is IEntityRelatedEntityCriteria<E>)
            {
                // Criteria with different type arguments are distinct classes, so they are never
                // equal, even with the same Guid.
                return ((mEntityId == (aSrc as IEntityRelatedEntityCriteria<E>).mEntityId) ? true : false);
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
                return string.Format("e.EntityId:{0} == mEntityId:{1}", ((E)aEntity).EntityId, mEntityId);
            }
            else
            {
                // Reached for null input as well, since the is test fails for null.
                return "aEntity is not IEntityRelatedEntity";
            }
        }        
        #endregion //implementing ICriteria
        public override string ToString()
        {
            return string.Format("{0}:{1}", GetType(), mEntityId);
        }
    }
}

/*
 * Matches entities of type E, a BaseEntity that implements IEntityCommand, whose ModuleId equals a
 * stored Guid. The generic argument decides which command type is examined. Matching, equality and
 * both ToString forms use the same stored Guid.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    public class IEntityCommandModuleIdCriteria<E> : Core.Notifier.ICriteria<BaseEntity>
        where E : BaseEntity, IEntityCommand
    {
        #region private class fields
        private Guid mModuleId;
        #endregion //private class fields
        #region Constructors
        public IEntityCommandModuleIdCriteria(Guid aModuleId)
        {
            mModuleId = aModuleId;
        }
        #endregion //Constructors

        #region implementing ICriteria
        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            // An entity of another type never matches, even with the same ModuleId; null input
            // fails the is test and returns false.
            return ((((aEntity is E)) && (((E)aEntity).ModuleId == mModuleId)) ? true : false); ;
        }

        public List<BaseEntity> MeetCriteria(List<BaseEntity> aEntities)
        {
            List<BaseEntity> objFindEntities = new List<BaseEntity>();

            // Keeps input order; an empty list gives an empty result, and a null list throws.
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
            if (aSrc is IEntityCommandModuleIdCriteria<E>)
            {
                // Compares only the Guid, and only against criteria built with the same E.
                return ((mModuleId == (aSrc as IEntityCommandModuleIdCriteria<E>).mModuleId) ? true : false);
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
                return string.Format("e.ModuleId:{0} == mModuleId:{1}", ((E)aEntity).ModuleId, mModuleId);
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
            return string.Format("{0}:{1}", GetType(), mModuleId);
        }
    }
}

/*
 * Matches entities of type EM, a BaseEntity that implements IEntityModuleMapping, whose nullable
 * EntityId equals a stored Guid. The static CreateCriteria combines this test with a type test on
 * EM and an IHWBoundEntityCriteria on the module id. CriteriaFactory.And joins them into one
 * criteria object, which can be registered as a single key.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    public class IEntityModuleMappingCriteria<EM> : Core.Notifier.ICriteria<BaseEntity>
        where EM : BaseEntity, IEntityModuleMapping
    {
        #region private class fields
        private Guid mEntityId;
        #endregion //private class fields
        #region Constructors
        public IEntityModuleMappingCriteria(Guid aEntityId)
        {
            mEntityId = aEntityId;
        }
        #endregion //Constructors
        #region Static Factory Methods
        /// <summary>
        /// Builds three criteria in a fixed order: the type of EM, the entity id, then the module
        /// id. CriteriaFactory.And decides how the combined criteria evaluates them.
        /// </summary>
        public static Core.Notifier.ICriteria<BaseEntity> CreateCriteria(Guid aModuleId, Guid aEntityId)
        {
            List<ICriteria<BaseEntity>> objCriterias = new List<ICriteria<BaseEntity>>();

            objCriterias.Add(new TypeOfCriteria(typeof(EM)));
            objCriterias.Add(new IEntityModuleMappingCriteria<EM>(aEntityId));
            objCriterias.Add(new IHWBoundEntityCriteria<EM>(aModuleId));

            return (CriteriaFactory.And<BaseEntity>(objCriterias));
        }
        #endregion //Static Factory Methods

        #region implementing ICriteria
        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            if (aEntity is EM)
            {
                // A null EntityId never matches, whatever Guid is stored.
                Nullable<Guid> currentEntityId = ((EM)aEntity).EntityId;
                Guid entityId = mEntityId;

                if (currentEntityId == null)
                {
                    return (false);
                }
                else
                {
                    return (currentEntityId.Value == entityId);
                }
            }

            return (false);
        }

        public List<BaseEntity> MeetCriteria(List<BaseEntity> aEntities)
        {
            List<BaseEntity> objFindEntities = new List<BaseEntity>();

            // Reuses IsCriteriaMeet per item and keeps input order; a null list throws.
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
            if (aSrc is IEntityModuleMappingCriteria<EM>)
            {
                // Equal only to a criteria with the same EM and the same stored entity id.
                return ((mEntityId == (aSrc as IEntityModuleMappingCriteria<EM>).mEntityId) ? true : false);
            }
            else
            {
                return false;
            }
        }

        public string ToString(BaseEntity aEntity)
        {
            if (aEntity is EM)
            {
                // EntityId may be null here; string.Format prints a null argument as an empty
                // string.
                return string.Format("e.EntityId:{0} == mEntityId:{1}", ((EM)aEntity).EntityId, mEntityId);
            }
            else
            {
                return "aEntity is not IEntityModuleMapping";
            }
        }        
        #endregion //implementing ICriteria

        public override string ToString()
        {
            return string.Format("{0}:{1}", GetType(), mEntityId);
        }
    }
}

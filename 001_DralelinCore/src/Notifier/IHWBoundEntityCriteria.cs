/*
 * Matches entities of type E whose ModuleId equals the module id given at construction, and
 * filters lists with the same test.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    public class IHWBoundEntityCriteria<E> : ICriteria<BaseEntity> where E : BaseEntity, IHWBoundEntity
    {
        private Guid mModuleId;

        public IHWBoundEntityCriteria(Guid aModuleId)
        {
            mModuleId = aModuleId; 
        }

        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            // The type check comes first, so the cast is never null when ModuleId is read. A null
            // entity fails the is test and returns false. An entity of another type is rejected
            // even if its module id matches.
            if (aEntity is E && (aEntity as E).ModuleId == mModuleId)
            {
                return true;
            }
            return false;
        }

        public List<BaseEntity> MeetCriteria(List<BaseEntity> aEntities)
        {
            var result = new List<BaseEntity>();
            foreach (var e in aEntities)
            {
                if (IsCriteriaMeet(e))
                {
                    result.Add(e);
                }
            }
            return result;
        }

        public bool IsEqual(ICriteria<BaseEntity> aSrc)
        {
            // Two criteria are equal only if they are closed over the same E and hold the same
            // module id.
            return (aSrc is IHWBoundEntityCriteria<E>) && mModuleId == (aSrc as IHWBoundEntityCriteria<E>).mModuleId;
        }

        public string ToString(BaseEntity aEntity)
        {
            if (aEntity is E)
            {
                return string.Format("e.ModuleId:{0} == mModuleId:{1}", (aEntity as E).ModuleId, mModuleId);
            }
            return "aEntity is not IHWBoundEntity";
        }

        public override string ToString()
        {
            return string.Format("{0}:{1}", this.GetType(), mModuleId);
        }        
    }
}

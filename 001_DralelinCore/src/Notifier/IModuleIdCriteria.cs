/*
 * Selects entities of type E that carry a given ModuleId. This is the same test as the
 * hardware-bound criterion, but E is constrained to IModuleId instead.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    public class IModuleIdCriteria<E> : ICriteria<BaseEntity> where E : BaseEntity, IModuleId
    {
        private Guid mModuleId;

        public IModuleIdCriteria(Guid aModuleId)
        {
            mModuleId = aModuleId; 
        }

        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            // Both conditions must hold. A null entity, or one not of type E, returns false before
            // ModuleId is read.
            if (aEntity is E && (aEntity as E).ModuleId == mModuleId)
            {
                return true;
            }
            return false;
        }

        public List<BaseEntity> MeetCriteria(List<BaseEntity> aEntities)
        {
            var result = new List<BaseEntity>();
            // Input order is kept, and each match is added once per occurrence, so duplicates in
            // the input stay duplicated in the result.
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
            // Equality needs the same closed generic type and the same module id.
            return (aSrc is IModuleIdCriteria<E>) && mModuleId == (aSrc as IModuleIdCriteria<E>).mModuleId;
        }

        public string ToString(BaseEntity aEntity)
        {
            if (aEntity is E)
            {
                return string.Format("e.ModuleId:{0} == mModuleId:{1}", (aEntity as E).ModuleId, mModuleId);
            }
            return "aEntity is not IModuleId";
        }

        public override string ToString()
        {
            return string.Format("{0}:{1}", this.GetType(), mModuleId);
        }        
    }
}

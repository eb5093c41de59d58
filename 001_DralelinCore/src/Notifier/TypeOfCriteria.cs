/*
 * Matches entities whose runtime type is exactly the given Type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Core.Notifier
{
    public class TypeOfCriteria : ICriteria<BaseEntity>
    {
        private Type mType;

        public TypeOfCriteria(Type aType)
        {
            mType = aType;
        }

        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            // The comparison is exact, so instances of a subclass of mType do not match. A null
            // entity throws from GetType.
            return aEntity.GetType() == mType;
        }

        public List<BaseEntity> MeetCriteria(List<BaseEntity> aEntities)
        {
            // Applies the same test as IsCriteriaMeet in input order and returns a new list.
            return new List<BaseEntity>(aEntities.Where(e => e.GetType() == mType).ToList<BaseEntity>());
        }

        public bool IsEqual(ICriteria<BaseEntity> aSrc)
        {
            if (aSrc is TypeOfCriteria)
            {
                var criteria = aSrc as TypeOfCriteria;
                // Equal when both hold the same Type object.
                return mType == criteria.mType;
            }
            return false;
        }

        public string ToString(BaseEntity aEntity)
        {
            return string.Format("e.GetType():{0} == mType:{1}", aEntity.GetType(), mType);            
        }

        public override string ToString()
        {
            return string.Format("{0}:{1}", this.GetType(), mType);            
        }
    }
}

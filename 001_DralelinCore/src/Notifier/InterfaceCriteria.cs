/*
 * Matches any entity that implements or derives from IT, whatever its other properties.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Core.Notifier
{
    /// <summary>
    /// Interface Criteria
    /// 2019.07.05
    /// </summary>
    public class InterfaceCriteria<IT> : ICriteria<BaseEntity>
    {

        #region Construction/Destruction

        public InterfaceCriteria()
        {
        }

        #endregion

        #region Public Functions
        public bool IsCriteriaMeet(BaseEntity aEntity)
        {
            // A null entity makes the is test false rather than throwing.
            return (aEntity is IT);
        }

        public List<BaseEntity> MeetCriteria(List<BaseEntity> aEntities)
        {
            // Filters in input order; the result is a new list, so changing it does not touch
            // aEntities.
            return new List<BaseEntity>(aEntities.Where(e => e is IT).ToList<BaseEntity>());

        }


        public bool IsEqual(ICriteria<BaseEntity> aSrc)
        {            
            // The class has no state, so any two instances with the same IT are equal.
            return (aSrc is InterfaceCriteria<IT>);
        }

        public string ToString(BaseEntity aEntity)
        {
            return string.Format("e is {0}", typeof(IT).ToString());
        }

        public override string ToString()
        {
            return string.Format("{0}:{1}", this.GetType(), typeof(IT).ToString());
        }
        #endregion

    }
}

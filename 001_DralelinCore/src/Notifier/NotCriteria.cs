/*
 * Negates another criterion: an element matches when the wrapped criterion rejects it. List
 * filtering keeps exactly what the wrapped criterion would drop.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    /// <summary>
    /// Not Criteria
    /// 2019.07.05
    /// </summary>
    internal class NotCriteria<E> : ICriteria<E> where E : class
    {
        #region Members

        private ICriteria<E> mCriteria;
        #endregion

        #region Construction/Destruction

        internal NotCriteria(ICriteria<E> Criteria)
        {
            if (Criteria == null)
            {
                throw new ArgumentNullException("Criteria");
            }
            mCriteria = Criteria;
        }        

        #endregion

        #region Public Functions
        public List<E> MeetCriteria(List<E> aElements)
        {
            if (aElements == null)
            {
                throw new ArgumentNullException("aElements");
            }

            // The copy is both handed to the inner criterion and trimmed, so aElements itself is
            // left unchanged. Each element the inner criterion returns removes one equal
            // occurrence from the copy. For example, [a, b, c] with inner matches [b] gives [a,
            // c].
            List<E> result = new List<E>(aElements);
            foreach (var e in mCriteria.MeetCriteria(result))
            {
                result.Remove(e);
            }
            return result;
            
        }

        public bool IsCriteriaMeet(E aElement)
        {
            if (aElement == null)
            {
                throw new ArgumentNullException("aEntity");
            }
            // Null is rejected here rather than passed on to the inner criterion.
            return mCriteria.IsCriteriaMeet(aElement) == false;
        }

        public bool IsEqual(ICriteria<E> aSrc)
        {
            if (aSrc is NotCriteria<E>)
            {
                var criteria = aSrc as NotCriteria<E>;
                // Equal only when the other criterion is also a negation and the two wrapped
                // criteria are equal by their own IsEqual.
                return mCriteria.IsEqual(criteria.mCriteria);
            }
            return false;
        }

        public string ToString(E aElement)
        {            
            return string.Format("!({0})", mCriteria.ToString(aElement));
        }

        public override string ToString()
        {
            return string.Format("!({0})", mCriteria.ToString());
        }

        #endregion
    }
}

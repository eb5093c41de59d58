/*
 * Combines two criteria so that an element must satisfy both. Both parts are required and are held
 * for the object's lifetime.
 */
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    internal class AndCriteria<E> : ICriteria<E> where E : class
    {
        ICriteria<E> mCriteriaA;
        ICriteria<E> mCriteriaB;
        internal AndCriteria(ICriteria<E> CriteriaA, ICriteria<E> CriteriaB)
        {
            if (CriteriaA == null)
            {
                throw new System.ArgumentNullException("CriteriaA");
            }

            if (CriteriaB == null)
            {
                throw new System.ArgumentNullException("CriteriaB");
            }

            mCriteriaA = CriteriaA;
            mCriteriaB = CriteriaB;
        }

        public List<E> MeetCriteria(List<E> aElements)
        {
            if (aElements == null)
            {
                throw new System.ArgumentNullException("aElements");
            }

            // Filters in sequence: the list that passes A is given to B, so B sees only what A
            // kept, and the result keeps that order.
            List<E> p = mCriteriaA.MeetCriteria(aElements);
            return mCriteriaB.MeetCriteria(p);
        }

        public bool IsCriteriaMeet(E aElement)
        {
            if (aElement == null)
            {
                throw new System.ArgumentNullException("aElement");
            }

            // Short-circuits, so B is not evaluated when A fails.
            return mCriteriaA.IsCriteriaMeet(aElement)
                && mCriteriaB.IsCriteriaMeet(aElement);
        }

        /// <summary>
        /// The comparison is structural and order-sensitive: the other must also be an AndCriteria
        /// whose A equals this A and whose B equals this B, so And(x, y) is not equal to And(y, x).
        /// </summary>
        public bool IsEqual(ICriteria<E> aSrc)
        {
            if (aSrc is AndCriteria<E>)
            {
                AndCriteria<E> Tmp = aSrc as AndCriteria<E>;
                return mCriteriaA.IsEqual(Tmp.mCriteriaA)
                    && mCriteriaB.IsEqual(Tmp.mCriteriaB);
            }
            return false;
        }

        /// <summary>
        /// Formats both parts for the given element as (A &amp;&amp; B), with nested parentheses
        /// when a part is itself combined.
        /// </summary>
        public string ToString(E aElement)
        {
            return "({0} && {1})".Format(mCriteriaA.ToString(aElement),
                                         mCriteriaB.ToString(aElement));
        }
        public override string ToString()
        {
            return "({0} && {1})".Format(mCriteriaA.ToString(),
                                         mCriteriaB.ToString());
        }
    };
}

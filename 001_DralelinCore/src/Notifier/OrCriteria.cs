/*
 * Combines two criteria with logical or. An element matches if either criterion accepts it, and
 * list filtering returns the union of both results.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Core.Notifier
{
    /// <summary>
    /// Or Criteria
    /// 2019.07.05
    /// </summary>
    internal class OrCriteria<E> : ICriteria<E> where E : class
    {
            #region Members
        private ICriteria<E> mCriteriaA;
        private ICriteria<E> mCriteriaB;        
        #endregion

        #region Construction/Destruction
        /// <summary>
        /// Both operands are required; a null one throws here, so later calls never need to check
        /// them.
        /// </summary>
        internal OrCriteria( ICriteria<E> CriteriaA,
                             ICriteria<E> CriteriaB           )
        {
            if (CriteriaA == null)
            {
                throw new ArgumentNullException("CriteriaA");
            }
            if (CriteriaB == null)
            {
                throw new ArgumentNullException("CriteriaB");
            }
            mCriteriaA = CriteriaA;
            mCriteriaB = CriteriaB;               
        }
        #endregion

        #region Public Functions
        public List<E> MeetCriteria(List<E> aElements)
        {
            if (aElements == null)
            {
                throw new ArgumentNullException("aElements");
            }


            // The list from criterion A becomes the result and is extended in place, so A's order
            // comes first, followed by B's extra elements. With A giving [x, y] and B giving [y,
            // z], the result is [x, y, z]. Contains uses Equals, and any duplicates already in A's
            // list are kept.
            var result = mCriteriaA.MeetCriteria(aElements);
            foreach (var elementB in mCriteriaB.MeetCriteria(aElements))
            {
                if (result.Contains(elementB) == false)
                {
                    result.Add(elementB);
                }
            }
            return result;
            
        }

        public bool IsCriteriaMeet(E aElement)
        {
            if (aElement == null)
            {
                throw new ArgumentNullException("aElement");
            }
          
            // The || short-circuits, so B is not evaluated when A already matches.
            return (mCriteriaA.IsCriteriaMeet(aElement) || mCriteriaB.IsCriteriaMeet(aElement));
            
        }
        #endregion

        #region ICriteria Members

        public string ToString(E aElement)
        {
            return string.Format("({0} || {1})", mCriteriaA.ToString(aElement), 
                                                 mCriteriaB.ToString(aElement));
        }

        public override string ToString()
        {
            return string.Format("({0} || {1})", mCriteriaA.ToString(), 
                                                 mCriteriaB.ToString());
        }

        public bool IsEqual(ICriteria<E> aSrc)
        {
            if (aSrc is OrCriteria<E>)
            {
                var criteria = aSrc as OrCriteria<E>;
                // Order matters: (A or B) is not equal to (B or A), because A is compared with A
                // and B with B.
                return mCriteriaA.IsEqual(criteria.mCriteriaA) && mCriteriaB.IsEqual(criteria.mCriteriaB);
            }
            return false;
            
        }

        #endregion
    }
}

/*
 * Groups any number of criteria with either-of semantics: an element passes when at least one
 * member accepts it. Members keep their insertion order, which matters for IsEqual and for the
 * kind-based lookup.
 */
using System.Collections.Generic;
using System.Text;

namespace Dralelin.Core.Notifier
{
    public class CompCriteria<E> : ICriteria<E> where E : class
    {
        private List<ICriteria<E>> mComp;

        public CompCriteria()
        {
            mComp = new List<ICriteria<E>>();
        }

        public void Add(ICriteria<E> aCriteriat)
        {
            mComp.Add(aCriteriat);
        }

        public void AddRange(List<ICriteria<E>> aCriteriats)
        {
            mComp.AddRange(aCriteriats);
        }

        /// <summary>
        /// Concatenates each member's result in member order, so an element accepted by two members
        /// appears twice; with no members the result is empty.
        /// </summary>
        public List<E> MeetCriteria(List<E> aElements)
        {
            if (aElements == null)
            {
                throw new System.ArgumentNullException("aElements");
            }

            List<E> lResult = new List<E>();

            foreach (var crit in mComp)
            {
                lResult.AddRange(crit.MeetCriteria(aElements));
            }

            return lResult;
        }

        public bool IsCriteriaMeet(E aElement)
        {
            if (aElement == null)
            {
                throw new System.ArgumentNullException("aEntity");
            }

            // Stops at the first member that accepts; an empty composite returns false for every
            // element.
            foreach (var crit in mComp)
            {
                if (crit.IsCriteriaMeet(aElement))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Evaluates only the first member that IsEqual reports equal to aKindOfCriteria. Later
        /// matching members are not consulted, and no match gives false.
        /// </summary>
        public bool IsCriteriaMeet(E aElement, ICriteria<E> aKindOfCriteria)
        {
            if (aElement == null)
            {
                throw new System.ArgumentNullException("aEntity");
            }

            foreach (var crit in mComp)
            {
                if (crit.IsEqual(aKindOfCriteria))
                {
                    return crit.IsCriteriaMeet(aElement);
                }
            }
            return false;
        }

        /// <summary>
        /// Equal only to another CompCriteria with the same number of members, pairwise equal in
        /// the same order.
        /// </summary>
        public bool IsEqual(ICriteria<E> aSrc)
        {
            if (aSrc is CompCriteria<E>)
            {
                CompCriteria<E> Other = aSrc as CompCriteria<E>;
                if (mComp.Count == Other.mComp.Count)
                {
                    for (int i = 0; i < mComp.Count; i++)
                    {
                        if (!mComp[i].IsEqual(Other.mComp[i]))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Joins the members' texts with no separator between them.
        /// </summary>
        public string ToString(E aElement)
        {
            StringBuilder builder = new StringBuilder();

            foreach (var crit in mComp)
            {
                builder.Append(crit.ToString(aElement));
            }

            return builder.ToString();
        }

        public override string ToString()
        {
            return "Comp";
        }
    };
}

/*
 * Builds criteria trees. The list overloads fold their items from the left into nested binary And
 * or Or nodes, and the other overloads wrap their arguments directly.
 */
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
    public static class CriteriaFactory
    {
        /// <summary>
        /// Throws when the list is null or empty; null items are rejected by the AndCriteria
        /// constructor.
        /// </summary>
        public static ICriteria<E> And<E>(List<ICriteria<E>> aCriterias) where E : class
        {
            if (aCriterias == null)
            {
                throw new System.ArgumentNullException("aCriterias");
            }

            if (aCriterias.Count == 0)
            {
                throw new System.ArgumentOutOfRangeException("aCriterias must contains at least 1 entity.");
            }

            // A single criterion is paired with itself, which gives the same result as that
            // criterion alone but still returns a combined node.
            if (aCriterias.Count == 1)
            {
                return new AndCriteria<E>(aCriterias[0], aCriterias[0]);
            }

            // For example, [a, b, c] becomes And(And(a, b), c), so a is checked first.
            ICriteria<E> p = aCriterias[0];
            for (int i = 1; i < aCriterias.Count; i++)
            {
                p = new AndCriteria<E>(p, aCriterias[i]);
            }
            return p;
        }

        /// <summary>
        /// Null arguments throw ArgumentNullException from the AndCriteria constructor.
        /// </summary>
        public static ICriteria<E> And<E>(ICriteria<E> aCriteriaA, ICriteria<E> aCriteriaB) where E : class
        {
            return new AndCriteria<E>(aCriteriaA, aCriteriaB);
        }

        public static ICriteria<E> Or<E>(List<ICriteria<E>> aCriterias) where E : class
        {
            if (aCriterias == null)
            {
                throw new System.ArgumentNullException("aCriterias");
            }

            if (aCriterias.Count == 0)
            {
                throw new System.ArgumentOutOfRangeException("aCriterias must contains at least 1 entity.");
            }

            // Same single-item and left-fold rules as And, so [a, b, c] becomes Or(Or(a, b), c).
            if (aCriterias.Count == 1)
            {
                return new OrCriteria<E>(aCriterias[0], aCriterias[0]);
            }

            ICriteria<E> p = aCriterias[0];
            for (int i = 1; i < aCriterias.Count; i++)
            {
                p = new OrCriteria<E>(p, aCriterias[i]);
            }
            return p;
        }

        public static ICriteria<E> Or<E>(ICriteria<E> aCriteriaA, ICriteria<E> aCriteriaB) where E : class
        {
            return new OrCriteria<E>(aCriteriaA, aCriteriaB);
        }

        public static ICriteria<E> Not<E>(ICriteria<E> aCriteriaA) where E : class
        {
            return new NotCriteria<E>(aCriteriaA);
        }

        public static ICriteria<E> Any<E>() where E : class
        {
            return new AnyCriteria<E>();
        }
    };
}

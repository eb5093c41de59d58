using System;
using System.Collections.Generic;

namespace Dralelin.Core.Notifier
{
  /// <summary>
  /// Criteria that every non-null element passes; all instances compare equal via IsEqual.
  /// </summary>
  internal class AnyCriteria<E> : ICriteria<E>
  where E : class
  {
    internal AnyCriteria()
      : base()
    {
    }

    #region ICriteria<E> Members

    public List<E> MeetCriteria(List<E> aElement)
    {
      if (aElement == null) throw new ArgumentNullException("aElement");
      // Returns a new list holding every element, so changes to the result leave the caller's list
      // untouched.
      return new List<E>(aElement);
    }

    public bool IsCriteriaMeet(E aElement)
    {
      if (aElement == null) throw new ArgumentNullException("aElement");
      return true;
    }

    public bool IsEqual(ICriteria<E> aSrc)
    {
      // Any other AnyCriteria with the same E counts as equal.
      return aSrc is AnyCriteria<E>;
    }

    public string ToString(E aElement)
    {
      // The element is ignored.
      return "Any";
    }

    #endregion

    public override string ToString()
    {
      return "Any";
    }
  }
}

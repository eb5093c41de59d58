/*
 * Enumerates TreeNode<T> values and is itself enumerable, and it adds MovePreviousNode and
 * MoveNextNode steps.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core
{
    public interface ITreeListEnumerator<T> : IEnumerator<TreeNode<T>>, IEnumerable<TreeNode<T>>
    {
        Boolean     MovePreviousNode();
        Boolean     MoveNextNode();
    }
}

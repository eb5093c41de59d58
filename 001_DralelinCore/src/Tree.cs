/*
 * Tree keeps only First and delegates almost all of its work to that root node. TreeNode methods
 * then carry counting, searching, removal and clearing across the sibling row of roots. TreeNode
 * can reassign First through the internal setter, which Clear depends on to finish. Enumeration,
 * ToList and both CopyTo overloads share one order: the roots in GetTreeFirstEnumerator order,
 * each followed by its own items.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Dralelin.Core
{
    /// <summary>
    /// A forest of TreeNode: First is the leftmost root, and the roots form one sibling row.
    /// </summary>
    public class Tree<T> : ITree<T>
    {
        public Tree()
        {
        }

        public TreeNode<T> First { get; internal set; }

        public int Depth
        {
            get { return First == null ? 0 : First.Depth; }
        }

        public int Count
        {
            get { return First == null ? 0 : First.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            // There is no lock object. IsSynchronized is false, so callers cannot lock on
            // SyncRoot.
            get { return null; }
        }

        /// <summary>Adds a root at the right end of the root row.</summary>
        public TreeNode<T> AddNode(T item)
        {
            if (First == null)
            {
                // The first item becomes First, with this tree as its owner. Every later item goes
                // through First.AddNode.
                First = new TreeNode<T>(item, this);
                return First;
            }
            return First.AddNode(item);
        }

        public void Add(T item)
        {
            AddNode(item);
        }

        public TreeNode<T> FindNode(T item)
        {
            return First == null ? null : First.FindNode(item);
        }

        public bool Contains(T item)
        {
            return FindNode(item) != null;
        }

        public bool Remove(T item)
        {
            return First != null && First.Remove(item);
        }

        public void Clear()
        {
            // The loop ends only once First becomes null, so each First.Clear call must detach
            // that root or move First on. Otherwise the loop never ends.
            while (First != null)
            {
                First.Clear();
            }
        }

        public int LevelOf(T item)
        {
            // An empty tree gives -1.
            return First == null ? -1 : First.LevelOf(item);
        }

        public TreeNode<T> RootOf(T item)
        {
            TreeNode<T> node = FindNode(item);
            // Climbs Parent links until a node reports IsRoot. An item that is not found gives
            // null.
            while (node != null && !node.IsRoot)
            {
                node = node.Parent;
            }
            return node;
        }

        public bool IsRoot(T item)
        {
            TreeNode<T> node = FindNode(item);
            return node != null && node.IsRoot;
        }

        public List<T> ToList()
        {
            // The list takes this tree's enumeration order.
            return new List<T>(this);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            // The array's own bounds are the only check. An array that is too small throws partway
            // through, after the earlier items are already written.
            foreach (T item in this)
            {
                array[arrayIndex++] = item;
            }
        }

        public void CopyTo(Array array, int index)
        {
            foreach (T item in this)
            {
                array.SetValue(item, index++);
            }
        }

        /// <summary>Each root's items in the order TreeNode's item enumerator gives them.</summary>
        public IEnumerator<T> GetEnumerator()
        {
            // An empty tree yields nothing rather than touching a null First.
            if (First == null)
            {
                yield break;
            }
            foreach (TreeNode<T> root in First.GetTreeFirstEnumerator())
            {
                foreach (T item in root)
                {
                    yield return item;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

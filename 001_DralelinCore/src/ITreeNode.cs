/*
 * Node contract with First, Last, Previous, Next, Child and Parent links, each typed TreeNode<T>,
 * plus generic and non-generic collection members over T.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core
{
    public interface ITreeNode<T> : ICollection<T>, System.Collections.ICollection
    {
        int             Depth { get; }        
        TreeNode<T>     First { get; }
        TreeNode<T>     Last { get; }
        TreeNode<T>     Previous { get; }
        TreeNode<T>     Next { get; }
        TreeNode<T>     Child { get; }
        TreeNode<T>     Parent { get; }

        TreeNode<T>     FindNode(T item);
        
        TreeNode<T>     AddNode(T item);
        TreeNode<T>     AddChildNode(T item);
        int             LevelOf(T item);

        /// <summary>
        /// IsLeaf and IsRoot are read-only properties here, whereas ITree declares IsRoot as a
        /// method that takes an item.
        /// </summary>
        Boolean         IsLeaf { get; }
        Boolean         IsRoot { get; }
    }
}

/*
 * Generic tree that is also a flat generic and non-generic collection of T. Lookups and additions
 * by item return TreeNode<T> results, and IsRoot takes the item to test.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core
{
    public interface ITree<T> : ICollection<T>, System.Collections.ICollection
    {
        int             Depth { get; }        
        TreeNode<T>     FindNode(T item);
        TreeNode<T>     First { get; }
        List<T>         ToList();
        int             LevelOf(T item);
        TreeNode<T>     RootOf(T item);
        TreeNode<T>     AddNode(T item);
        Boolean         IsRoot(T Item);
    }

   
}

/*
 * Implements a generic tree stored as first-child/next-sibling links: each node keeps its parent,
 * its first child and a doubly linked chain of siblings, and the node itself also acts as a
 * collection of values. AddNode appends a sibling to the end of a chain and AddChildNode adds a
 * node under this one. FindNode searches a sibling chain and its descendants depth-first, and
 * Clear detaches a node by splicing it out of its chain, its parent's child pointer and the owning
 * tree's first node. Two nested enumerators do the walking: one steps along a sibling chain, and
 * the other keeps a stack of those sibling cursors, one per level, to yield a node's subtree in
 * post-order.
 */
namespace Dralelin.Core
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

	[System.Runtime.InteropServices.ComVisible(false)]
    public class TreeNode<T> : ITreeNode<T>, ICollection<T>, ICollection
    {
        #region structures
        /// <summary>
        /// Yields the values of a start node and its descendants in post-order, so children come
        /// before their parent. It keeps an explicit stack holding the path from the start node
        /// down to the node being visited. For example, A with children B (which has child D) and C
        /// is yielded as D, B, C, A. Siblings of the start node are not visited.
        /// </summary>
        internal class TreeItemEnumerator<IT> : IEnumerator<IT>
        {
            /// <summary>
            /// Pairs a node on the current path with a cursor over that node's children, so that
            /// after one child's subtree is finished the walk can resume at the next child.
            /// </summary>
            public class StackInfo
            {
                public StackInfo(TreeNode<IT> aNode)
                {
                    Node = aNode;
                    // The cursor starts at the node's first child but is not yet moved; for a leaf
                    // it starts at null, so its first MoveNextNode returns false.
                    LeftToRightIter = aNode.GetTreeChildEnumerator();
                }
                public TreeNode<IT> Node { set; get; }
                public ITreeListEnumerator<IT> LeftToRightIter { set; get; }
            };
            #region members 
            /// <summary>
            /// Path from the start node down to the current node; the top entry is the node most
            /// recently yielded, or the one the first MoveNext will yield.
            /// </summary>
            protected Stack<StackInfo> mStacklevel;
            protected bool mDisposed;
            /// <summary>
            /// True until the first MoveNext, which yields the stack top as built by Reset instead
            /// of advancing.
            /// </summary>
            protected bool mFirstMove;
            protected TreeNode<IT> mStartNode;
            protected TreeNode<IT> mCurrentNode;
            #endregion
            #region constructors
            internal TreeItemEnumerator(TreeNode<IT> aNode)
            {
                mStacklevel = new Stack<StackInfo>();
                mStartNode = aNode;
                // Builds the initial leftmost path so that the first MoveNext has a node to
                // return.
                Reset();
            }
            /// <summary>
            /// Leaves the start node null and mFirstMove false, so MoveNext returns false until a
            /// derived class sets a start node and calls Reset.
            /// </summary>
            protected TreeItemEnumerator()
            {
                mStacklevel = new Stack<StackInfo>();
            }
            #endregion
            #region helpers 
            protected void ThrowIfDisposed()
            {
                if (mDisposed)
                {
                    throw new ObjectDisposedException(GetType().ToString());
                }
            }
            public void Reset()
            {
                ThrowIfDisposed();
                _Reset();
            }
            /// <summary>
            /// _Reset
            /// </summary>
            protected virtual void _Reset()
            {
                mFirstMove = true;
                mStacklevel.Clear();
                mCurrentNode = null;
                // A null start node leaves the stack empty, so the first MoveNext returns false.
                StackNode(mStartNode);
            }
            protected void StackNode(TreeNode<IT> aNode)
            {
                if (aNode != null)
                {
                    StackInfo stackinfo = new StackInfo(aNode);
                    mStacklevel.Push(stackinfo);
                    if (!aNode.IsLeaf)
                    {
                        // Moves the child cursor onto the first child before descending, so a
                        // later MoveNextNode on this entry lands on the second child. After that
                        // the entry's cursor tracks which child is being walked.
                        stackinfo.LeftToRightIter.MoveNext();
                        var ch = stackinfo.LeftToRightIter.Current;
                        // Recurses down the first-child chain until it reaches a leaf, pushing one
                        // entry per level; the leaf ends up on top.
                        StackNode(aNode.Child);
                    }
                }
            }
            #endregion
            #region interface IEnumerator
            public bool MoveNext()
            {
                ThrowIfDisposed();
                return _MoveNext();
            }
            protected virtual bool _MoveNext()
            {
                // The first call returns the deepest leftmost node that Reset pushed and does not
                // advance the traversal.
                if (mFirstMove)
                {
                    if (mStacklevel.Count == 0)
                    {
                        mCurrentNode = null;
                    }
                    else
                    {
                        mCurrentNode = mStacklevel.Peek().Node;
                    }
                    mFirstMove = false;
                }
                else if (mStacklevel.Count != 0)
                {
                    bool IsFound = false;
                    while (!IsFound)
                    {
                        // The top entry is the node just returned. If its cursor still has an
                        // unvisited child, that child's leftmost path is pushed and its deepest
                        // node comes next. Otherwise the node is finished and gets popped.
                        if (mStacklevel.Peek().LeftToRightIter.MoveNextNode())
                        {
                            StackNode(mStacklevel.Peek().LeftToRightIter.Current);
                            mCurrentNode = mStacklevel.Peek().Node;
                            IsFound = true;
                        }
                        else
                        {
                            mStacklevel.Pop();
                            // Popping the start node empties the stack, which ends the enumeration
                            // with Current returning the default value.
                            if (mStacklevel.Count == 0)
                            {
                                mCurrentNode = null;
                                IsFound = true;
                            }
                            else
                            {
                                // The parent's cursor still sits on the child that just finished.
                                // Moving it on to the next sibling and pushing that sibling's
                                // leftmost path yields the deepest node of that path.
                                if (mStacklevel.Peek().LeftToRightIter.MoveNextNode())
                                {
                                    StackNode(mStacklevel.Peek().LeftToRightIter.Current);
                                    mCurrentNode = mStacklevel.Peek().Node;
                                    IsFound = true;
                                }
                                else
                                {
                                    // No siblings are left, so the parent itself is yielded after
                                    // all of its children; that is what makes the order
                                    // post-order.
                                    mCurrentNode = mStacklevel.Peek().Node;
                                    IsFound = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Once the walk has ended, further MoveNext calls keep returning false.
                    mCurrentNode = null;
                }
                return mCurrentNode != null;
            }
            /// <summary>
            /// Current
            /// </summary>
            public IT Current
            {
                get
                {
                    ThrowIfDisposed();
                    // Before the first MoveNext and after the end, this returns default(IT) rather
                    // than throwing, so it looks the same as a node whose value is the default.
                    if (mFirstMove)
                    {
                        return default(IT);
                    }
                    else
                    {
                        if (mCurrentNode == null)
                        {
                            return default(IT);
                        }
                        return mCurrentNode.Value;
                    }
                }
            }
            #endregion
            #region IDisposable Members
            /// <summary>
            /// Drops the stack and node references. After Dispose sets mDisposed, every public
            /// member except Dispose throws ObjectDisposedException.
            /// </summary>
            public void Dispose(bool Disposing)
            {
                if (Disposing)
                {
                    mStacklevel.Clear();
                    mStacklevel = null;
                    mStartNode = null;
                    mCurrentNode = null;
                }
            }
            public void Dispose()
            {
                if (mDisposed)
                {
                    return;
                }
                try
                {
                    Dispose(true);
                }
                finally
                {
                    // The flag is set even if cleanup throws, and repeated Dispose calls return
                    // early.
                    mDisposed = true;
                }
            }
            #endregion
            #region interface System.Collections.IEnumerator Members
            object IEnumerator.Current
            {
                get
                {
                    ThrowIfDisposed();
                    if (mFirstMove)
                    {
                        return null;
                    }
                    else
                    {
                        if (mCurrentNode == null)
                        {
                            return null;
                        }
                        return mCurrentNode.Value;
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Walks one sibling chain from a start node through the mNext links (or the mPrev links
        /// when moving backwards), yielding the nodes themselves. The first move lands on the start
        /// node without stepping.
        /// </summary>
        internal class LeftToRightTreeEnumerator<IT> : ITreeListEnumerator<IT>
        {
            #region members
            TreeNode<IT> mStartNode;
            TreeNode<IT> mCurrentNode;
            bool mDisposed;
            bool mFirstMove;

            #endregion
            #region constructors
            public LeftToRightTreeEnumerator(TreeNode<IT> aNode)
            {
                mStartNode = aNode;
                Reset();
            }
            #endregion
            #region methods
            /// <summary>
            /// Moves backwards along the mPrev links. It shares mFirstMove with MoveNextNode, so
            /// whichever of the two is called first positions the cursor on the start node. Once
            /// the cursor reaches null it stays there.
            /// </summary>
            public bool MovePreviousNode()
            {
                ThrowIfDisposed();
                if (mFirstMove)
                {
                    mFirstMove = false;
                }
                else 
                {
                    if (mCurrentNode != null)
                    {
                        mCurrentNode = mCurrentNode.mPrev;
                    }
                }
                return mCurrentNode != null;
            }
            /// <summary>
            /// The first call reports whether the start node exists; later calls step to mNext. A
            /// null start gives an empty walk, which is how a leaf's child cursor reports that it
            /// has no children.
            /// </summary>
            public bool MoveNextNode()
            {
                ThrowIfDisposed();
                if (mFirstMove)
                {
                    mFirstMove = false;
                }
                else
                {
                    if (mCurrentNode != null)
                    {
                        mCurrentNode = mCurrentNode.mNext;
                    }
                }
                return mCurrentNode != null;
            }
            /// <summary>
            /// Returns the node itself, whereas the non-generic Current returns that node's value.
            /// </summary>
            public TreeNode<IT> Current
            {
                get
                {
                    ThrowIfDisposed();
                    if (mFirstMove)
                    {
                        return null;
                    }
                    else
                    {
                        if (mCurrentNode == null)
                        {
                            return null;
                        }
                        return mCurrentNode;
                    }
                }
            }
            private void ThrowIfDisposed()
            {
                if (mDisposed)
                {
                    throw new ObjectDisposedException("RightToLeftTrreEnumerator");
                }
            }
            private void Dispose(bool Disposing)
            {
                if (Disposing)
                {
                    mCurrentNode = null;
                    mStartNode = null;
                }
            }
            #endregion
            #region IEnumerator Members
            public void Dispose()
            {
                if (mDisposed)
                {
                    return;
                }
                try
                {
                    Dispose(true);
                }
                finally
                {
                    mDisposed = true;
                }
            }
            object IEnumerator.Current
            {
                get
                {
                    ThrowIfDisposed();
                    if (mFirstMove)
                    {
                        return null;
                    }
                    else
                    {
                        if (mCurrentNode == null)
                        {
                            return null;
                        }
                        return mCurrentNode.Value;
                    }
                }
            }
            public bool MoveNext()
            {
                return MoveNextNode();
            }
            /// <summary>
            /// Returns to the start node and re-arms the first move, so the next move yields the
            /// start node again.
            /// </summary>
            public void Reset()
            {
                ThrowIfDisposed();
                mFirstMove = true;
                mCurrentNode = mStartNode;
            }
            #endregion
            #region IEnumerable interface
            /// <summary>
            /// Returns this instance rather than a fresh cursor, so the caller shares its position
            /// and disposal state; once disposed, for example at the end of a foreach, it cannot be
            /// used again.
            /// </summary>
            public IEnumerator<TreeNode<IT>> GetEnumerator()
            {
                return this;
            }
            IEnumerator IEnumerable.GetEnumerator()
            {
                return this;
            }
            #endregion
        }
        #endregion
        #region members
        /// <summary>
        /// Owning tree. Clear uses it to move the tree's first node on when this node is that first
        /// node.
        /// </summary>
        Tree<T> mTree;
        /// <summary>
        /// Null for top-level nodes, including every sibling added to a top-level node through
        /// AddNode.
        /// </summary>
        TreeNode<T> mParent;
        /// <summary>
        /// Head of this node's child chain; the other children are reached through its mNext links.
        /// </summary>
        TreeNode<T> mFirstLeftChild;
        /// <summary>
        /// The mNext and mPrev fields form the doubly linked sibling chain; First and Last walk it
        /// to either end.
        /// </summary>
        TreeNode<T> mNext;
        TreeNode<T> mPrev;
        T mValue;
        /// <summary>
        /// Nodes built by the first two constructors get level 1 and children get their parent's
        /// level plus one. Clear resets the level to 0.
        /// </summary>
        int mLevel;
        #endregion

        #region constructors
        /// <summary>
        /// Creates a top-level node at level 1 that belongs to the given tree.
        /// </summary>
        internal TreeNode(T aNodeObject, Tree<T> aTree)
        {
            this.mTree = aTree;
            Init(aNodeObject, null, 1);
        }
        /// <summary>
        /// Creates a top-level node at level 1 without a tree reference.
        /// </summary>
        internal TreeNode(T aNodeObject)
        {
            Init(aNodeObject, null, 1);
        }
        internal TreeNode(T aNodeObject, TreeNode<T> aParent, int aLevel)
        {
            this.Init(aNodeObject, aParent, aLevel);
        }
        private void Init(T aNodeObject, TreeNode<T> aParent, int aLevel)
        {
            this.mValue = aNodeObject;
            this.mParent = aParent;
            this.mFirstLeftChild = null;
            this.mNext = null;
            this.mPrev = null;
            this.mLevel = aLevel;
        }
        #endregion


        #region TreeNode public interface of getters/setters
        public Tree<T> Tree
        {
            get { return mTree; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Counts the non-null values across this node's whole sibling chain (from First) plus all
        /// of their descendants, recursing through each child chain. For example, root A with
        /// children B and C: A's chain gives 1 and B.Count gives 2, for a total of 3. For a
        /// non-nullable T every node counts.
        /// </summary>
        public int Count
        {
            get
            {
                int count = 0;
                foreach (TreeNode<T> node in GetTreeFirstEnumerator())
                {
                    if (node.mValue != null)
                    {
                        count++;
                    }
                    if (!node.IsLeaf)
                    {
                        count += node.Child.Count;
                    }
                }
                return count;
            }
        }
        public int Level
        {
            get
            {
                return this.mLevel;
            }
        }
        public bool IsLeaf
        {
            get
            {
                return (this.mFirstLeftChild == null);
            }
        }

        public bool IsRoot
        {
            get
            {
                return (this.mParent == null);
            }
        }
        public T Value
        {
            set
            {
                this.mValue = value;
            }
            get
            {
                return this.mValue;
            }

        }
        public TreeNode<T> Parent
        {
            get
            {
                return this.mParent;
            }
        }
        public TreeNode<T> Child
        {
            get
            {
                return this.mFirstLeftChild;
            }
        }
        /// <summary>
        /// Walks the mPrev links, so the cost grows with the number of earlier siblings.
        /// </summary>
        public TreeNode<T> First
        {
            get
            {
                TreeNode<T> node = this;
                while (node.mPrev != null)
                {
                    node = node.mPrev;
                }
                return node;
            }
        }
        public TreeNode<T> Last
        {
            get
            {
                TreeNode<T> node = this;
                while (node.mNext != null)
                {
                    node = node.mNext;
                }
                return node;
            }
        }
        public TreeNode<T> Next
        {
            get
            {
                return this.mNext;
            }
        }
        public TreeNode<T> Previous
        {
            get
            {
                return this.mPrev;
            }
        }
        /// <summary>
        /// Returns the highest Level of any leaf in this sibling chain or below it; non-leaf nodes
        /// hand over to their child chain. For example, a level-1 root with a leaf child returns 2.
        /// </summary>
        public int Depth
        {
            get
            {
                int maxlevel = 0;
                foreach (TreeNode<T> node in GetTreeFirstEnumerator())
                {
                    int _level;
                    if (!node.IsLeaf)
                    {
                        _level = node.Child.Depth;
                    }
                    else
                    {
                        _level = node.Level;
                    }
                    if (_level > maxlevel)
                    {
                        maxlevel = _level;
                    }
                }
                return maxlevel;
            }
        }
        /// <summary>
        /// Only a node that is its parent's first child needs this: the head pointer moves to that
        /// child's next sibling. Other children are unlinked through the sibling links alone.
        /// </summary>
        private void ReplaceChildNode(TreeNode<T> aNode)
        {
            if (this.mFirstLeftChild == aNode)
            {
                this.mFirstLeftChild = aNode.mNext;
            }
        }
        #endregion

        #region TreeNode public interface methods
        /// <summary>
        /// Copies this node's subtree in post-order, writing each child's subtree before the node's
        /// own value. currentIndex is passed by reference through the recursion so each write takes
        /// the next slot; for example, A with leaf children B and C starting at 0 gives B at 0, C
        /// at 1 and A at 2. An index past the end throws IndexOutOfRangeException.
        /// </summary>
        internal void CopyTo(T[] array, ref int currentIndex)
        {
            if (!IsLeaf)
            {
                foreach (TreeNode<T> childNode in GetTreeChildEnumerator())
                {
                    childNode.CopyTo(array, ref currentIndex);
                }
            }
            array[currentIndex] = this.Value;
            currentIndex++;
        }
        /// <summary>
        /// Same post-order copy as above, but SetValue checks the element type at run time.
        /// </summary>
        internal void CopyTo(Array array, ref int currentIndex)
        {
            if (!IsLeaf)
            {
                foreach (TreeNode<T> childNode in GetTreeChildEnumerator())
                {
                    childNode.CopyTo(array, ref currentIndex);
                }
            }
            array.SetValue(this.Value, currentIndex);
            currentIndex++;
        }

        /// <summary>
        /// Starts at First, so the walk covers siblings that come before this node as well as those
        /// after it.
        /// </summary>
        public ITreeListEnumerator<T> GetTreeFirstEnumerator()
        {
            return new LeftToRightTreeEnumerator<T>(this.First);
        }
        /// <summary>
        /// Starts at the first child; for a leaf the walk is empty.
        /// </summary>
        public ITreeListEnumerator<T> GetTreeChildEnumerator()
        {
            return new LeftToRightTreeEnumerator<T>(this.Child);
        }
        /// <summary>
        /// Post-order over this node and its descendants only; unlike Count and FindNode, it does
        /// not visit siblings.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return new TreeItemEnumerator<T>(this);
        }
        #region interface IEnumerable
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
        /// <summary>
        /// Depth-first search in pre-order across the whole sibling chain from First, checking each
        /// node before descending into its children. It uses object.Equals, so null matches a null
        /// value, and it returns the first match or null.
        /// </summary>
        public TreeNode<T> FindNode(T item)
        {
            foreach (var node in GetTreeFirstEnumerator())
            {
                if (object.Equals(node.Value, item))
                {
                    return node;
                }
                if (!node.IsLeaf)
                {
                    var result = node.Child.FindNode(item);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }
		/// <summary>
		/// A null value falls back to object.ToString, which gives the type name.
		/// </summary>
		public override string ToString()
		{
			if (Value != null)
			{
				return Value.ToString();
			}
			else
			{
				return base.ToString();
			}
		}

		/// <summary>
		/// ICollection&lt;T&gt;.Add appends a sibling at the end of this node's chain, not a child.
		/// </summary>
		public void Add(T item)
		{
            AddNode(item);
		}
		/// <summary>
		/// The new node copies this node's tree, level and parent, so it joins the same sibling
		/// chain. The parent's first-child pointer stays valid because the node goes after Last, a
		/// walk whose cost grows with the chain length.
		/// </summary>
		public TreeNode<T> AddNode(T item)
		{
			TreeNode<T> node = new TreeNode<T>(item);
			node.mTree = mTree;
			node.mLevel = mLevel;
			node.mParent = mParent;
			node.mFirstLeftChild = null;
			node.mNext = null;
			TreeNode<T> lastNode = this.Last;
			lastNode.mNext = node;
			node.mPrev = lastNode;
			return node;
		}
        /// <summary>
        /// The first child gets this node as parent and level plus one but no tree reference. Later
        /// children are appended to the first child's chain and copy its parent, level and tree.
        /// </summary>
        public TreeNode<T> AddChildNode(T item)
        {
            if (this.mFirstLeftChild == null)
            {
                TreeNode<T> node = new TreeNode<T>(item, this, this.mLevel + 1);
                this.mFirstLeftChild = node;
                return node;
            }
            else
            {
                return this.mFirstLeftChild.AddNode(item);
            }
        }
		/// <summary>
		/// Detaches only the first node FindNode matches, together with its subtree; it can remove
		/// a sibling of this node, or this node itself.
		/// </summary>
		public bool Remove(T item)
		{
			TreeNode<T> node = FindNode(item);
			if (node != null)
			{
				node.Clear();
				return true;
			}
			return false;
		}
        /// <summary>
        /// Detaches this node: it runs Clear on the child chain, moves the parent's head pointer
        /// and the tree's first node past it if needed, and splices it out of its sibling chain.
        /// The node is then reset to a blank, unlinked node holding the default value.
        /// </summary>
        public void Clear()
        {
            if (!IsLeaf)
            {
                foreach (TreeNode<T> childNode in GetTreeChildEnumerator())
                {
                    childNode.Clear();
                }
            }
            if (!IsRoot)
            {
                this.mParent.ReplaceChildNode(this);
            }
            if (mTree != null)
            {
                if (mTree.First == this)
                {
                    mTree.First = this.mNext;
                }
            }
            // Joining the neighbours to each other closes the gap the node leaves, whether it sits
            // at either end of the chain or in the middle.
            if (this.mNext != null)
            {
                this.mNext.mPrev = this.mPrev;
            }
            if (this.mPrev != null)
            {
                this.mPrev.mNext = this.mNext;
            }
            mLevel = 0;
            mTree = null;
            mNext = null;
            mPrev = null;
            mFirstLeftChild = null;
            mParent = null;
            mValue = default(T);
            return;
        }
        /// <summary>
        /// Determines whether the T.ICollecton contains a 
        /// specific value.
        /// </summary>
        /// 
        /// <returns>
        /// true if item is found in the T.ICollection; otherwise, false.
        /// </returns>
        /// <param name="item">
        /// The value to search for.
        /// </param>
        public bool Contains(T item)
        {
            // Because FindNode starts at First, this also finds values held by siblings and their
            // descendants, not only by this node's subtree.
            return FindNode(item) != null;
        }



        public void CopyTo(T[] array, int arrayIndex)
        {
            if (array == null)
                throw new ArgumentNullException("array is null");
            if (arrayIndex < 0)
                throw new ArgumentOutOfRangeException("arrayindex is out of range");
            // The size check uses Count, which covers the whole sibling chain, while the copy
            // below writes only this node's subtree.
            if (this.Count > array.Length || this.Count > array.Length + arrayIndex)
                throw new ArgumentException("The number of elements in the source ICollection<T>is greater than the available space from arrayIndex to the end of the destination array.");
            // Writing starts at arrayIndex and follows post-order, children before their parent.
            int currentIndex = arrayIndex;
            this.CopyTo(array, ref currentIndex);
        }

        /// <summary>
        /// Returns -1 when no node holds the item; otherwise it returns the level of the first
        /// match in FindNode's search order.
        /// </summary>
        public int LevelOf(T item)
        {
            TreeNode<T> node = FindNode(item);
            if (node != null)
            {
                return node.Level;
            }
            return -1;
        }
        #endregion

        #region ICollection
        /// <summary>
        /// currentIndex is passed by value here but by reference to the children, which move it
        /// past their subtrees. This node's value therefore lands right after the last child's
        /// value, and the caller's index is left unchanged.
        /// </summary>
        public void CopyTo(Array array, int currentIndex)
        {
            if (!IsLeaf)
            {
                foreach (TreeNode<T> childNode in GetTreeChildEnumerator())
                {
                    childNode.CopyTo(array, ref currentIndex);
                }
            }
            array.SetValue(this.Value, currentIndex);
        }
        public bool IsSynchronized
        {
            get { return false; }
        }
        /// <summary>
        /// Returns null, so callers have no object to lock on for synchronisation.
        /// </summary>
        public object SyncRoot
        {
            get { return null; }
        }
        #endregion
    }
}

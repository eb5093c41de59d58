/*
 * Builds a tree of text nodes: a node constructed with a non-null parent appends itself to that
 * parent's Children, so both links exist from construction.
 */
using System.Collections.Generic;

namespace Dralelin.Core
{
    public class AnalyzerItem
    {
        public AnalyzerItem Parent { get; private set; }
        List<AnalyzerItem> m_children;
        public List<AnalyzerItem> Children
        {
            get
            {
                // The list is created on first read, so Children is never null.
                if (m_children == null)
                {
                    m_children = new List<AnalyzerItem>();
                }
                return m_children;
            }
        }
        public string Text { get; set; }

        public AnalyzerItem(string aText, AnalyzerItem aParent)
        {
            Text = aText;
            Parent = aParent;
            // A null parent makes the node a root; Parent has a private setter, so nothing
            // reattaches it later.
            if (Parent != null)
            {
                Parent.Children.Add(this);
            }
        }
    }
}

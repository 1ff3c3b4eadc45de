// A small working stand-in for the outside tree list view control (System.Windows.TreeLV), which no
// package registry serves: only the members the insulation dialog calls. An expanded item's children
// are shown as rows of the underlying ListView right under it.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.TreeLV
{
    public class TreeListView : ListView
    {
        private readonly TreeListViewItemCollection m_items;

        public TreeListView()
        {
            m_items = new TreeListViewItemCollection(this);
            View = System.Windows.Forms.View.Details;
        }

        public TreeListViewItemCollection.TreeListViewItemCollectionComparer Comparer { get; set; }

        public Color PlusMinusLineColor { get; set; }

        public bool UseXPHighlightStyle { get; set; }

        /// <summary>
        /// The top level items; the rows shown are kept in the base ListView's Items.
        /// </summary>
        public new TreeListViewItemCollection Items
        {
            get { return m_items; }
        }

        internal void RefreshRows()
        {
            BeginUpdate();
            base.Items.Clear();
            foreach (TreeListViewItem item in m_items)
                AddRows(item);
            EndUpdate();
        }

        private void AddRows(TreeListViewItem item)
        {
            base.Items.Add(item);
            if (item.IsExpanded)
            {
                foreach (TreeListViewItem child in item.Items)
                    AddRows(child);
            }
        }
    }

    public class TreeListViewItemCollection : IEnumerable
    {
        private readonly List<TreeListViewItem> m_list = new List<TreeListViewItem>();
        private readonly TreeListView m_ownerView;
        private readonly TreeListViewItem m_ownerItem;

        internal TreeListViewItemCollection(TreeListView owner)
        {
            m_ownerView = owner;
        }

        internal TreeListViewItemCollection(TreeListViewItem owner)
        {
            m_ownerItem = owner;
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public void Add(TreeListViewItem item)
        {
            item.Parent = m_ownerItem;
            m_list.Add(item);
            RefreshOwner();
        }

        public void Clear()
        {
            m_list.Clear();
            RefreshOwner();
        }

        public IEnumerator GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        private void RefreshOwner()
        {
            TreeListView view = m_ownerView ?? (m_ownerItem == null ? null : m_ownerItem.TreeListView);
            if (view != null)
                view.RefreshRows();
        }

        public class TreeListViewItemCollectionComparer
        {
            public int Column { get; set; }

            public SortOrder SortOrder { get; set; }
        }
    }

    public class TreeListViewItem : ListViewItem
    {
        private readonly TreeListViewItemCollection m_items;

        public TreeListViewItem(string text) : this(text, -1)
        {
        }

        public TreeListViewItem(string text, int imageIndex) : base(text, imageIndex)
        {
            m_items = new TreeListViewItemCollection(this);
        }

        public TreeListViewItemCollection Items
        {
            get { return m_items; }
        }

        public TreeListViewItem Parent { get; internal set; }

        public bool IsExpanded { get; private set; }

        internal TreeListView TreeListView
        {
            get { return Parent != null ? Parent.TreeListView : ListView as TreeListView; }
        }

        /// <summary>
        /// Indents the item by its level in the tree, one step per parent.
        /// </summary>
        public void SetIndentation()
        {
            IndentCount = Parent == null ? 0 : Parent.IndentCount + 1;
        }

        public void RefreshIndentation(bool recursive)
        {
            foreach (TreeListViewItem child in m_items)
            {
                child.SetIndentation();
                if (recursive)
                    child.RefreshIndentation(true);
            }
        }

        public void ExpandAll()
        {
            IsExpanded = true;
            foreach (TreeListViewItem child in m_items)
                child.ExpandAll();
            TreeListView view = TreeListView;
            if (view != null)
                view.RefreshRows();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace TreeNodes
{
    /// <summary>
    /// A ListView row that also serves as a collection of child rows, keeping a link to its parent
    /// and a child list that is created only when needed.
    /// </summary>
    public class TreeItem : ListViewItem, ICollection<TreeItem>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeItem parent;
        /// <summary>
        /// Stays null until the first Add, so every member below treats null as an empty
        /// collection.
        /// </summary>
        private List<TreeItem> children;

        /// <summary>
        /// Получает родителя элемента.
        /// </summary>
        public TreeItem GetParent()
        {
            return parent;
        }
        /// <summary>
        /// Sets the parent of the item.
        /// </summary>
        private void SetParent(TreeItem value)
        {
            parent = value;
        }
        /// <summary>
        /// Получает список дочерних элементов текущего элемента.
        /// </summary>
        /// <value>
        /// Список дочерних элементов текущего элемента.
        /// </value>
        private List<TreeItem> GetChildren()
        {
            // Creating the list here on first use means items that never get children hold no
            // list.
            if (children == null)
            {
                children = new List<TreeItem>();
            }

            return children;
        }

        /// <summary>
        /// Значение, указывающее, будут ли дочерние элементы показаны при следующем переключении узла.
        /// </summary>
        public bool Expanded = true;

        public TreeItem(string text) : base(text)
        {
        }
        public void Add(TreeItem item)
        {
            // If this item's IndentCount is anything other than 1, its image becomes index 1
            // before the child is attached; an item at indent 1 keeps its current image.
            if (IndentCount != 1)
            {
                ImageIndex = 1;
            }

            item.SetParent(this);
            // Each call adds three more leading spaces, so a child with text "Leaf" becomes "
            // Leaf".
            item.Text = "   " + item.Text;

            // No duplicate check is made, so the same item can appear in the list more than once.
            GetChildren().Add(item);
        }

        /// <summary>
        /// Only the child list is emptied; the removed children keep their parent reference.
        /// </summary>
        public void Clear()
        {
            if (children != null)
            {
                children.Clear();
            }
        }

        public bool Contains(TreeItem item)
        {
            return children != null && children.Contains(item);
        }

        public void CopyTo(TreeItem[] array, int arrayIndex)
        {
            if (children != null)
            {
                children.CopyTo(array, arrayIndex);
            }
        }

        /// <summary>
        /// Reports zero for an item that has never had a child.
        /// </summary>
        public int Count
        {
            get
            {
                if (children != null)
                {
                    return children.Count;
                }
                else
                    return 0;
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Returns false both when no list exists yet and when the item is not among the children.
        /// </summary>
        public bool Remove(TreeItem item)
        {
            if (children != null)
            {
                return children.Remove(item);
            }
            else
                return false;
        }

        /// <summary>
        /// When no child list exists, this returns null rather than an empty enumerator.
        /// </summary>
        public IEnumerator<TreeItem> GetEnumerator()
        {
            if (children != null)
            {
                return (IEnumerator<TreeItem>)children.GetEnumerator();
            }
            else
                return null;
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            if (children != null)
            {
                return (System.Collections.IEnumerator)children.GetEnumerator();
            }
            else
                return null;
        }
    }
}

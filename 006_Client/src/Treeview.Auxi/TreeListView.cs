/*
 * Shows a hierarchy inside a flat ListView. A parent row's children are inserted directly beneath
 * it or removed from the Items list, so expanding and collapsing are list edits. Mouse clicks and
 * the Left and Right keys all lead to ToggleExpansion, which also swaps row images (indexes 0 to 4
 * of one image list) to mark roots, toggled parents, middle children and last children. Each
 * parent's Expanded flag decides which edit the next toggle performs, and it is flipped after that
 * edit completes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using TreeItem = TreeNodes.TreeItem;

namespace TreeListControls
{
    /// <summary>
    /// Вид иерархического списка.
    /// </summary>
    public class TreeListView : ListView
    {
        /// <summary>
        /// Assigned to both SmallImageList and LargeImageList, so every ImageIndex set here refers
        /// to this list whatever the view.
        /// </summary>
        private System.Windows.Forms.ImageList imgTreeView;
        /// <summary>
        /// Created in InitializeComponent as the owner of imgTreeView, so disposing it releases the
        /// image list.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Инициализация нового экземпляра класса <see cref="TreeListView"/>.
        /// </summary>
        public TreeListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Добавляет корневой элемент дерева.
        /// </summary>
        public TreeItem AddItem(string text)
        {
            var item = new TreeItem(text);
            // Index 0 marks a root row until ToggleExpansion replaces it.
            item.ImageIndex = 0;

            // Items.Add returns the item it was given, so the cast yields the TreeItem created
            // above.
            return (TreeItem)Items.Add(item);
        }

        /// <summary>
        /// Срабатывает при щелчке кнопкой мыши.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            HandleMouseClick(e);
        }
        /// <summary>
        /// Срабатывает при двойном щелчке кнопкой мыши.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            // A double click reaches the same handler, and its Clicks count above 1 lets it toggle
            // from anywhere on the row.
            HandleMouseClick(e);
        }
        private void HandleMouseClick(MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    var item = (TreeItem)GetItemAt(e.X, e.Y);

                    if (item != null)
                    {
                        // The 16-pixel hit band shifts right with depth: IndentCount 2 gives left
                        // 32 and right 48, so a single click at X 40 toggles, while X 60 toggles
                        // only on a double click.
                        var left = item.IndentCount * 16;
                        var right = left + 16;
                        if (!(e.X < left || e.X > right) || e.Clicks > 1)
                        {
                            ToggleExpansion(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors such as a row that fails the TreeItem cast are shown to the user instead
                // of escaping the mouse event.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void ToggleExpansion(TreeItem item)
        {
            // Rows without children are never edited; a childless root only has its image reset to
            // 0.
            if (item.Count > 0)
            {
                BeginUpdate();

                // The old cursor is kept so that the finally block restores it and calls EndUpdate
                // even if an insert or removal throws.
                Cursor oldCursor = Cursor;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    if (item.Expanded)
                    {
                        item.ImageIndex = 2;
                        int offset = 0;
                        foreach (TreeItem child in item)
                        {
                            // Each child goes at parent index + offset + 1, keeping enumeration
                            // order directly under the parent: a parent at 5 with three children
                            // puts them at 6, 7 and 8, and only the third, where offset equals
                            // Count, gets image 4.
                            Items.Insert(item.Index + offset++ + 1, child);
                            if (item.Count == offset)
                            {
                                child.ImageIndex = 4;
                            }
                            else
                            {
                                child.ImageIndex = 3;
                            }
                        }
                    }
                    else
                    {
                        item.ImageIndex = 1;
                        foreach (TreeItem child in item)
                        {
                            // Each child's Index is read just before its removal, so earlier
                            // removals shifting the list do not misplace later ones.
                            Items.RemoveAt(child.Index);
                        }
                    }
                }
                finally
                {
                    Cursor = oldCursor;
                    EndUpdate();
                }
                // This is outside the finally block, so the flag flips only when the list edits
                // finished without throwing.
                item.Expanded = !item.Expanded;
            }
            else if (item.GetParent() == null)
            {
                item.ImageIndex = 0;
            }
        }
        /// <summary>
        /// Обрабатывает нажатия клавиш влево и вправо.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                    if (SelectedItems.Count > 0)
                    {
                        var item = (TreeItem)SelectedItems[0];
                        if (item != null)
                        {
                            if (keyData == Keys.Left)
                            {
                                // Left on a parent whose flag is false runs the toggle, which
                                // removes its children; otherwise selection and focus move up to
                                // the parent row.
                                if (item.Count > 0 && !item.Expanded)
                                {
                                    ToggleExpansion(item);
                                }
                                else if (item.GetParent() != null)
                                {
                                    item.GetParent().Selected = true;
                                    item.GetParent().Focused = true;
                                    Select();
                                }
                            }
                            else if (item.Count > 0)
                            {
                                // Right with the flag true inserts the children; with it false
                                // they are already listed, so the first child is selected instead,
                                // and the break stops after one.
                                if (item.Expanded)
                                {
                                    ToggleExpansion(item);
                                }
                                else
                                {
                                    foreach (TreeItem child in item)
                                    {
                                        child.Selected = true;
                                        child.Focused = true;
                                        Select();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            // The key still reaches the base ListView, so its own arrow handling runs after the
            // handling above.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Освобождает используемые ресурсы.
        /// </summary>
        /// <param name="disposing">Истина, если управляемые ресурсы должны быть удалены.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed disposal path releases the container; the base class is disposed
            // either way.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeListView));
            this.imgTreeView = new System.Windows.Forms.ImageList(this.components);

            this.SuspendLayout();
            // 
            // imgTreeView
            // 
            this.imgTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeListViewImageList.ImageStream")));
            this.imgTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTreeView.Images.SetKeyName(0, "Empty.ico");
            this.imgTreeView.Images.SetKeyName(1, "Collapsed.ico");
            this.imgTreeView.Images.SetKeyName(2, "Expanded.ico");
            this.imgTreeView.Images.SetKeyName(3, "Middle.ico");
            this.imgTreeView.Images.SetKeyName(4, "Last.ico");
            this.LargeImageList = this.imgTreeView;
            this.SmallImageList = this.imgTreeView;
            this.ResumeLayout(false);
        }
        #endregion
    }
}

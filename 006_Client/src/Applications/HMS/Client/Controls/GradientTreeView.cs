/*
 * Paints a TreeView entirely by hand and replaces its native label editing and tooltips with its
 * own. Roots and any node with children are drawn as gradient group headers with an expand or
 * collapse glyph and a bold label. Other nodes are drawn as flat items, and TooltipNode items are
 * drawn greyed out. OnBeforeLabelEdit always cancels the native edit and instead shows the
 * embedded editor TextBox over a TooltipNode; EndEdit hides it, writing the text back only on
 * Return. OnMouseMove rebuilds the ToolTip whenever the pointer reaches a different TooltipNode.
 * The editor, toolTip, hoverNode and boldFont fields are created in the constructor in the
 * designer half.
 */
namespace TreeViewControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    [ToolboxBitmap("ToolBoxBmp.bmp")]
    [ToolboxItem(true)]
    public partial class GradientTreeView : TreeView
    {
        /// <summary>
        /// Window style bit added in CreateParams so the native control shows none of its own
        /// tooltips, leaving OnMouseMove's ToolTip as the one used.
        /// </summary>
        private const int TVS_NOTOOLTIPS = 0x80;

        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                cp.Style = cp.Style | TVS_NOTOOLTIPS;
                return cp;
            }
        }

        /// <summary>
        /// The row is shrunk by one pixel at the top and three in height, leaving a gap between
        /// headers. Width is reduced by 1 because DrawRectangle covers Width+1 pixels. For e.Bounds
        /// at Y=40 with height 20, bounds becomes Y=41 with height 17 and Bottom 58. The separator
        /// line then lands at y=56 and the label at y=43.
        /// </summary>
        private void DrawGroupNode(DrawTreeNodeEventArgs e) {
            Rectangle bounds = e.Bounds;
            bounds.Y += 1;
            bounds.Width -= 1;
            bounds.Height -= 3;
            // A Marked or Selected header gets a flat fill and a blue border; any other header
            // gets a gradient and a separator line.
            if ((e.State & TreeNodeStates.Marked) == TreeNodeStates.Marked || (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected) {
                Brush fillBrush = new SolidBrush(Color.FromArgb(225, 230, 232));
                try {
                    e.Graphics.FillRectangle(fillBrush, bounds);
                } finally {
                    if (fillBrush != null)
                        fillBrush.Dispose();
                }
                Pen borderPen = new Pen(Color.FromArgb(49, 106, 197));
                try {
                    e.Graphics.DrawRectangle(borderPen, bounds);
                } finally {
                    if (borderPen != null)
                        borderPen.Dispose();
                }
            } else {
                // The gradient is sized to the unshrunk e.Bounds, so its full colour range spans
                // the whole row even though only the shrunk area is filled.
                LinearGradientBrush gradientBrush = new LinearGradientBrush(e.Bounds, Color.FromArgb(221, 220, 203), Color.FromArgb(196, 193, 176), LinearGradientMode.Vertical);
                try {
                    e.Graphics.FillRectangle(gradientBrush, bounds);
                } finally {
                    if (gradientBrush != null)
                        gradientBrush.Dispose();
                }
                Pen linePen = new Pen(BackColor);
                try {
                    // Drawn in the control's BackColor, this line splits the header from the next
                    // row.
                    e.Graphics.DrawLine(linePen, 0, bounds.Bottom - 2, bounds.Width, bounds.Bottom - 2);
                } finally {
                    if (linePen != null)
                        linePen.Dispose();
                }
            }

            if (e.Node.IsExpanded) {
                e.Graphics.DrawImage(Properties.Resources.Expanded, new Point(bounds.Left + 3, bounds.Top + 4));
            }
            else
            {
                e.Graphics.DrawImage(Properties.Resources.Collapsed, new Point(bounds.Left + 3, bounds.Top + 4));
            }
            // Moves the label 16 pixels right and 2 down from the shrunk corner, past the glyph
            // drawn at Left+3.
            bounds.Offset(16, 2);
            e.Graphics.DrawString(e.Node.Text, boldFont, Brushes.Black, bounds.Location);
        }

        /// <summary>
        /// Handles leaf nodes, with a border kept inside the row by the Width and Height reduction.
        /// TooltipNode leaves skip selection styling and get a disabled image and disabled text on
        /// the control background.
        /// </summary>
        private void DrawItemNode(DrawTreeNodeEventArgs e) {
            Rectangle bounds = e.Bounds;
            bounds.Width -= 1;
            bounds.Height -= 1;
            if (!(e.Node is TooltipNode)) {
                if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected) {
                    Brush selectedBrush = new SolidBrush(Color.FromArgb(225, 230, 232));
                    try {
                        e.Graphics.FillRectangle(selectedBrush, bounds);
                    } finally {
                        if (selectedBrush != null)
                            selectedBrush.Dispose();
                    }
                    e.Graphics.DrawRectangle(SystemPens.Highlight, bounds);
                } else {
                    // A node BackColor of Color.Empty falls back to the control's BackColor. This
                    // fill covers the unshrunk e.Bounds.
                    Brush backBrush = new SolidBrush(e.Node.BackColor.Equals(Color.Empty) ? BackColor : e.Node.BackColor);
                    try {
                        e.Graphics.FillRectangle(backBrush, e.Bounds);
                    } finally {
                        if (backBrush != null)
                            backBrush.Dispose();
                    }
                }
                // The text starts 20 pixels in, leaving room for the image drawn at Left+3.
                bounds.Offset(20, 3);
                if (e.Node.ForeColor.Equals(Color.Empty)) {
                    SolidBrush textBrush = new SolidBrush(ForeColor);
                    try {
                        e.Graphics.DrawString(e.Node.Text, Font, textBrush, bounds.Location);
                    } finally {
                        if (textBrush != null)
                            textBrush.Dispose();
                    }
                } else {
                    SolidBrush nodeTextBrush = new SolidBrush(e.Node.ForeColor);
                    try {
                        e.Graphics.DrawString(e.Node.Text, Font, nodeTextBrush, bounds.Location);
                    } finally {
                        if (nodeTextBrush != null)
                            nodeTextBrush.Dispose();
                    }
                }
                // The image is drawn only for an index in [0, Count). The default -1, or 3 with
                // three images, is skipped.
                if (ImageList != null && e.Node.ImageIndex < ImageList.Images.Count && !(e.Node.ImageIndex < 0)) {
                    e.Graphics.DrawImage(ImageList.Images[e.Node.ImageIndex], new Point(e.Bounds.Left + 3, e.Bounds.Top + 2));
                }
            } else {
                Brush backBrush = new SolidBrush(BackColor);
                try {
                    e.Graphics.FillRectangle(backBrush, e.Bounds);
                } finally {
                    if (backBrush != null)
                        backBrush.Dispose();
                }
                if (ImageList != null && e.Node.ImageIndex < ImageList.Images.Count && e.Node.ImageIndex > -1) {
                    ControlPaint.DrawImageDisabled(e.Graphics, ImageList.Images[e.Node.ImageIndex], e.Bounds.Left + 3, e.Bounds.Top + 2, BackColor);
                }
                bounds.Offset(20, 3);
                ControlPaint.DrawStringDisabled(e.Graphics, e.Node.Text, Font, e.Node.BackColor, bounds, new StringFormat());
            }
        }

        /// <summary>
        /// editor.Tag holds the TooltipNode being edited and is null when no edit is active. Text
        /// is written back only when commit is true and a node is held. The editor is always hidden
        /// and the control repainted. If a second call follows, such as Leave after Return, it
        /// finds Tag null and only hides the editor and repaints.
        /// </summary>
        private void EndEdit(bool commit) {
            if (commit && editor.Tag != null) {
                (editor.Tag as TooltipNode).Text = editor.Text;
            }
            editor.Visible = false;
            if (editor.Tag != null) {
                (editor.Tag as TooltipNode).IsHot = false;
                editor.Tag = null;
            }
            Invalidate();
        }

        private void OnEditorLeave(object sender, EventArgs e) {
            EndEdit(false);
        }

        /// <summary>
        /// Escape discards the edit and Return commits it. Other keys leave the editor open.
        /// </summary>
        private void OnEditorKeyUp(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Escape:
                    EndEdit(false);
                    break;
                case Keys.Return:
                    EndEdit(true);
                    break;
            }
        }
        /// <summary>
        /// A root with no children still counts as a group and is drawn as a header.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e) {
            if (e.Node.Level == 0 || e.Node.Nodes.Count > 0) {
                DrawGroupNode(e);
            } else {
                DrawItemNode(e);
            }
        }
        /// <summary>
        /// Clicks on the PlusMinus area are left to the base handler. Any other click on a node
        /// selects it, and on a root it also toggles expansion. base.OnMouseDown runs after this in
        /// every case.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) {
            TreeViewHitTestInfo info = HitTest(e.X, e.Y);
            if (info.Node != null && info.Location != TreeViewHitTestLocations.PlusMinus) {
                SelectedNode = info.Node;
                if (info.Node.Level == 0) {
                    if (info.Node.IsExpanded) {
                        info.Node.Collapse();
                    } else {
                        info.Node.Expand();
                    }
                }
            }
            base.OnMouseDown(e);
        }
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            // A non-TooltipNode, empty space, or the node already hovered changes nothing. The
            // tooltip is rebuilt only on reaching a different TooltipNode.
            TooltipNode node = GetNodeAt(e.X, e.Y) as TooltipNode;
            if (node == null || hoverNode == node) {
            } else if (string.Equals(node.ToolTipText, string.Empty)) {
                hoverNode = node;
                if (toolTip != null) {
                    toolTip.Dispose();
                    toolTip = null;
                }
            } else {
                hoverNode = node;
                String title = node.Name;
                String text = node.ToolTipText;
                if (toolTip != null && toolTip.Active) {
                    toolTip.Dispose();
                    toolTip = null;
                }
                // Each hovered node gets a fresh ToolTip, titled with the node's Name rather than
                // its Text.
                toolTip = new ToolTip();
                toolTip.ToolTipTitle = title;
                toolTip.SetToolTip(this, text);
                toolTip.ShowAlways = true;
            }
        }
        /// <summary>
        /// The native edit is cancelled for every node. Only a TooltipNode with ShowToolTip true
        /// opens the editor, placed at x=22 and 3 pixels below the node's top.
        /// </summary>
        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e) {
            e.CancelEdit = true;
            if (e.Node is TooltipNode && (e.Node as TooltipNode).ShowToolTip) {
                (e.Node as TooltipNode).IsHot = true;
                editor.Bounds = new Rectangle(22, e.Node.Bounds.Top + 3, e.Node.Bounds.Width, e.Node.Bounds.Height + 4);
                editor.Text = e.Node.Text;
                editor.Visible = true;
                editor.Tag = e.Node;
                editor.Focus();
                editor.SelectAll();
            }
        }
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e) {
            base.OnBeforeSelect(e);
        }

        /// <summary>
        /// The new ToolTipText hides TreeNode.ToolTipText. A value set through a TooltipNode
        /// reference is therefore not seen through a plain TreeNode reference. New nodes start with
        /// empty text, IsHot false and ShowToolTip true.
        /// </summary>
        public class TooltipNode : TreeNode
        {
            string toolTipText;
            bool isHot;
            bool showToolTip;

            public new string ToolTipText
            {
                get { return toolTipText; }
                set { toolTipText = value; }
            }

            public bool IsHot
            {
                get { return isHot; }
                set { isHot = value; }
            }

            public bool ShowToolTip
            {
                get { return showToolTip; }
                set { showToolTip = value; }
            }

            public TooltipNode()
            {
                toolTipText = string.Empty;
                isHot = false;
                showToolTip = true;
            }
        }

        private System.Windows.Forms.TextBox editor;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Last TooltipNode the pointer moved onto. It is not cleared when the pointer leaves, so
        /// re-entering that node does not rebuild the tooltip.
        /// </summary>
        private System.Windows.Forms.TreeNode hoverNode;
        private System.Drawing.Font boldFont;

    }
}

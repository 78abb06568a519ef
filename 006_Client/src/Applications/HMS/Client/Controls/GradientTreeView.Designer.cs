namespace TreeViewControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class GradientTreeView
    {
        private System.ComponentModel.IContainer components = null;

        public GradientTreeView() {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.EnableNotifyMessage, true);

            boldFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold,
                GraphicsUnit.Point, (byte) (0));

            ShowLines = false;
            LabelEdit = true;
            FullRowSelect = true;
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            hoverNode = null;
            toolTip = new ToolTip();

            editor = new TextBox();
            editor.BorderStyle = BorderStyle.None;
            editor.Visible = false;
            editor.Leave += new EventHandler(OnEditorLeave);
            editor.KeyUp += new KeyEventHandler(OnEditorKeyUp);
            Controls.Add(editor);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.HideSelection = false;
            this.LabelEdit = true;
            this.Name = "ToolBox1";
            this.ShowLines = false;
            this.ShowNodeToolTips = true;
            this.ShowPlusMinus = false;
            this.ShowRootLines = false;
            this.Size = new System.Drawing.Size(171, 256);
            this.ResumeLayout(false);
        }
    }
}

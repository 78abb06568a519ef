using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using App.Shared;

namespace App.Tabs
{
    /// <summary>
    /// displays tab control whose pages get a gradient banner
    /// </summary>
    public class GradientTabControl : System.Windows.Forms.TabControl
    {
        /// <summary>
        /// Builds the banners once at creation, before either gradient colour has been set.
        /// </summary>
        public GradientTabControl()
        {
            InitializeComponent();
            UpdateBanner();
        }

        ///<summary>
        ///Fire OnPaint.
        ///</summary>
        ///<param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            UpdateBanner();
        }

        /// <summary>
        /// update banner image
        /// </summary>
        private void UpdateBanner()
        {
            IEnumerator pages = this.TabPages.GetEnumerator();
            try
            {
                while (pages.MoveNext())
                {
                    TabPage o = (TabPage)pages.Current;

                    // A page with zero width or height makes the brush or the Bitmap constructor
                    // throw.
                    LinearGradientBrush lgb =
                        new LinearGradientBrush(new Point(0, 0), new Point(o.Width, o.Height),
                        this.GradientStart, this.GradientEnd);

                    Bitmap bm = new Bitmap(o.Width, o.Height);
                    Graphics g = Graphics.FromImage(bm);

                    g.FillRectangle(lgb, new Rectangle(0, 0, o.Width, o.Height));
                    g.Dispose();
                    lgb.Dispose();

                    // The old background is disposed only after the new one is assigned, so each
                    // rebuild does not leave one bitmap per page behind.
                    Image previous = o.BackgroundImage;
                    o.BackgroundImage = bm;
                    if (previous != null && previous != bm)
                        previous.Dispose();
                    o.BackgroundImageLayout = ImageLayout.Stretch;
                }
            }
            finally
            {
                // Disposes the enumerator as foreach would, even when a page throws.
                IDisposable disposable = pages as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        /// <summary>
        /// get/set color to start gradient transition
        /// </summary>
        public Color GradientStart
        {
            get { return m_gradientStart; }
            // Setting either colour rebuilds every page's banner immediately.
            set
            {
                m_gradientStart = value;
                UpdateBanner();
            }
        }
        private Color m_gradientStart;

        /// <summary>
        /// get/set color to end gradient transition
        /// </summary>
        public Color GradientEnd
        {
            get { return m_gradientEnd; }
            set
            {
                m_gradientEnd = value;
                UpdateBanner();
            }
        }
        private Color m_gradientEnd;

        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
               components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.SelectedIndexChanged += (new System.EventHandler(this.DrawTick));
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Switching tabs rebuilds the banners.
        /// </summary>
        private void DrawTick(object sender, EventArgs e)
        {
            UpdateBanner();
        }
    }
}

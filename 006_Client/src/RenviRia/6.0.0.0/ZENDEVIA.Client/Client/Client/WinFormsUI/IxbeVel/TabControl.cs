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
        public GradientTabControl()
        {
            SingletonHolder0024.f0f8939d6f8444432bfa1d3e343dd4700(this);
            SingletonHolder0024.fb4610546e7de4d3790cfd4a71801b83e(this);
        }

        ///<summary>
        ///Fire OnPaint.
        ///</summary>
        ///<param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            SingletonHolder0024.fb4610546e7de4d3790cfd4a71801b83e(this);
        }

        /// <summary>
        /// update banner image
        /// </summary>
        private void UpdateBanner()
        {
            IEnumerator pages = SingletonHolder075.f5f44a74aa9cf4d94b0cfcb5330bd1120(SingletonHolder1044.fe9226e35398246048277e1297388f896(this));
            try
            {
                while (SingletonHolder0494.f618f99f722794634a8b9182a5ceab8ac(pages))
                {
                    TabPage o = (TabPage)SingletonHolder0974.f977b50ee6a6c43d19b5789d57eeecce8(pages);

                    LinearGradientBrush lgb =
                        new LinearGradientBrush(new Point(0, 0), new Point(SingletonHolder1454.f22a4b199e1f74684a457e633bef00765(o), SingletonHolder1454.fc120ba2e358941309c5d09ce9e61f4bc(o)),
                        SingletonHolder172.ff73cec756ea04255967bdd23d88dc29d(this), SingletonHolder172.f867a5e5148094383831eb2ca7bfba663(this));

                    Bitmap bm = new Bitmap(SingletonHolder1454.f22a4b199e1f74684a457e633bef00765(o), SingletonHolder1454.fc120ba2e358941309c5d09ce9e61f4bc(o));
                    Graphics g = SingletonHolder1124.fe91f938376764c5c83cb82110f31a069(bm);

                    SingletonHolder118.f99606b7ee13344d6909a0800c15bbb5d(g, lgb, new Rectangle(0, 0, SingletonHolder1454.f22a4b199e1f74684a457e633bef00765(o), SingletonHolder1454.fc120ba2e358941309c5d09ce9e61f4bc(o)));
                    g.Dispose();
                    lgb.Dispose();

                    Image previous = o.BackgroundImage;
                    SingletonHolder0904.f3bbeb7e67eb44419a5056023952445ad(o, bm);
                    if (previous != null && previous != bm)
                        previous.Dispose();
                    SingletonHolder0754.f19f28194408b4ee691075f5eb8316b72(o, ImageLayout.Stretch);
                }
            }
            finally
            {
                IDisposable disposable = pages as IDisposable;
                if (disposable != null)
                    SingletonHolder1544.f0926538d39f04d5a81733dfb30e67a4c(disposable);
            }
        }

        /// <summary>
        /// get/set color to start gradient transition
        /// </summary>
        public Color GradientStart
        {
            get { return m_gradientStart; }
            set
            {
                m_gradientStart = value;
                SingletonHolder0024.fb4610546e7de4d3790cfd4a71801b83e(this);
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
                SingletonHolder0024.fb4610546e7de4d3790cfd4a71801b83e(this);
            }
        }
        private Color m_gradientEnd;

        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
               SingletonHolder1544.f0926538d39f04d5a81733dfb30e67a4c(components);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SingletonHolder1023.f6a115238826e48b5923e6315856f5dc2(this);
            SingletonHolder1493.f2bc67c8c36ee45248649fb9bdfaf87df(this, new System.EventHandler(this.DrawTick));
            SingletonHolder0952.f9696b3f78fb74c32bc4a8145dd7b5f57(this, false);
        }

        private void DrawTick(object sender, EventArgs e)
        {
            SingletonHolder0024.fb4610546e7de4d3790cfd4a71801b83e(this);
        }
    }
}

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

// Holders of the controls of the client (006's GradientTabControl): each member stands for the call it is named after.
namespace App.Shared
{
    public static partial class SingletonHolder0494 { public static bool f618f99f722794634a8b9182a5ceab8ac(IEnumerator e) => e.MoveNext(); }
    public static partial class SingletonHolder075 { public static IEnumerator f5f44a74aa9cf4d94b0cfcb5330bd1120(TabControl.TabPageCollection pages) => pages.GetEnumerator(); }
    public static partial class SingletonHolder0754 { public static void f19f28194408b4ee691075f5eb8316b72(TabPage page, ImageLayout layout) => page.BackgroundImageLayout = layout; }
    public static partial class SingletonHolder0904 { public static void f3bbeb7e67eb44419a5056023952445ad(TabPage page, Bitmap image) => page.BackgroundImage = image; }
    public static partial class SingletonHolder0952 { public static void f9696b3f78fb74c32bc4a8145dd7b5f57(Control control, bool performLayout) => control.ResumeLayout(performLayout); }
    public static partial class SingletonHolder0974 { public static object f977b50ee6a6c43d19b5789d57eeecce8(IEnumerator e) => e.Current; }
    public static partial class SingletonHolder1023 { public static void f6a115238826e48b5923e6315856f5dc2(Control control) => control.SuspendLayout(); }
    public static partial class SingletonHolder1044 { public static TabControl.TabPageCollection fe9226e35398246048277e1297388f896(TabControl control) => control.TabPages; }
    public static partial class SingletonHolder1124 { public static Graphics fe91f938376764c5c83cb82110f31a069(Image image) => Graphics.FromImage(image); }
    public static partial class SingletonHolder118 { public static void f99606b7ee13344d6909a0800c15bbb5d(Graphics g, Brush brush, Rectangle rectangle) => g.FillRectangle(brush, rectangle); }
    public static partial class SingletonHolder1454
    {
        public static int f22a4b199e1f74684a457e633bef00765(TabPage page) => page.Width;
        public static int fc120ba2e358941309c5d09ce9e61f4bc(TabPage page) => page.Height;
    }
    public static partial class SingletonHolder1493 { public static void f2bc67c8c36ee45248649fb9bdfaf87df(TabControl control, EventHandler handler) => control.SelectedIndexChanged += handler; }
    public static partial class SingletonHolder1544 { public static void f0926538d39f04d5a81733dfb30e67a4c(IDisposable disposable) => disposable.Dispose(); }
}

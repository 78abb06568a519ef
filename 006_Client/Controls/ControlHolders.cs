using System.Drawing;
using System.Reflection;
using System.Resources;
using App.Tabs;

// Holders over 006's own controls: each member stands for the call it is named after (a private method of the control
// is reached through its metadata, as a delegate binder reaches it).
namespace App.Shared
{
    public static partial class SingletonHolder0024
    {
        public static void f0f8939d6f8444432bfa1d3e343dd4700(GradientTabControl control) => Private(control, "InitializeComponent");
        public static void fb4610546e7de4d3790cfd4a71801b83e(GradientTabControl control) => Private(control, "UpdateBanner");

        private static void Private(GradientTabControl control, string method) => typeof(GradientTabControl).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, null);
    }
    public static partial class SingletonHolder172
    {
        public static Color ff73cec756ea04255967bdd23d88dc29d(GradientTabControl control) => control.GradientStart;
        public static Color f867a5e5148094383831eb2ca7bfba663(GradientTabControl control) => control.GradientEnd;
    }
}

namespace TreeViewControls.Properties
{
    /// <summary>The pictures of GradientTreeView (a resource class of their own): the marks of a group node.</summary>
    internal static class Resources
    {
        private static readonly ResourceManager manager = new ResourceManager("TreeViewControls.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap Expanded => (Bitmap)manager.GetObject("Expanded");
        internal static Bitmap Collapsed => (Bitmap)manager.GetObject("Collapsed");
    }
}

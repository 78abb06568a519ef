using System.Drawing;
using System.Resources;

namespace TreeViewControls.Properties
{
    /// <summary>The pictures of GradientTreeView (a resource class of their own): the marks of a group node.</summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must equal the embedded resource name. GetObject returns null for a
        /// missing entry, and the cast passes that null on.
        /// </summary>
        private static readonly ResourceManager manager = new ResourceManager("TreeViewControls.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap Expanded => (Bitmap)manager.GetObject("Expanded");
        internal static Bitmap Collapsed => (Bitmap)manager.GetObject("Collapsed");
    }
}

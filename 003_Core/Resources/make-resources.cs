// Writes the placeholder resources (1x1 pictures) of ActorAddressForm and of MELSAREL.Client.Properties.Resources, and
// those of 006's DocumentSettingsForm, MainForm, TreeListView and GradientTreeView (006_Client/Resources; 006's other
// forms embed ActorAddressForm's), of 009's IxbeVel.Client.Properties.Resources and the toolbar icons of 009 (Save.ico,
// also 006's export button) and VCLib.Client (the move buttons):
//   mcs make-resources.cs -r:System.Windows.Forms -r:System.Drawing && mono make-resources.exe
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

static class MakeResources
{
    static Bitmap Pixel()
    {
        Bitmap b = new Bitmap(1, 1);
        b.SetPixel(0, 0, Color.SteelBlue);
        return b;
    }

    static ImageListStreamer Images(int count)
    {
        ImageList list = new ImageList { ImageSize = new Size(1, 1) };
        Image[] images = new Image[count];
        for (int i = 0; i < count; i++)
            list.Images.Add(images[i] = Pixel());
        // Mono's streamer of a list leaves unset the size and images that its serialization reads
        ImageListStreamer stream = list.ImageStream;
        typeof(ImageListStreamer).GetField("image_size", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(stream, list.ImageSize);
        typeof(ImageListStreamer).GetField("images", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(stream, images);
        return stream;
    }

    static void Main()
    {
        using (ResourceWriter w = new ResourceWriter("ActorAddressForm.resources"))
        {
            w.AddResource("ToolbarImages.ImageStream", Images(4));
            w.AddResource("ErrorImageList.ImageStream", Images(1));
        }
        using (ResourceWriter w = new ResourceWriter("../../006_Client/Resources/DocumentSettingsForm.resources"))
            foreach (string button in new[] { "addButton", "dellButton", "downButton", "upButton" })
                w.AddResource(button + ".Image", Pixel());
        using (ResourceWriter w = new ResourceWriter("../../006_Client/Resources/MainForm.resources"))
            w.AddResource("$this.Icon", Icon.FromHandle(Pixel().GetHicon()));
        using (ResourceWriter w = new ResourceWriter("../../006_Client/Resources/TreeListView.resources"))
            w.AddResource("TreeListViewImageList.ImageStream", Images(5));
        using (ResourceWriter w = new ResourceWriter("../../006_Client/Resources/GradientTreeView.resources"))
            foreach (string picture in new[] { "Expanded", "Collapsed" })
                w.AddResource(picture, Pixel());
        using (ResourceWriter w = new ResourceWriter("../../009_Source/Resources/Resources.resources"))
            w.AddResource("Save", Icon.FromHandle(Pixel().GetHicon()));
        foreach (string icon in new[] { "../../009_Source/Resources/Save.ico", "../../VCLib.Client/Resources/blue_up.ico", "../../VCLib.Client/Resources/blue_down.ico" })
            using (FileStream f = File.Create(icon))
                Icon.FromHandle(Pixel().GetHicon()).Save(f);
        // one resource per property of the resource class, of the property's type
        using (ResourceWriter w = new ResourceWriter("Resources.resources"))
            foreach (string line in File.ReadAllLines("../src/MELSAREL.Client/Properties/Resources.Designer.cs"))
            {
                string[] words = line.Trim().Split(' ');
                if (line.Contains("public static System.Drawing.Icon "))
                    w.AddResource(words[3], Icon.FromHandle(Pixel().GetHicon()));
                else if (line.Contains("public static System.Drawing.Bitmap "))
                    w.AddResource(words[3], Pixel());
            }
    }
}

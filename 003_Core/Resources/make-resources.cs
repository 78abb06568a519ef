// Writes the placeholder resources (1x1 pictures) of ActorAddressForm and of MELSAREL.Client.Properties.Resources:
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

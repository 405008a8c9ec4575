// Stand-in for the images, colours and image resources of the maker's library IST_Library.
// The art is missing: every image is a blank placeholder made in code.
using System.Drawing;
using System.Windows.Forms;

namespace IST_Library
{
  /// <summary>Image list of the computer tree, addressed by key.</summary>
  public class IST_Image
  {
    public ImageList List { get; }

    public IST_Image()
    {
      List = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
      foreach (string key in new[] { "Computer", "ComputerGelb", "ComputerGrün", "ComputerRot", "ComputerGruppe" })
        List.Images.Add(key, new Bitmap(16, 16));
    }
  }
}

namespace IST_Library.IST.Colors
{
  public static class Default
  {
    /// <summary>The accent colour of the forms.</summary>
    public static readonly Color bluesteel = Color.FromArgb(73, 123, 153);
  }
}

namespace IST_Library.Resources
{
  public static class Resources_Image
  {
    public static Image Check_18px { get; } = new Bitmap(18, 18);
    public static Image Close_18px { get; } = new Bitmap(18, 18);
    public static Image Question_18px { get; } = new Bitmap(18, 18);
  }
}

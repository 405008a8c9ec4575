using System.Drawing;

namespace DKI_Library
{
  public class DKI_Form
  {
    /// <summary>
    /// Start position of a form opened from the main form: centred on the main form's width,
    /// deltaY below its top edge, moved by deltaX to the right.
    /// </summary>
    public static Point Get_StartPosition(Point locationMain, int widthMain, int deltaY, int width, int deltaX)
    {
      return new Point(locationMain.X + (widthMain - width) / 2 + deltaX, locationMain.Y + deltaY);
    }
  }
}

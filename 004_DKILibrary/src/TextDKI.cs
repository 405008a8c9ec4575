/*
 * Holds the action names Einrichten and Bereinigen as string constants.
 */
namespace DKI_Library
{
  public class TextDKI
  {

    public class Aktion
    {
      public const string EINRICHTEN = "Einrichten";
      public const string BEREINIGEN = "Bereinigen";
    }


  }
}

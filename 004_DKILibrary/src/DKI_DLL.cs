/*
 * Holds the name and version parts of the DKS-SQL library as separate string constants.
 */
namespace DKI_Library
{
  public class DKI_DLL
  {
    #region DLL-Versionen

    public class VerDLL_SQL
    {
      public const string Name = "DKS-SQL";
      public const string VersionHaupt = "1";
      public const string VersionNeben = "3";
      public const string Build = "11";
    }

    #endregion DLL-Versione
  }
}

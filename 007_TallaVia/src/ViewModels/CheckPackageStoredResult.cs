/*
 * Result of asking whether a given package version is already stored on the server.
 */
namespace TallaVia.ViewModels
{
    public class CheckPackageStoredResult : ApiResult
    {
        public CheckPackageStoredResult(bool isStored) => IsStored = isStored;
        public bool IsStored { get; }
    }
}

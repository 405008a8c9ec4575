/*
 * Result carrying a job's installation configuration as raw bytes.
 */
namespace TallaVia.ViewModels
{
    public class RetrieveConfigurationFileResult : ApiResult
    {
        public RetrieveConfigurationFileResult(byte[] installConfig)
        {
            InstallConfig = installConfig;
        }

        public byte[] InstallConfig { get; }
    }

}

/*
 * Selects whether the job file gets Install or Uninstall entries for the package.
 */
namespace DALSANO.DKIDeployFiles {
    public enum DeployActions {
        Install,
        Uninstall
    }
}

// Stand-in for ClickOnce's System.Deployment.Application.ApplicationDeployment, which Mono lacks;
// compiled into the program only where the build is not on Windows. A copy started from a folder
// is not network deployed, so there is never a current deployment.
namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("The application is not network deployed."); }
        }

        public Version CurrentVersion { get; private set; }
    }
}

// Stand-in for ClickOnce (a host that can't be had here), with only what WTComm_Test calls.
// CLICKONCE_DEPLOYMENT says how the program was deployed: unset, not network deployed;
// "first-run", network deployed and this version's first run; any other value, network deployed.
namespace System.Deployment.Application {
    public sealed class ApplicationDeployment {
        private static string Deployment {
            get { return Environment.GetEnvironmentVariable("CLICKONCE_DEPLOYMENT"); }
        }

        public static bool IsNetworkDeployed {
            get { return Deployment != null; }
        }

        public static ApplicationDeployment CurrentDeployment {
            // Gives an instance even when not network deployed, whereas ClickOnce throws
            // InvalidDeploymentException there.
            get { return new ApplicationDeployment(); }
        }

        public bool IsFirstRun {
            get { return Deployment == "first-run"; }
        }
    }
}

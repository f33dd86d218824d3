/*
 * Entry point for stamping a packages version into a file: the agent provider picks a handler by
 * file type, and the call is passed on to it.
 */
using Veldevik.ExtensibilityStudio.Deployment.Files.Transactions;
using Veldevik.ExtensibilityStudio.Deployment.NuGet.Versioning.Agents;

using System.IO;

namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Versioning
{
    public class PackagesVersionApplicator
    {
        private readonly VersionApplicatorAgentProvider agentProvider = new VersionApplicatorAgentProvider();

        public void ApplyVersion(ITransactionalFileManager transactionalFileManager, FileInfo referencingFile, PackagesVersion packagesVersion)
        {
            // Throws when no agent supports the file, unlike the check below.
            agentProvider.GetAgent(referencingFile).ApplyVersion(transactionalFileManager, referencingFile, packagesVersion);
        }

        public bool IsFileChangedByApplyingVersion(FileInfo file, PackagesVersion packagesVersion)
        {
            var agent = agentProvider.TryGetAgent(file);

            // Unsupported files are reported as unchanged instead of raising an error.
            if (agent == null)
            {
                return false;
            }

            return agent.IsFileChangedByApplyingVersion(file, packagesVersion);
        }
    }
}

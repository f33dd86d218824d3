/*
 * Base for agents that stamp a packages version into the file kinds they accept. Both public
 * methods give the same ProcessLine transform to TextFileRewriter: one uses it to rewrite through
 * the transactional manager, the other only to check for changes, so the check and the rewrite see
 * the same result.
 */
using System.IO;

using Veldevik.ExtensibilityStudio.Deployment.Files;
using Veldevik.ExtensibilityStudio.Deployment.Files.Transactions;

namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Versioning.Agents
{
    internal abstract class VersionApplicatorAgent
    {
        public abstract bool IsFileSupported(FileInfo filePath);
        protected abstract string ProcessLine(string line, PackagesVersion packagesVersion);

        public virtual void ApplyVersion(ITransactionalFileManager transactionalFileManager, FileInfo file, PackagesVersion packagesVersion)
        {
            TextFileRewriter.Rewrite(transactionalFileManager, file, x => ProcessLine(x, packagesVersion));
        }

        public virtual bool IsFileChangedByApplyingVersion(FileInfo file, PackagesVersion packagesVersion)
        {
            return TextFileRewriter.CheckRewriteCouldMakeChanges(file, x => ProcessLine(x, packagesVersion));
        }
    }
}

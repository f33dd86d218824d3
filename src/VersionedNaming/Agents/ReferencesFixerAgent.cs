/*
 * Base for agents that rewrite assembly references in the file kinds they accept. Like the version
 * agents, it gives one ProcessLine transform to TextFileRewriter for both the transactional
 * rewrite and the check, so both see the same per-line result. Subclasses get the
 * VersionedNameProvider passed to the constructor, and the options reach each ProcessLine call
 * unchanged.
 */
using System.IO;

using Veldevik.ExtensibilityStudio.Deployment.Files;
using Veldevik.ExtensibilityStudio.Deployment.Files.Transactions;

namespace Veldevik.ExtensibilityStudio.Deployment.VersionedNaming.Agents
{
    internal abstract class ReferencesFixerAgent
    {
        public abstract bool IsFileSupported(FileInfo filePath);
        protected abstract string ProcessLine(string line, VersionedAssemblies versionedAssemblies, AssemblyReferencesFixerOptions options);

        protected ReferencesFixerAgent(VersionedNameProvider versionedNameProvider)
        {
            VersionedNameProvider = versionedNameProvider;
        }

        protected VersionedNameProvider VersionedNameProvider { get; }

        public virtual void FixReferences(ITransactionalFileManager transactionalFileManager, FileInfo file, VersionedAssemblies versionedAssemblies, AssemblyReferencesFixerOptions options)
        {
            TextFileRewriter.Rewrite(transactionalFileManager, file, x => ProcessLine(x, versionedAssemblies, options));
        }

        public virtual bool CheckFileContainsFixableReferences(FileInfo file, VersionedAssemblies versionedAssemblies, AssemblyReferencesFixerOptions options)
        {
            return TextFileRewriter.CheckRewriteCouldMakeChanges(file, x => ProcessLine(x, versionedAssemblies, options));
        }
    }
}

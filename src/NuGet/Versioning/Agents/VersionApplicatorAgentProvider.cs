/*
 * Picks the version agent for a file from a fixed list that here holds only the nuspec agent, so
 * only .nuspec files are supported.
 */
using System;
using System.IO;
using System.Linq;

namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Versioning.Agents
{
    internal class VersionApplicatorAgentProvider
    {
        private readonly VersionApplicatorAgent[] availableAgents;

        public VersionApplicatorAgentProvider()
        {
            availableAgents = new VersionApplicatorAgent[]
            {
                new NuspecFileAgent()
            };
        }

        public VersionApplicatorAgent GetAgent(FileInfo file)
        {
            var agent = TryGetAgent(file);

            if (agent == null)
            {
                throw new Exception($"Cannot get {nameof(VersionApplicatorAgent)} for file: {file.FullName}");
            }

            return agent;
        }

        public VersionApplicatorAgent TryGetAgent(FileInfo file)
        {
            // The first agent whose IsFileSupported accepts the file wins, so list order decides
            // ties; returns null when none accepts it, which GetAgent turns into an exception.
            return availableAgents.FirstOrDefault(x => x.IsFileSupported(file));
        }
    }
}

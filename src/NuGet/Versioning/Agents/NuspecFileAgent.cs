/*
 * Rewrites version strings in .nuspec text one line at a time, replacing only the captured version
 * text so the rest of the line stays as it was.
 */
using System.IO;
using System.Text.RegularExpressions;

namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Versioning.Agents
{
    /// <summary>
    /// Stamps the version into the package's own version element and into dependency entries whose
    /// id starts with VeldeVik.ExtensibilityStudio.
    /// </summary>
    internal class NuspecFileAgent : VersionApplicatorAgent
    {
        /// <summary>
        /// The lazy group stops at the first closing tag, so in
        /// "&lt;version&gt;1.0.0&lt;/version&gt;" it captures just "1.0.0".
        /// </summary>
        private static readonly Regex packageVersionRegex = new Regex("<version>(?<version>.*?)<\\/version>", RegexOptions.CultureInvariant);
        /// <summary>
        /// Matches only when id comes before version on the same line, and the id prefix is
        /// compared case-sensitively.
        /// </summary>
        private static readonly Regex dependencyVersionRegex = new Regex("<dependency\\s+id\\s*=\\s*\"VeldeVik\\.ExtensibilityStudio\\.\\S+\"\\s+version\\s*=\\s*\"(?<version>.*?)\"", RegexOptions.CultureInvariant);

        public override bool IsFileSupported(FileInfo file)
        {
            return Path.GetExtension(file.FullName).Equals(".nuspec", System.StringComparison.OrdinalIgnoreCase);
        }

        protected override string ProcessLine(string line, PackagesVersion packagesVersion)
        {
            // The package version pattern is tried first, so a line matching both patterns has
            // only its <version> element changed.
            var fixedLine = TryFixLine(line, packageVersionRegex, packagesVersion);

            if (fixedLine != null)
            {
                return fixedLine;
            }

            fixedLine = TryFixLine(line, dependencyVersionRegex, packagesVersion);

            if (fixedLine != null)
            {
                return fixedLine;
            }

            return line;
        }

        private string TryFixLine(string line, Regex regex, PackagesVersion packagesVersion)
        {
            var versionMatch = regex.Match(line);

            if (!versionMatch.Success)
            {
                return null;
            }

            var versionGroup = versionMatch.Groups["version"];

            return line
                .Remove(versionGroup.Index, versionGroup.Length)
                .Insert(versionGroup.Index, packagesVersion.Version.ToString(3));
        }
    }
}

/*
 * Checks the catalog built for a three-part version and in Roslyn-only mode, and the fixed UI
 * package references with their shared version.
 */
using System;
using System.Linq;

using Veldevik.ExtensibilityStudio.Deployment.NuGet.Packages;

using Xunit;

namespace Veldevik.ExtensibilityStudio.Deployment.Tests
{
    /// <summary>
    /// The package catalog and the UI package references.
    /// </summary>
    public class PackagesDataTests
    {
        /// <summary>
        /// Kept in catalog order: the full catalog should end with these three, and the Roslyn-only
        /// catalog should hold exactly them.
        /// </summary>
        private static readonly string[] roslynNames = { "Veldevik.Studio.Roslyn", "Veldevik.Studio.Roslyn.Features", "Veldevik.Studio.RoslynDependencies" };

        [Fact]
        public void GetPackagesBuildsTheWholeCatalog()
        {
            var packages = PackagesData.GetPackages("25.1.3", false);

            // Equal distinct and total counts mean no package name repeats.
            Assert.Equal(94, packages.Select(x => x.Name).Distinct().Count());
            Assert.Equal(94, packages.Length);
            // Skipping 91 of the 94 packages leaves the last three.
            Assert.Equal(roslynNames, packages.Skip(91).Select(x => x.Name));
            Assert.All(packages, x => Assert.False(x.SignAssemblies));

            var common = packages.Single(x => x.Name == "Veldevik.Studio.Common");
            // Framework is read without a null check, so every LicenseGenerator dependency of
            // Common must have a framework or the query throws when enumerated.
            var licensingTargets = common.Dependencies
                .Where(x => x.Reference.Name == "Veldevik.Studio.Common.LicenseGenerator")
                .Select(x => x.Framework.Moniker);

            Assert.Equal("25.1.3", common.Version);
            Assert.Contains(common.Files, x => x.FileName == "Veldevik.Common.v25.dll");
            Assert.Equal(TargetFrameworkSets.AllAndNetStandard2, common.TargetFrameworks);
            Assert.Equal(new[] { "netstandard2.0", "net8.0", "net9.0", "net10.0" }, licensingTargets);

            var roslynEditor = packages.Single(x => x.Name == "Veldevik.Studio.Editor.Roslyn");
            // Framework may be null here; dependencies without one are filtered out instead of
            // throwing.
            var net471Dependencies = roslynEditor.Dependencies
                .Where(x => x.Framework?.Moniker == "net471")
                .Select(x => x.Reference.Name);

            Assert.Equal(new[] { "Veldevik.Studio.Editor.Common", "Veldevik.Studio.Syntax.Parsers.Roslyn", "Veldevik.Studio.Syntax.Parsers.Xaml" }, net471Dependencies);

            foreach (var editor in packages.Where(x => x.Name.StartsWith("Veldevik.Studio.Editor.Roslyn")))
            {
                // Each target of every Roslyn editor package must have exactly three dependencies
                // whose framework equals it; calling Equals on t keeps a null Framework from being
                // dereferenced.
                Assert.All(editor.TargetFrameworks, t => Assert.Equal(3, editor.Dependencies.Count(x => t.Equals(x.Framework))));
            }
        }

        [Fact]
        public void RoslynOnlySkipsTheVersionParse()
        {
            Assert.Equal(roslynNames, PackagesData.GetPackages("25", true).Select(x => x.Name));
            // "25" is expected to fail when the full catalog is built, so passing true must avoid
            // that parse.
            Assert.ThrowsAny<ArgumentException>(() => PackagesData.GetPackages("25", false));
        }

        [Fact]
        public void GetPackageReferencesGivesTheUIPackages()
        {
            var references = PackagesData.GetPackageReferences();

            Assert.Equal(new[] { "Veldevik.UI", "Veldevik.UI.Common", "Veldevik.UI.Maui" }, references.Select(x => x.Name));
            Assert.All(references, x => Assert.Equal(PackagesData.VeldevikUIVersion, x.Version));
        }
    }
}

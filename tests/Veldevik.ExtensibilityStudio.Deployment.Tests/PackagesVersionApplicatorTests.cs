/*
 * Each test writes a small file into a temporary folder and checks IsFileChangedByApplyingVersion
 * and ApplyVersion on it, including the exceptions for an unsupported file type and a two-part
 * version.
 */
using System;
using System.IO;

using Veldevik.ExtensibilityStudio.Deployment.NuGet.Versioning;

using Xunit;

namespace Veldevik.ExtensibilityStudio.Deployment.Tests
{
    /// <summary>
    /// Version stamping of .nuspec files and its check, on files in a temporary folder.
    /// </summary>
    public class PackagesVersionApplicatorTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets a fresh folder, which
        /// Dispose then deletes along with its contents.
        /// </summary>
        private readonly DirectoryInfo folder = Directory.CreateTempSubdirectory();
        private readonly PackagesVersionApplicator applicator = new PackagesVersionApplicator();
        private readonly PackagesVersion packagesVersion = new PackagesVersion(new Version(25, 1, 3));

        public void Dispose()
        {
            folder.Delete(true);
        }

        private FileInfo WriteFile(string name, params string[] lines)
        {
            var file = new FileInfo(Path.Combine(folder.FullName, name));
            File.WriteAllLines(file.FullName, lines);
            return file;
        }

        [Fact]
        public void ApplyVersionStampsPackageAndOwnDependencyVersions()
        {
            // The test expects the mixed-case id to be stamped, while the third-party dependency
            // keeps 13.0.4.
            var file = WriteFile("a.nuspec",
                "<package>",
                "  <version>1.0.0</version>",
                "  <dependency id=\"VeldeVik.ExtensibilityStudio.Syntax\" version=\"1.0.0\" />",
                "  <dependency id=\"Newtonsoft.Json\" version=\"13.0.4\" />",
                "</package>");

            Assert.True(applicator.IsFileChangedByApplyingVersion(file, packagesVersion));

            applicator.ApplyVersion(new DiskFileManager(), file, packagesVersion);

            // ReadAllLines yields no empty last entry for a trailing line ending, so the expected
            // lines stop at "</package>".
            Assert.Equal(new[]
                {
                    "<package>",
                    "  <version>25.1.3</version>",
                    "  <dependency id=\"VeldeVik.ExtensibilityStudio.Syntax\" version=\"25.1.3\" />",
                    "  <dependency id=\"Newtonsoft.Json\" version=\"13.0.4\" />",
                    "</package>",
                },
                File.ReadAllLines(file.FullName));
            // A second stamp would change nothing, so the check now reports false.
            Assert.False(applicator.IsFileChangedByApplyingVersion(file, packagesVersion));
        }

        [Fact]
        public void UnsupportedFileThrowsOnApplyAndCountsAsUnchanged()
        {
            var file = WriteFile("a.csproj", "<Version>1.0.0</Version>");

            // Assert.Throws matches only exactly System.Exception, not a subclass; the check below
            // must return false for the same file instead of throwing.
            Assert.Throws<Exception>(() => applicator.ApplyVersion(new DiskFileManager(), file, packagesVersion));
            Assert.False(applicator.IsFileChangedByApplyingVersion(file, packagesVersion));
        }

        [Fact]
        public void TwoPartVersionThrows()
        {
            var file = WriteFile("a.nuspec", "<version>1.0.0</version>");

            // new Version(25, 1) has no build part; ThrowsAny accepts any ArgumentException
            // subclass.
            Assert.ThrowsAny<ArgumentException>(() => applicator.ApplyVersion(new DiskFileManager(), file, new PackagesVersion(new Version(25, 1))));
        }
    }
}

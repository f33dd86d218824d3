/*
 * Prints the package catalog for the version given as the first argument. Then, for each later
 * argument, it checks whether stamping that version would change the file, and rewrites it on disk
 * only when it would.
 */
using System;
using System.IO;
using System.Linq;

using Veldevik.ExtensibilityStudio.Deployment.NuGet.Packages;
using Veldevik.ExtensibilityStudio.Deployment.NuGet.Versioning;

namespace Example
{
    /// <summary>
    /// Prints the package catalog for VERSION, then stamps VERSION into each FILE that it would
    /// change. Usage: dotnet run --project example -- VERSION FILE...
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // At least one argument is required. The same string later goes to Version.Parse, so a
            // value it rejects throws before any file is touched.
            var version = args[0];

            foreach (var reference in PackagesData.GetPackageReferences())
            {
                Console.WriteLine($"reference {reference.Name} {reference.Version}");
            }

            foreach (var package in PackagesData.GetPackages(version, false))
            {
                Console.WriteLine($"package {package.Name} {package.Version}");
                Console.WriteLine($"  targets: {string.Join(", ", package.TargetFrameworks.Select(x => x.Moniker))}");
                // Empty file entries are left out of the listing.
                Console.WriteLine($"  files: {string.Join(", ", package.Files.Where(x => !x.IsEmpty).Select(x => x.FileName))}");
                // A dependency with no framework is printed as "all".
                Console.WriteLine($"  dependencies: {string.Join(", ", package.Dependencies.Select(x => $"{x.Reference.Name} ({x.Framework?.Moniker ?? "all"})"))}");
            }

            var applicator = new PackagesVersionApplicator();
            var packagesVersion = new PackagesVersion(Version.Parse(version));

            foreach (var file in args.Skip(1).Select(x => new FileInfo(x)))
            {
                // The check runs first because the tests expect it to report an unsupported file
                // as unchanged, while ApplyVersion throws on one, so such files are skipped.
                var changed = applicator.IsFileChangedByApplyingVersion(file, packagesVersion);
                Console.WriteLine($"{file.Name}: {(changed ? "changes" : "unchanged")}");

                if (changed)
                {
                    applicator.ApplyVersion(new DiskFileManager(), file, packagesVersion);
                }
            }
        }
    }
}

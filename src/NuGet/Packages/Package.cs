/*
 * Describes a package to build by extending a name-and-version reference with a description, a
 * dependency list, payload files, target frameworks and two flags. Licensing is off and assembly
 * signing is on unless the caller says otherwise. The two outer constructors turn plain references
 * into framework-tagged ones and forward to the third, which alone stores the values, keeping the
 * arrays it is given.
 */
using System.Linq;

namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Packages
{
    public class Package : PackageReference
    {
        /// <summary>
        /// Wraps every plain dependency with a null framework; a null dependencies array makes
        /// Select throw.
        /// </summary>
        public Package(string name, string version, string description, PackageReference[] dependencies, PayloadFile[] files, TargetFramework[] targetFrameworks, bool needsLicense = false, bool signAssemblies = true)
        : this(name, version, description, dependencies.Select(x => new PackageReferenceForFramework(x)).ToArray(), files, targetFrameworks, needsLicense, signAssemblies)
        { 
        }

        /// <summary>
        /// Plain dependencies come first and per-framework ones after, so two plain plus one
        /// per-framework gives three entries in that order.
        /// </summary>
        public Package(string name, string version, string description, PackageReference[] dependencies, PackageReferenceForFramework[] dependenciesPerFramework, PayloadFile[] files, TargetFramework[] targetFrameworks, bool needsLicense = false, bool signAssemblies = true)
        : this(name, version, description, dependencies.Select(x => new PackageReferenceForFramework(x)).Concat(dependenciesPerFramework).ToArray(), files, targetFrameworks, needsLicense, signAssemblies)
        { 
        }

        public Package(string name, string version, string description, PackageReferenceForFramework[] dependencies, PayloadFile[] files, TargetFramework[] targetFrameworks, bool needsLicense = false, bool signAssemblies = true)
            : base(name, version)
        {
            Description = description;
            Dependencies = dependencies;
            Files = files;
            NeedsLicense = needsLicense;
            SignAssemblies = signAssemblies;
            TargetFrameworks = targetFrameworks;
        }

        public string Description { get; }

        public PackageReferenceForFramework[] Dependencies { get; }

        public PayloadFile[] Files { get; }

        public bool NeedsLicense { get; }

        public bool SignAssemblies { get; }

        public TargetFramework[] TargetFrameworks { get; }
    }
}

/*
 * Pairs a package reference with the target framework it applies to; the framework is null when
 * the constructor omits it.
 */
namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Packages
{
    public class PackageReferenceForFramework
    {
        public PackageReferenceForFramework(PackageReference reference, TargetFramework framework = null)
        { 
            Reference = reference;
            Framework = framework;
        }

        public PackageReference Reference { get; }
        public TargetFramework Framework { get; }
    }
}

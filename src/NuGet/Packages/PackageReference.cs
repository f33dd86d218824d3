/*
 * Holds a package name and version exactly as given; Package extends it and dependency entries
 * wrap it.
 */
namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Packages
{
    public class PackageReference
    {
        public PackageReference(string name, string version)
        {
            Name = name;
            Version = version;
        }

        public string Name { get; }

        public string Version { get; }
    }
}

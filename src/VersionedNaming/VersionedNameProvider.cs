namespace Veldevik.ExtensibilityStudio.Deployment.VersionedNaming
{
    /// <summary>
    /// Provides the versioned names of assemblies.
    /// </summary>
    internal class VersionedNameProvider
    {
    }
}

namespace Veldevik.ExtensibilityStudio.Deployment.VersionedNaming
{
    /// <summary>
    /// The set of versioned assemblies whose references are fixed.
    /// </summary>
    internal class VersionedAssemblies
    {
    }
}

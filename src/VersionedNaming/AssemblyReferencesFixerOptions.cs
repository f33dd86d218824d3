namespace Veldevik.ExtensibilityStudio.Deployment.VersionedNaming
{
    /// <summary>
    /// Options for fixing versioned assembly references.
    /// </summary>
    internal class AssemblyReferencesFixerOptions
    {
    }
}

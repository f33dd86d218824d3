/*
 * Wraps the version applied to packages; the debugger shows the version itself.
 */
using System;
using System.Diagnostics;

namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Versioning
{
    [DebuggerDisplay("{Version}")]
    public class PackagesVersion
    {
        public PackagesVersion(Version version)
        {
            Version = version;
        }

        public Version Version { get; }
    }
}

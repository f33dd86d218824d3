/*
 * Predefined arrays of the shared TargetFrameworks instances, ready to pass as a package's target
 * framework list. The sets differ in which families they combine: .NET Framework 4.6.2 and 4.7.1,
 * .NET 8 to 10 with or without the Windows suffix, .NET Standard, and the .NET 10 platform
 * targets. Since they hold the same instances, an entry here and the matching TargetFrameworks
 * field are the same object.
 */
namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Packages
{
    public static class TargetFrameworkSets
    {

        /// <summary>
        /// Uses the -windows monikers for .NET 8 to 10, where All below uses the plain ones; both
        /// begin with the same two .NET Framework entries.
        /// </summary>
        public static readonly TargetFramework[] AllWindows = new[] { TargetFrameworks.DotNet4_62, TargetFrameworks.DotNet4_71, TargetFrameworks.DotNetCore8_0_Windows, TargetFrameworks.DotNetCore9_0_Windows, TargetFrameworks.DotNetCore10_0_Windows };

        public static readonly TargetFramework[] All = new[] { TargetFrameworks.DotNet4_62, TargetFrameworks.DotNet4_71, TargetFrameworks.DotNetCore8_0, TargetFrameworks.DotNetCore9_0, TargetFrameworks.DotNetCore10_0 };

        public static readonly TargetFramework[] AllFx = new[] { TargetFrameworks.DotNet4_62, TargetFrameworks.DotNet4_71 };

        /// <summary>
        /// All with netstandard2.0 added at the front; the next set also adds netstandard2.1 after
        /// it.
        /// </summary>
        public static readonly TargetFramework[] AllAndNetStandard2 = new[] { TargetFrameworks.NetStandard2_0, TargetFrameworks.DotNet4_62, TargetFrameworks.DotNet4_71, TargetFrameworks.DotNetCore8_0, TargetFrameworks.DotNetCore9_0, TargetFrameworks.DotNetCore10_0 };

        public static readonly TargetFramework[] AllAndAllNetStandard = new[] { TargetFrameworks.NetStandard2_0, TargetFrameworks.NetStandard2_1, TargetFrameworks.DotNet4_62, TargetFrameworks.DotNet4_71, TargetFrameworks.DotNetCore8_0, TargetFrameworks.DotNetCore9_0, TargetFrameworks.DotNetCore10_0 };

        /// <summary>
        /// Six entries: each of .NET 8, 9 and 10 appears both plain and with -windows, and these
        /// compare as different because equality goes by moniker.
        /// </summary>
        public static readonly TargetFramework[] AllDotNetCoreWindows = new[] { TargetFrameworks.DotNetCore8_0,TargetFrameworks.DotNetCore9_0, TargetFrameworks.DotNetCore10_0, TargetFrameworks.DotNetCore8_0_Windows, TargetFrameworks.DotNetCore9_0_Windows, TargetFrameworks.DotNetCore10_0_Windows };

        public static readonly TargetFramework[] AllDotNetCore = new[] { TargetFrameworks.DotNetCore8_0, TargetFrameworks.DotNetCore9_0, TargetFrameworks.DotNetCore10_0 };

        public static readonly TargetFramework[] NetStandard20 = new[] { TargetFrameworks.NetStandard2_0 };

        public static readonly TargetFramework[] NetFrameworkAndNetStandard = new[] { TargetFrameworks.NetStandard2_0, TargetFrameworks.NetStandard2_1, TargetFrameworks.DotNet4_62, TargetFrameworks.DotNet4_71 };

        public static readonly TargetFramework[] NetCoreAndNetStandard = new[] { TargetFrameworks.NetStandard2_0, TargetFrameworks.DotNetCore8_0, TargetFrameworks.DotNetCore9_0, TargetFrameworks.DotNetCore10_0 };

        public static readonly TargetFramework[] NetCore8AndNetStandard = new[] { TargetFrameworks.NetStandard2_0, TargetFrameworks.DotNetCore8_0 };

        /// <summary>
        /// Lists net471 before net462, the reverse of the order in the other sets.
        /// </summary>
        public static readonly TargetFramework[] NetCore8AndNetFrameworkAndNetStandard = new[] { TargetFrameworks.NetStandard2_0, TargetFrameworks.DotNetCore8_0, TargetFrameworks.DotNet4_71, TargetFrameworks.DotNet4_62 };

        public static readonly TargetFramework[] NetStandard20AndNetFramework471 = new[] { TargetFrameworks.NetStandard2_0, TargetFrameworks.DotNet4_71 };

        /// <summary>
        /// The .NET 10 platform targets: Mac Catalyst, iOS, Android and the Windows 10.0.19041.0
        /// moniker.
        /// </summary>
        public static readonly TargetFramework[] MAUI = new[] { TargetFrameworks.MacCatalyst10, TargetFrameworks.Ios10, TargetFrameworks.Android10, TargetFrameworks.DotNetCore10_0_Windows_10 };

        public static readonly TargetFramework[] DotNetCore8_Windows = new[] { TargetFrameworks.DotNetCore8_0_Windows };

        public static readonly TargetFramework[] NetCore8AndNetCore9 = new[] { TargetFrameworks.DotNetCore8_0, TargetFrameworks.DotNetCore9_0 };

        /// <summary>
        /// Same three entries as AllDotNetCore, held in a separate array instance.
        /// </summary>
        public static readonly TargetFramework[] NetCore8AndNetCore9AndNetCore10 = new[] { TargetFrameworks.DotNetCore8_0, TargetFrameworks.DotNetCore9_0, TargetFrameworks.DotNetCore10_0  };
    }
}

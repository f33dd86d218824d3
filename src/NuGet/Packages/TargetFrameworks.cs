/*
 * Creates one shared TargetFramework instance per framework, pairing the short moniker with a
 * longer name. TargetFrameworkSets reuses these fields. Because equality goes by moniker alone,
 * any new instance built with the same moniker compares equal to the one here.
 */
namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Packages
{
    public static class TargetFrameworks
    {

        /// <summary>
        /// Names for .NET Standard and .NET Framework begin with a dot and the product, then the
        /// version with its dots kept, so "net462" pairs with ".NETFramework4.6.2".
        /// </summary>
        public static readonly TargetFramework NetStandard2_0 = new TargetFramework("netstandard2.0", ".NETStandard2.0");

        public static readonly TargetFramework NetStandard2_1 = new TargetFramework("netstandard2.1", ".NETStandard2.1");

        public static readonly TargetFramework DotNet4_62 = new TargetFramework("net462", ".NETFramework4.6.2");

        public static readonly TargetFramework DotNet4_71 = new TargetFramework("net471", ".NETFramework4.7.1");

        /// <summary>
        /// The -windows variants reuse the plain framework's name, such as ".net8.0", so only the
        /// moniker tells them apart; MonikerWithoutPlatform maps these monikers back to the plain
        /// ones.
        /// </summary>
        public static readonly TargetFramework DotNetCore8_0_Windows = new TargetFramework("net8.0-windows", ".net8.0");

        public static readonly TargetFramework DotNetCore9_0_Windows = new TargetFramework("net9.0-windows", ".net9.0");

        public static readonly TargetFramework DotNetCore10_0_Windows = new TargetFramework("net10.0-windows", ".net10.0");

        public static readonly TargetFramework DotNetCore8_0 = new TargetFramework("net8.0", ".net8.0");

        public static readonly TargetFramework DotNetCore9_0 = new TargetFramework("net9.0", ".net9.0");

        public static readonly TargetFramework DotNetCore10_0 = new TargetFramework("net10.0", ".net10.0");

        // .NET FW 9

        public static readonly TargetFramework MacCatalyst9 = new TargetFramework("net9.0-maccatalyst", ".net9.0-maccatalyst18.0");

        public static readonly TargetFramework Ios9 = new TargetFramework("net9.0-ios", ".net9.0-ios18.0");

        public static readonly TargetFramework Android9 = new TargetFramework("net9.0-android", ".net9.0-android35.0");

        /// <summary>
        /// Here the name repeats the full moniker, Windows SDK version included, unlike the shorter
        /// -windows entries above.
        /// </summary>
        public static readonly TargetFramework DotNetCore9_0_Windows_10 = new TargetFramework("net9.0-windows10.0.19041.0", ".net9.0-windows10.0.19041.0");

        // .NET FW 10

        public static readonly TargetFramework MacCatalyst10 = new TargetFramework("net10.0-maccatalyst", ".net10.0-maccatalyst18.0");

        public static readonly TargetFramework Ios10 = new TargetFramework("net10.0-ios", ".net10.0-ios18.0");

        public static readonly TargetFramework Android10 = new TargetFramework("net10.0-android", ".net10.0-android35.0");

        public static readonly TargetFramework DotNetCore10_0_Windows_10 = new TargetFramework("net10.0-windows10.0.19041.0", ".net10.0-windows10.0.19041.0");

    }
}

/*
 * Builds an in-memory description of the Veldevik Studio NuGet packages: which package depends on
 * which, which payload files it ships, and which target framework set it targets.
 * GetPackageReferences returns the three Veldevik.UI references pinned to VeldevikUIVersion.
 * GetPackages first creates one local PackageReference per external library, then creates Package
 * objects in dependency order, each naming earlier packages or references as its dependencies. The
 * caller's version string goes onto every Package, and outside the Roslyn-only path its major
 * number also becomes the "v<major>" suffix of the versioned payload file names. Nothing is
 * cached: each call builds new objects and a new array, and every package passes signAssemblies:
 * false.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Packages
{
    /// <summary>Static class with nuget packages data.</summary>
    public static class PackagesData
    {
        /// <summary>Version of Veldevik.UI package.</summary>
        public const string VeldevikUIVersion = "1.1.0";

        /// <summary>Get package references.</summary>
        public static PackageReference[] GetPackageReferences()
        {
            // The result is a new array on each call, so a caller that changes its entries does
            // not affect the next call. All three references take the same VeldevikUIVersion.
            // Because that is a const, any assembly compiled against this class copies the value
            // into its own code and sees a new value only after it is rebuilt.
            var veldevikUI = new PackageReference("Veldevik.UI", VeldevikUIVersion);
            // GetPackages builds a reference with the same id and version as this one. It uses it
            // as a direct dependency of the VeldevikUI common package.
            var veldevikUICommon = new PackageReference("Veldevik.UI.Common", VeldevikUIVersion);
            // The MAUI reference pairs with the MAUI scripter UI and MAUI editor packages in
            // GetPackages, which list an equal reference through their own local variable.
            var veldevikUIMaui = new PackageReference("Veldevik.UI.Maui", VeldevikUIVersion);

            // The order is fixed as UI, UI.Common, UI.Maui. Any caller that reads entries by
            // position relies on this order, so new entries belong at the end.
            return new PackageReference[] { veldevikUI, veldevikUICommon, veldevikUIMaui };
        }

        /// <summary>Get packages data.</summary>
        /// <param name="version">Nuget version for VeldeVik Studio packages.</param>
        /// <param name="roslynOnly">If true will return only small package with roslyn dependencies.</param>
        public static Package[] GetPackages(string version, bool roslynOnly)
        {
#pragma warning disable
            // The licensing reference never appears in a plain dependency list. It is attached
            // only through pkVeldevikCommon's per-framework list, once for each of NetStandard2_0,
            // DotNetCore8_0, DotNetCore9_0 and DotNetCore10_0.
            PackageReference prLicensing = new PackageReference("Veldevik.Studio.Common.LicenseGenerator", "1.0.0");

            // System.Reflection.Metadata is listed by pkVeldevikScripter alone. The
            // MetadataLoadContext reference on the next line goes into pkVeldevikCommon instead.
            PackageReference prReflectionMetadata = new PackageReference("System.Reflection.Metadata", "10.0.10");
            // A plain dependency of pkVeldevikCommon, alongside System.Text.Json and the registry
            // reference. It carries no framework there.
            PackageReference prReflectionMetadataLoadContext = new PackageReference("System.Reflection.MetadataLoadContext", "10.0.10");

            // System.Text.Json is listed twice: by pkVeldevikCommon and by the PowerFx parser
            // package. The PowerFx parser also lists the older System.Json reference, so it holds
            // both JSON libraries.
            PackageReference prTextJson = new PackageReference("System.Text.Json", "10.0.10");
            // System.Resources.Extensions goes into three packages: the VeldevikUI common package,
            // pkVeldevikScripter and the Roslyn syntax parser.
            PackageReference prResourcesExtensions = new PackageReference("System.Resources.Extensions", "10.0.10");
            // System.CodeDom is a dependency of pkVeldevikScripter only.
            PackageReference prCodeDom = new PackageReference("System.CodeDom", "10.0.10");
            // The dataflow reference is shared by two packages: the TypeScript debugger's runtime
            // dependency package and pkCopilotAbstractions.
            PackageReference prTasksDataFlow = new PackageReference("System.Threading.Tasks.Dataflow", "10.0.10");

            // Only the PowerFx parser package lists System.Json.
            PackageReference prSystemJson = new PackageReference("System.Json", "4.8.0");
            // This reference and the regular expressions reference on the next line are
            // dependencies of pkVeldevikScripterTSDebuggerDependencies only. That package also
            // takes Newtonsoft.Json, dataflow and WebSocket4Net.
            PackageReference prSystemNetSecurity = new PackageReference("System.Net.Security", "4.3.2");
            // Kept with a fixed version string like every external reference here. Changing it
            // affects only the TypeScript debugger's runtime dependency package.
            PackageReference prSystemTextRegularExpressions = new PackageReference("System.Text.RegularExpressions", "4.3.1");
            // The runtime-information reference is a plain dependency of pkVeldevikCommonPython.
            // Each Python-related package built on that common package has it one level down in
            // the graph, not in its own list.
            PackageReference prSystemRuntimeInteropServices = new PackageReference("System.Runtime.InteropServices.RuntimeInformation", "4.3.0");
            // The unsafe-helpers reference is listed only by the IronPython 3 scripter, next to
            // prIronPython.
            PackageReference prSystemRuntimeCompilerServicesUnsafe = new PackageReference("System.Runtime.CompilerServices.Unsafe", "6.1.2");

            // Like the licensing reference, the XML cryptography reference is attached only
            // through pkVeldevikCommon's per-framework list. It appears there for NetStandard2_0
            // and the three DotNetCore frameworks.
            PackageReference prSecCryptoXml = new PackageReference("System.Security.Cryptography.Xml", "10.0.10");

            // These three rebuild, with the same ids and the shared VeldevikUIVersion constant,
            // the references that GetPackageReferences returns. One edit to that constant
            // therefore moves both lists together.
            PackageReference prVeldevikUI = new PackageReference("Veldevik.UI", VeldevikUIVersion);
            // Veldevik.UI.Common is a direct dependency of pkVeldevikCommonVeldevikUI. Through
            // that package it sits under every VeldevikUI and MAUI package further down.
            PackageReference prVeldevikUICommon = new PackageReference("Veldevik.UI.Common", VeldevikUIVersion);
            // The MAUI reference is listed directly by pkVeldevikScripterMAUI and
            // pkVeldevikEditorMAUI.
            PackageReference prVeldevikUIMaui = new PackageReference("Veldevik.UI.Maui", VeldevikUIVersion);

            // The registry reference sits in pkVeldevikCommon's plain reference list, not in its
            // per-framework list, so no framework is attached to it there.
            PackageReference prMicrosoftWin32Registry = new PackageReference("Microsoft.Win32.Registry", "5.0.0");

            // Microsoft.CSharp is listed by two packages: the TypeScript common package and
            // pkVeldevikScripter.
            PackageReference prMicrosoftCSharp = new PackageReference("Microsoft.CSharp", "4.7.0");
            // Microsoft.VisualBasic is a dependency of the advanced syntax parsers package only.
            PackageReference prMicrosoftVisualBasic = new PackageReference("Microsoft.VisualBasic", "10.3.0");

            // The four PowerFx references share one version string and are listed together by
            // pkVeldevikSyntaxParsersPowerFx alone. If one is raised without the others, that
            // package lists mixed PowerFx versions.
            PackageReference prMicrosoftPowerFxCore = new PackageReference("Microsoft.PowerFx.Core", "1.8.1");
            PackageReference prMicrosoftPowerFxInterpreter = new PackageReference("Microsoft.PowerFx.Interpreter", "1.8.1");
            PackageReference prMicrosoftPowerFxJSON = new PackageReference("Microsoft.PowerFx.Json", "1.8.1");
            // The PowerFx language server protocol reference is separate from the OmniSharp
            // language client reference below. The PowerFx one goes only to the PowerFx parser,
            // and the OmniSharp one only to the LSP parser base.
            PackageReference prMicrosoftPowerFxLSP = new PackageReference("Microsoft.PowerFx.LanguageServerProtocol", "1.8.1");

            // The variable name aside, the id is the OmniSharp debug adapter client. It is a
            // dependency of pkVeldevikScripterDbgDapBase. Every DAP debugger package further down
            // is built on that base, directly or through the DAP Python debugger.
            PackageReference prMicrosoftDebugAdapter = new PackageReference("OmniSharp.Extensions.DebugAdapter.Client", "0.19.9");

            // Markdig.Signed is listed in two places: the LSP parser base and
            // pkCopilotAbstractions.
            PackageReference prMarkdigSigned = new PackageReference("Markdig.Signed", "1.3.2");

            // The language client reference has the same version string as the debug adapter
            // client above and is listed only by pkVeldevikSyntaxLSPBase. Every LSP language
            // parser reaches it through that base.
            PackageReference prLspClient = new PackageReference("OmniSharp.Extensions.LanguageClient", "0.19.9");

            // Both IronPython references use the id "IronPython" with different versions. The
            // IronPython 2 scripter lists this one and the IronPython 3 scripter lists the next,
            // so each scripter package names exactly one of them.
            PackageReference prIronPython2 = new PackageReference("IronPython", "2.7.12");
            // The IronPython 3 scripter pairs this reference with the unsafe-helpers reference.
            // Its debugger package reaches both through that scripter.
            PackageReference prIronPython = new PackageReference("IronPython", "3.4.2");

            // pythonnet is listed only by pkVeldevikScripterPython. The Python debugger and the
            // embedded DAP Python debugger depend on that scripter package and so have pythonnet
            // below them. The embedded Python payload package and the plain DAP Python debugger do
            // not.
            PackageReference prPythonNet = new PackageReference("pythonnet", "3.1.0");

            // System.IO.Compression is attached only for DotNet4_62 and DotNet4_71, in
            // pkVeldevikCommonPython's per-framework list. The ZipFile reference further down is a
            // different id used elsewhere.
            PackageReference prSystemIOCompression = new PackageReference("System.IO.Compression", "4.3.0");

            // WebSocket4Net is one of the five references of the TypeScript debugger's runtime
            // dependency package and is listed nowhere else.
            PackageReference prWebSocket4Net = new PackageReference("WebSocket4Net", "0.15.2");

            // Newtonsoft.Json is listed by three packages: the sourcemap package, the TypeScript
            // debugger's runtime dependency package and pkCopilotAbstractions.
            PackageReference prNewtonsoft = new PackageReference("Newtonsoft.Json", "13.0.4");

            // The two ClearScript references share a version. The TypeScript common package takes
            // the plain one for NetStandard2_0, DotNet4_62 and DotNet4_71, and the Complete one
            // for DotNetCore8_0, 9_0 and 10_0. Each listed framework thus gets one of the two,
            // never both.
            PackageReference prClearScript = new PackageReference("Microsoft.ClearScript", "7.5.1");
            PackageReference prClearScriptComplete = new PackageReference("Microsoft.ClearScript.Complete", "7.5.1");

            // The TextMate grammar and Onigwrap references go together into the TextMate syntax
            // parser package. The LSP parser base lists that package, so both sit under every LSP
            // language parser.
            PackageReference prTextMateSharp = new PackageReference("TextMateSharp.Grammars", "2.0.4");
            PackageReference prOnigwrap = new PackageReference("Onigwrap", "1.0.11");

            // This reference and the next four are debugging dependencies listed by
            // pkVeldevikScripterDbgUniversal, together with the logging abstractions reference.
            // None of them is used by any other package here.
            PackageReference prDebugShimNupkg = new PackageReference("Veldevik.Studio.Scripter.Debugger.DbgShim", "9.0.661.903");
            PackageReference prDebugSymReader = new PackageReference("Microsoft.DiaSymReader", "2.0.0");
            // Version strings of references are stored as written, prerelease-style ones included,
            // and are not checked here. Only the method's version argument is parsed, and only
            // outside the Roslyn-only path.
            PackageReference prDebugSymReaderNative = new PackageReference("Microsoft.DiaSymReader.Native", "18.8.4-beta1.26356.2");
            PackageReference prDebugRuntime = new PackageReference("Microsoft.Diagnostics.Runtime", "4.0.732401");
            // System.Formats.Asn1 is listed only by the universal debugger package.
            PackageReference prFormatsAsn1 = new PackageReference("System.Formats.Asn1", "10.0.10");

            // The 3.3.3 OpenTK and GLControl pair is attached to pkVeldevikEditorSkia only for
            // DotNet4_62 and DotNet4_71.
            PackageReference prOpenTK33 = new PackageReference("OpenTK", "3.3.3");
            PackageReference prOpenTKGLControl33 = new PackageReference("OpenTK.GLControl", "3.3.3");

            // These reuse the ids of the pair above with other versions: OpenTK 4.9.4 goes with
            // GLControl 4.0.2. The Skia editor attaches them only to the three DotNetCore Windows
            // frameworks, and the older pair only to the two DotNet4 frameworks. No framework in
            // that list therefore names two versions of one id.
            PackageReference prOpenTK49 = new PackageReference("OpenTK", "4.9.4");
            PackageReference prOpenTKGLControl49 = new PackageReference("OpenTK.GLControl", "4.0.2");

            // The logging abstractions reference is shared by the universal debugger and
            // pkCopilotAbstractions.
            PackageReference prLogging = new PackageReference("Microsoft.Extensions.Logging.Abstractions", "10.0.10");

            // StreamJsonRpc is listed only by pkCopilotAbstractions.
            PackageReference prStreamJsonRpc = new PackageReference("StreamJsonRpc", "2.25.29");

            // The ZipFile reference is a separate id from System.IO.Compression above and is also
            // listed only by pkCopilotAbstractions.
            PackageReference prSystemIOCompressionZip = new PackageReference("System.IO.Compression.ZipFile", "4.3.0");

            // The Copilot SDK reference is the one dependency that pkCopilotSdk adds beyond the
            // common and Copilot packages.
            PackageReference prCopilotSDK = new PackageReference("GitHub.Copilot.Sdk", "0.2.2");
#pragma warning restore

            // The Roslyn references are wrapped with a framework as they are created instead of
            // being kept as plain locals. All four are tied to NetStandard2_0 and share one
            // version string, and pkRoslyn is given the NetStandard20 set.
            var crNetCoreRoslyn2 = new PackageReferenceForFramework(new PackageReference("Microsoft.CodeAnalysis.CSharp", "5.6.0"), TargetFrameworks.NetStandard2_0);
            // Each compiler reference has its Workspaces reference next to it: C# here, Visual
            // Basic in the next pair.
            var crNetCoreRoslynWks2 = new PackageReferenceForFramework(new PackageReference("Microsoft.CodeAnalysis.CSharp.Workspaces", "5.6.0"), TargetFrameworks.NetStandard2_0);

            var crNetCoreRoslynVB2 = new PackageReferenceForFramework(new PackageReference("Microsoft.CodeAnalysis.VisualBasic", "5.6.0"), TargetFrameworks.NetStandard2_0);
            // The Visual Basic pair mirrors the C# pair exactly, with the same framework and
            // version. A version change must be made in all four to keep them equal.
            var crNetCoreRoslynVBWks2 = new PackageReferenceForFramework(new PackageReference("Microsoft.CodeAnalysis.VisualBasic.Workspaces", "5.6.0"), TargetFrameworks.NetStandard2_0);

            // pkRoslyn ships no Veldevik assembly: its payload is the single PayloadFile.Empty. It
            // exists to group the four Roslyn references. Its version is the caller's version
            // argument, copied as given and not parsed.
            Package pkRoslyn = new Package(
                "Veldevik.Studio.Roslyn", version,
                "Contains base Roslyn dependencies used by VeldeVik Studio.",
                new PackageReferenceForFramework[] { crNetCoreRoslyn2, crNetCoreRoslynWks2, crNetCoreRoslynVB2, crNetCoreRoslynVBWks2 },
                new PayloadFile[] { PayloadFile.Empty },
                TargetFrameworkSets.NetStandard20,
                signAssemblies: false);

            // The Features references are again tied to NetStandard2_0 only and use the same
            // version string as the four base references.
            var crNetCoreRoslynFeatures2 = new PackageReferenceForFramework(new PackageReference("Microsoft.CodeAnalysis.CSharp.Features", "5.6.0"), TargetFrameworks.NetStandard2_0);
            var crNetCoreRoslynVBFeatures2 = new PackageReferenceForFramework(new PackageReference("Microsoft.CodeAnalysis.VisualBasic.Features", "5.6.0"), TargetFrameworks.NetStandard2_0);

            // This call takes only per-framework references. pkRoslyn therefore enters through the
            // PackageReferenceForFramework constructor that takes no framework argument, while the
            // two Features references carry NetStandard2_0 explicitly.
            Package pkRoslynFeatures = new Package(
                "Veldevik.Studio.Roslyn.Features", version,
                "Contains Roslyn dependencies (Features packages) used by VeldeVik Studio.",
                new PackageReferenceForFramework[] { new PackageReferenceForFramework(pkRoslyn), crNetCoreRoslynFeatures2, crNetCoreRoslynVBFeatures2 },
                new PayloadFile[] { PayloadFile.Empty },
                TargetFrameworkSets.NetStandard20,
                signAssemblies: false);

            // pkRoslynDependencies is an aggregate with one plain dependency, pkRoslynFeatures,
            // and an empty payload. Depending on it brings the Features package and, through it,
            // pkRoslyn.
            Package pkRoslynDependencies = new Package(
                "Veldevik.Studio.RoslynDependencies",
                version,
                "Contains Roslyn dependencies used by VeldeVik Studio.",
                    new PackageReference[] { pkRoslynFeatures },
                    new PayloadFile[] { PayloadFile.Empty },
                    TargetFrameworkSets.NetStandard20,
                    signAssemblies: false);

            // The three Roslyn packages are collected before the branch, so both paths hand out
            // these same objects. The Roslyn-only call returns this array, and the full call
            // appends its contents after all other packages.
            Package[] pksRoslyn =
                new Package[]
                {
                    pkRoslyn,
                    pkRoslynFeatures,
                    pkRoslynDependencies,
                };

            // The early return comes before the version is parsed, so a roslynOnly caller never
            // hits the parse below. Here the version string is only copied into the three Roslyn
            // packages.
            if (roslynOnly)
            {
                // The result holds three packages in the order base, Features, aggregate. Because
                // the array is created inside this call, a caller that changes it affects no later
                // call.
                return pksRoslyn;
            }

            // ver is "v" plus the major number, used inside payload file names. For version
            // "3.2.1", Major is 3 and ver is "v3", so files read like "Veldevik.Common.v3.dll".
            // "3.9" and "3.0.7" give the same "v3". Version.Parse needs two to four numeric parts.
            // "3" throws ArgumentException, null throws ArgumentNullException and "3.2.1-beta"
            // throws FormatException, so such strings only get through with roslynOnly.
            var ver = "v" + Version.Parse(version).Major.ToString();

            // pkVeldevikCommon is the root of the Veldevik graph: most packages below depend on it
            // directly or through another package. This overload takes a plain list and a
            // per-framework list. The licensing and XML cryptography references repeat for
            // NetStandard2_0 and DotNetCore8_0, 9_0 and 10_0. The payload adds one resource
            // assembly per culture folder (de, en, es, fr, ru, uk). "\\" in these C# strings is a
            // single backslash, so with "v3" a name reads de\Veldevik.Common.v3.resources.dll.
            Package pkVeldevikCommon = new Package(
                "Veldevik.Studio.Common",
                version,
                "VeldeVik Studio common infrastructure.",
                new PackageReference[] { prReflectionMetadataLoadContext, prTextJson, prMicrosoftWin32Registry },
                new PackageReferenceForFramework[]
                    {
                        new PackageReferenceForFramework(prLicensing, TargetFrameworks.NetStandard2_0),
                        new PackageReferenceForFramework(prSecCryptoXml, TargetFrameworks.NetStandard2_0),

                        new PackageReferenceForFramework(prLicensing, TargetFrameworks.DotNetCore8_0),
                        new PackageReferenceForFramework(prSecCryptoXml, TargetFrameworks.DotNetCore8_0),

                        new PackageReferenceForFramework(prLicensing, TargetFrameworks.DotNetCore9_0),
                        new PackageReferenceForFramework(prSecCryptoXml, TargetFrameworks.DotNetCore9_0),

                        new PackageReferenceForFramework(prLicensing, TargetFrameworks.DotNetCore10_0),
                        new PackageReferenceForFramework(prSecCryptoXml, TargetFrameworks.DotNetCore10_0),
                    },
                new PayloadFile[]
                    {
                        new PayloadFile("Common", $"Veldevik.Common.{ver}.dll"),
                        new PayloadFile("Common", $"Veldevik.Common.{ver}.xml"),
                        new PayloadFile("Common", $"de\\Veldevik.Common.{ver}.resources.dll"),
                        new PayloadFile("Common", $"en\\Veldevik.Common.{ver}.resources.dll"),
                        new PayloadFile("Common", $"es\\Veldevik.Common.{ver}.resources.dll"),
                        new PayloadFile("Common", $"fr\\Veldevik.Common.{ver}.resources.dll"),
                        new PayloadFile("Common", $"ru\\Veldevik.Common.{ver}.resources.dll"),
                        new PayloadFile("Common", $"uk\\Veldevik.Common.{ver}.resources.dll"),
                    },
                TargetFrameworkSets.AllAndNetStandard2,
                signAssemblies: false);

            // The WinForms and WPF common packages have the same shape: one dependency,
            // pkVeldevikCommon, a dll and xml pair, and the AllWindows set. The WinForms one sits
            // under the WinForms editor, form designer, AI package and both WPF packages that also
            // list it.
            Package pkVeldevikCommonWinforms = new Package(
                "Veldevik.Studio.Common.Winforms",
                version,
                "VeldeVik Studio common infrastructure for WinForms.",
                    new PackageReference[] { pkVeldevikCommon },
                    new PayloadFile[]
                        {
                            new PayloadFile("Common.Winforms", $"Veldevik.Common.Winforms.{ver}.dll"),
                            new PayloadFile("Common.Winforms", $"Veldevik.Common.Winforms.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The WPF common package is listed by the WPF scripter UI, the WPF editor, the WPF
            // form designer common package and the WPF AI package.
            Package pkVeldevikCommonWpf = new Package(
                "Veldevik.Studio.Common.Wpf",
                version,
                "VeldeVik Studio common infrastructure for WPF.",
                    new PackageReference[] { pkVeldevikCommon },
                    new PayloadFile[]
                        {
                            new PayloadFile("Common.Wpf", $"Veldevik.Common.Wpf.{ver}.dll"),
                            new PayloadFile("Common.Wpf", $"Veldevik.Common.Wpf.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // Limited to .NET 8, 9 and 10. Every VeldevikUI and MAUI package further down depends
            // on it directly or through other packages.
            Package pkVeldevikCommonVeldevikUI = new Package(
                "Veldevik.Studio.Common.VeldevikUI",
                version,
                "VeldeVik Studio common infrastructure for VeldevikUI.",
                new PackageReference[] { pkVeldevikCommon, prResourcesExtensions, prVeldevikUICommon },
                new PayloadFile[]
                    {
                        new PayloadFile("Common.VeldevikUI", $"Veldevik.Common.VeldevikUI.{ver}.dll"),
                        new PayloadFile("Common.VeldevikUI", $"Veldevik.Common.VeldevikUI.{ver}.xml"),
                    },
                TargetFrameworkSets.NetCore8AndNetCore9AndNetCore10,
                signAssemblies: false);

            // The TypeScript common package lists pkVeldevikCommon and Microsoft.CSharp plainly
            // and picks a ClearScript flavour per framework. A framework with no entry in this
            // per-framework list gets no ClearScript reference from it, even if it is part of the
            // All set.
            Package pkVeldevikCommonTypeScript = new Package(
                "Veldevik.Studio.Common.TypeScript",
                version,
                "VeldeVik Studio common infrastructure for TypeScript.",
                    new PackageReference[] { pkVeldevikCommon, prMicrosoftCSharp },
                    new PackageReferenceForFramework[]
                        {
                            new PackageReferenceForFramework(prClearScript, TargetFrameworks.NetStandard2_0),
                            new PackageReferenceForFramework(prClearScript, TargetFrameworks.DotNet4_62),
                            new PackageReferenceForFramework(prClearScript, TargetFrameworks.DotNet4_71),
                            new PackageReferenceForFramework(prClearScriptComplete, TargetFrameworks.DotNetCore8_0),
                            new PackageReferenceForFramework(prClearScriptComplete, TargetFrameworks.DotNetCore9_0),
                            new PackageReferenceForFramework(prClearScriptComplete, TargetFrameworks.DotNetCore10_0),
                        },
                    new PayloadFile[]
                        {
                            new PayloadFile("Common.TypeScript", $"Veldevik.Common.TypeScript.{ver}.dll"),
                            new PayloadFile("Common.TypeScript", $"Veldevik.Common.TypeScript.{ver}.xml"),
                        },
                    TargetFrameworkSets.All,
                    signAssemblies: false);

            // Python common adds the runtime-information reference plainly and
            // System.IO.Compression only for DotNet4_62 and DotNet4_71. It is listed by the
            // IronPython 2 and 3 and Python scripters, the embedded Python package, the Python
            // syntax parser, the four Python editors, the Python form designer and the DAP Python
            // debugger.
            Package pkVeldevikCommonPython = new Package(
                "Veldevik.Studio.Common.Python",
                version,
                "VeldeVik Studio common infrastructure for Python.",
                    new PackageReference[] { pkVeldevikCommon, prSystemRuntimeInteropServices },
                    new PackageReferenceForFramework[]
                        {
                            new PackageReferenceForFramework(prSystemIOCompression, TargetFrameworks.DotNet4_62),
                            new PackageReferenceForFramework(prSystemIOCompression, TargetFrameworks.DotNet4_71),
                        },
                    new PayloadFile[]
                        {
                            new PayloadFile("Common.Python", $"Veldevik.Common.Python.{ver}.dll"),
                            new PayloadFile("Common.Python", $"Veldevik.Common.Python.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // Scripter common sits between pkVeldevikCommon and the core, TypeScript, IronPython
            // and Python scripter packages, the debugger common package and the communication
            // package. Its files share the "Common.Scripter" folder with debugger common.
            Package pkVeldevikScripterCommon = new Package(
                "Veldevik.Studio.Scripter.Common",
                version,
                "VeldeVik Scripter common infrastructure.",
                    new PackageReference[] { pkVeldevikCommon },
                    new PayloadFile[]
                        {
                            new PayloadFile("Common.Scripter", $"Veldevik.Scripter.Common.{ver}.dll"),
                            new PayloadFile("Common.Scripter", $"Veldevik.Scripter.Common.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // pkVeldevikScripter is the only package with the AllAndAllNetStandard set. It lists
            // pkRoslyn directly, as do the two Roslyn form designer packages. The Roslyn syntax
            // parser reaches pkRoslyn only through pkRoslynFeatures.
            Package pkVeldevikScripter = new Package(
                "Veldevik.Studio.Scripter",
                version,
                "VeldeVik Scripter.",
                    new PackageReference[] { pkVeldevikScripterCommon, prCodeDom, prResourcesExtensions, prReflectionMetadata, prMicrosoftCSharp, pkRoslyn },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter", $"Veldevik.Scripter.{ver}.dll"),
                            new PayloadFile("Scripter", $"Veldevik.Scripter.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndAllNetStandard,
                    signAssemblies: false);

            // The package id is not in the Veldevik.Studio namespace, and its payload file name
            // carries no version suffix, unlike the Veldevik assemblies. It shares the
            // "Scripter.TypeScript" folder with the TypeScript scripter.
            Package pkVeldevikScripterTSDependencies = new Package(
                "Veldevik.SourcemapToolkit.SourcemapParser",
                version,
                "SourcemapToolkit.SourcemapParser for use in Veldevik Studio.",
                    new PackageReference[] { prNewtonsoft },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter.TypeScript", $"SourcemapToolkit.SourcemapParser.dll"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The TypeScript scripter combines TypeScript common, scripter common and the
            // sourcemap package. It does not list pkVeldevikScripter, so Roslyn and the other core
            // scripter references are not below it through this list.
            Package pkVeldevikScripterTS = new Package(
                "Veldevik.Studio.Scripter.TypeScript",
                version,
                "VeldeVik Scripter for TypeScript.",
                    new PackageReference[] { pkVeldevikCommonTypeScript, pkVeldevikScripterCommon, pkVeldevikScripterTSDependencies },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter.TypeScript", $"Veldevik.Scripter.TypeScript.{ver}.dll"),
                            new PayloadFile("Scripter.TypeScript", $"Veldevik.Scripter.TypeScript.{ver}.xml"),
                        },
                    TargetFrameworkSets.All,
                    signAssemblies: false);

            // The IronPython 2 and 3 scripters differ in the IronPython reference they list and in
            // their payload folder. The 3 variant also lists the unsafe-helpers reference.
            Package pkVeldevikScripterIronPython2 = new Package(
                "Veldevik.Studio.Scripter.IronPython2",
                version,
                "VeldeVik Scripter for IronPython 2.",
                    new PackageReference[] { pkVeldevikCommonPython, pkVeldevikScripterCommon, prIronPython2 },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter.IronPython2", $"Veldevik.Scripter.IronPython2.{ver}.dll"),
                            new PayloadFile("Scripter.IronPython2", $"Veldevik.Scripter.IronPython2.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // Its folder "Scripter.IronPython" is shared with the IronPython 3 debugger and the
            // WinForms IronPython editor package.
            Package pkVeldevikScripterIronPython = new Package(
                "Veldevik.Studio.Scripter.IronPython",
                version,
                "VeldeVik Scripter for IronPython 3.",
                    new PackageReference[] { pkVeldevikCommonPython, pkVeldevikScripterCommon, prIronPython, prSystemRuntimeCompilerServicesUnsafe },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter.IronPython", $"Veldevik.Scripter.IronPython.{ver}.dll"),
                            new PayloadFile("Scripter.IronPython", $"Veldevik.Scripter.IronPython.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The Python scripter adds pythonnet to the Python and scripter common bases. Its
            // folder "Scripter.Python" is shared with the embedded package, the Python debugger
            // and the WinForms Python editor.
            Package pkVeldevikScripterPython = new Package(
                "Veldevik.Studio.Scripter.Python",
                version,
                "VeldeVik Scripter for Python.",
                    new PackageReference[] { pkVeldevikCommonPython, pkVeldevikScripterCommon, prPythonNet },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter.Python", $"Veldevik.Scripter.Python.{ver}.dll"),
                            new PayloadFile("Scripter.Python", $"Veldevik.Scripter.Python.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The embedded package depends only on pkVeldevikCommonPython, not on the Python
            // scripter or scripter common, although its files go into the same "Scripter.Python"
            // folder.
            Package pkVeldevikScripterPythonEmbedded = new Package(
                "Veldevik.Studio.Scripter.Python.Embedded",
                version,
                "VeldeVik Scripter for Python embedded Python payload.",
                    new PackageReference[] { pkVeldevikCommonPython },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter.Python", $"Veldevik.Scripter.Python.Embedded.{ver}.dll"),
                            new PayloadFile("Scripter.Python", $"Veldevik.Scripter.Python.Embedded.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // Debugger common shares the NetCore8AndNetFrameworkAndNetStandard set with
            // pkVeldevikScripterDbg and the universal debugger, the only three packages using it.
            // It is the common base of every debugger and scripter UI package below.
            Package pkVeldevikScripterDbgCommon = new Package(
                "Veldevik.Studio.Scripter.Debugger.Common",
                version,
                "VeldeVik Scripter Debugger common infrastructure.",
                    new PackageReference[] { pkVeldevikScripterCommon },
                    new PayloadFile[]
                        {
                            new PayloadFile("Common.Scripter", $"Veldevik.Scripter.Debugger.Common.{ver}.dll"),
                            new PayloadFile("Common.Scripter", $"Veldevik.Scripter.Debugger.Common.{ver}.xml"),
                        },
                    TargetFrameworkSets.NetCore8AndNetFrameworkAndNetStandard,
                    signAssemblies: false);

            // Besides its two versioned files, this package ships eight fixed-name files in four
            // dll and xml pairs. They have no ver suffix, so their names stay the same for any
            // version argument.
            Package pkVeldevikScripterDbg = new Package(
                "Veldevik.Studio.Scripter.Debugger",
                version,
                "VeldeVik Scripter Debugger.",
                    new PackageReference[] { pkVeldevikScripter, pkVeldevikScripterDbgCommon },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter", $"Veldevik.Scripter.Debugger.{ver}.dll"),
                            new PayloadFile("Scripter", $"Veldevik.Scripter.Debugger.{ver}.xml"),
                            new PayloadFile("Scripter", "mdbgeng.dll"),
                            new PayloadFile("Scripter", "mdbgeng.xml"),
                            new PayloadFile("Scripter", "corapi.dll"),
                            new PayloadFile("Scripter", "corapi.xml"),
                            new PayloadFile("Scripter", "NativeDebugWrappers.dll"),
                            new PayloadFile("Scripter", "NativeDebugWrappers.xml"),
                            new PayloadFile("Scripter", "raw.dll"),
                            new PayloadFile("Scripter", "raw.xml"),
                        },
                    TargetFrameworkSets.NetCore8AndNetFrameworkAndNetStandard,
                    signAssemblies: false);

            // The universal debugger builds on the same two packages as pkVeldevikScripterDbg.
            // Instead of the fixed-name files it adds six references: the debugging shim, both
            // symbol readers, the diagnostics runtime, ASN.1 and logging abstractions.
            Package pkVeldevikScripterDbgUniversal = new Package(
                "Veldevik.Studio.Scripter.Debugger.Universal",
                version,
                "VeldeVik Scripter Debugger Universal.",
                    new PackageReference[]
                    {
                            pkVeldevikScripter,
                            pkVeldevikScripterDbgCommon,
                            prDebugShimNupkg,
                            prDebugSymReader,
                            prDebugSymReaderNative,
                            prDebugRuntime,
                            prFormatsAsn1,
                            prLogging,
                    },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter", $"Veldevik.Scripter.Debugger.Universal.{ver}.dll"),
                            new PayloadFile("Scripter", $"Veldevik.Scripter.Debugger.Universal.{ver}.xml"),
                        },
                    TargetFrameworkSets.NetCore8AndNetFrameworkAndNetStandard, signAssemblies: false);

            // Like the sourcemap package, this has a non-Veldevik.Studio id and an unversioned
            // payload file name. It is placed in the same "Scripter.TypeScript" folder.
            Package pkVeldevikScripterTSDebuggerDependencies = new Package(
                "Veldevik.BaristaLabs.ChromeDevTools.Runtime",
                version,
                "BaristaLabs.ChromeDevTools.Runtime for use in Veldevik Studio.",
                    new PackageReference[] { prNewtonsoft, prSystemNetSecurity, prSystemTextRegularExpressions, prTasksDataFlow, prWebSocket4Net },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter.TypeScript", $"BaristaLabs.ChromeDevTools.Runtime.dll"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The TypeScript debugger joins debugger common, the TypeScript scripter and the
            // runtime dependency package, and writes into the shared "Scripter.TypeScript" folder.
            Package pkVeldevikScripterTSDebugger = new Package(
                "Veldevik.Studio.Scripter.Debugger.TypeScript",
                version,
                "VeldeVik Scripter Debugger for TypeScript.",
                    new PackageReference[] { pkVeldevikScripterDbgCommon, pkVeldevikScripterTS, pkVeldevikScripterTSDebuggerDependencies },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter.TypeScript", $"Veldevik.Scripter.TypeScript.Debugger.{ver}.dll"),
                            new PayloadFile("Scripter.TypeScript", $"Veldevik.Scripter.TypeScript.Debugger.{ver}.xml"),
                        },
                    TargetFrameworkSets.All,
                    signAssemblies: false);

            // Each language debugger pairs debugger common with the scripter for that language and
            // writes into that scripter's folder, here "Scripter.IronPython2".
            Package pkVeldevikScripterIronPython2Debugger = new Package(
                "Veldevik.Studio.Scripter.Debugger.IronPython2",
                version,
                "VeldeVik Scripter Debugger for IronPython 2.",
                    new PackageReference[] { pkVeldevikScripterDbgCommon, pkVeldevikScripterIronPython2 },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter.IronPython2", $"Veldevik.Scripter.IronPython2.Debugger.{ver}.dll"),
                            new PayloadFile("Scripter.IronPython2", $"Veldevik.Scripter.IronPython2.Debugger.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // Built on the IronPython 3 scripter. The file names put Debugger after the language,
            // as in Veldevik.Scripter.IronPython.Debugger.v3.dll, while pkVeldevikScripterDbg uses
            // Veldevik.Scripter.Debugger.v3.dll.
            Package pkVeldevikScripterIronPythonDebugger = new Package(
                "Veldevik.Studio.Scripter.Debugger.IronPython",
                version,
                    "VeldeVik Scripter Debugger for IronPython 3.",
                        new PackageReference[] { pkVeldevikScripterDbgCommon, pkVeldevikScripterIronPython },
                        new PayloadFile[]
                            {
                                new PayloadFile("Scripter.IronPython", $"Veldevik.Scripter.IronPython.Debugger.{ver}.dll"),
                                new PayloadFile("Scripter.IronPython", $"Veldevik.Scripter.IronPython.Debugger.{ver}.xml"),
                            },
                        TargetFrameworkSets.AllAndNetStandard2,
                        signAssemblies: false);

            // The Python debugger depends on pkVeldevikScripterPython and so has pythonnet below
            // it.
            Package pkVeldevikScripterPythonDebugger = new Package(
                "Veldevik.Studio.Scripter.Debugger.Python",
                version,
                "VeldeVik Scripter Debugger for Python.",
                    new PackageReference[] { pkVeldevikScripterDbgCommon, pkVeldevikScripterPython },
                    new PayloadFile[]
                        {
                            new PayloadFile("Scripter.Python", $"Veldevik.Scripter.Python.Debugger.{ver}.dll"),
                            new PayloadFile("Scripter.Python", $"Veldevik.Scripter.Python.Debugger.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The payload folder "ScripterUI" and the assembly name
            // "Veldevik.Scripter.Debugger.UI" carry no WinForms suffix, while the WPF, VeldevikUI
            // and MAUI variants do.
            Package pkVeldevikScripterWinForms = new Package(
                "Veldevik.Studio.Scripter.Debugger.UI.WindowsForms",
                version,
                "VeldeVik Scripter UI for Windows Forms.",
                    new PackageReference[] { pkVeldevikScripterDbgCommon },
                    new PayloadFile[]
                        {
                            new PayloadFile("ScripterUI", $"Veldevik.Scripter.Debugger.UI.{ver}.dll"),
                            new PayloadFile("ScripterUI", $"Veldevik.Scripter.Debugger.UI.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The WPF scripter UI adds the WPF common package to debugger common. The WinForms
            // variant above lists debugger common alone.
            Package pkVeldevikScripterWpf = new Package(
                "Veldevik.Studio.Scripter.Debugger.UI.Wpf",
                version,
                "VeldeVik Scripter UI for WPF.",
                    new PackageReference[] { pkVeldevikScripterDbgCommon, pkVeldevikCommonWpf },
                    new PayloadFile[]
                        {
                            new PayloadFile("ScripterUI.Wpf", $"Veldevik.Scripter.Debugger.UI.Wpf.{ver}.dll"),
                            new PayloadFile("ScripterUI.Wpf", $"Veldevik.Scripter.Debugger.UI.Wpf.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The VeldevikUI scripter UI shares the NetCore8AndNetCore9AndNetCore10 set with the
            // VeldevikUI common package it lists. The MAUI scripter UI and the VeldevikUI and MAUI
            // integrations depend on it.
            Package pkVeldevikScripterVeldevikUI = new Package(
                "Veldevik.Studio.Scripter.Debugger.UI.VeldevikUI",
                version,
                "VeldeVik Scripter UI for VeldevikUI.",
                    new PackageReference[] { pkVeldevikScripterDbgCommon, pkVeldevikCommonVeldevikUI },
                    new PayloadFile[]
                        {
                            new PayloadFile("ScripterUI.VeldevikUI", $"Veldevik.Scripter.Debugger.UI.VeldevikUI.{ver}.dll"),
                            new PayloadFile("ScripterUI.VeldevikUI", $"Veldevik.Scripter.Debugger.UI.VeldevikUI.{ver}.xml"),
                        },
                    TargetFrameworkSets.NetCore8AndNetCore9AndNetCore10,
                    signAssemblies: false);

            // The only scripter UI package on the MAUI set. It depends on the VeldevikUI variant
            // as well as on the Veldevik.UI.Maui reference.
            Package pkVeldevikScripterMAUI = new Package(
                "Veldevik.Studio.Scripter.Debugger.UI.MAUI",
                version,
                "VeldeVik Scripter UI for MAUI.",
                    new PackageReference[] { pkVeldevikScripterDbgCommon, pkVeldevikCommonVeldevikUI, prVeldevikUIMaui, pkVeldevikScripterVeldevikUI, },
                    new PayloadFile[]
                        {
                            new PayloadFile("ScripterUI.MAUI", $"Veldevik.Scripter.Debugger.UI.MAUI.{ver}.dll"),
                            new PayloadFile("ScripterUI.MAUI", $"Veldevik.Scripter.Debugger.UI.MAUI.{ver}.xml"),
                        },
                    TargetFrameworkSets.MAUI,
                    signAssemblies: false);

            // pkVeldevikSyntax is below every syntax parser, directly or through the LSP base. It
            // is listed directly by the WinForms, WPF and VeldevikUI editors, while the Skia and
            // MAUI editors reach it through the WinForms and VeldevikUI editors.
            Package pkVeldevikSyntax = new Package(
                "Veldevik.Studio.Syntax",
                version,
                "VeldeVik Editor syntax parsing infrastructure.",
                    new PackageReference[] { pkVeldevikCommon },
                    new PayloadFile[]
                        {
                            new PayloadFile("Syntax", $"Veldevik.Syntax.{ver}.dll"),
                            new PayloadFile("Syntax", $"Veldevik.Syntax.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The advanced, generic, Roslyn, Xaml and PowerFx parsers all write to the "Syntax"
            // folder. The TextMate, TypeScript, Python and LSP parsers each use their own folder.
            Package pkVeldevikSyntaxParsersAdvanced = new Package(
                "Veldevik.Studio.Syntax.Parsers.Advanced",
                version,
                "VeldeVik Editor advanced syntax parsers.",
                    new PackageReference[] { pkVeldevikSyntax, prMicrosoftVisualBasic },
                    new PayloadFile[]
                        {
                            new PayloadFile("Syntax", $"Veldevik.Syntax.Parsers.Advanced.{ver}.dll"),
                            new PayloadFile("Syntax", $"Veldevik.Syntax.Parsers.Advanced.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The generic parsers need nothing beyond pkVeldevikSyntax.
            Package pkVeldevikSyntaxParsersGeneric = new Package(
                "Veldevik.Studio.Syntax.Parsers.Generic",
                version,
                "VeldeVik Editor generic syntax parsers.",
                    new PackageReference[] { pkVeldevikSyntax },
                    new PayloadFile[]
                        {
                            new PayloadFile("Syntax", $"Veldevik.Syntax.Parsers.Generic.{ver}.dll"),
                            new PayloadFile("Syntax", $"Veldevik.Syntax.Parsers.Generic.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The TextMate parsers add the grammar and Onigwrap references. Because the LSP base
            // lists this package, every LSP language parser has it underneath.
            Package pkVeldevikSyntaxParsersTextMate = new Package(
                "Veldevik.Studio.Syntax.Parsers.TextMate",
                version,
                "VeldeVik Editor generic TextMate syntax parsers.",
                    new PackageReference[] { pkVeldevikSyntax, prTextMateSharp, prOnigwrap },
                    new PayloadFile[]
                        {
                            new PayloadFile("Syntax.TextMate", $"Veldevik.Syntax.Parsers.TextMate.{ver}.dll"),
                            new PayloadFile("Syntax.TextMate", $"Veldevik.Syntax.Parsers.TextMate.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The Roslyn parser takes pkRoslynFeatures, which brings pkRoslyn with it, plus the
            // resources extensions reference. The two Roslyn editor packages list it once per
            // framework.
            Package pkVeldevikSyntaxParsersRoslyn = new Package(
                "Veldevik.Studio.Syntax.Parsers.Roslyn",
                version,
                "VeldeVik Editor Roslyn syntax parsers.",
                    new PackageReference[] { pkVeldevikSyntax, pkRoslynFeatures, prResourcesExtensions },
                    new PayloadFile[]
                        {
                            new PayloadFile("Syntax", $"Veldevik.Syntax.Parsers.Roslyn.{ver}.dll"),
                            new PayloadFile("Syntax", $"Veldevik.Syntax.Parsers.Roslyn.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The Xaml parser depends only on pkVeldevikSyntax. The two Roslyn editor packages
            // list it per framework next to the Roslyn parser.
            Package pkVeldevikSyntaxParsersXaml = new Package(
                "Veldevik.Studio.Syntax.Parsers.Xaml",
                version,
                "VeldeVik Editor XAML syntax parsers.",
                    new PackageReference[] { pkVeldevikSyntax },
                    new PayloadFile[]
                        {
                            new PayloadFile("Syntax", $"Veldevik.Syntax.Parsers.Xaml.{ver}.dll"),
                            new PayloadFile("Syntax", $"Veldevik.Syntax.Parsers.Xaml.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The PowerFx parser has seven dependencies: syntax, the four PowerFx references and
            // both JSON references.
            Package pkVeldevikSyntaxParsersPowerFx = new Package(
                "Veldevik.Studio.Syntax.Parsers.PowerFx",
                version,
                "VeldeVik Editor PowerFX syntax parsers.",
                    new PackageReference[] { pkVeldevikSyntax, prMicrosoftPowerFxCore, prMicrosoftPowerFxInterpreter, prMicrosoftPowerFxJSON, prMicrosoftPowerFxLSP, prTextJson, prSystemJson },
                    new PayloadFile[]
                        {
                            new PayloadFile("Syntax", $"Veldevik.Syntax.Parsers.PowerFx.{ver}.dll"),
                            new PayloadFile("Syntax", $"Veldevik.Syntax.Parsers.PowerFx.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // Like the TypeScript scripter, the TypeScript parser uses the All set, the same set
            // as pkVeldevikCommonTypeScript which it lists.
            Package pkVeldevikSyntaxParsersTS = new Package(
                "Veldevik.Studio.Syntax.Parsers.TypeScript",
                version,
                "VeldeVik Editor TypeScript syntax parsers.",
                    new PackageReference[] { pkVeldevikSyntax, pkVeldevikCommonTypeScript },
                    new PayloadFile[]
                        {
                            new PayloadFile("Syntax.TypeScript", $"Veldevik.Syntax.Parsers.TypeScript.{ver}.dll"),
                            new PayloadFile("Syntax.TypeScript", $"Veldevik.Syntax.Parsers.TypeScript.{ver}.xml"),
                        },
                    TargetFrameworkSets.All,
                    signAssemblies: false);

            // The Python parser here is the one the four Python editor packages list: WinForms and
            // WPF, each for IronPython and for Python.
            Package pkVeldevikSyntaxParsersPython = new Package(
                "Veldevik.Studio.Syntax.Parsers.Advanced.Python",
                version,
                "VeldeVik Editor Python syntax parsers.",
                    new PackageReference[] { pkVeldevikSyntax, pkVeldevikCommonPython },
                    new PayloadFile[]
                        {
                            new PayloadFile("Syntax.Python", $"Veldevik.Syntax.Parsers.Advanced.Python.{ver}.dll"),
                            new PayloadFile("Syntax.Python", $"Veldevik.Syntax.Parsers.Advanced.Python.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The WinForms editor joins WinForms common and syntax. Its "Editor" folder also
            // receives the Skia editor files.
            Package pkVeldevikEditorWinForms = new Package(
                "Veldevik.Studio.Editor.WindowsForms",
                version,
                "VeldeVik Editor for Windows Forms.",
                    new PackageReference[] { pkVeldevikCommonWinforms, pkVeldevikSyntax },
                    new PayloadFile[]
                        {
                            new PayloadFile("Editor", $"Veldevik.Editor.{ver}.dll"),
                            new PayloadFile("Editor", $"Veldevik.Editor.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The Skia editor uses the overload that takes only per-framework references, so
            // pkVeldevikEditorWinForms goes in through the no-framework constructor. OpenTK is
            // chosen by framework: the 3.3.3 pair for DotNet4_62 and DotNet4_71, and OpenTK 4.9.4
            // with GLControl 4.0.2 for the DotNetCore8, 9 and 10 Windows frameworks. Each listed
            // framework gets one OpenTK and one GLControl.
            Package pkVeldevikEditorSkia = new Package(
                "Veldevik.Studio.Editor.Skia",
                version,
                "VeldeVik Editor for Windows Forms using Skia.",
                    new PackageReferenceForFramework[]
                        {
                            new PackageReferenceForFramework(pkVeldevikEditorWinForms),

                            new PackageReferenceForFramework(prOpenTK33, TargetFrameworks.DotNet4_62),
                            new PackageReferenceForFramework(prOpenTK33, TargetFrameworks.DotNet4_71),

                            new PackageReferenceForFramework(prOpenTKGLControl33, TargetFrameworks.DotNet4_62),
                            new PackageReferenceForFramework(prOpenTKGLControl33, TargetFrameworks.DotNet4_71),

                            new PackageReferenceForFramework(prOpenTK49, TargetFrameworks.DotNetCore8_0_Windows),
                            new PackageReferenceForFramework(prOpenTK49, TargetFrameworks.DotNetCore9_0_Windows),
                            new PackageReferenceForFramework(prOpenTK49, TargetFrameworks.DotNetCore10_0_Windows),

                            new PackageReferenceForFramework(prOpenTKGLControl49, TargetFrameworks.DotNetCore8_0_Windows),
                            new PackageReferenceForFramework(prOpenTKGLControl49, TargetFrameworks.DotNetCore9_0_Windows),
                            new PackageReferenceForFramework(prOpenTKGLControl49, TargetFrameworks.DotNetCore10_0_Windows),
                        },
                    new PayloadFile[]
                        {
                            new PayloadFile("Editor", $"Veldevik.Editor.Skia.{ver}.dll"),
                            new PayloadFile("Editor", $"Veldevik.Editor.Skia.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The WPF editor lists WinForms common next to WPF common and syntax. The WinForms
            // common package is therefore in the graph of every WPF editor package built on this
            // one.
            Package pkVeldevikEditorWpf = new Package(
                "Veldevik.Studio.Editor.Wpf",
                version,
                "VeldeVik Editor for WPF.",
                    new PackageReference[] { pkVeldevikSyntax, pkVeldevikCommonWpf, pkVeldevikCommonWinforms },
                    new PayloadFile[]
                        {
                            new PayloadFile("Editor.Wpf", $"Veldevik.Editor.Wpf.{ver}.dll"),
                            new PayloadFile("Editor.Wpf", $"Veldevik.Editor.Wpf.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The VeldevikUI editor keeps the NetCore8AndNetCore9AndNetCore10 set of its common
            // package, and the MAUI editor builds on it.
            Package pkVeldevikEditorVeldevikUI = new Package(
                "Veldevik.Studio.Editor.VeldevikUI",
                version,
                "VeldeVik Editor for VeldevikUI.",
                    new PackageReference[] { pkVeldevikSyntax, pkVeldevikCommonVeldevikUI },
                    new PayloadFile[]
                        {
                            new PayloadFile("Editor.VeldevikUI", $"Veldevik.Editor.VeldevikUI.{ver}.dll"),
                            new PayloadFile("Editor.VeldevikUI", $"Veldevik.Editor.VeldevikUI.{ver}.xml"),
                        },
                    TargetFrameworkSets.NetCore8AndNetCore9AndNetCore10,
                    signAssemblies: false);

            // The MAUI editor adds the Veldevik.UI.Maui reference on top of the VeldevikUI editor
            // and uses the MAUI set.
            Package pkVeldevikEditorMAUI = new Package(
                "Veldevik.Studio.Editor.MAUI",
                version,
                "VeldeVik Editor for MAUI.",
                    new PackageReference[] { pkVeldevikEditorVeldevikUI, prVeldevikUIMaui },
                    new PayloadFile[]
                        {
                            new PayloadFile("Editor.MAUI", $"Veldevik.Editor.MAUI.{ver}.dll"),
                            new PayloadFile("Editor.MAUI", $"Veldevik.Editor.MAUI.{ver}.xml"),
                        },
                    TargetFrameworkSets.MAUI,
                    signAssemblies: false);

            // The designers package has no dependencies (Array.Empty) and the DotNetCore8_Windows
            // set. Within this graph, only pkCommonNet's per-framework entry points to it.
            Package pkCommonNetDesigners = new Package(
                "Veldevik.Studio.FormDesigner.Designers.WindowsForms",
                version,
                "VeldeVik Form Designer for Windows Forms common infrastructure.",
                Array.Empty<PackageReference>(),
                    new PayloadFile[]
                        {
                            new PayloadFile("FormDesigner", $"Veldevik.FormDesigner.Designers.{ver}.dll"),
                            new PayloadFile("FormDesigner", $"Veldevik.FormDesigner.Designers.{ver}.xml"),
                        },
                    TargetFrameworkSets.DotNetCore8_Windows,
                    signAssemblies: false);

            // pkCommonNet lists WinForms common plainly and the designers package only for
            // DotNetCore8_0_Windows. Other frameworks of its AllWindows set get no designers entry
            // from this list.
            Package pkCommonNet = new Package(
                "Veldevik.Studio.FormDesigner.Common.WindowsForms",
                version,
                "VeldeVik Form Designer for Windows Forms common infrastructure.",
                    new PackageReference[] { pkVeldevikCommonWinforms },
                    new PackageReferenceForFramework[]
                        {
                            new PackageReferenceForFramework(
                                pkCommonNetDesigners,
                                TargetFrameworks.DotNetCore8_0_Windows),
                        },
                    new PayloadFile[]
                        {
                            new PayloadFile("FormDesigner", $"Veldevik.FormDesigner.{ver}.dll"),
                            new PayloadFile("FormDesigner", $"Veldevik.FormDesigner.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // Like the WPF editor, the WPF form designer common package lists WinForms common next
            // to WPF common.
            Package pkVeldevikFormDesignerCommonWpf = new Package(
                "Veldevik.Studio.FormDesigner.Common.Wpf",
                version,
                "VeldeVik Form Designer for WPF common infrastructure.",
                    new PackageReference[] { pkVeldevikCommonWpf, pkVeldevikCommonWinforms },
                    new PayloadFile[]
                        {
                            new PayloadFile("FormDesigner.Wpf", $"Veldevik.FormDesigner.Wpf.{ver}.dll"),
                            new PayloadFile("FormDesigner.Wpf", $"Veldevik.FormDesigner.Wpf.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The variable name says Roslyn, but the package id is
            // "Veldevik.Studio.FormDesigner.WindowsForms". Its payload uses the
            // "FormDesigner.Roslyn" folder and file names.
            Package pkVeldevikFormDesignerCommonRoslyn = new Package(
                "Veldevik.Studio.FormDesigner.WindowsForms",
                version,
                "VeldeVik Form Designer for Windows Forms.",
                    new PackageReference[] { pkCommonNet, pkRoslyn },
                    new PayloadFile[]
                        {
                            new PayloadFile("FormDesigner.Roslyn", $"Veldevik.FormDesigner.Roslyn.{ver}.dll"),
                            new PayloadFile("FormDesigner.Roslyn", $"Veldevik.FormDesigner.Roslyn.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The TypeScript and Python WinForms form designers both sit on pkCommonNet plus their
            // language common package. Each writes to its own payload folder.
            Package pkVeldevikFormDesignerTSWinForms = new Package(
                "Veldevik.Studio.FormDesigner.TypeScript.WindowsForms",
                version,
                "VeldeVik Form Designer for TypeScript/Windows Forms.",
                    new PackageReference[] { pkVeldevikCommonTypeScript, pkCommonNet },
                    new PayloadFile[]
                        {
                            new PayloadFile("FormDesigner.TypeScript", $"Veldevik.FormDesigner.TypeScript.{ver}.dll"),
                            new PayloadFile("FormDesigner.TypeScript", $"Veldevik.FormDesigner.TypeScript.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The "FormDesigner.Python" folder holds only this package's files.
            Package pkVeldevikFormDesignerPythonWinForms = new Package(
                "Veldevik.Studio.FormDesigner.Python.WindowsForms",
                version,
                "VeldeVik Form Designer for Python/Windows Forms.",
                    new PackageReference[] { pkVeldevikCommonPython, pkCommonNet },
                    new PayloadFile[]
                        {
                            new PayloadFile("FormDesigner.Python", $"Veldevik.FormDesigner.Python.{ver}.dll"),
                            new PayloadFile("FormDesigner.Python", $"Veldevik.FormDesigner.Python.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The WPF counterpart of the one above, with the id "Veldevik.Studio.FormDesigner.Wpf"
            // and payload names carrying "Roslyn.Wpf".
            Package pkVeldevikFormDesignerCommonRoslynWpf = new Package(
                "Veldevik.Studio.FormDesigner.Wpf",
                version,
                "VeldeVik Form Designer for WPF.",
                    new PackageReference[] { pkVeldevikFormDesignerCommonWpf, pkRoslyn },
                    new PayloadFile[]
                        {
                            new PayloadFile("FormDesigner.Roslyn.Wpf", $"Veldevik.FormDesigner.Roslyn.Wpf.{ver}.dll"),
                            new PayloadFile("FormDesigner.Roslyn.Wpf", $"Veldevik.FormDesigner.Roslyn.Wpf.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // From here through the AI packages, each description repeats the id. Editor common
            // wraps the WinForms editor and writes to "Studio.Libraries". That folder is shared
            // with the WinForms Roslyn editor, the form designer and scripter integrations and the
            // communication package.
            Package pkVeldevikEditorCommonWinforms = new Package(
                "Veldevik.Studio.Editor.Common",
                version,
                "Veldevik.Studio.Editor.Common",
                    new PackageReference[] { pkVeldevikEditorWinForms },
                    new PayloadFile[]
                    {
                        new PayloadFile("Studio.Libraries", $"Veldevik.Editor.Common.{ver}.dll"),
                        new PayloadFile("Studio.Libraries", $"Veldevik.Editor.Common.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The WPF counterpart wraps the WPF editor and writes to "Studio.Libraries.Wpf",
            // shared with the WPF Roslyn editor and the WPF integrations.
            Package pkVeldevikEditorCommonWpf = new Package(
                "Veldevik.Studio.Editor.Common.Wpf",
                version,
                "Veldevik.Studio.Editor.Common.Wpf",
                new PackageReference[] { pkVeldevikEditorWpf },
                new PayloadFile[]
                {
                        new PayloadFile("Studio.Libraries.Wpf", $"Veldevik.Editor.Common.Wpf.{ver}.dll"),
                        new PayloadFile("Studio.Libraries.Wpf", $"Veldevik.Editor.Common.Wpf.{ver}.xml"),
                },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The VeldevikUI counterpart wraps the VeldevikUI editor, keeps the
            // NetCore8AndNetCore9AndNetCore10 set, and is listed by both the VeldevikUI and MAUI
            // scripter integrations.
            Package pkVeldevikEditorCommonVeldevikUI = new Package(
                "Veldevik.Studio.Editor.Common.VeldevikUI",
                version,
                "Veldevik.Studio.Editor.Common.VeldevikUI",
                new PackageReference[] { pkVeldevikEditorVeldevikUI },
                new PayloadFile[]
                {
                        new PayloadFile("Studio.Libraries.VeldevikUI", $"Veldevik.Editor.Common.VeldevikUI.{ver}.dll"),
                        new PayloadFile("Studio.Libraries.VeldevikUI", $"Veldevik.Editor.Common.VeldevikUI.{ver}.xml"),
                },
                    TargetFrameworkSets.NetCore8AndNetCore9AndNetCore10,
                    signAssemblies: false);

            // The WPF Roslyn editor repeats three dependencies, WPF editor common, the Roslyn
            // parser and the Xaml parser, for five frameworks: DotNet4_62, DotNet4_71 and the
            // DotNetCore8, 9 and 10 Windows frameworks. That makes fifteen entries. A framework
            // with no entries here gets none of the three from this list.
            Package pkVeldevikEditorWpfRoslyn = new Package(
                "Veldevik.Studio.Editor.Roslyn.Wpf",
                version,
                "Veldevik.Studio.Editor.Roslyn.Wpf",
                    new PackageReferenceForFramework[]
                        {
                            new PackageReferenceForFramework(pkVeldevikEditorCommonWpf, TargetFrameworks.DotNet4_62),
                            new PackageReferenceForFramework(pkVeldevikSyntaxParsersRoslyn, TargetFrameworks.DotNet4_62),
                            new PackageReferenceForFramework(pkVeldevikSyntaxParsersXaml, TargetFrameworks.DotNet4_62),

                            new PackageReferenceForFramework(pkVeldevikEditorCommonWpf, TargetFrameworks.DotNet4_71),
                            new PackageReferenceForFramework(pkVeldevikSyntaxParsersRoslyn, TargetFrameworks.DotNet4_71),
                            new PackageReferenceForFramework(pkVeldevikSyntaxParsersXaml, TargetFrameworks.DotNet4_71),

                            new PackageReferenceForFramework(pkVeldevikEditorCommonWpf, TargetFrameworks.DotNetCore8_0_Windows),
                            new PackageReferenceForFramework(pkVeldevikSyntaxParsersRoslyn, TargetFrameworks.DotNetCore8_0_Windows),
                            new PackageReferenceForFramework(pkVeldevikSyntaxParsersXaml, TargetFrameworks.DotNetCore8_0_Windows),

                            new PackageReferenceForFramework(pkVeldevikEditorCommonWpf, TargetFrameworks.DotNetCore9_0_Windows),
                            new PackageReferenceForFramework(pkVeldevikSyntaxParsersRoslyn, TargetFrameworks.DotNetCore9_0_Windows),
                            new PackageReferenceForFramework(pkVeldevikSyntaxParsersXaml, TargetFrameworks.DotNetCore9_0_Windows),

                            new PackageReferenceForFramework(pkVeldevikEditorCommonWpf, TargetFrameworks.DotNetCore10_0_Windows),
                            new PackageReferenceForFramework(pkVeldevikSyntaxParsersRoslyn, TargetFrameworks.DotNetCore10_0_Windows),
                            new PackageReferenceForFramework(pkVeldevikSyntaxParsersXaml, TargetFrameworks.DotNetCore10_0_Windows),
                        },
                    new PayloadFile[]
                        {
                            new PayloadFile("Studio.Libraries.Wpf", $"Veldevik.Editor.Roslyn.Wpf.{ver}.dll"),
                            new PayloadFile("Studio.Libraries.Wpf", $"Veldevik.Editor.Roslyn.Wpf.{ver}.xml"),
                        },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The same fifteen-entry pattern as the WPF Roslyn editor, with WinForms editor common
            // instead of the WPF one. A framework added to one list usually needs the matching
            // three entries in the other.
            Package pkVeldevikEditorWinFormsRoslyn = new Package(
                "Veldevik.Studio.Editor.Roslyn",
                version,
                "Veldevik.Studio.Editor.Roslyn",
                new PackageReferenceForFramework[]
                {
                        new PackageReferenceForFramework(pkVeldevikEditorCommonWinforms, TargetFrameworks.DotNet4_62),
                        new PackageReferenceForFramework(pkVeldevikSyntaxParsersRoslyn, TargetFrameworks.DotNet4_62),
                        new PackageReferenceForFramework(pkVeldevikSyntaxParsersXaml, TargetFrameworks.DotNet4_62),

                        new PackageReferenceForFramework(pkVeldevikEditorCommonWinforms, TargetFrameworks.DotNet4_71),
                        new PackageReferenceForFramework(pkVeldevikSyntaxParsersRoslyn, TargetFrameworks.DotNet4_71),
                        new PackageReferenceForFramework(pkVeldevikSyntaxParsersXaml, TargetFrameworks.DotNet4_71),

                        new PackageReferenceForFramework(pkVeldevikEditorCommonWinforms, TargetFrameworks.DotNetCore8_0_Windows),
                        new PackageReferenceForFramework(pkVeldevikSyntaxParsersRoslyn, TargetFrameworks.DotNetCore8_0_Windows),
                        new PackageReferenceForFramework(pkVeldevikSyntaxParsersXaml, TargetFrameworks.DotNetCore8_0_Windows),

                        new PackageReferenceForFramework(pkVeldevikEditorCommonWinforms, TargetFrameworks.DotNetCore9_0_Windows),
                        new PackageReferenceForFramework(pkVeldevikSyntaxParsersRoslyn, TargetFrameworks.DotNetCore9_0_Windows),
                        new PackageReferenceForFramework(pkVeldevikSyntaxParsersXaml, TargetFrameworks.DotNetCore9_0_Windows),

                        new PackageReferenceForFramework(pkVeldevikEditorCommonWinforms, TargetFrameworks.DotNetCore10_0_Windows),
                        new PackageReferenceForFramework(pkVeldevikSyntaxParsersRoslyn, TargetFrameworks.DotNetCore10_0_Windows),
                        new PackageReferenceForFramework(pkVeldevikSyntaxParsersXaml, TargetFrameworks.DotNetCore10_0_Windows),
                },
                new PayloadFile[]
                {
                        new PayloadFile("Studio.Libraries", $"Veldevik.Editor.Roslyn.{ver}.dll"),
                        new PayloadFile("Studio.Libraries", $"Veldevik.Editor.Roslyn.{ver}.xml"),
                },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The WinForms TypeScript editor lists editor common, the TypeScript parser and
            // TypeScript common. Its files go into the scripter's "Scripter.TypeScript" folder,
            // not an editor folder.
            Package pkVeldevikEditorWinFormsTS = new Package(
                "Veldevik.Studio.Editor.TypeScript",
                version,
                "Veldevik.Studio.Editor.TypeScript",
                    new PackageReference[]
                    {
                            pkVeldevikEditorCommonWinforms, pkVeldevikSyntaxParsersTS, pkVeldevikCommonTypeScript,
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Scripter.TypeScript", $"Veldevik.Editor.TypeScript.{ver}.dll"),
                        new PayloadFile("Scripter.TypeScript", $"Veldevik.Editor.TypeScript.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The id says IronPython, but the dependency list is identical to the Python editor's
            // below. Only the id, file names and payload folder ("Scripter.IronPython" versus
            // "Scripter.Python") tell them apart.
            Package pkVeldevikEditorWinFormsPython = new Package(
                "Veldevik.Studio.Editor.IronPython",
                version,
                "Veldevik.Studio.Editor.IronPython",
                    new PackageReference[]
                    {
                            pkVeldevikEditorCommonWinforms, pkVeldevikSyntaxParsersPython, pkVeldevikCommonPython,
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Scripter.IronPython", $"Veldevik.Editor.IronPython.{ver}.dll"),
                        new PayloadFile("Scripter.IronPython", $"Veldevik.Editor.IronPython.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // Writes into "Scripter.Python", the folder of the Python scripter, its debugger and
            // the embedded package.
            Package pkVeldevikEditorWinFormsPythonPy = new Package(
                "Veldevik.Studio.Editor.Python",
                version,
                "Veldevik.Studio.Editor.Python",
                    new PackageReference[]
                    {
                            pkVeldevikEditorCommonWinforms, pkVeldevikSyntaxParsersPython, pkVeldevikCommonPython,
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Scripter.Python", $"Veldevik.Editor.Python.{ver}.dll"),
                        new PayloadFile("Scripter.Python", $"Veldevik.Editor.Python.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The WPF editor variants mirror the WinForms ones, with WPF editor common in place of
            // editor common and ".Wpf" added to folder and file names.
            Package pkVeldevikEditorWpfTS = new Package(
                "Veldevik.Studio.Editor.TypeScript.Wpf",
                version,
                "Veldevik.Studio.Editor.TypeScript.Wpf",
                    new PackageReference[]
                    {
                            pkVeldevikEditorCommonWpf, pkVeldevikSyntaxParsersTS, pkVeldevikCommonTypeScript,
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Scripter.TypeScript.Wpf", $"Veldevik.Editor.TypeScript.Wpf.{ver}.dll"),
                        new PayloadFile("Scripter.TypeScript.Wpf", $"Veldevik.Editor.TypeScript.Wpf.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // Same dependencies as the WPF Python editor below; the id and the
            // "Scripter.IronPython.Wpf" folder set it apart.
            Package pkVeldevikEditorWpfPython = new Package(
                "Veldevik.Studio.Editor.IronPython.Wpf",
                version,
                "Veldevik.Studio.Editor.IronPython.Wpf",
                    new PackageReference[]
                    {
                            pkVeldevikEditorCommonWpf, pkVeldevikSyntaxParsersPython, pkVeldevikCommonPython,
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Scripter.IronPython.Wpf", $"Veldevik.Editor.IronPython.Wpf.{ver}.dll"),
                        new PayloadFile("Scripter.IronPython.Wpf", $"Veldevik.Editor.IronPython.Wpf.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            Package pkVeldevikEditorWpfPythonPy = new Package(
                "Veldevik.Studio.Editor.Python.Wpf",
                version,
                "Veldevik.Studio.Editor.Python.Wpf",
                    new PackageReference[]
                    {
                            pkVeldevikEditorCommonWpf, pkVeldevikSyntaxParsersPython, pkVeldevikCommonPython,
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Scripter.Python.Wpf", $"Veldevik.Editor.Python.Wpf.{ver}.dll"),
                        new PayloadFile("Scripter.Python.Wpf", $"Veldevik.Editor.Python.Wpf.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The WinForms form designer integration combines editor common with
            // pkVeldevikFormDesignerCommonRoslyn, so pkRoslyn is also in its graph.
            Package pkVeldevikFormDesignerWinForms = new Package(
                "Veldevik.Studio.FormDesigner.Integration",
                version,
                "Veldevik.Studio.FormDesigner.Integration",
                    new PackageReference[] { pkVeldevikEditorCommonWinforms, pkVeldevikFormDesignerCommonRoslyn },
                    new PayloadFile[]
                    {
                        new PayloadFile("Studio.Libraries", $"Veldevik.FormDesigner.Integration.{ver}.dll"),
                        new PayloadFile("Studio.Libraries", $"Veldevik.FormDesigner.Integration.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The WPF integration mirrors it with WPF editor common and the WPF Roslyn form
            // designer.
            Package pkVeldevikFormDesignerWpf = new Package(
                "Veldevik.Studio.FormDesigner.Integration.Wpf",
                version,
                "Veldevik.Studio.FormDesigner.Integration.Wpf",
                    new PackageReference[] { pkVeldevikEditorCommonWpf, pkVeldevikFormDesignerCommonRoslynWpf },
                    new PayloadFile[]
                    {
                        new PayloadFile("Studio.Libraries.Wpf", $"Veldevik.FormDesigner.Integration.Wpf.{ver}.dll"),
                        new PayloadFile("Studio.Libraries.Wpf", $"Veldevik.FormDesigner.Integration.Wpf.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The variable name leaves out Integration, but the id includes it. The package
            // combines editor common with the WinForms scripter UI.
            Package pkVeldevikScripterWindowsForms = new Package(
                "Veldevik.Studio.Scripter.Integration",
                version,
                "Veldevik.Studio.Scripter.Integration",
                    new PackageReference[] { pkVeldevikEditorCommonWinforms, pkVeldevikScripterWinForms },
                    new PayloadFile[]
                    {
                        new PayloadFile("Studio.Libraries", $"Veldevik.Scripter.Integration.{ver}.dll"),
                        new PayloadFile("Studio.Libraries", $"Veldevik.Scripter.Integration.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The communication package's id has no Studio segment. It depends only on scripter
            // common and uses AllAndNetStandard2 rather than the AllWindows set of the
            // integrations around it.
            Package pkVeldevikScripterCommunication = new Package(
                "Veldevik.Scripter.Communication",
                version,
                "Veldevik.Scripter.Communication",
                    new PackageReference[] { pkVeldevikScripterCommon },
                    new PayloadFile[]
                    {
                        new PayloadFile("Studio.Libraries", $"Veldevik.Scripter.Communication.{ver}.dll"),
                        new PayloadFile("Studio.Libraries", $"Veldevik.Scripter.Communication.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The WPF scripter integration is WPF editor common plus the WPF scripter UI.
            Package pkVeldevikScripterIntegrationWpf = new Package(
                "Veldevik.Studio.Scripter.Integration.Wpf",
                version,
                "Veldevik.Studio.Scripter.Integration.Wpf",
                    new PackageReference[] { pkVeldevikEditorCommonWpf, pkVeldevikScripterWpf },
                    new PayloadFile[]
                    {
                        new PayloadFile("Studio.Libraries.Wpf", $"Veldevik.Scripter.Integration.Wpf.{ver}.dll"),
                        new PayloadFile("Studio.Libraries.Wpf", $"Veldevik.Scripter.Integration.Wpf.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The VeldevikUI integration keeps NetCore8AndNetCore9AndNetCore10, and the MAUI
            // integration lists it.
            Package pkVeldevikScripterIntegrationVeldevikUI = new Package(
                "Veldevik.Studio.Scripter.Integration.VeldevikUI",
                version,
                "Veldevik.Studio.Scripter.Integration.VeldevikUI",
                    new PackageReference[] { pkVeldevikEditorCommonVeldevikUI, pkVeldevikScripterVeldevikUI },
                    new PayloadFile[]
                    {
                        new PayloadFile("Studio.Libraries.VeldevikUI", $"Veldevik.Scripter.Integration.VeldevikUI.{ver}.dll"),
                        new PayloadFile("Studio.Libraries.VeldevikUI", $"Veldevik.Scripter.Integration.VeldevikUI.{ver}.xml"),
                    },
                    TargetFrameworkSets.NetCore8AndNetCore9AndNetCore10,
                    signAssemblies: false);

            // Depends on the VeldevikUI integration package as well, so the MAUI integration
            // always brings in the VeldevikUI variant.
            Package pkVeldevikScripterIntegrationMAUI = new Package(
                "Veldevik.Studio.Scripter.Integration.MAUI",
                version,
                "Veldevik.Studio.Scripter.Integration.MAUI",
                    new PackageReference[] { pkVeldevikEditorCommonVeldevikUI, pkVeldevikScripterMAUI, pkVeldevikScripterIntegrationVeldevikUI },
                    new PayloadFile[]
                    {
                        new PayloadFile("Studio.Libraries.MAUI", $"Veldevik.Scripter.Integration.MAUI.{ver}.dll"),
                        new PayloadFile("Studio.Libraries.MAUI", $"Veldevik.Scripter.Integration.MAUI.{ver}.xml"),
                    },
                    TargetFrameworkSets.MAUI,
                    signAssemblies: false);

            // Despite the variable name, this is the "Veldevik.AI.Copilot" package. It lists
            // Newtonsoft.Json and the compression, dataflow and JSON-RPC references directly.
            Package pkCopilotAbstractions = new Package(
                "Veldevik.AI.Copilot",
                version,
                "Veldevik.AI.Copilot",
                    new PackageReference[] { pkVeldevikCommon, prLogging, prStreamJsonRpc, prTasksDataFlow, prSystemIOCompressionZip, prMarkdigSigned, prNewtonsoft },
                    new PayloadFile[]
                    {
                        new PayloadFile("Studio.Libraries.AI", $"Veldevik.AI.Copilot.{ver}.dll"),
                        new PayloadFile("Studio.Libraries.AI", $"Veldevik.AI.Copilot.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // Adds the Copilot SDK reference on top of the Copilot package above. Listing
            // pkVeldevikCommon again repeats a dependency that pkCopilotAbstractions already
            // carries.
            Package pkCopilotSdk = new Package(
                "Veldevik.AI.CopilotSDK",
                version,
                "Veldevik.AI.CopilotSDK",
                    new PackageReference[] { pkVeldevikCommon, pkCopilotAbstractions, prCopilotSDK },
                    new PayloadFile[]
                    {
                        new PayloadFile("Studio.Libraries.AI", $"Veldevik.AI.CopilotSDK.{ver}.dll"),
                        new PayloadFile("Studio.Libraries.AI", $"Veldevik.AI.CopilotSDK.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The WinForms and WPF AI packages each combine the matching editor common package,
            // pkCopilotAbstractions and the matching common package. They share the
            // "Studio.Libraries.AI" folder with both Copilot packages.
            Package pkCopilotAbstractionsWinForms = new Package(
                "Veldevik.AI.WinForms",
                version,
                "Veldevik.AI.WinForms",
                    new PackageReference[] { pkVeldevikEditorCommonWinforms, pkCopilotAbstractions, pkVeldevikCommonWinforms },
                    new PayloadFile[]
                    {
                        new PayloadFile("Studio.Libraries.AI", $"Veldevik.AI.WinForms.{ver}.dll"),
                        new PayloadFile("Studio.Libraries.AI", $"Veldevik.AI.WinForms.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // WPF variant: WPF editor common, pkCopilotAbstractions and WPF common, with the
            // AllWindows set.
            Package pkCopilotAbstractionsWpf = new Package(
                "Veldevik.AI.Wpf",
                version,
                "Veldevik.AI.Wpf",
                    new PackageReference[] { pkVeldevikEditorCommonWpf, pkCopilotAbstractions, pkVeldevikCommonWpf },
                    new PayloadFile[]
                    {
                        new PayloadFile("Studio.Libraries.AI", $"Veldevik.AI.Wpf.{ver}.dll"),
                        new PayloadFile("Studio.Libraries.AI", $"Veldevik.AI.Wpf.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllWindows,
                    signAssemblies: false);

            // The DAP base joins debugger common with the debug adapter client. All DAP packages
            // use the "Scripter.Dap" folder and the AllAndNetStandard2 set.
            Package pkVeldevikScripterDbgDapBase = new Package(
                "Veldevik.Studio.Scripter.Debugger.Dap",
                version,
                "VeldeVik Studio Debugger for DAP base library.",
                    new PackageReference[] { pkVeldevikScripterDbgCommon, prMicrosoftDebugAdapter },
                    new PayloadFile[]
                    {
                        new PayloadFile("Scripter.Dap", $"Veldevik.Scripter.Debugger.Dap.{ver}.dll"),
                        new PayloadFile("Scripter.Dap", $"Veldevik.Scripter.Debugger.Dap.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The C++ DAP debugger needs only the DAP base.
            Package pkVeldevikScripterCppDebugger = new Package(
                "Veldevik.Studio.Scripter.Debugger.Dap.Cpp.Lldb",
                version,
                "VeldeVik Studio DAP Debugger for C++.",
                    new PackageReference[] { pkVeldevikScripterDbgDapBase },
                    new PayloadFile[]
                    {
                        new PayloadFile("Scripter.Dap", $"Veldevik.Scripter.Debugger.Dap.Cpp.Lldb.{ver}.dll"),
                        new PayloadFile("Scripter.Dap", $"Veldevik.Scripter.Debugger.Dap.Cpp.Lldb.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The embedded variant adds a bundle reference that is created inline, not kept as a
            // local. Its id and fixed version string are edited here, and the version does not
            // follow the method's version argument.
            Package pkVeldevikScripterCppDebuggerEmbedded = new Package(
                "Veldevik.Studio.Scripter.Debugger.Dap.Cpp.Lldb.Embedded",
                version,
                "VeldeVik Studio DAP Debugger for C++ with embedded DAP server payload.",
                    new PackageReference[]
                        {
                            pkVeldevikScripterDbgDapBase,
                            new PackageReference("Veldevik.Scripter.Debugger.Dap.Cpp.Lldb.Bundle", "1.7.0"),
                        },
                    new PayloadFile[]
                    {
                        new PayloadFile("Scripter.Dap", $"Veldevik.Scripter.Debugger.Dap.Cpp.Lldb.Embedded.{ver}.dll"),
                        new PayloadFile("Scripter.Dap", $"Veldevik.Scripter.Debugger.Dap.Cpp.Lldb.Embedded.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The DAP Python debugger lists Python common and the DAP base, not
            // pkVeldevikScripterPython. The embedded variant below adds that scripter and, through
            // it, pythonnet.
            Package pkVeldevikScripterDapPythonDebugger = new Package(
                "Veldevik.Studio.Scripter.Debugger.Dap.Python",
                version,
                "VeldeVik Studio DAP Debugger for Python.",
                new PackageReference[] { pkVeldevikCommonPython, pkVeldevikScripterDbgDapBase },
                new PayloadFile[]
                {
                        new PayloadFile("Scripter.Dap", $"Veldevik.Scripter.Debugger.Dap.Python.{ver}.dll"),
                        new PayloadFile("Scripter.Dap", $"Veldevik.Scripter.Debugger.Dap.Python.{ver}.xml"),
                },
                TargetFrameworkSets.AllAndNetStandard2,
                signAssemblies: false);

            // Combines the DAP Python debugger with the Python scripter, so both debugger lines
            // sit in one graph.
            Package pkVeldevikScripterPythonDebuggerEmbedded = new Package(
                "Veldevik.Studio.Scripter.Debugger.Dap.Python.Embedded",
                version,
                "VeldeVik Studio DAP Debugger for Python embedded in application process.",
                    new PackageReference[]
                    {
                        pkVeldevikScripterDapPythonDebugger,
                        pkVeldevikScripterPython,
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Scripter.Dap", $"Veldevik.Scripter.Debugger.Dap.Python.Embedded.{ver}.dll"),
                        new PayloadFile("Scripter.Dap", $"Veldevik.Scripter.Debugger.Dap.Python.Embedded.{ver}.xml"),
                    },
                TargetFrameworkSets.AllAndNetStandard2,
                signAssemblies: false);

            // The LSP base combines syntax, the TextMate parser, Markdig and the language client.
            // Every LSP language parser below depends on it and writes into "Syntax.Lsp".
            Package pkVeldevikSyntaxLSPBase = new Package(
                "Veldevik.Studio.Syntax.Parsers.Lsp",
                version,
                "VeldeVik Editor LSP syntax parsers.",
                new PackageReference[]
                {
                        pkVeldevikSyntax,
                        pkVeldevikSyntaxParsersTextMate,
                        prMarkdigSigned,
                        prLspClient,
                },
                new PayloadFile[]
                {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Lsp.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Lsp.{ver}.xml"),
                },
                TargetFrameworkSets.AllAndNetStandard2,
                signAssemblies: false);

            // Each language parser below is a thin package on the LSP base. Each matching Embedded
            // package adds one inline server bundle reference to its parser.
            Package pkVeldevikSyntaxParsersLua = new Package(
                "Veldevik.Studio.Syntax.Parsers.Lua",
                version,
                "VeldeVik Editor LSP parser for Lua.",
                    new PackageReference[] { pkVeldevikSyntaxLSPBase },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Lua.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Lua.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The bundle version is a literal here. Like the other inline bundles, it is not tied
            // to the version argument.
            Package pkVeldevikSyntaxParsersLuaEmbedded = new Package(
                "Veldevik.Studio.Syntax.Parsers.Lua.Embedded",
                version,
                "VeldeVik Editor LSP parser for Lua with server bundle embedded.",
                    new PackageReference[]
                    {
                        pkVeldevikSyntaxParsersLua,
                        new PackageReference("Veldevik.Lsp.Servers.Sumneko.Lua.Bundle", "3.7.0"),
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Lua.Embedded.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Lua.Embedded.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The PowerShell parser has the same shape as the Lua parser: the LSP base and a dll
            // and xml pair in "Syntax.Lsp".
            Package pkVeldevikSyntaxParsersPowerShell = new Package(
                "Veldevik.Studio.Syntax.Parsers.PowerShell",
                version,
                "VeldeVik Editor LSP parser for PowerShell.",
                    new PackageReference[] { pkVeldevikSyntaxLSPBase },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.PowerShell.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.PowerShell.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // Adds the PowerShell server reference, whose version string has four parts, on top of
            // the PowerShell parser.
            Package pkVeldevikSyntaxParsersPowerShellEmbedded = new Package(
                "Veldevik.Studio.Syntax.Parsers.PowerShell.Embedded",
                version,
                "VeldeVik Editor LSP parser for PowerShell with server bundle embedded.",
                    new PackageReference[]
                    {
                        pkVeldevikSyntaxParsersPowerShell,
                        new PackageReference("Veldevik.Lsp.Servers.Microsoft.PowerShell", "2.0.0.1"),
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.PowerShell.Embedded.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.PowerShell.Embedded.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The id "Veldevik.Studio.Syntax.Parsers.Python" is the LSP parser. The non-LSP Python
            // parser uses the id "Syntax.Parsers.Advanced.Python".
            Package pkVeldevikSyntaxParsersPythonLsp = new Package(
                "Veldevik.Studio.Syntax.Parsers.Python",
                version,
                "VeldeVik Editor LSP parser for Python.",
                    new PackageReference[] { pkVeldevikSyntaxLSPBase },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Python.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Python.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // Python has three embedded variants on the same LSP parser, here and in the next two
            // packages. Each adds a different server bundle and has its own id and file names, so
            // they share the parser but not the bundle.
            Package pkVeldevikSyntaxParsersPythonEmbedded = new Package(
                "Veldevik.Studio.Syntax.Parsers.Python.Embedded",
                version,
                "VeldeVik Editor Pyls LSP parser for Python with server bundle embedded.",
                    new PackageReference[]
                    {
                        pkVeldevikSyntaxParsersPythonLsp,
                        new PackageReference("Veldevik.Lsp.Servers.Palantir.Pyls.Bundle", "0.36.2.1"),
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Python.Embedded.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Python.Embedded.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The second Python variant: same parser, a different bundle reference.
            Package pkVeldevikSyntaxParsersPythonEmbeddedPylsp = new Package(
                "Veldevik.Studio.Syntax.Parsers.Python.Embedded.Pylsp",
                version,
                "VeldeVik Editor Pylsp LSP parser for Python with server bundle embedded.",
                    new PackageReference[]
                    {
                        pkVeldevikSyntaxParsersPythonLsp,
                        new PackageReference("Veldevik.Lsp.Servers.Pylsp.Bundle", "1.8.0.0"),
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Python.Embedded.Pylsp.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Python.Embedded.Pylsp.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The third Python variant, again differing only in its bundle reference, id and file
            // names.
            Package pkVeldevikSyntaxParsersPythonEmbeddedPyright = new Package(
                "Veldevik.Studio.Syntax.Parsers.Python.Embedded.Pyright",
                version,
                "VeldeVik Editor Pyright LSP parser for Python with server bundle embedded.",
                    new PackageReference[]
                    {
                        pkVeldevikSyntaxParsersPythonLsp,
                        new PackageReference("Veldevik.Lsp.Servers.Pyright.Bundle", "1.1.327.0"),
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Python.Embedded.Pyright.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Python.Embedded.Pyright.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The C++ parser is another thin package on the LSP base.
            Package pkVeldevikSyntaxParsersClangd = new Package(
                "Veldevik.Studio.Syntax.Parsers.Clangd",
                version,
                "VeldeVik Editor LSP parser for C++ via LLVM Clangd.",
                    new PackageReference[] { pkVeldevikSyntaxLSPBase },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Clangd.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Clangd.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // Adds the C++ server bundle reference on top of the C++ parser.
            Package pkVeldevikSyntaxParsersClangdEmbedded = new Package(
                "Veldevik.Studio.Syntax.Parsers.Clangd.Embedded",
                version,
                "VeldeVik Editor LSP parser for C++ via LLVM Clangd with server bundle embedded.",
                    new PackageReference[]
                    {
                        pkVeldevikSyntaxParsersClangd,
                        new PackageReference("Veldevik.Lsp.Servers.Llvm.Clangd.Bundle", "20.1.0"),
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Clangd.Embedded.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Clangd.Embedded.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The Java parser is another thin package on the LSP base.
            Package pkVeldevikSyntaxParsersJava = new Package(
                "Veldevik.Studio.Syntax.Parsers.Java",
                version,
                "VeldeVik Editor LSP parser for Java.",
                    new PackageReference[] { pkVeldevikSyntaxLSPBase },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Java.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Java.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // Adds the Java server bundle reference on top of the Java parser.
            Package pkVeldevikSyntaxParsersJavaEmbedded = new Package(
                "Veldevik.Studio.Syntax.Parsers.Java.Embedded",
                version,
                "VeldeVik Editor LSP parser for Java with server bundle embedded.",
                    new PackageReference[]
                    {
                        pkVeldevikSyntaxParsersJava,
                        new PackageReference("Veldevik.Lsp.Servers.Eclipse.Jdt.Bundle", "1.0.0"),
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Java.Embedded.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Java.Embedded.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The Xml parser here is the LSP one in "Syntax.Lsp". The Xaml parser above is a
            // separate non-LSP package in "Syntax".
            Package pkVeldevikSyntaxParsersXml = new Package(
                "Veldevik.Studio.Syntax.Parsers.Xml",
                version,
                "VeldeVik Editor LSP parser for Xml.",
                    new PackageReference[] { pkVeldevikSyntaxLSPBase },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Xml.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Xml.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // Adds the XML server bundle reference on top of the Xml parser.
            Package pkVeldevikSyntaxParsersXmlEmbedded = new Package(
                "Veldevik.Studio.Syntax.Parsers.Xml.Embedded",
                version,
                "VeldeVik Editor LSP parser for XML with server bundle embedded.",
                    new PackageReference[]
                    {
                        pkVeldevikSyntaxParsersXml,
                        new PackageReference("Veldevik.Lsp.Servers.Eclipse.Lemminx.Bundle", "0.26.1"),
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Xml.Embedded.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.Xml.Embedded.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The R parser is another thin package on the LSP base.
            Package pkVeldevikSyntaxParsersR = new Package(
                "Veldevik.Studio.Syntax.Parsers.R",
                version,
                "VeldeVik Editor LSP parser for R.",
                    new PackageReference[] { pkVeldevikSyntaxLSPBase },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.R.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.R.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // Adds the R server bundle reference on top of the R parser.
            Package pkVeldevikSyntaxParsersREmbedded = new Package(
                "Veldevik.Studio.Syntax.Parsers.R.Embedded",
                version,
                "VeldeVik Editor LSP parser for R with server bundle embedded.",
                    new PackageReference[]
                    {
                        pkVeldevikSyntaxParsersR,
                        new PackageReference("Veldevik.Lsp.Servers.R.Bundle", "0.3.16"),
                    },
                    new PayloadFile[]
                    {
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.R.Embedded.{ver}.dll"),
                        new PayloadFile("Syntax.Lsp", $"Veldevik.Syntax.Parsers.R.Embedded.{ver}.xml"),
                    },
                    TargetFrameworkSets.AllAndNetStandard2,
                    signAssemblies: false);

            // The full result is the Veldevik packages in this listing order, followed by the
            // three Roslyn packages. Enumerable.Concat with ToArray copies both into one new array
            // and leaves pksRoslyn unchanged. The list holds each of the 91 packages built after
            // the early return exactly once. A new package must be added here to be returned, even
            // if other packages already list it as a dependency.
            return
                Enumerable.Concat(
                    new Package[]
                    {
                            pkVeldevikCommon,
                            pkVeldevikCommonWpf,
                            pkVeldevikCommonWinforms,
                            pkVeldevikCommonVeldevikUI,
                            pkVeldevikCommonTypeScript,
                            pkVeldevikFormDesignerTSWinForms,
                            pkVeldevikFormDesignerPythonWinForms,
                            pkVeldevikSyntaxParsersTS,
                            pkVeldevikScripterTS,
                            pkVeldevikScripterDbgUniversal,
                            pkVeldevikScripterTSDebugger,
                            pkVeldevikEditorWinFormsTS,
                            pkVeldevikEditorWpfTS,
                            pkVeldevikCommonPython,
                            pkVeldevikScripterIronPython2,
                            pkVeldevikScripterIronPython,
                            pkVeldevikScripterIronPython2Debugger,
                            pkVeldevikScripterIronPythonDebugger,
                            pkVeldevikSyntaxParsersPython,
                            pkVeldevikEditorWinFormsPython,
                            pkVeldevikEditorWpfPython,
                            pkVeldevikEditorWinFormsPythonPy,
                            pkVeldevikEditorWpfPythonPy,
                            pkVeldevikScripterTSDependencies,
                            pkVeldevikScripterTSDebuggerDependencies,
                            pkVeldevikScripterCommon,
                            pkVeldevikScripter,
                            pkVeldevikScripterDbgCommon,
                            pkVeldevikScripterDbg,
                            pkVeldevikScripterPython,
                            pkVeldevikScripterPythonEmbedded,
                            pkVeldevikScripterPythonDebugger,
                            pkVeldevikScripterWinForms,
                            pkVeldevikScripterWpf,
                            pkVeldevikScripterVeldevikUI,
                            pkVeldevikScripterMAUI,
                            pkVeldevikSyntax,
                            pkVeldevikSyntaxParsersAdvanced,
                            pkVeldevikSyntaxParsersGeneric,
                            pkVeldevikSyntaxParsersTextMate,
                            pkVeldevikSyntaxParsersRoslyn,
                            pkVeldevikSyntaxParsersXaml,
                            pkVeldevikSyntaxParsersPowerFx,
                            pkVeldevikEditorWinForms,
                            pkVeldevikEditorWpf,
                            pkVeldevikEditorVeldevikUI,
                            pkVeldevikEditorMAUI,
                            pkVeldevikEditorSkia,
                            pkCommonNet,
                            pkCommonNetDesigners,
                            pkVeldevikFormDesignerCommonWpf,
                            pkVeldevikFormDesignerCommonRoslyn,
                            pkVeldevikFormDesignerCommonRoslynWpf,
                            pkVeldevikEditorCommonWinforms,
                            pkVeldevikEditorWinFormsRoslyn,
                            pkVeldevikFormDesignerWinForms,
                            pkVeldevikScripterWindowsForms,
                            pkVeldevikScripterCommunication,
                            pkVeldevikEditorCommonWpf,
                            pkVeldevikEditorWpfRoslyn,
                            pkVeldevikFormDesignerWpf,
                            pkVeldevikScripterIntegrationWpf,
                            pkVeldevikEditorCommonVeldevikUI,
                            pkVeldevikScripterIntegrationVeldevikUI,
                            pkVeldevikScripterIntegrationMAUI,
                            pkCopilotAbstractions,
                            pkCopilotAbstractionsWpf,
                            pkCopilotAbstractionsWinForms,
                            pkCopilotSdk,
                            pkVeldevikSyntaxLSPBase,
                            pkVeldevikSyntaxParsersPythonLsp,
                            pkVeldevikSyntaxParsersPythonEmbedded,
                            pkVeldevikSyntaxParsersPythonEmbeddedPylsp,
                            pkVeldevikSyntaxParsersPythonEmbeddedPyright,
                            pkVeldevikSyntaxParsersClangd,
                            pkVeldevikSyntaxParsersClangdEmbedded,
                            pkVeldevikSyntaxParsersLua,
                            pkVeldevikSyntaxParsersLuaEmbedded,
                            pkVeldevikSyntaxParsersPowerShell,
                            pkVeldevikSyntaxParsersPowerShellEmbedded,
                            pkVeldevikSyntaxParsersJava,
                            pkVeldevikSyntaxParsersJavaEmbedded,
                            pkVeldevikSyntaxParsersXml,
                            pkVeldevikSyntaxParsersXmlEmbedded,
                            pkVeldevikSyntaxParsersR,
                            pkVeldevikSyntaxParsersREmbedded,
                            pkVeldevikScripterDbgDapBase,
                            pkVeldevikScripterCppDebugger,
                            pkVeldevikScripterCppDebuggerEmbedded,
                            pkVeldevikScripterDapPythonDebugger,
                            pkVeldevikScripterPythonDebuggerEmbedded,
                    },
                    pksRoslyn).ToArray();
        }
    }
}

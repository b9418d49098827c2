using System.Reflection;
using common_version;

[assembly: AssemblyVersion(version_strings.version)]
[assembly: AssemblyFileVersion(version_strings.version)]
[assembly: AssemblyCopyright(version_strings.copyright)]
[assembly: AssemblyCompany(version_strings.companyname)]
[assembly: AssemblyProduct(version_strings.appname)]
[assembly: AssemblyTitle(version_strings.dllname)]
[assembly: AssemblyDescription(version_strings.dlldescription)]

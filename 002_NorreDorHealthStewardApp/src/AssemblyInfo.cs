using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("HealthStewardApp.InformationSystem")]
[assembly: AssemblyDescription("A Parallel Universe App.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("NorreDor Inc.")]
[assembly: AssemblyProduct("PUApp")]
[assembly: AssemblyCopyright("Copyright © 2017 NorreDor Inc. ")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("a579f3b3-ed14-4eaf-9e00-a5cb775f182f")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

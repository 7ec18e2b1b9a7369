using System.Reflection;

// Product and company name the registry path that the workspace manager and the main window
// share: SOFTWARE\Pelrebex Technologies\DAvE Drive.
[assembly: AssemblyTitle("DAvE Drive")]
[assembly: AssemblyProduct("DAvE Drive")]
[assembly: AssemblyCompany("Pelrebex Technologies")]
[assembly: AssemblyVersion("3.0.0.0")]
[assembly: DORBEDEXVerion("3.0")]

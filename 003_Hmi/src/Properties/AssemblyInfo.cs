using System.Reflection;
using System.Runtime.CompilerServices;

// The tests reach the program's internal classes (Program among them).
[assembly: InternalsVisibleTo("Hmi.Tests")]
// The release the code is of (HMIComment.Git_Branch); ConstValue.AppVersion, which opening a
// project holds against the project's format (ProjectInfo.FmtVer), is made from it.
[assembly: AssemblyVersion("2.3.5.0")]

using System.Runtime.CompilerServices;

// The tests reach the program's internal classes (Program among them).
[assembly: InternalsVisibleTo("Hmi.Tests")]

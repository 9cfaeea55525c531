using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("LBS.Tests")]

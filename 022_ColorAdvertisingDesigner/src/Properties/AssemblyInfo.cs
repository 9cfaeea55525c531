using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CDA.Tests")]

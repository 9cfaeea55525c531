using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("PRISAVIA.Tests")]
[assembly: InternalsVisibleTo("CDA.Tests")]

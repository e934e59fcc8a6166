using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ZenriRel.Tests")]

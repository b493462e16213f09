[assembly: System.Reflection.AssemblyVersion("1.0.1.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

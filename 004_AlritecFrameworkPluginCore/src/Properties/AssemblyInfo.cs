using System.Runtime.CompilerServices;

// The main window (008) builds its menu bar and toolbar from the plug-in tree (PlugInTree, PlugInPath).
[assembly: InternalsVisibleTo("Alritec.Framework.MainForm")]

/*
 * Keeps the assembly file name and resource string for one plugin, loads that assembly from a
 * folder, and creates instances of named types from it. Load must run before LoadedAssembly or
 * CreateInstance, because loadedAssembly stays null until then. The fields are held as object and
 * cast back to string or Assembly on each read.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using Alritec.Framework.Plugin.Core.Util;
using log4net;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    internal sealed class Runtime
    {
        static readonly ILog    log = LogUtil.GetLogger<Runtime>();

        object                  hintPath;
        /// <summary>
        /// Backs both the read-only Assembly property and the read/write FileName property, so
        /// setting FileName also changes what Assembly returns.
        /// </summary>
        object                  assembly;
        object                  resource;
        object                  loadedAssembly;

        internal string Resource
        {
            get
            {
                return (string)resource;
            }

            set
            {
                resource = value;
            }
        }

        internal string Assembly
        {
            get
            {
                return (string)assembly;
            }
        }

        internal Runtime(string assembly, string resource, string hintPath)
        {
            this.assembly = assembly;
            this.resource = resource;
            this.hintPath = hintPath;
        }

        internal Runtime()
        {
        }

        /// <summary>Assembly file named by an Import element.</summary>
        internal string FileName
        {
            get { return (string)assembly; }
            set { assembly = value; }
        }

        /// <summary>
        /// Loads the assembly file named by FileName, relative to the given folder.
        /// </summary>
        internal void Load(string directory)
        {
            // Path.Combine returns FileName unchanged when it is an absolute path, so in that case
            // the directory argument is ignored.
            loadedAssembly = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(directory, FileName));
        }

        internal Assembly LoadedAssembly
        {
            get
            {
                // Null until Load has run, since casting a null object yields null.
                return (Assembly)loadedAssembly;
            }
        }

        internal object CreateInstance(string instance)
        {
            Debug.Assert(instance != null, string.Format("Runtime.CreateInstance: instance is NULL!", assembly, instance));

            // The name must be the full type name, including its namespace; Assembly.GetType
            // returns null when no type matches.
            Type typeInstance = LoadedAssembly.GetType(instance);

            Debug.Assert(typeInstance != null, string.Format("Runtime.CreateInstance: Instance {0}.{1} not found!", assembly, instance));

            // Debug.Assert checks only in Debug builds, so a type that is not found reaches this
            // call as null, and Activator.CreateInstance then throws; the type also needs a public
            // parameterless constructor.
            return Activator.CreateInstance(typeInstance);
        }
    }
}

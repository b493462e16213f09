using System;
using System.Collections.Generic;
using System.Reflection;

namespace Alritec.Fwkp.Common
{
    public static class TypeFactory
    {
        /// <summary>
        /// The types of the assemblies loaded in the program.
        /// </summary>
        public static IEnumerable<Type> GetAssemblyTypes()
        {
            List<Type> types = new List<Type>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                try
                {
                    types.AddRange(assembly.GetTypes());
                }
                catch (ReflectionTypeLoadException e)
                {
                    types.AddRange(Array.FindAll(e.Types, t => t != null));
                }
            }
            return types;
        }
    }
}

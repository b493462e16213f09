/*
 * Declares the attribute the C# compiler places on extension methods, allowed only on methods.
 */
using System;
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class ExtensionAttribute : Attribute
    {
        public ExtensionAttribute()
        {
        }

    }
}

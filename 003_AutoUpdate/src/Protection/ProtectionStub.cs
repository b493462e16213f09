/*
 * Declares an internal class whose members all have empty bodies, with warning 1591 for missing
 * XML doc comments turned off; NoInlining on each method keeps every call a real call instead of
 * being inlined.
 */
#pragma warning disable 1591

namespace Protection
{
    
    internal   class ProtectionStub
    {
        
        static bool initialized;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static  void Initialize(){ }

        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public ProtectionStub()
        { }

        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static ProtectionStub()
        { }
    }
}

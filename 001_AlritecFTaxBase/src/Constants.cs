/*
 * Declares an empty internal static class that is visible only inside this assembly.
 */
namespace Alritec.FTaxBase
{
    internal static class Constants
    {
    }
}

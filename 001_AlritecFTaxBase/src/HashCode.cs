/*
 * Declares an empty internal class named HashCode with no members.
 */
using System;
namespace Alritec.FTaxBase
{
    class HashCode
    {
    }
}

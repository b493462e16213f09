namespace Alritec.Framework.Plugin.Core
{
    using Alritec.FTaxBase;

    /// <summary>
    /// Static holder for the configured tax-card type and a shared lock object; the private
    /// constructor means it is never instantiated.
    /// </summary>
    public sealed class TaxCardFactory
    {
        private static TaxCard instance;
        private static readonly object padlock;
        public static CTaxCardType CardType;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TaxCardFactory()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TaxCard CreateTaxCard()
        {
            // CreateTaxCard always returns null, so callers must handle a null card.
            return null;
        }
        static TaxCardFactory()
        {
            TaxCardFactory.instance = null;
            TaxCardFactory.padlock = new object();
            // CardType starts as TAXCARD_BUTT until a type is assigned.
            TaxCardFactory.CardType = CTaxCardType.TAXCARD_BUTT;
        }
    }
}

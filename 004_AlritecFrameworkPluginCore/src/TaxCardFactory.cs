namespace Alritec.Framework.Plugin.Core
{
    using Alritec.FTaxBase;

    /// <summary>
    /// Hands out the shared tax card of the configured type; the private constructor means it is
    /// never instantiated.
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
            return CreateTaxCard(CardType);
        }

        /// <summary>
        /// The one shared card: made on the first call with the type asked for, then handed out as is.
        /// </summary>
        public static TaxCard CreateTaxCard(CTaxCardType type)
        {
            lock (padlock)
            {
                if (instance == null)
                {
                    instance = TaxCard.CreateInstance(type);
                }
                return instance;
            }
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

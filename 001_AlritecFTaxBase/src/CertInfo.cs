/*
 * Holds three public string fields, Nsrsbh, Qsrq and Jzrq, with static helpers to reset and check
 * a certificate. The static constructor calls InitializeCertificate once on first use of the type.
 * IsCertificateValid and IsCertificateExpired both return true, so callers see a certificate that
 * is both valid and expired.
 */
namespace Alritec.FTaxBase
{
    using System.Runtime.CompilerServices;

    public class CertInfo
    {
        /// <summary>
        /// The instance constructor assigns none of these, so all three start as null.
        /// </summary>
        public string Nsrsbh;
        public string Qsrq;
        public string Jzrq;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CertInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CertInfo()
        {
            InitializeCertificate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetCertificate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetCertificate(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCertificateValid()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCertificateExpired()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeCertificate()
        {
        }
    }
}

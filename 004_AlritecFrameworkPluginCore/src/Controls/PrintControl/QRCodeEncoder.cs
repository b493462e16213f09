using System.Collections.Generic;
using System.Drawing;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace Alritec.Framework.QRCode.Codec
{
    /// <summary>QR code encoder with the settings the print elements use, encoding through ZXing.Net.</summary>
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }

        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode = ENCODE_MODE.BYTE;
        public int QRCodeScale = 4;
        /// <summary>1 to 40 fixes the version; any other value lets the encoder choose.</summary>
        public int QRCodeVersion = 7;
        public ERROR_CORRECTION QRCodeErrorCorrect = ERROR_CORRECTION.M;

        /// <summary>The code as a black-on-white bitmap, QRCodeScale pixels per module, with no quiet zone.</summary>
        public Bitmap Encode(string content)
        {
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.ERROR_CORRECTION] = new[] { ErrorCorrectionLevel.L, ErrorCorrectionLevel.M, ErrorCorrectionLevel.Q, ErrorCorrectionLevel.H }[(int)QRCodeErrorCorrect];
            hints[EncodeHintType.CHARACTER_SET] = "UTF-8";
            hints[EncodeHintType.MARGIN] = 0;
            if (QRCodeVersion >= 1 && QRCodeVersion <= 40)
                hints[EncodeHintType.QR_VERSION] = QRCodeVersion;
            ZXing.Common.BitMatrix matrix = new QRCodeWriter().encode(content, BarcodeFormat.QR_CODE, 0, 0, hints);
            Bitmap bitmap = new Bitmap(matrix.Width * QRCodeScale, matrix.Height * QRCodeScale);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                for (int y = 0; y < matrix.Height; y++)
                    for (int x = 0; x < matrix.Width; x++)
                        if (matrix[x, y])
                            graphics.FillRectangle(Brushes.Black, x * QRCodeScale, y * QRCodeScale, QRCodeScale, QRCodeScale);
            }
            return bitmap;
        }
    }
}

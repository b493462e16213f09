// Stand-in for GM_x86.dll, the native 32-bit Windows SM4 library that AutoUpdate's Sm4Helper calls
// (SM4_encrypt_ecb / SM4_decrypt_ecb); it cannot be had here. Same names and arguments, compiled into AutoUpdate
// in place of the DllImport; the work is done by BouncyCastle's SM4 in ECB mode with PKCS7 padding.
// Text in and out as Sm4Helper reads it: encrypt writes the base64 of the cipher text, decrypt reads base64 and
// writes the plain bytes, each ended by a NUL in the caller's buffer. SM4 takes a 16-byte key: the key's first
// 16 bytes are used (zero-filled if shorter). mode is always 1 from the callers and is not used.
using System;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

internal static class GM_x86
{
    public static void SM4_encrypt_ecb(byte[] key, int mode, byte[] plaintext, int plaintext_len, byte[] enc_output)
    {
        var text = Encoding.ASCII.GetBytes(Convert.ToBase64String(Sm4(true, key, plaintext, plaintext_len)));
        Array.Copy(text, enc_output, text.Length);
        enc_output[text.Length] = 0;
    }

    public static void SM4_decrypt_ecb(byte[] key, int mode, byte[] ciphertext, int ciphertext_len, byte[] dec_output)
    {
        var cipher = Convert.FromBase64String(Encoding.ASCII.GetString(ciphertext, 0, ciphertext_len));
        var plain = Sm4(false, key, cipher, cipher.Length);
        Array.Copy(plain, dec_output, plain.Length);
        dec_output[plain.Length] = 0;
    }

    private static byte[] Sm4(bool encrypt, byte[] key, byte[] input, int length)
    {
        var key16 = new byte[16];
        Array.Copy(key, key16, Math.Min(16, key.Length));
        var cipher = new PaddedBufferedBlockCipher(new SM4Engine(), new Pkcs7Padding());
        cipher.Init(encrypt, new KeyParameter(key16));
        return cipher.DoFinal(input, 0, length);
    }
}

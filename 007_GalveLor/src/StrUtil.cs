/*
 * Encrypts strings with Triple DES into Base64 text and decrypts them back, using one key and one
 * IV that the static constructor sets and every call shares. Encrypt writes the text as UTF-16
 * through an encrypting stream and Base64-encodes the result, and Decrypt reverses those steps.
 * DecryptSafely turns any failure into an empty string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public class StrUtil
{
    private static TripleDESCryptoServiceProvider csp;

    static StrUtil()
    {
        csp = new TripleDESCryptoServiceProvider();
        // A 16-byte key selects two-key Triple DES, and the IV matches the 8-byte block size.
        // Changing either one makes previously encrypted strings impossible to decrypt.
        csp.Key = new byte[]
        {
            0x01,
            0x02,
            0x03,
            0x04,
            0x05,
            0x06,
            0x07,
            0x08,
            0x09,
            0x0a,
            0x0b,
            0x0c,
            0x0d,
            0x0e,
            0x0f,
            0x10
        };
        csp.IV = new byte[]
        {
            12,
            0xe7,
            0x22,
            0xf2,
            0x34,
            12,
            8,
            0x15
        };
    }

    public static string Decrypt(string s)
    {
        // A FormatException is thrown for text that is not valid Base64, and FlushFinalBlock
        // throws for ciphertext with a bad length or bad padding.
        byte[] buffer = Convert.FromBase64String(s);
        MemoryStream baseStream = new MemoryStream();
        ICryptoTransform transform = csp.CreateDecryptor();
        CryptoStream stream2 = new CryptoStream(baseStream, transform, CryptoStreamMode.Write);
        stream2.Write(buffer, 0, buffer.Length);
        stream2.FlushFinalBlock();
        baseStream.Position = 0L;
        string strData = new StreamReader(baseStream, Encoding.Unicode).ReadToEnd();
        stream2.Close();
        baseStream.Close();
        return strData;
    }

    /// <summary>
    /// Every exception is caught, so null input, malformed input and wrongly keyed input all return
    /// an empty string.
    /// </summary>
    public static string DecryptSafely(string s)
    {
        string str2;
        try
        {
            str2 = Decrypt(s);
        }
        catch (Exception)
        {
            str2 = "";
        }
        return str2;
    }

    public static string Encrypt(string s)
    {
        MemoryStream baseStream = new MemoryStream();
        ICryptoTransform transform = csp.CreateEncryptor();
        CryptoStream stream3 = new CryptoStream(baseStream, transform, CryptoStreamMode.Write);
        StreamWriter writer1 = new StreamWriter(stream3, Encoding.Unicode);
        writer1.Write(s);
        // The writer must be flushed before FlushFinalBlock, otherwise characters still buffered
        // in it would miss the final padded block.
        writer1.Flush();
        stream3.FlushFinalBlock();
        // Padding rounds the output up to whole 8-byte blocks, so 16 plaintext bytes produce 24
        // bytes of ciphertext.
        baseStream.Position = 0L;
        byte[] buffer = new byte[baseStream.Length];
        baseStream.Read(buffer, 0, (int)baseStream.Length);
        writer1.Close();
        stream3.Close();
        baseStream.Close();
        return Convert.ToBase64String(buffer);
    }
}

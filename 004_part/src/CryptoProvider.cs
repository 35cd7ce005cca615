/*
 * Encrypts and decrypts strings with RC2, using the MD5 hash of a passphrase as the key and
 * carrying ciphertext as uppercase hex. Decrypt undoes Encrypt step by step, so text round-trips
 * only between instances built from the same passphrase.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Generic;

public class CryptoProvider
{
    private RC2CryptoServiceProvider provider;

    public CryptoProvider(string userKey)
    {
        // Every instance uses the same fixed 8-byte IV, so equal text and passphrase always give
        // equal ciphertext; the 16-byte MD5 result sets a 128-bit key.
        byte[] initVect = new byte[8];

        provider = new RC2CryptoServiceProvider();
        provider.IV = initVect;
        provider.Key = getMd5Hash(userKey);
    }

    public String Encrypt(String message)
    {
        byte[] input = stringToByteArray(message);
        MemoryStream outStream = new MemoryStream();
        CryptoStream encryptStream = new CryptoStream(outStream, provider.CreateEncryptor(),
                                                      CryptoStreamMode.Write);
        encryptStream.Write(input, 0, input.Length);
        // Closing flushes the final padded block; with the default padding, "AB" becomes four
        // bytes, then one 8-byte block, then 16 hex characters.
        encryptStream.Close();
        return byteArrayToHexString(outStream.ToArray());
    }

    public String Decrypt(String message)
    {
        byte[] input = hexStringToByteArray(message);
        MemoryStream outStream = new MemoryStream();
        CryptoStream decryptStream = new CryptoStream(outStream, provider.CreateDecryptor(),
                                                      CryptoStreamMode.Write);
        decryptStream.Write(input, 0, input.Length);
        // Close throws a CryptographicException if the decrypted padding is invalid.
        decryptStream.Close();
        return byteArrayToString(outStream.ToArray());
    }

    private byte[] getMd5Hash(string str)
    {
        byte[] b = stringToByteArray(str);
        MD5 md5 = MD5.Create();
        return md5.ComputeHash(b);
    }

    private byte[] hexStringToByteArray(string str)
    {
        // Only uppercase pairs "00" to "FF" are keys, so lowercase hex throws
        // KeyNotFoundException, and an odd length makes the last Substring throw.
        Dictionary<string, byte> hexindex = new Dictionary<string, byte>();
        for (int i = 0; i <= 255; i++)
            hexindex.Add(i.ToString("X2"), (byte)i);

        byte[] b = new byte[str.Length / 2];
        int j = 0;
        for (int i = 0; i < str.Length; i += 2)
        {
            b[j++] = hexindex[str.Substring(i, 2)];
        }
        return b;
    }

    private String byteArrayToHexString(byte[] bytes)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < bytes.Length; i++)
        {
            sb.Append(bytes[i].ToString("X2"));
        }
        return sb.ToString();
    }

    private byte[] stringToByteArray(string str)
    {
        byte[] b = new byte[str.Length * 2];
        int j = 0;
        for (int i = 0; i < str.Length; i++)
        {
            // Convert.ToByte throws OverflowException for characters above 255; for the rest, the
            // zero second byte matches UTF-16 little-endian.
            b[j] = Convert.ToByte(str[i]);
            b[j + 1] = 0;
            j += 2;
        }
        return b;
    }

    private String byteArrayToString(byte[] bytes)
    {
        StringBuilder sb = new StringBuilder();
        // Reading only the even-index bytes undoes the two-byte widening.
        for (int i = 0; i < bytes.Length; i += 2)
        {
            sb.Append(Convert.ToChar(bytes[i]));
        }
        return sb.ToString();
    }

}

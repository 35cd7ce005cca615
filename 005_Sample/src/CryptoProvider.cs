using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;

/// <summary>
/// Provides methods to encrypt and decrypt strings using RC2 algorythm.
/// </summary>
public class CryptoProvider
{
	/// <summary>
	/// Each instance holds one RC2 key and IV, so Encrypt output can only be decrypted by an
	/// instance built from the same userKey.
	/// </summary>
	RC2CryptoServiceProvider provider;

	/// <summary>
	/// Creates instance of the CryptoProvider class.
	/// </summary>
	/// <param name="userKey">User key is a key string from which Key and Iv are generated.</param>
	public CryptoProvider(string userKey)
	{
		byte [] iv = {0, 0, 0, 0, 0, 0, 0, 0};
		provider = new System.Security.Cryptography.RC2CryptoServiceProvider ();
		provider.IV = iv;
		// The MD5 digest is always 16 bytes, so the RC2 key is 128 bits. The same userKey always
		// gives the same key.
		provider.Key = getMd5Hash(userKey);
	}

	/// <summary>
	/// Encrypts a string
	/// </summary>
	/// <param name="message">The string to encrypt.</param>
	/// <returns>Encrypted string as hex.</returns>
	public string Encrypt(string message)
	{
		byte[] inputBytes = stringToByteArray(message);

		MemoryStream memStream = new MemoryStream();
		CryptoStream encStream = new CryptoStream(memStream, provider.CreateEncryptor(), CryptoStreamMode.Write);
		encStream.Write(inputBytes, 0, inputBytes.Length);
		// Close flushes the final padded block. It must come before ToArray, or the last block is
		// missing. With default PKCS7 padding over 8-byte blocks, "abc" gives 6 input bytes, 8
		// output bytes and 16 hex characters.
		encStream.Close();

		return byteArrayToHexString(memStream.ToArray());
	}

	/// <summary>
	/// Decrypts an encrypted hex string.
	/// </summary>
	/// <param name="message">The encrypted string to decrypt.</param>
	/// <returns>Decrypted string.</returns>
	public string Decrypt(string message)
	{
		byte[] inputBytes = hexStringToByteArray(message);

		MemoryStream memStream = new MemoryStream();
		CryptoStream decStream = new CryptoStream(memStream, provider.CreateDecryptor(), CryptoStreamMode.Write);
		decStream.Write(inputBytes, 0, inputBytes.Length);
		// Close removes the padding. A wrong key or damaged input usually throws
		// CryptographicException here.
		decStream.Close();

		return byteArrayToString(memStream.ToArray());
	}

	/*
	 * A few helper methods to encode/decode strings
	 */

	private byte[] getMd5Hash(string str)
	{
		byte[] byteBuffer = stringToByteArray(str);
		MD5 md5 = MD5.Create();
		return md5.ComputeHash(byteBuffer);
	}

	/// <summary>
	/// Keys are uppercase "X2" pairs, so lowercase hex throws KeyNotFoundException. An odd length
	/// throws from Substring on the last pair. An empty string gives an empty array.
	/// </summary>
	private byte[] hexStringToByteArray(string str)
	{
		Dictionary<string, byte> value_dictionary = new Dictionary<string, byte>();
		for (int i = 0; i <= 255; i++)
		{
			value_dictionary.Add(i.ToString("X2"), Convert.ToByte(i));
		}
		byte[] outputBytes = new byte[str.Length / 2];
		int outputIdx = 0;
		for (int i = 0; i < str.Length; i = i + 2)
			outputBytes[outputIdx++] = value_dictionary[str.Substring(i, 2)];
		return outputBytes;
	}

	/// <summary>
	/// Two uppercase hex digits per byte, e.g. {0x0F, 0xA0} gives "0FA0", as hexStringToByteArray
	/// expects.
	/// </summary>
	private string byteArrayToHexString(byte[] bytes)
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < bytes.Length; i++)
		{
			sb.Append(bytes[i].ToString("X2"));
		}
		return sb.ToString();
	}

	/// <summary>
	/// Each char gives its low byte followed by a zero byte, e.g. "A" gives {0x41, 0x00}.
	/// Convert.ToByte throws OverflowException for chars above 255.
	/// </summary>
	private byte[] stringToByteArray(string str)
	{
		byte[] byteBuffer = new byte[str.Length * 2];
		int curIdx = 0;
		for (int i = 0; i < str.Length; i++)
		{
			byteBuffer[curIdx] = Convert.ToByte(str[i]);
			byteBuffer[curIdx + 1] = 0;
			curIdx += 2;
		}
		return byteBuffer;
	}

	/// <summary>
	/// Reads only the even-indexed bytes, which undoes stringToByteArray. Odd-indexed bytes are
	/// ignored.
	/// </summary>
	private string byteArrayToString(byte[] bytes)
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < bytes.Length; i = i+2)
		{
			sb.Append(Convert.ToChar(bytes[i]));
		}
		return sb.ToString();
	}
}

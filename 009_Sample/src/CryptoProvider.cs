using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// Symmetric RC2 encryption keyed by the MD5 of a user key, producing and consuming uppercase hex
/// text.
/// </summary>
public class CryptoProvider {


	private RC2CryptoServiceProvider provider;

	public CryptoProvider(String userKey) {
		// An all-zero IV makes equal plaintexts under the same key always give equal ciphertexts.
		byte[] iv = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 }; // initialization vector for encryption

		this.provider = new RC2CryptoServiceProvider();

		// Setting IV for data XORing while encrypting/decrypting
		this.provider.IV = iv;

		// filling key with md5 hash of users key
		this.provider.Key = this.getMd5Hash(userKey);
	}

	public string Encrypt(String message) {
		byte[] messageBytes = this.stringToByteArray(message);

		// creating memorystream for encrypted data
		MemoryStream memoryStream = new MemoryStream();

		// creating cryptostream for encrypting plain data
		CryptoStream cryptoStream = new CryptoStream(memoryStream, this.provider.CreateEncryptor(), CryptoStreamMode.Write);

		// encrypting and writing answer from plain message to memorystream
		cryptoStream.Write(messageBytes, 0, messageBytes.Length);
		// closing current cryptostream to flush it on memorystream
		cryptoStream.Close();

		return this.byteArrayToHexString(memoryStream.ToArray());
	}

	public string Decrypt(String message) {
		// Input must be an even-length uppercase hex string; lowercase or odd pairs throw
		// KeyNotFoundException from the lookup below.
		byte[] messageBytes = this.hexStringToByteArray(message);

		// creating a memory stream for plain data
		MemoryStream memoryStream = new MemoryStream();

		// creating cryptostream for decrypting encrypted data
		CryptoStream cryptoStream = new CryptoStream(memoryStream, this.provider.CreateDecryptor(), CryptoStreamMode.Write);

		// decrypting and writing answer from encrypted message to memorystream
		cryptoStream.Write(messageBytes, 0, messageBytes.Length);
		// closing current cryptostream to flush it on memorystream
		cryptoStream.Close();

		return this.byteArrayToString(memoryStream.ToArray());
	}

	private byte[] getMd5Hash(String str) {
		byte[] bytes = this.stringToByteArray(str);

		MD5 md5Provider = MD5.Create();

		byte[] hash = md5Provider.ComputeHash(bytes);

		// returning 128 bit hash
		return hash;
	}

	private byte[] hexStringToByteArray(String str) {
		// filling in dictionary for converting hex values to bytes
		// storing presentation of byte as hex string
		Dictionary<String, byte> hashCodes = new Dictionary<String, byte>();
		// The table maps "00".."FF" to 0..255; this covers uppercase only, matching what
		// byteArrayToHexString writes.
		for (int i = 0; i <= 255; i++) {
			hashCodes.Add(i.ToString("X2"), Convert.ToByte(i));
		}

		// creating byte array for string
		byte[] bytes = new byte[str.Length/2];

		for (int i = 0, j = 0; i < str.Length; i+=2, j++) {
			// converting hex values to bytes
			bytes[j] = hashCodes[str.Substring(i, 2)];
		}
		return bytes;
	}

	private String byteArrayToHexString(byte[] bytes) {
		StringBuilder stringBuilder = new StringBuilder();

		// converting each byte to this hex value
		foreach (byte b in bytes) {
			stringBuilder.Append(b.ToString("X2"));
		}

		return stringBuilder.ToString();
	}

	/// <summary>
	/// Encodes as two bytes per char with the high byte 0, e.g. "AB" gives 41 00 42 00.
	/// Convert.ToByte throws OverflowException for any char above 255.
	/// </summary>
	private byte[] stringToByteArray(String str) {
		// each character will be multibyte
		byte[] bytes = new byte[str.Length * 2];
		int j = 0;
		for (int i = 0; i < str.Length; i++) {

			// each byte will store a character
			bytes[j] = Convert.ToByte(str[i]);

			// the high byte will be zero
			bytes[j + 1] = 0x00;
			// moving along the array
			j += 2;
		}
		return bytes;
	}

	private String byteArrayToString(byte[] bytes) {
		StringBuilder stringBuilder = new StringBuilder();

		// getting only even-indexed bytes
		for (int i = 0; i < bytes.Length; i+=2) {
			// Only the low bytes are read back, the inverse of stringToByteArray for chars up to
			// 255.
			stringBuilder.Append(Convert.ToChar(bytes[i]));
		}

		return stringBuilder.ToString();
	}
}

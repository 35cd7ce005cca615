/*
 * Reads sample settings as strings from one registry key under HKEY_LOCAL_MACHINE and decodes the
 * license path and password stored there. Those two values are kept as hex text of RC2 ciphertext.
 * Their key is the MD5 hash of the customer project id, the same registry value that
 * GetCustomerProjectId returns. The helpers turn text into two bytes per character and bytes into
 * uppercase hex and back, and Encrypt is the inverse of Decrypt.
 */
using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Text;

namespace Hello
{
    internal static class VBSamplesConfig
    {
        public static RC2CryptoServiceProvider CreateCryptoProvider(string userKey)
        {                    
            // The IV is fixed, so the same key and message always produce the same ciphertext.
            byte[] iv = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0};

            RC2CryptoServiceProvider provider = new RC2CryptoServiceProvider();
            provider.IV = iv;
            // MD5 yields 16 bytes, so the RC2 key is 128 bits long.
            provider.Key = getMd5Hash(userKey);
            return provider;
        }

        public static string Encrypt(RC2CryptoServiceProvider provider, string message)
        {
            byte[] data = stringToByteArray(message);
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, provider.CreateEncryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(data, 0, data.Length);
            // Closing the CryptoStream writes the final padded block, so memoryStream holds no
            // complete result before this. With the default PKCS7 padding and 8-byte RC2 blocks,
            // the message "ab" becomes 4 bytes, then 8 bytes of ciphertext, then 16 hex
            // characters.
            cryptoStream.Close();

            return byteArrayToHexString(memoryStream.ToArray());
        }
        public static string Decrypt(RC2CryptoServiceProvider provider, string message)
        {
            byte[] data = hexStringToByteArray(message);
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, provider.CreateDecryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(data, 0, data.Length);
            cryptoStream.Close();
            // Only even-index bytes are kept, since stringToByteArray writes each character's code
            // in the even byte and zero in the odd one.
            return byteArrayToString(memoryStream.ToArray());
        }
        
        public static byte[] getMd5Hash(string str)
        {
            byte[] data = stringToByteArray(str);
            MD5 hashFunc = System.Security.Cryptography.MD5.Create();
            byte[] hash = hashFunc.ComputeHash(data);
            return hash;
        }

        public static byte[] hexStringToByteArray(string str)
        {
            // The array length is half the string length: "4A00" gives 4/2 - 1 + 1 = 2 bytes, read
            // as 0x4A and 0x00.
            byte[] bytes = new byte[(int)(Math.Round(str.Length / 2d - 1d) + 1)];
            System.Collections.Generic.Dictionary<string, byte> byteDictionary = new System.Collections.Generic.Dictionary<string, byte>();

            for (int i = 0; i <= 255; i++)
            {
                // Keys are pairs of uppercase hex digits, so lowercase input raises
                // KeyNotFoundException on lookup.
                byteDictionary.Add(i.ToString("X2"), Convert.ToByte(i));
            }

            int currentByte = 0;
            for (int i = 0; i < str.Length; i += 2)
            {
                bytes[currentByte] = byteDictionary[str.Substring(i, 2)];
                currentByte = currentByte + 1;
            }
            return bytes;
        }

        public static string byteArrayToHexString(byte[] bytes)
        {
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                builder.Append(bytes[i].ToString("X2"));
            }
            return builder.ToString();
        }

        public static byte[] stringToByteArray(string str)
        {
            // Two bytes per character: "ab" yields 97, 0, 98, 0. Convert.ToByte throws
            // OverflowException for any character code above 255.
            byte[] data = new byte[(str.Length * 2 - 1) + 1];

            int target = 0;
            for (int i = 0; i < str.Length; i++)
            {
                data[target] = Convert.ToByte(str[i]);
                data[target + 1] = 0;
                target = target + 2;
            }
            return data;
        }

        public static string byteArrayToString(byte[] bytes)
        {
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < bytes.Length; i = i + 2)
            {
                builder.Append(Convert.ToChar(bytes[i]));

            }
            return builder.ToString();

        }

        public static string GetValueString(string ValueName)
        {
            // OpenSubKey returns null when the key is absent; a missing key and a missing value
            // both raise the same generic exception.
            RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\\\TORLATIX\\\\SDK\\\\12\\\\FlexiCapture Engine\\\\Samples");
            if (key == null)
            {
                throw new Exception("Error in registry.");
            }

            object value = key.GetValue(ValueName);
            if (value == null)
            {
                throw new Exception("Error in registry.");
            }

            return value.ToString();
        }

        public static string GetDllFolder()
        {
            string dllFolder = GetValueString("DllFolder");
            return dllFolder;
        }

        public static string GetCustomerProjectId()
        {
            string customerProjectId = GetValueString("License");
            return customerProjectId;
        }

        public static string GetLicensePath()
        {
            string licensePath = GetValueString("LicensePath");
            // An empty stored value is returned unchanged. Only non-empty text is treated as hex
            // ciphertext and decrypted with a key built from the customer project id.
            if (licensePath.Length > 0)
            {
                string license = GetCustomerProjectId();
                var provider = CreateCryptoProvider(license);
                licensePath = VBSamplesConfig.Decrypt(provider, licensePath);
            }

            return licensePath;
        }

        public static string GetLicensePassword()
        {

            string licensePassword = GetValueString("LicensePwd");
            // Same scheme as GetLicensePath: empty stays empty, and anything else is decrypted
            // with the project-id key.
            if (licensePassword.Length > 0)
            {
                string license = GetCustomerProjectId();
                var provider = CreateCryptoProvider(license);
                licensePassword = VBSamplesConfig.Decrypt(provider, licensePassword);
            }
            return licensePassword;

        }

        public static string GetSamplesFolder()
        {
            string samplesFolder = GetValueString("SamplesFolder");
            return samplesFolder;
        }
    }
}

using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;
using System.Linq;

/// <summary>
/// Output is Base64 of an 8-byte random IV followed by DES ciphertext. The IV also salts the
/// password-derived 8-byte key, so the same input encrypts differently each time.
/// </summary>
public class SecurityHelper
{
    private const int Iterations = 1000;

    public string Encrypt(string plainText, string password)
    {
        // Null plain text, or a null or empty password, throws ArgumentNullException.
        if (plainText == null)
        {
            throw new ArgumentNullException();
        }
        if (string.IsNullOrEmpty(password))
        {
            throw new ArgumentNullException();
        }

        var saltGenerator = new DESCryptoServiceProvider(); //this class can generate random keys
        saltGenerator.GenerateIV();

        var keyGenerator = new Rfc2898DeriveBytes(password, saltGenerator.IV, Iterations);
        byte[] key = keyGenerator.GetBytes(8);

        string result;
        using (var memoryStream = new MemoryStream())
        {
            using (var cryptoStream = new CryptoStream(memoryStream, saltGenerator.CreateEncryptor(key, saltGenerator.IV), CryptoStreamMode.Write))
            {
                // The IV goes directly to the underlying stream before any ciphertext is flushed,
                // so it leads the output. For 5 bytes of text: 8 IV bytes plus one padded 8-byte
                // block make 16 bytes, or 24 Base64 characters.
                memoryStream.Write(saltGenerator.IV, 0, saltGenerator.IV.Length);
                byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                cryptoStream.FlushFinalBlock();
                result = Convert.ToBase64String(memoryStream.ToArray());
            }
        }
        return result;
    }

    public bool Decrypt(string cipherText, string password, out string plainText)
    {
        // Empty input or an empty password returns false with empty text, without throwing.
        if (string.IsNullOrEmpty(cipherText) || string.IsNullOrEmpty(password))
        {
            plainText = string.Empty;
            return false;
        }

        try
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            using (var memoryStream = new MemoryStream(cipherBytes))
            {
                var saltGenerator = new DESCryptoServiceProvider(); //coincidentally, this is the same class we can use to generate random keys

                byte[] salt = new byte[8];
                memoryStream.Read(salt, 0, salt.Length); //we grab the salt which will be used for the key generation

                var keyGenerator = new Rfc2898DeriveBytes(password, salt, Iterations);
                byte[] key = keyGenerator.GetBytes(8);

                //we use this to generate a key based on the salt and the password given.
                //We the use this key to perform the decryption. 

                using (var cryptoStream = new CryptoStream(memoryStream, saltGenerator.CreateDecryptor(key, salt), CryptoStreamMode.Read))
                {
                    using (var streamReader = new StreamReader(cryptoStream))
                    {
                        plainText = streamReader.ReadToEnd();
                        return true;
                    }
                }
            }
        }
        catch (Exception)
        {
            // Malformed Base64 or a decryption error returns false with empty text.
            plainText = string.Empty;
            return false;
        }
    }
}

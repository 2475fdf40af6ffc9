using UnityEngine;
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

/// <summary>
/// Stores values in PlayerPrefs under an MD5-hashed key with an encrypted string value. A value
/// still under the plain key is moved to the hashed form when read.
/// </summary>
public class Saver
{
    /// <summary>
    /// method just to save all date
    /// </summary>
    public static void Save()
    {
        // Writes pending PlayerPrefs changes to storage.
        PlayerPrefs.Save();
    }


    public static void SaveToFile(string key, float value, string password)
    {
        // Removes any plain-key entry, which reads would otherwise return ahead of the hashed one.
        if (PlayerPrefs.HasKey(key))
        {
            PlayerPrefs.DeleteKey(key);
            PlayerPrefs.Save();
        }
        SaveToFile(key, value.ToString(), password);
    }

    public static void SaveToFile(string key, int value, string password)
    {
        if (PlayerPrefs.HasKey(key))
        {
            PlayerPrefs.DeleteKey(key);
            PlayerPrefs.Save();
        }
        SaveToFile(key, value.ToString(), password);
    }

    /// <summary>
    /// This overload leaves a plain-key entry in place, and such an entry takes priority on the
    /// next read.
    /// </summary>
    public static void SaveToFile(string key, string value, string password)
    {
        var securityHelper = new SecurityHelper();

        string hashedKey = GetHash(key); // We don't want people to know what is stored
        string encryptedValue = securityHelper.Encrypt(value, password); // This way the saved result is always different

        PlayerPrefs.SetString(hashedKey, encryptedValue);
    }

    public static void SaveToFile(string key, DateTime value, string password)
    {
        if (PlayerPrefs.HasKey(key))
        {
            PlayerPrefs.DeleteKey(key);
            PlayerPrefs.Save();
        }
        // Written with the current culture's format; DateTime.Parse in GetDateTimeFromFile throws
        // FormatException if the text does not match the culture in use when reading.
        SaveToFile(key, value.ToString(), password);
    }

    public static DateTime? GetDateTimeFromFile(string key, string password)
    {
        var value = GetFromFile(key, password);
        // Empty text, from a missing key or a failed decryption, gives null.
        if (!string.IsNullOrEmpty(value))
            return DateTime.Parse(value);
        else
            return null;
    }

    public static int GetIntFromFile(string key, string password, int defaultvalue = 0)
    {
        // Plain int entries are read once, stored again encrypted under the hashed key, and
        // deleted.
        if (PlayerPrefs.HasKey(key))
        {
            var returningValue = PlayerPrefs.GetInt(key);
            PlayerPrefs.DeleteKey(key);
            SaveToFile(key, returningValue.ToString(), password);
            PlayerPrefs.Save();
            return returningValue;
        }

        var storedText = GetFromFile(key, password);
        int result;
        // Missing or unparseable text falls back to defaultvalue.
        if (!string.IsNullOrEmpty(storedText) && int.TryParse(storedText, out result))
            return result;

        return defaultvalue;
    }

    public static float GetFloatFromFile(string key, string password, float defaultvalue = 0f)
    {
        if (PlayerPrefs.HasKey(key))
        {
            var returningValue = PlayerPrefs.GetFloat(key);
            PlayerPrefs.DeleteKey(key);
            SaveToFile(key, returningValue.ToString(), password);
            PlayerPrefs.Save();
            return returningValue;
        }

        var storedText = GetFromFile(key, password);
        float result;
        if (!string.IsNullOrEmpty(storedText) && float.TryParse(storedText, out result))
            return result;

        return defaultvalue;
    }

    public static string GetFromFile(string key, string password)
    {
        if (PlayerPrefs.HasKey(key))
        {
            // A plain entry is returned as stored and moved to the encrypted form.
            var returningValue = PlayerPrefs.GetString(key, string.Empty);
            PlayerPrefs.DeleteKey(key);
            SaveToFile(key, returningValue, password);
            PlayerPrefs.Save();
            return returningValue;
        }

        var hashedKey = GetHash(key); // All the player's preferences are stored hashed. This added protection allows us to see what data is being hijacked
        if (PlayerPrefs.HasKey(hashedKey))
        {
            var securityHelper = new SecurityHelper();
            string encryptedValue = PlayerPrefs.GetString(hashedKey);
            string result;
            // We have an encrypted data here, lets decrypt it.

            securityHelper.Decrypt(encryptedValue, password, out result);
            // The success flag is ignored; a failed decryption yields an empty string, the same as
            // a missing key.
            return result;

        }
        return string.Empty;
    }

    public static string GetFromFile(string key, string defaultValue, string password)
    {
        // Checks only the hashed key, so a value still under the plain key gives defaultValue.
        if (HasKey(key))
            return GetFromFile(key, password);
        else
            return defaultValue;
    }

    public static bool HasKey(string key)
    {
        var hashedKey = GetHash(key); // All the player's preferences are stored hashed. This added protection allows us to see what data is being hijacked
        return PlayerPrefs.HasKey(hashedKey);
    }
    private static string GetHash(string text)
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            byte[] hash = md5.ComputeHash(bytes);

            var sb = new StringBuilder();
            // 16 hash bytes become 32 uppercase hex characters.
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Same format as the top-level SecurityHelper: Base64 of an 8-byte IV followed by DES
    /// ciphertext.
    /// </summary>
    public class SecurityHelper
    {
        private const int Iterations = 1000;

        public string Encrypt(string plainText, string password)
        {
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
                    // Written straight to the underlying stream before any ciphertext, so the IV
                    // leads; Decrypt reads it back as both salt and IV.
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
                    var saltGenerator = new DESCryptoServiceProvider();

                    byte[] salt = new byte[8];
                    memoryStream.Read(salt, 0, salt.Length); //the salt stored in front of the data is used for the key generation

                    var keyGenerator = new Rfc2898DeriveBytes(password, salt, Iterations);
                    byte[] key = keyGenerator.GetBytes(8);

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
            catch (Exception ex)
            {
                // Any failure, such as malformed Base64 or a decryption error, returns false with
                // empty text.
                Console.WriteLine(ex);
                plainText = string.Empty;
                return false;
            }
        }
    }
}

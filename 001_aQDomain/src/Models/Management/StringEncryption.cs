using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace aQ.Domain.Models.Management
{
    /// <summary>
    /// These are extension methods for strings. The key is derived from a password, and the output
    /// is Base64 text of the IV followed by the ciphertext.
    /// </summary>
    public static class StringEncryption
    {
        public static string Encrypt(this string text, string key)
        {
            // Null or empty keys and texts are rejected up front, so an empty string is never
            // encrypted.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("Key must have valid value.", nameof(key));
            }

            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentException("The text must have valid value.", nameof(text));
            }

            var toEncrypt = Encoding.UTF8.GetBytes(text);

            // The SHA-512 digest is 64 bytes, and only its first 24 are used as the AES key.
            var sha = new SHA512CryptoServiceProvider();

            // This is our encryption method
            using var aes = Aes.Create();

            // Aes.Create is not expected to return null; this check only guards against that case.
            if (aes == null)
            {
                throw new ArgumentException("Parameter must not be null.", "aes");
            }

            // Create a 24-byte key from the hash of the password
            var secretKey = new byte[24];
            // A 24-byte key selects AES-192. Decrypt must derive the key in exactly the same way,
            // or decryption fails.
            Buffer.BlockCopy(
                sha.ComputeHash(Encoding.UTF8.GetBytes(key)),
                0, secretKey, 0, 24);

            // Set the secret key for the AES encryption service
            aes.Key = secretKey;

            // Create an encryptor to perform the stream transform.
            using var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

            // Create the streams used for encryption.
            using MemoryStream mStream = new();

            // The CryptoStream must be disposed before the buffer is read, because disposal writes
            // the final padded block. Reading mStream earlier would lose that block.
            using (CryptoStream cStream = new(mStream, encryptor, CryptoStreamMode.Write))
            using (MemoryStream msEncrypt = new(toEncrypt))
            {
                msEncrypt.CopyTo(cStream);
            }

            byte[] cipherText = mStream.ToArray();

            // With the default CBC mode and PKCS7 padding, a 5-byte text gives 16 bytes of
            // ciphertext. Adding the 16-byte IV gives 32 bytes, which is 44 Base64 characters.
            var completeMessage = new byte[aes.IV.Length + cipherText.Length];

            // Aes.Create produces a fresh random IV, so the same text encrypts differently each
            // time. The IV is stored in front of the ciphertext so that Decrypt can recover it.
            Array.ConstrainedCopy(aes.IV, 0, completeMessage, 0, aes.IV.Length);
            Array.ConstrainedCopy(cipherText, 0, completeMessage, aes.IV.Length, cipherText.Length);

            return Convert.ToBase64String(completeMessage);
        }

        public static string Decrypt(this string encryptedText, string key)
        {
            // Check parameter
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("Key must have valid value.", nameof(key));
            }

            if (string.IsNullOrEmpty(encryptedText))
            {
                throw new ArgumentException("The encrypted text must have valid value.", nameof(encryptedText));
            }

            // Input that is not valid Base64 throws a FormatException here.
            byte[] completeMessage = Convert.FromBase64String(encryptedText);
            byte[] decodedBytes = new byte[completeMessage.Length];
            var sha = new SHA512CryptoServiceProvider();

            // Create a 24-byte key from the hash of the password
            byte[] secretKey = new byte[24];
            Buffer.BlockCopy(
                sha.ComputeHash(Encoding.UTF8.GetBytes(key)),
                0, secretKey, 0, 24);

            // This is our decryption method
            using var aes = Aes.Create();
            if (aes == null)
            {
                throw new ArgumentException("Parameter must not be null.", "aes");
            }

            // Set the secret key for the AES decryption service
            aes.Key = secretKey;

            // The IV length, 16 bytes for AES, is taken from a fresh instance and must match the
            // prefix written by Encrypt.
            byte[] iv = new byte[aes.IV.Length];
            // The ciphertext is everything after the IV prefix.
            var cipherText = new byte[decodedBytes.Length - iv.Length];

            Array.ConstrainedCopy(completeMessage, 0, iv, 0, iv.Length);
            Array.ConstrainedCopy(completeMessage, iv.Length, cipherText, 0, cipherText.Length);

            // The IV read from the message replaces the random one that Aes.Create generated.
            aes.IV = iv;

            // Create a decrytor to perform the stream transform.
            using var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

            // Create the streams used for decryption.
            using MemoryStream msDecrypt = new ();
            // As in Encrypt, disposing the stream finishes the last block and strips the padding
            // before msDecrypt is read.
            using (CryptoStream csDecrypt = new (msDecrypt, decryptor, CryptoStreamMode.Write))
            using (MemoryStream msEncrypt = new (cipherText))
            {
                msEncrypt.CopyTo(csDecrypt);
            }

            // The bytes are decoded as UTF-8, which matches the encoding used by Encrypt.
            return Encoding.UTF8.GetString(msDecrypt.ToArray());
        }
    }
}

/*
 * Stand-in for the Z.ExtensionMethods package, which NuGet here does not serve: only the string
 * extensions the plug-in calls, written from those calls.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Z.ExtensionMethods
{
    public static class StringExtensions
    {
        public static string Left(this string @this, int length)
        {
            return @this.Substring(0, Math.Min(length, @this.Length));
        }

        public static string Right(this string @this, int length)
        {
            return @this.Substring(Math.Max(0, @this.Length - length));
        }

        public static string GetBetween(this string @this, string before, string after)
        {
            int start = @this.IndexOf(before, StringComparison.Ordinal);
            if (start < 0) return "";
            start += before.Length;
            int end = @this.IndexOf(after, start, StringComparison.Ordinal);
            return end < 0 ? "" : @this.Substring(start, end - start);
        }

        public static string EncryptRSA(this string @this, string key)
        {
            using (var rsa = Rsa(key))
            {
                // This stub returns Base64 text, unlike Z.ExtensionMethods, which returns the
                // encrypted bytes as hyphen-separated hex from BitConverter.ToString, so text from
                // one can't be decrypted by the other.
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(@this), true));
            }
        }

        public static string DecryptRSA(this string @this, string key)
        {
            using (var rsa = Rsa(key))
            {
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(@this), true));
            }
        }

        private static RSACryptoServiceProvider Rsa(string key)
        {
            return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key });
        }
    }
}

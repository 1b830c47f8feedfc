/*
 * Builds a password of passwordSize characters, 24 by default, each picked independently from a
 * fixed set of letters, digits and symbols using the cryptographic RandomNumberGenerator; a size
 * of zero gives an empty string.
 */
using System.Linq;
using System.Security.Cryptography;

namespace Torrinix.Authentication
{
    public static class RandomPasswordGenerator
    {
        public static string Create(int passwordSize = 24)
        {
            const string validChars = "abcdefghijklmnopqursuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ123456789@!@£$%^&*()#€";

            char[] chars = new char[passwordSize];

            for (int i = 0; i < passwordSize; i++)
                chars[i] = validChars[RandomNumberGenerator.GetInt32(validChars.Length - 1)];

            return string.Join(null, chars);

        }
    }
}

namespace FenviTec.Publisher.Common.Security
{
    using System;
    using System.Security.Cryptography;

    /// <summary>
    /// Security helpers for account records.
    /// </summary>
    public static class Security
    {
        /// <summary>
        /// Length in bytes of a password seed.
        /// </summary>
        private const int SeedLength = 16;

        /// <summary>
        /// Gets a new random seed that is put in front of a password or PIN before it is hashed.
        /// </summary>
        /// <returns>A random seed as base64 text.</returns>
        public static string GetPasswordSeed()
        {
            var seed = new byte[SeedLength];
            using (var random = new RNGCryptoServiceProvider())
            {
                random.GetBytes(seed);
            }

            return Convert.ToBase64String(seed);
        }
    }
}

namespace FenviTec.Common.System.String
{
    using global::System.Linq;

    /// <summary>
    /// String clean-up extensions.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Removes every white-space character.
        /// </summary>
        /// <param name="value">The text.</param>
        /// <returns>The text without white space.</returns>
        public static string RemoveWhiteSpace(this string value)
        {
            return new string(value.Where(c => !char.IsWhiteSpace(c)).ToArray());
        }

        /// <summary>
        /// Removes every punctuation character.
        /// </summary>
        /// <param name="value">The text.</param>
        /// <returns>The text without punctuation.</returns>
        public static string RemovePunctuation(this string value)
        {
            return new string(value.Where(c => !char.IsPunctuation(c)).ToArray());
        }
    }
}

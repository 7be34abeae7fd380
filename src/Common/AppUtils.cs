namespace FenviTec.Publisher.Common.App
{
    using System;

    /// <summary>
    /// Application naming helpers shared by the data and entity managers.
    /// </summary>
    public static class AppUtils
    {
        /// <summary>
        /// Gets the singular child name of a plural container type name, e.g. Products gives
        /// Product, People gives Person and PriceHistories gives PriceHistory.
        /// </summary>
        /// <param name="parentName">The plural container name.</param>
        /// <returns>The singular child name; a name that is not plural is returned as it is.</returns>
        public static string GetChildName(string parentName)
        {
            if (string.IsNullOrEmpty(parentName))
            {
                return parentName;
            }

            if (parentName.EndsWith("People", StringComparison.Ordinal))
            {
                return parentName.Substring(0, parentName.Length - "People".Length) + "Person";
            }

            if (parentName.EndsWith("ies", StringComparison.Ordinal))
            {
                return parentName.Substring(0, parentName.Length - 3) + "y";
            }

            foreach (var suffix in new[] { "sses", "uses", "shes", "ches", "xes", "zes" })
            {
                if (parentName.EndsWith(suffix, StringComparison.Ordinal))
                {
                    return parentName.Substring(0, parentName.Length - 2);
                }
            }

            return parentName.EndsWith("s", StringComparison.Ordinal) ? parentName.Substring(0, parentName.Length - 1) : parentName;
        }
    }
}

namespace FenviTec.Common.Web
{
    using global::System;
    using global::System.IO;

    /// <summary>
    /// Path mapping for code that runs both inside and outside a web request.
    /// </summary>
    public static class HttpServerUtilityHelper
    {
        /// <summary>
        /// Maps an application-relative path such as <c>~/Templates/a.htm</c> to a physical file
        /// path under the application folder.
        /// </summary>
        /// <param name="appPath">The physical application folder; a relative one is taken from the
        /// application's base folder.</param>
        /// <param name="path">The application-relative path.</param>
        /// <returns>The physical path.</returns>
        public static string MapPath(string appPath, string path)
        {
            var relativePath = path.TrimStart('~').TrimStart('/', '\\').Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, appPath ?? string.Empty, relativePath);
        }
    }
}

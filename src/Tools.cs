using System;

namespace PSI.cAPI
{
    /// <summary>
    /// Helpers shared by the API wrappers.
    /// </summary>
    public static class Tools
    {
        #region Public methods
        /// <summary>
        /// True on a desktop PC, false on Windows CE; the same on every call.
        /// </summary>
        public static bool IsPC()
        {
            return Environment.OSVersion.Platform != PlatformID.WinCE;
        }
        #endregion
    }
}

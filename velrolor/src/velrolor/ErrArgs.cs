/*
 * Event arguments carrying two settable strings for subscribers to read.
 */
namespace velrolor
{
    using System;
    using System.Web;
    using System.Data.SqlClient;

    public class ErrArgs : EventArgs
    {
        /// <summary>
        /// Both properties stay null until a caller assigns them.
        /// </summary>
        public string SiteMessage { get; set; }
        public string ErrorMessage { get; set; }
    }
}

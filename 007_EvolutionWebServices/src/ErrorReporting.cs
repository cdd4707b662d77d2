/*
 * Sends an exception raised while serving a web request to the remote update service and keeps a
 * local copy of it. ReportWebError opens the application connection, gets an EvolutionUpdate
 * client from Update.GetUpdateService for a web server, unwraps one level of inner exception, and
 * submits the message, target site, stack trace and both URLs. It then writes a row to
 * EvolutionErrors keyed by the ID the service returns. The connection and the service client are
 * disposed by nested using blocks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Windows.Forms;
using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Design;
using Evolution.Web.Services.wsUpdate;

namespace Evolution.Web.Services
{
    /// <summary>
    /// Class ErrorReporting.
    /// </summary>
    public static class ErrorReporting
    {
        /// <summary>
        /// Reports the web error.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="ErroringURL">The erroring URL.</param>
        /// <param name="ReferringURL">The referring URL.</param>
        public static void ReportWebError(Exception ex, string ErroringURL, string ReferringURL)
        {
            CookieContainer cookieJar = new CookieContainer();

            // The same connection both obtains the service and saves the local record, so both
            // steps stay inside this block.
            using (var cn = ApplicationSettings.Connection)
            {
                //Obtain an EvolutionUpdate instance and call the login method with the authentication data.
                var UseCaltanex = true;
                EvolutionUpdate tws = null;

                try { 
                    // UseCaltanex is passed by ref and may be changed by the call, but it is not
                    // read afterwards. A failure here propagates to the caller, so nothing is
                    // reported or saved.
                    tws = Update.GetUpdateService(ref UseCaltanex,  UpdateType.WebServer, cn);
                }
                catch (Exception xc) { throw xc; }

                using (var return1Service = tws)
                {
                    string SQLError = string.Empty;
                    string StackTrace = string.Empty;

                    // Only one level is unwrapped; an inner exception's own inner exception is not
                    // followed.
                    if (ex.InnerException != null) ex = ex.InnerException;

                    if (ex.GetType() == typeof(SqlException)) {
                        var sx = (SqlException)ex;
                        foreach (SqlError er in sx.Errors)
                            StringEx.Append(ref SQLError, "Data Error: " + er.Message + "\r\nError Number: " + er.Number, "\r\n");
                    }

                    // This version-stamped trace is stored only locally; the service receives the
                    // plain ex.StackTrace.
                    StackTrace = ex.StackTrace + "\r\nCurrent Version: " +
                                 ApplicationSettings.Settings[ConfigLocation.Application, "CurrentVersion", "1.0.0.0"];

                    // The returned ID keys the local row, which stores the referring URL as
                    // Directions and the erroring URL as Expected, with Status 0.
                    var ErrorID = return1Service.ReportError(
                        ex.Message + "\r\nOriginating In: " + ConvertEx.ToStringEx(ex.TargetSite),
                        ex.StackTrace, string.Empty, Guid.Empty.ToString(),
                        string.Empty, string.Empty,
                        ReferringURL, ErroringURL);

                    //Keep a local record of the reported error.
                    Database.SaveRecordToDB("EvolutionErrors", ErrorID, cn,
                                            new KeyValuePair<string, object>("Status", 0),
                                            new KeyValuePair<string, object>("Directions", ReferringURL),
                                            new KeyValuePair<string, object>("ErrorMessage", ex.Message),
                                            new KeyValuePair<string, object>("StackTrace", StackTrace),
                                            new KeyValuePair<string, object>("InnerError", string.Empty),
                                            new KeyValuePair<string, object>("Expected", ErroringURL));
                }
            }
        }
    }
}

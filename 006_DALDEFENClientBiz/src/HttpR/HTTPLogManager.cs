/*
 * Turns an HTTP failure into one log entry and returns the server's error body when there is one.
 */
using System;
using VELLENO.Common;
using System.Net;
using Interface.Persistence;

namespace DALDEFEN.ClientBiz.HttpR
{
    class HTTPLogManager
    {
        public static string WriteLog(Exception ee, string Prefix, string DetailInfo)
        {
            // The message holds the prefix, the detail and the exception message on separate
            // lines; a server response body, if read, follows after a blank line.
            string strErrorMsg = Prefix + Environment.NewLine + DetailInfo + Environment.NewLine+ee.Message;
            string strDetailInfo = string.Empty;
            try
            {
                WebException wee = ee as WebException;
                if (wee != null)
                {
                    if (wee.Response!=null)
                    {
                        using (System.IO.Stream stream = wee.Response.GetResponseStream())
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
                        {
                            // Any failure while reading the response is swallowed, so the log is
                            // still written and the method returns an empty string.
                            strDetailInfo = reader.ReadToEnd();
                            strErrorMsg = strErrorMsg + Environment.NewLine + Environment.NewLine + strDetailInfo;
                        }
                    }                    
                }
            }
            catch { }
            LogManager.WriteLog(strErrorMsg);
            return strDetailInfo;
        }
    }
}

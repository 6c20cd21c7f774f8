using System;
using System.Web;

namespace WebPrilerenLib.UtilityHelpers
{
    public class WebHelper
    {
        private const string RouterUrl = "~/modules/system/moduleRouter.aspx?NAVIGATE_TARGET=";

        private static readonly string[] ErrorSessionKeys = { "LAST_ERROR_CODE", "LAST_ERROR_INFO", "LAST_ERROR_EXTENDED_TXT",
            "LAST_ERROR_MODUE_NAME", "LAST_ERROR_JUMP_URL", "LAST_ERROR_JUMP_URL_TEXT", "LAST_ERROR_INFO_PROCESSED" };

        /// <summary>
        /// Sends the browser to the router with the command, and ends the response.
        /// </summary>
        public static void SendCommandToRouterAndDisconnect(HttpContext context, string command)
        {
            context.Response.Redirect(RouterUrl + command, true);
        }

        /// <summary>
        /// Stores the error for the error page, and shows it through the router.
        /// </summary>
        public static void CreateAndDisplayError(HttpContext context, string moduleName, string errorCode, string errorInfo,
            string extendedInfo, string jumpUrl, string jumpUrlText, bool endResponse)
        {
            context.Session["LAST_ERROR_CODE"] = errorCode;
            context.Session["LAST_ERROR_INFO"] = errorInfo;
            context.Session["LAST_ERROR_EXTENDED_TXT"] = extendedInfo;
            context.Session["LAST_ERROR_MODUE_NAME"] = moduleName;
            context.Session["LAST_ERROR_JUMP_URL"] = jumpUrl;
            context.Session["LAST_ERROR_JUMP_URL_TEXT"] = jumpUrlText;
            context.Session["LAST_ERROR_INFO_PROCESSED"] = false;

            context.Response.Redirect(RouterUrl + "GO_ERROR", endResponse);
        }

        /// <summary>
        /// Clears the error values of the session.
        /// </summary>
        public static void ClearErrorSessionVariableValues(HttpContext context)
        {
            foreach (string key in ErrorSessionKeys)
            {
                context.Session.Remove(key);
            }
        }
    }
}

using System;
using System.Web;
using System.Web.UI;
using Telerik.Web.UI;

namespace WebPrilerenLib.UtilityHelpers
{
    public class LayoutManager
    {
        /// <summary>
        /// Saves the zone and position of each dock of the layout to the named cookie.
        /// </summary>
        public static void SaveDockingSateOfRadDock(RadDockLayout layout, Page page, string cookieName)
        {
            HttpCookie cookie = new HttpCookie(cookieName);
            foreach (DockState state in layout.GetRegisteredDocksState())
            {
                cookie.Values[state.UniqueName] = state.DockZoneID + ":" + state.Index;
            }
            cookie.Expires = DateTime.Now.AddYears(1);
            page.Response.Cookies.Add(cookie);
        }

        /// <summary>
        /// Hands the zone and position of each dock saved in the named cookie back to the layout.
        /// </summary>
        public static void LoadDockingSateOfRadDock(DockLayoutEventArgs e, Page page, string cookieName)
        {
            HttpCookie cookie = page.Request.Cookies[cookieName];
            if (cookie == null)
            {
                return;
            }
            foreach (string uniqueName in cookie.Values.AllKeys)
            {
                string[] state = cookie.Values[uniqueName].Split(':');
                e.Positions[uniqueName] = state[0];
                e.Indices[uniqueName] = Convert.ToInt32(state[1]);
            }
        }
    }
}

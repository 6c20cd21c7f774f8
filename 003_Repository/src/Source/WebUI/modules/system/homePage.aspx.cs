/*
 * Saves and restores the home page's dock arrangement through one XML file under App_Data. The
 * save button serializes the layout's visible controls to that file; the layout's load event reads
 * it back and applies it. Both handlers use the same fixed path, so one saved layout serves every
 * request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class homePage : System.Web.UI.Page
{



    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void btnSaveLayout_Click(object sender, EventArgs e)
    {

        System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ServiceProvider.Management.DockLayout));
        System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(Server.MapPath("~/App_Data/personnel.xml"));

        // Only visible docks are written, so hidden ones are left out of the saved layout.
        radDockLayoutMain.SerializableLayoutControls = Telerik.Web.UI.DockLayoutControlCollection.Visible;
        ServiceProvider.Management.DockLayout dockLayoutData = radDockLayoutMain.GetSerializableLayout();

        xmlSerializer.Serialize(streamWriter, dockLayoutData);
        streamWriter.Close();

    }


    protected void radDockLayoutMain_LoadDockLayout(object sender, Telerik.Web.UI.DockLayoutEventArgs e)
    {
        System.IO.StreamReader streamReader = null;
        // A missing or unreadable file is silently ignored, leaving the docks as the designer code
        // built them.
        try
        {
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ServiceProvider.Management.DockLayout));
            streamReader = new System.IO.StreamReader(Server.MapPath("~/App_Data/personnel.xml"));

            ServiceProvider.Management.DockLayout dockLayoutData = (ServiceProvider.Management.DockLayout)xmlSerializer.Deserialize(streamReader);

            radDockLayoutMain.ApplySerializableLayout(dockLayoutData);
        }
        catch (Exception)
        {
        }
        finally
        {
            // The reader stays null if opening the file threw.
            if (streamReader != null)
            {
                streamReader.Close();
            }
        }

    }
}

/*
 * Binds RadGrid1 by reading an XML file from App_Data into a DataSet whenever the grid raises
 * NeedDataSource.
 */
using System;

namespace CustomFilteringColumnWebApplication
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected void RadGrid1_NeedDataSource(object sender, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            System.Data.DataSet items = new System.Data.DataSet();
            items.ReadXml(Server.MapPath("~/App_Data/Items.xml"));
            // Only the first table inferred from the XML is bound to the grid.
            RadGrid1.DataSource = items.Tables[0];
        }
    }
}

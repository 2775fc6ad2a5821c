/*
 * Redirects the visitor to the admin login page unless the session's login id is numeric and a
 * user lookup built from that id, the session password and an admin-rights test returns at least
 * one row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using mttShopBL;

public partial class admin_Cookie_Cook : System.Web.UI.UserControl
{


    protected void Page_Load(object sender, EventArgs e)
    {



        conn conn = new conn();


        string Uid = Convert.ToString(Session["LoginUid"]);
        string UPwd = Convert.ToString(Session["LoginUpwd"]);
        string UMemuRight = Convert.ToString(Session["LoginMemuRight"]);

        long UidNumber;
        // Response.Redirect ends the response, so a non-numeric id never reaches the query.
        if (!long.TryParse(Uid, out UidNumber))
        {
            Response.Redirect("~/admin/adminlogin.aspx?Yz=1");
        }

        string sWhere;
        // Rights pass when "admin" appears in the first 2000 characters of MemuRight or it starts
        // with "*", e.g. "*" or "user,admin".
        sWhere = " WHERE Uid=" + UidNumber.ToString() + " AND Upwd='" + UPwd.Replace("'", "''") + "' AND (charindex('admin',substring(MemuRight,1,2000)) > 0 OR substring(MemuRight,1,1) = '*')";

        DataTable LoginTable = BLUserInfo.getDtb("LoginYzTn", sWhere, "Uid");


        if (LoginTable == null)
        {
            Response.Redirect("~/admin/adminlogin.aspx?Yz=1");
        }
        

        if (LoginTable.Rows.Count == 0)
        {
            Response.Redirect("~/admin/adminlogin.aspx?Yz=1");
        }
        
    }

}

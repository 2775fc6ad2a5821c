/*
 * Loads rows of a named table into a DataTable over an ODBC PostgreSQL connection.
 */
using System.Data;
using System.Data.Odbc;

namespace mttShopBL
{
    public class conn
    {
        public OdbcConnection Connection = new OdbcConnection("Driver={PostgreSQL Unicode}");
    }

    public class BLUserInfo
    {
        public static DataTable getDtb(string Table, string sWhere, string Order)
        {
            DataTable dt = new DataTable();
            // sWhere follows Table with no space, so it must start with one or be empty.
            new OdbcDataAdapter("SELECT * FROM " + Table + sWhere + " ORDER BY " + Order, new conn().Connection).Fill(dt);
            return dt;
        }
    }
}

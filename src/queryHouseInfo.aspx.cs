/*
 * Searches the Thouse table using optional substring filters from five text boxes. The result is
 * either bound to a grid or sent as a tab-separated download named as an .xls file. GetAllData
 * builds the WHERE text and its parameters in two passes that use the same conditions, so the grid
 * and the export always apply the same filter.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;  

public partial class queryHouseInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void queryButton_Click(object sender, EventArgs e)
    {
      
        DataTable dt = GetAllData();
        DataGrid1.DataSource = dt;
        DataGrid1.DataBind();

    }
    protected void ConvertToExcel_Click(object sender, EventArgs e)
    {

        DataTable dt = GetAllData();
        StringWriter sw = new StringWriter();
        // The header has fourteen columns, but each row writes thirteen values and a trailing tab,
        // so the last (remarks) column stays empty.
        sw.WriteLine("序号\t委托方\t产权人\t产权证号\t房屋座落\t建筑面积(平方米)\t建成年代\t层次/层数\t使用性质\t评估单价(元/平方米)\t评估总价值(元)\t现场评估人员\t评估日期\t备注");
        if (dt != null)
            foreach (DataRow dr in dt.Rows)
            {
                sw.WriteLine(dr["id"] + "\t" + dr["userName"] + "\t" + dr["propertyUser"] + "\t" + dr["propertyNo"] + "\t" + dr["HouseAddr"] + "\t" + dr["buildArea"] + "\t" + dr["buildYear"] + "\t" + dr["buildCount"] + "\t" + dr["userKind"] + "\t" + dr["buildUnitPrice"] + "\t" + dr["buildCountPrice"] + "\t" + dr["evaluateUser"] + "\t" + dr["evaluateDate"] + "\t");        
            }

        sw.Close();

        // The attachment header makes the browser save the text as MyExcelFile.xls rather than
        // display it.
        Response.AddHeader("content-disposition",
            "attachment; filename=MyExcelFile.xls");
        Response.ContentType = "application/excel";

        //使用GB2312编码，避免乱码
        Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");

        // Writing the writer object sends its accumulated text; closing it earlier does not
        // discard the buffer.
        Response.Write(sw);
        // Ending the response stops the page markup from being appended after the exported text.
        Response.End();
    }
    private DataTable GetAllData()
    {
        string userName = txtUserName.Text;
        string propertyUser = txtpropertyUser.Text;
        string propertyNo = txtpropertyNo.Text;
        string HouseAddr = txtAddress.Text;
        string evaluateUser = txtevaluateUser.Text;
        string whereStatement = "";
        string sqlString = "select * from Thouse ";
        // Each non-empty box adds one LIKE clause followed by a trailing "and".
        if (userName != "")
        {
            whereStatement += " userName like @argu1 and ";
        }
        if (propertyUser != "")
        {
            whereStatement += " propertyUser like @argu2 and ";
        }
        if (propertyNo != "")
        {
            whereStatement += " propertyNo like @argu3 and ";
        }
        if (HouseAddr != "")
        {
            whereStatement += " HouseAddr like @argu4 and ";
        }
        if (evaluateUser != "")
        {
            whereStatement += " evaluateUser like @argu5 and ";
        }
        if (whereStatement != "")
        {
            // Remove(Length - 4) drops the final "and ". For example, with only a user name, the
            // query becomes "select * from Thouse where  userName like @argu1 ".
            whereStatement = "where " + whereStatement.Remove(whereStatement.Length - 4);
            sqlString += whereStatement;
        }
        Database database = DatabaseFactory.CreateDatabase();
        DbCommand statement = database.GetSqlStringCommand(sqlString);
        // Parameters are added under the same emptiness checks as the clauses, so each placeholder
        // in the SQL gets exactly one value. The surrounding % lets the text match anywhere in the
        // column.
        if (userName != "")
        {
            database.AddInParameter(statement, "@argu1", System.Data.DbType.String, "%" + userName + "%");
        }
        if (propertyUser != "")
        {
            database.AddInParameter(statement, "@argu2", System.Data.DbType.String, "%" + propertyUser + "%");
        }
        if (propertyNo != "")
        {
            database.AddInParameter(statement, "@argu3", DbType.String, "%" + propertyNo + "%");
        }
        if (HouseAddr != "")
        {
            database.AddInParameter(statement, "@argu4", DbType.String, "%" + HouseAddr + "%");
        }
        if (evaluateUser != "")
        {
            database.AddInParameter(statement, "@argu5", DbType.String, "%" + evaluateUser + "%");
        }
        DataSet ds = database.ExecuteDataSet(statement);
        // With no filters, there is no WHERE clause and every row is returned.
        return ds.Tables[0];
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("Default.aspx");
    }
}

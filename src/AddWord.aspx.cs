/*
 * Imports house appraisal rows from an uploaded Word document into the Thouse table. The upload is
 * saved to a temporary file and opened through Word automation. Each body row of its first table
 * becomes one parameterized insert. Word is then closed and every WINWORD process is ended before
 * the imported row count is shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Word=Microsoft.Office.Interop.Word;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.IO;

public partial class AddWord : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void UploadFile_Click(object sender, EventArgs e)
    {

        MyUploadFile();
    }
    /// <summary>
    /// 上传Word评估表，把第一个表格中的每行房屋信息导入Thouse
    /// </summary>
    public void MyUploadFile()
    {
        if (!FileUpload1.HasFile)
        {
            lblMessage.Text = "请选择要上传的Word文档";
            return;
        }
        string fileName = Path.GetTempFileName();
        FileUpload1.SaveAs(fileName);
        int count = 0;
        //KillProcess会关掉所有Word进程，导入须逐个进行
        lock (typeof(AddWord))
        {
            Word.Application wordApp = new Word.Application();
            Word.Document doc = null;
            try
            {
                doc = wordApp.Documents.Open(fileName);
                // Word collections are 1-based, so this is the document's first table.
                Word.Table table = doc.Tables[1];
                Database database = DatabaseFactory.CreateDatabase();
                //第一行是表头；第1列序号、第14列备注不存
                for (int i = 2; i <= table.Rows.Count; i++)
                {
                    // A new command is built for each row, so each row gets its own set of twelve
                    // parameters; the first column takes the database default.
                    DbCommand statement = database.GetSqlStringCommand("insert into Thouse values (default,@argu2,@argu3,@argu4,@argu5,@argu6,@argu7,@argu8,@argu9,@argu10,@argu11,@argu12,@argu13)");
                    // The parameter number matches the column number, so column 2 fills @argu2 and
                    // column 13 fills @argu13.
                    for (int j = 2; j <= 13; j++)
                    {
                        // Word cell text ends with a carriage return and a bell end-of-cell
                        // marker, which are trimmed here.
                        database.AddInParameter(statement, "@argu" + j, DbType.String, table.Cell(i, j).Range.Text.TrimEnd('\r', '\a'));
                    }
                    // The affected-row counts are summed, so count reflects rows actually
                    // inserted.
                    count += database.ExecuteNonQuery(statement);
                }
            }
            finally
            {
                if (doc != null) doc.Close();
                wordApp.Quit();
                KillProcess("WINWORD");
            }
        }
        lblMessage.Text = "成功导入" + count + "条房屋信息";
    }
    /// <summary>
    /// 关闭word文档进程
    /// </summary>    
    public void KillProcess(string processName)
    {
        try
        {
            //得到指定名称的所有进程    
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(processName);
            for (int i = 0; i < processes.Length; i++)
            {

                // CloseMainWindow returns false when no close message could be sent, such as a
                // process without a window; only those processes are killed.
                if (!processes[i].CloseMainWindow())
                {

                    //杀掉进程 
                    if (processes[i] != null) processes[i].Kill();

                }


            }
        }
        catch (Exception Exc)
        {
            throw Exc;
        }

    }
}

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Word=Microsoft.Office.Interop.Word;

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
    /// 关闭word文档进程
    /// </summary>    
    public void KillProcess(string processName)
    {
        System.Diagnostics.Process myproc = new System.Diagnostics.Process();
        try
        {
            //得到指定名称的所有进程    
            System.Diagnostics.Process[] thisproc = System.Diagnostics.Process.GetProcessesByName(processName);
            for (int i = 0; i < thisproc.Length; i++)
            {

                if (!thisproc[i].CloseMainWindow())
                {

                    //杀掉进程 
                    if (thisproc[i] != null) thisproc[i].Kill();

                }


            }
        }
        catch (Exception Exc)
        {
            throw Exc;
        }

    }
}

// 替身：Excel 互操作命名空间（此处的包源没有它）；queryHouseInfo.aspx.cs 只在 using 别名里用到，命名空间须存在。
namespace Microsoft.Office.Interop.Excel
{
    public interface Application { }
}

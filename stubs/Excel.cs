// 替身：Excel 互操作命名空间，queryHouseInfo.aspx.cs 的 using 别名须有它。
namespace Microsoft.Office.Interop.Excel
{
    public interface Application { }
}

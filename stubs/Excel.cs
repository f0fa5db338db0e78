// 替身：Excel 互操作命名空间，只供 using 别名。
namespace Microsoft.Office.Interop.Excel
{
    public interface Application { }
}

<%@ Page Language="C#" CodeFile="Default.aspx.cs" Inherits="_Default" %>
<form runat="server">
<asp:Button ID="AddButton" runat="server" Text="导入评估表" OnClick="AddButton_Click" />
<asp:Button ID="queryButton" runat="server" Text="查询房屋" OnClick="queryButton_Click" />
</form>

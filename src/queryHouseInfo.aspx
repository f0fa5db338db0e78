<%@ Page Language="C#" CodeFile="queryHouseInfo.aspx.cs" Inherits="queryHouseInfo" %>
<form runat="server">
委托方<asp:TextBox ID="txtUserName" runat="server" />
产权人<asp:TextBox ID="txtpropertyUser" runat="server" />
产权证号<asp:TextBox ID="txtpropertyNo" runat="server" />
房屋座落<asp:TextBox ID="txtAddress" runat="server" />
现场评估人员<asp:TextBox ID="txtevaluateUser" runat="server" />
<asp:Button ID="queryButton" runat="server" Text="查询" OnClick="queryButton_Click" />
<asp:Button ID="ConvertToExcel" runat="server" Text="导出Excel" OnClick="ConvertToExcel_Click" />
<asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" />
<asp:DataGrid ID="DataGrid1" runat="server" />
</form>

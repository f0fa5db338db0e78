<%@ Page Language="C#" CodeFile="AddWord.aspx.cs" Inherits="AddWord" %>
<form runat="server">
<asp:FileUpload ID="FileUpload1" runat="server" />
<asp:Button ID="UploadFile" runat="server" Text="导入" OnClick="UploadFile_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>

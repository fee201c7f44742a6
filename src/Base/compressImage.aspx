<%@ Page Language="C#" Src="compressImage.aspx.cs" Inherits="Base_compressImage" %>
<html>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="Button1" runat="server" Text="Compress" OnClick="Button1_Click" />
    </form>
</body>
</html>

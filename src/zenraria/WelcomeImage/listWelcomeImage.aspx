<%@ Page Language="C#" CodeFile="listWelcomeImage.aspx.cs" Inherits="WelcomeImage_listWelcomeImage" %>
<form runat="server">
    <asp:Label ID="Label1" runat="server" />
    <div id="result" runat="server"></div>
</form>

<%@ Page Language="C#" Inherits="loginProcess" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Service Manager - Login</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>User name</td><td><asp:TextBox ID="_txtUserName" runat="server" /></td></tr>
            <tr><td>Password</td><td><input type="password" id="_txtPassword" runat="server" /></td></tr>
            <tr><td></td><td><asp:Button ID="_btnLogin" runat="server" Text="Login" OnClick="_btnLogin_Click" /></td></tr>
        </table>
        <asp:Label ID="_lblInvalidLogin" runat="server" Visible="false" Text="Invalid user name or password" />
    </form>
</body>
</html>

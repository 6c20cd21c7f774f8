<%@ Page Language="C#" MasterPageFile="~/modules/system/masterpages/rootMasterPage.master" Inherits="errorPage" Title="Error" %>
<asp:Content ContentPlaceHolderID="MasterPagePageTitle" runat="server">Error</asp:Content>
<asp:Content ContentPlaceHolderID="MasterPageMainContentPlaceHolder" runat="server">
    <table>
        <tr><td>Error code</td><td><asp:Label ID="_lblErrorCode" runat="server" /></td></tr>
        <tr><td>Error</td><td><asp:Label ID="_lblErrorInformation" runat="server" /></td></tr>
        <tr><td>Module</td><td><asp:Label ID="_lblGeneratedFrom" runat="server" /></td></tr>
        <tr><td>Details</td><td><asp:Label ID="_lblExtendedInformation" runat="server" /></td></tr>
    </table>
    <asp:HyperLink ID="nextLink" runat="server" />
    <telerik:RadAjaxManagerProxy ID="RadAjaxManagerProxy1" runat="server" />
</asp:Content>

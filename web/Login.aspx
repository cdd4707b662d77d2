<%@ Page Language="C#" MasterPageFile="~/Site.master" Inherits="Store.LoginPage" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
  <h1><cx:LocalizeEx runat="server" Key="LogIn" Text="<%$ Resources:LogIn %>" /></h1>
  <form method="post">
    <p><cx:LocalizeEx runat="server" Key="UserName" Text="<%$ Resources:UserName %>" />: <input name="user" /></p>
    <p><cx:LocalizeEx runat="server" Key="Password" Text="<%$ Resources:Password %>" />: <input name="password" type="password" /></p>
    <button type="submit"><cx:LocalizeEx runat="server" Key="LogIn" Text="<%$ Resources:LogIn %>" /></button>
  </form>
  <p><asp:Literal ID="Failed" runat="server" Visible="false" Text="<%$ Resources:LoginFailed %>" /></p>
</asp:Content>

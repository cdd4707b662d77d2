<%@ Control Language="C#" Inherits="Store.CardEditor" %>
<p><cx:LocalizeEx runat="server" Key="CardHolder" Text="<%$ Resources:CardHolder %>" />: <asp:TextBox ID="Holder" runat="server" /></p>
<p><cx:LocalizeEx runat="server" Key="CardNumber" Text="<%$ Resources:CardNumber %>" />: <asp:TextBox ID="Number" runat="server" /></p>
<p><cx:LocalizeEx runat="server" Key="Expiry" Text="<%$ Resources:Expiry %>" />: <asp:TextBox ID="Expiry" runat="server" Columns="4" /></p>
<p><cx:LocalizeEx runat="server" Key="Cvv" Text="<%$ Resources:Cvv %>" />: <asp:TextBox ID="Cvv" runat="server" Columns="4" /></p>
<asp:Button ID="Pay" runat="server" Text="<%$ Resources:Pay %>" OnClick="PayClick" />
<p class="errors"><asp:Literal ID="Errors" runat="server" /></p>

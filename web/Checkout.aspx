<%@ Page Language="C#" MasterPageFile="~/Site.master" Inherits="Store.CheckoutPage" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
  <h1><cx:LocalizeEx runat="server" Key="Checkout" Text="<%$ Resources:Checkout %>" /></h1>
  <asp:PlaceHolder ID="Summary" runat="server">
    <table>
      <asp:Repeater ID="Lines" runat="server">
        <ItemTemplate><tr><td><%# Server.HtmlEncode(Convert.ToString(Eval("Product.Name"))) %></td><td><%# Eval("Units") %></td><td><%# Eval("Cost", "{0:0.00}") %></td></tr></ItemTemplate>
      </asp:Repeater>
    </table>
    <p><cx:LocalizeEx runat="server" Key="Total" Text="<%$ Resources:Total %>" />: <asp:Literal ID="SubTotal" runat="server" /></p>
    <p><cx:LocalizeEx runat="server" Key="Shipping" Text="<%$ Resources:Shipping %>" />: <asp:Literal ID="ShippingCost" runat="server" /></p>
    <p><cx:LocalizeEx runat="server" Key="Taxes" Text="<%$ Resources:Taxes %>" />: <asp:Literal ID="Taxes" runat="server" /></p>
    <p><cx:LocalizeEx runat="server" Key="GrandTotal" Text="<%$ Resources:GrandTotal %>" />: <span id="grandtotal"><asp:Literal ID="GrandTotal" runat="server" /></span></p>
  </asp:PlaceHolder>
  <form id="PaymentForm" runat="server">
    <pay:PaymentManger ID="Payment" runat="server" />
  </form>
  <asp:PlaceHolder ID="Placed" runat="server" Visible="false">
    <p><cx:LocalizeEx runat="server" Key="Placed" Text="<%$ Resources:Placed %>" /> <span id="order"><asp:Literal ID="OrderNumber" runat="server" /></span></p>
  </asp:PlaceHolder>
  <asp:PlaceHolder ID="Empty" runat="server" Visible="false"><p><cx:LocalizeEx runat="server" Key="Empty" Text="<%$ Resources:Empty %>" /></p></asp:PlaceHolder>
</asp:Content>

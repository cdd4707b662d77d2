<%@ Page Language="C#" MasterPageFile="~/Site.master" Inherits="Store.CartPage" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
  <h1><cx:LocalizeEx runat="server" Key="Cart" Text="<%$ Resources:Cart %>" /></h1>
  <table>
    <asp:Repeater ID="Lines" runat="server">
      <ItemTemplate>
        <tr>
          <td><%# Server.HtmlEncode(Convert.ToString(Eval("ProductName"))) %></td>
          <td><%# Eval("DisplayUnitPrice", "{0:0.00}") %></td>
          <td>
            <form method="post" action="Cart.aspx">
              <input type="hidden" name="line" value="<%# Eval("ID") %>" />
              <input name="units" value="<%# Eval("Units") %>" size="3" />
              <button type="submit" name="update" value="1"><cx:LocalizeEx runat="server" Key="Update" Text="<%$ Resources:Update %>" /></button>
              <button type="submit" name="remove" value="1"><cx:LocalizeEx runat="server" Key="Remove" Text="<%$ Resources:Remove %>" /></button>
            </form>
          </td>
          <td><%# Eval("DisplayTotalPrice", "{0:0.00}") %></td>
        </tr>
      </ItemTemplate>
    </asp:Repeater>
  </table>
  <p><cx:LocalizeEx runat="server" Key="Total" Text="<%$ Resources:Total %>" />: <span id="total"><asp:Literal ID="Total" runat="server" /></span></p>
  <asp:PlaceHolder ID="Shipping" runat="server">
    <form method="post" action="Cart.aspx">
      <cx:LocalizeEx runat="server" Key="Shipping" Text="<%$ Resources:Shipping %>" />:
      <asp:Repeater ID="Methods" runat="server">
        <ItemTemplate>
          <label><input type="radio" name="shipping" value="<%# Eval("ShippingMethodID") %>" <%# (bool)Eval("Chosen") ? "checked" : "" %> />
            <%# Server.HtmlEncode(Convert.ToString(Eval("Name"))) %> <%# Server.HtmlEncode(Convert.ToString(Eval("Cost"))) %></label>
        </ItemTemplate>
      </asp:Repeater>
      <button type="submit"><cx:LocalizeEx runat="server" Key="Update" Text="<%$ Resources:Update %>" /></button>
    </form>
    <p><cx:LocalizeEx runat="server" Key="GrandTotal" Text="<%$ Resources:GrandTotal %>" />: <asp:Literal ID="GrandTotal" runat="server" /></p>
  </asp:PlaceHolder>
  <p><a href="Checkout.aspx"><cx:LocalizeEx runat="server" Key="Checkout" Text="<%$ Resources:Checkout %>" /></a></p>
</asp:Content>

<%@ Page Language="C#" MasterPageFile="~/Site.master" Inherits="Store.ProductsPage" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
  <h1><cx:LocalizeEx runat="server" Key="Products" Text="<%$ Resources:Products %>" /></h1>
  <table>
    <asp:Repeater ID="Products" runat="server">
      <ItemTemplate>
        <tr>
          <td><%# Server.HtmlEncode(Convert.ToString(Eval("Name"))) %></td>
          <td><%# Server.HtmlEncode(Convert.ToString(Eval("Model"))) %></td>
          <td class="price"><%# Eval("Price", "{0:0.00}") %></td>
          <td><%# Eval("InStock") %> <cx:LocalizeEx runat="server" Key="InStock" Text="<%$ Resources:InStock %>" /></td>
          <td>
            <form method="post" action="Cart.aspx">
              <input type="hidden" name="add" value="<%# Eval("ID") %>" />
              <input name="units" value="1" size="3" />
              <button type="submit"><cx:LocalizeEx runat="server" Key="AddToCart" Text="<%$ Resources:AddToCart %>" /></button>
            </form>
          </td>
        </tr>
      </ItemTemplate>
    </asp:Repeater>
  </table>
</asp:Content>

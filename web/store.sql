-- The web store's data (README "The web store"), applied after the schema by start.sh through the SQL Server
-- stand-in; each start removes these rows and writes them anew. A company and its division in Toronto (with a
-- bank and a receivables account), the division's web site (web.config's WebSiteID) with one language
-- (RegionID 0, the default) and the text of its pages, a warehouse of the division with three products in stock
-- and their accounting rules for the division (income, inventory and cost of goods sold accounts), a Canada Post
-- shipping method (the carrier stand-in of stubs/CarrierServers) and pick-up at the warehouse, the payment types
-- Visa on the Fake payment service and MasterCard on Moneris (the gateway stand-in of stubs/GatewayServers),
-- both with the card editor, Google Checkout (web.config's GoogleCheckoutPaymentTypeID), and one customer who
-- logs in as shopper / shop-1. The example (examples/) works on the same data.
DELETE FROM Companies WHERE ID = '10000000-0000-0000-0000-000000000001'
DELETE FROM CompanyDivisions WHERE ID = '20000000-0000-0000-0000-000000000001'
DELETE FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '20000000-0000-0000-0000-000000000001'
DELETE FROM Warehouses WHERE ID = '30000000-0000-0000-0000-000000000001'
DELETE FROM CompanyDivisionWebSites WHERE ID = '40000000-0000-0000-0000-000000000001'
DELETE FROM CompanyDivisionWebSiteLanguages WHERE CompanyDivisionWebSiteID = '40000000-0000-0000-0000-000000000001'
DELETE FROM CompanyDivisionWebSitePageText WHERE CompanyDivisionWebSitePageID IN (SELECT ID FROM CompanyDivisionWebSitePages WHERE CompanyDivisionWebSiteID = '40000000-0000-0000-0000-000000000001')
DELETE FROM CompanyDivisionWebSitePages WHERE CompanyDivisionWebSiteID = '40000000-0000-0000-0000-000000000001'
DELETE FROM Products WHERE CompanyID = '10000000-0000-0000-0000-000000000001'
DELETE FROM ProductAccounting WHERE CompanyDivisionID = '20000000-0000-0000-0000-000000000001'
DELETE FROM InventoryItems WHERE InventoryID IN (SELECT ID FROM Inventory WHERE WarehouseID = '30000000-0000-0000-0000-000000000001')
DELETE FROM Inventory WHERE WarehouseID = '30000000-0000-0000-0000-000000000001'
DELETE FROM ShippingServiceSettings WHERE ShippingServiceID = '60000000-0000-0000-0000-000000000001'
DELETE FROM ShippingServices WHERE CompanyDivisionID = '20000000-0000-0000-0000-000000000001'
DELETE FROM ShippingMethods WHERE CompanyDivisionID = '20000000-0000-0000-0000-000000000001'
DELETE FROM PaymentTypes WHERE ID IN ('70000000-0000-0000-0000-000000000001', '70000000-0000-0000-0000-000000000002', '70000000-0000-0000-0000-000000000003')
DELETE FROM PaymentServiceSettings WHERE PaymentServiceID IN (SELECT ID FROM PaymentServices WHERE CompanyDivisionID = '20000000-0000-0000-0000-000000000001')
DELETE FROM PaymentServices WHERE CompanyDivisionID = '20000000-0000-0000-0000-000000000001'
DELETE FROM PaymentTypeAccounts WHERE CompanyDivisionID = '20000000-0000-0000-0000-000000000001'
DELETE FROM WebAccessTypes WHERE ID = '80000000-0000-0000-0000-000000000001'
DELETE FROM Members WHERE ID = '81000000-0000-0000-0000-000000000001'
DELETE FROM MemberPersons WHERE MemberID = '81000000-0000-0000-0000-000000000001'
DELETE FROM Settings WHERE Name = 'Prefix'
GO

INSERT INTO Companies (ID, Name, MassUnits, DimensionalUnits) VALUES ('10000000-0000-0000-0000-000000000001', 'Lakeshore Lamps', 'kg', 'cm')
INSERT INTO CompanyDivisions (ID, CompanyID, Name, Address, DefaultCurrency, DefaultWebwarehouse, DisplayDecimalPlaces, DefaultAccountID, ARAccountID, InventoryLiabilityAccountID)
  VALUES ('20000000-0000-0000-0000-000000000001', '10000000-0000-0000-0000-000000000001', 'Lakeshore Lamps Online',
    '200 Front St W

Toronto, ON
M5V 3K2
CA', 'CAD', '30000000-0000-0000-0000-000000000001', 2, '21000000-0000-0000-0000-000000000001', '21000000-0000-0000-0000-000000000002', '21000000-0000-0000-0000-000000000006')
-- the division's accounts (GLAccountTypes: 0 asset, 1 liability, 3 income, 4 expense): its bank (where payments
-- are deposited), its receivables, sales, inventory and cost of goods sold (the products' accounting rules), and
-- the liability for stock received into its warehouse
INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, Name, Type) VALUES ('21000000-0000-0000-0000-000000000001', '20000000-0000-0000-0000-000000000001', 'Bank', 0)
INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, Name, Type) VALUES ('21000000-0000-0000-0000-000000000002', '20000000-0000-0000-0000-000000000001', 'Accounts receivable', 0)
INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, Name, Type) VALUES ('21000000-0000-0000-0000-000000000003', '20000000-0000-0000-0000-000000000001', 'Sales', 3)
INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, Name, Type) VALUES ('21000000-0000-0000-0000-000000000004', '20000000-0000-0000-0000-000000000001', 'Inventory', 0)
INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, Name, Type) VALUES ('21000000-0000-0000-0000-000000000005', '20000000-0000-0000-0000-000000000001', 'Cost of goods sold', 4)
INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, Name, Type) VALUES ('21000000-0000-0000-0000-000000000006', '20000000-0000-0000-0000-000000000001', 'Inventory received', 1)
INSERT INTO Warehouses (ID, Name, Address, Active, OwnerID) VALUES ('30000000-0000-0000-0000-000000000001', 'Toronto', '200 Front St W

Toronto, ON
M5V 3K2
CA', 1, '20000000-0000-0000-0000-000000000001')
INSERT INTO CompanyDivisionWebSites (ID, CompanyDivisionID, Name, URL, WarehouseID)
  VALUES ('40000000-0000-0000-0000-000000000001', '20000000-0000-0000-0000-000000000001', 'Lakeshore Lamps', 'http://127.0.0.1:8080/', '30000000-0000-0000-0000-000000000001')
INSERT INTO CompanyDivisionWebSiteLanguages (ID, CompanyDivisionWebSiteID, RegionID) VALUES ('41000000-0000-0000-0000-000000000001', '40000000-0000-0000-0000-000000000001', 0)
INSERT INTO Settings (ID, Name, Value) VALUES ('90000000-0000-0000-0000-000000000001', 'Prefix', 'WEB')
GO

-- products, 20 of each in stock
INSERT INTO Products (ID, CompanyID, Name, Model, ListPrice, Active, ShowOnWebSite, AllowSaleOnWebSite, RequiresShipping, StockWeight)
  VALUES ('50000000-0000-0000-0000-000000000001', '10000000-0000-0000-0000-000000000001', 'Desk lamp', 'DL-100', 24.50, 1, 1, 1, 1, 1.2)
INSERT INTO Products (ID, CompanyID, Name, Model, ListPrice, Active, ShowOnWebSite, AllowSaleOnWebSite, RequiresShipping, StockWeight)
  VALUES ('50000000-0000-0000-0000-000000000002', '10000000-0000-0000-0000-000000000001', 'Floor lamp', 'FL-200', 89.00, 1, 1, 1, 1, 6.5)
INSERT INTO Products (ID, CompanyID, Name, Model, ListPrice, Active, ShowOnWebSite, AllowSaleOnWebSite, RequiresShipping, StockWeight)
  VALUES ('50000000-0000-0000-0000-000000000003', '10000000-0000-0000-0000-000000000001', 'LED bulb', 'LB-9', 4.25, 1, 1, 1, 1, 0.05)
INSERT INTO ProductAccounting (ID, ProductID, CompanyDivisionID, IncomeAccountID, InventoryAccountID, COGSAccountID)
  VALUES ('53000000-0000-0000-0000-000000000001', '50000000-0000-0000-0000-000000000001', '20000000-0000-0000-0000-000000000001', '21000000-0000-0000-0000-000000000003', '21000000-0000-0000-0000-000000000004', '21000000-0000-0000-0000-000000000005')
INSERT INTO ProductAccounting (ID, ProductID, CompanyDivisionID, IncomeAccountID, InventoryAccountID, COGSAccountID)
  VALUES ('53000000-0000-0000-0000-000000000002', '50000000-0000-0000-0000-000000000002', '20000000-0000-0000-0000-000000000001', '21000000-0000-0000-0000-000000000003', '21000000-0000-0000-0000-000000000004', '21000000-0000-0000-0000-000000000005')
INSERT INTO ProductAccounting (ID, ProductID, CompanyDivisionID, IncomeAccountID, InventoryAccountID, COGSAccountID)
  VALUES ('53000000-0000-0000-0000-000000000003', '50000000-0000-0000-0000-000000000003', '20000000-0000-0000-0000-000000000001', '21000000-0000-0000-0000-000000000003', '21000000-0000-0000-0000-000000000004', '21000000-0000-0000-0000-000000000005')
INSERT INTO Inventory (ID, WarehouseID, ProductID) VALUES ('51000000-0000-0000-0000-000000000001', '30000000-0000-0000-0000-000000000001', '50000000-0000-0000-0000-000000000001')
INSERT INTO Inventory (ID, WarehouseID, ProductID) VALUES ('51000000-0000-0000-0000-000000000002', '30000000-0000-0000-0000-000000000001', '50000000-0000-0000-0000-000000000002')
INSERT INTO Inventory (ID, WarehouseID, ProductID) VALUES ('51000000-0000-0000-0000-000000000003', '30000000-0000-0000-0000-000000000001', '50000000-0000-0000-0000-000000000003')
INSERT INTO InventoryItems (ID, InventoryID, Quantity, Valuation, [Date]) VALUES ('52000000-0000-0000-0000-000000000001', '51000000-0000-0000-0000-000000000001', 20, 11.00, '2024-01-02')
INSERT INTO InventoryItems (ID, InventoryID, Quantity, Valuation, [Date]) VALUES ('52000000-0000-0000-0000-000000000002', '51000000-0000-0000-0000-000000000002', 20, 40.00, '2024-01-02')
INSERT INTO InventoryItems (ID, InventoryID, Quantity, Valuation, [Date]) VALUES ('52000000-0000-0000-0000-000000000003', '51000000-0000-0000-0000-000000000003', 20, 1.50, '2024-01-02')
GO

-- shipping: Canada Post Expedited (service type 1020), rated by the carrier plug-in at ProductionUrl (stubs/CarrierServers)
INSERT INTO ShippingServices (ID, CompanyDivisionID, ServiceName, ServiceObjectType)
  VALUES ('60000000-0000-0000-0000-000000000001', '20000000-0000-0000-0000-000000000001', 'Canada Post', 'Evolution.API.ShippingServices.CanadaPostShippingService,Evolution.API.ShippingServices')
INSERT INTO ShippingServiceSettings (ID, ShippingServiceID, PropertyName, FriendlyName, Value, DataType, UserEditable)
  VALUES ('61000000-0000-0000-0000-000000000001', '60000000-0000-0000-0000-000000000001', 'MerchantId', 'Merchant ID', 'CPC_DEMO_XML', 0, 1)
INSERT INTO ShippingServiceSettings (ID, ShippingServiceID, PropertyName, FriendlyName, Value, DataType, UserEditable)
  VALUES ('61000000-0000-0000-0000-000000000002', '60000000-0000-0000-0000-000000000001', 'Language', 'Language', 'en', 0, 1)
INSERT INTO ShippingServiceSettings (ID, ShippingServiceID, PropertyName, FriendlyName, Value, DataType, UserEditable)
  VALUES ('61000000-0000-0000-0000-000000000003', '60000000-0000-0000-0000-000000000001', 'ProductionUrl', 'Service URL', 'http://127.0.0.1:30000', 0, 0)
INSERT INTO ShippingMethods (ID, CompanyDivisionID, Name, Description, ShippingServiceID, ServiceTypeID, WebsiteEnabled)
  VALUES ('62000000-0000-0000-0000-000000000001', '20000000-0000-0000-0000-000000000001', 'Canada Post Expedited', 'Canada Post Expedited',
    '60000000-0000-0000-0000-000000000001', '788B09BC-3216-4d51-BDA3-8FC8CD9C51AE', 1)
INSERT INTO ShippingMethods (ID, CompanyDivisionID, Name, Description, WillCall, WebsiteEnabled)
  VALUES ('62000000-0000-0000-0000-000000000002', '20000000-0000-0000-0000-000000000001', 'Pick-up in Toronto', 'Pick-up at the warehouse', 1, 1)
GO

-- payment types (ItemType 1: a receivables payment; MapType 0 Visa, 1 MasterCard, 9 other)
INSERT INTO PaymentTypes (ID, Name, ItemType, MapType) VALUES ('70000000-0000-0000-0000-000000000001', 'Visa', 1, 0)
INSERT INTO PaymentTypes (ID, Name, ItemType, MapType) VALUES ('70000000-0000-0000-0000-000000000002', 'MasterCard', 1, 1)
INSERT INTO PaymentTypes (ID, Name, ItemType, MapType) VALUES ('70000000-0000-0000-0000-000000000003', 'Google Checkout', 1, 9)
INSERT INTO PaymentServices (ID, CompanyDivisionID, ServiceName, ServiceObjectType)
  VALUES ('71000000-0000-0000-0000-000000000001', '20000000-0000-0000-0000-000000000001', 'Fake payment service', 'Evolution.PaymentServices.FakePaymentService, Evolution.PaymentServices')
INSERT INTO PaymentServices (ID, CompanyDivisionID, ServiceName, ServiceObjectType)
  VALUES ('71000000-0000-0000-0000-000000000002', '20000000-0000-0000-0000-000000000001', 'Moneris', 'Evolution.PaymentServices.MonerisDirectService, Evolution.PaymentServices')
INSERT INTO PaymentServiceSettings (ID, PaymentServiceID, Name, FriendlyName, Value, DataType, UserEditable)
  VALUES ('73000000-0000-0000-0000-000000000001', '71000000-0000-0000-0000-000000000002', 'monerisdirect.host', 'Host', '127.0.0.1:8790', 0, 1)
INSERT INTO PaymentServiceSettings (ID, PaymentServiceID, Name, FriendlyName, Value, DataType, UserEditable)
  VALUES ('73000000-0000-0000-0000-000000000002', '71000000-0000-0000-0000-000000000002', 'monerisdirect.store_id', 'Store ID', 'store1', 0, 1)
INSERT INTO PaymentServiceSettings (ID, PaymentServiceID, Name, FriendlyName, Value, DataType, UserEditable)
  VALUES ('73000000-0000-0000-0000-000000000003', '71000000-0000-0000-0000-000000000002', 'monerisdirect.api_token', 'API token', 'yesguy', 0, 1)
INSERT INTO PaymentTypeAccounts (ID, CompanyDivisionID, PaymentTypeID, PaymentServiceID, WebsiteEnabled, WebCtrlSrc, WebsiteDisplayRank)
  VALUES ('72000000-0000-0000-0000-000000000001', '20000000-0000-0000-0000-000000000001', '70000000-0000-0000-0000-000000000001', '71000000-0000-0000-0000-000000000001', 1, '~/CardEditor.ascx', 1)
INSERT INTO PaymentTypeAccounts (ID, CompanyDivisionID, PaymentTypeID, PaymentServiceID, WebsiteEnabled, WebCtrlSrc, WebsiteDisplayRank)
  VALUES ('72000000-0000-0000-0000-000000000002', '20000000-0000-0000-0000-000000000001', '70000000-0000-0000-0000-000000000002', '71000000-0000-0000-0000-000000000002', 1, '~/CardEditor.ascx', 2)
GO

-- the customer: Jane Doe of Ottawa, web login shopper / shop-1
INSERT INTO WebAccessTypes (ID, Name, isDefault) VALUES ('80000000-0000-0000-0000-000000000001', 'Customers', 1)
INSERT INTO Members (ID, EnteredBy, MemberType, Name, Individual, Email, Phone1, CompanyDivisionID, Address)
  VALUES ('81000000-0000-0000-0000-000000000001', '81000000-0000-0000-0000-000000000001', 4, 'Doe, Jane', 1, 'jane@example.com', '613-555-0100',
    '20000000-0000-0000-0000-000000000001', '111 Wellington St

Ottawa, ON
K1A 0A9
CA')
INSERT INTO MemberPersons (ID, MemberID, Name, Email, WebLogin, WebPassword, WebAccessTypeID, Active)
  VALUES ('82000000-0000-0000-0000-000000000001', '81000000-0000-0000-0000-000000000001', 'Doe, Jane', 'jane@example.com', 'shopper', 'shop-1', '80000000-0000-0000-0000-000000000001', 1)
GO

-- the text of the pages (CallatorResourceProvider: page URL, language, key)
INSERT INTO CompanyDivisionWebSitePages (ID, CompanyDivisionWebSiteID, URL) VALUES ('42000000-0000-0000-0000-000000000001', '40000000-0000-0000-0000-000000000001', '/Site.master')
INSERT INTO CompanyDivisionWebSitePages (ID, CompanyDivisionWebSiteID, URL) VALUES ('42000000-0000-0000-0000-000000000002', '40000000-0000-0000-0000-000000000001', '/Default.aspx')
INSERT INTO CompanyDivisionWebSitePages (ID, CompanyDivisionWebSiteID, URL) VALUES ('42000000-0000-0000-0000-000000000003', '40000000-0000-0000-0000-000000000001', '/Cart.aspx')
INSERT INTO CompanyDivisionWebSitePages (ID, CompanyDivisionWebSiteID, URL) VALUES ('42000000-0000-0000-0000-000000000004', '40000000-0000-0000-0000-000000000001', '/Login.aspx')
INSERT INTO CompanyDivisionWebSitePages (ID, CompanyDivisionWebSiteID, URL) VALUES ('42000000-0000-0000-0000-000000000005', '40000000-0000-0000-0000-000000000001', '/Checkout.aspx')
INSERT INTO CompanyDivisionWebSitePages (ID, CompanyDivisionWebSiteID, URL) VALUES ('42000000-0000-0000-0000-000000000006', '40000000-0000-0000-0000-000000000001', '/CardEditor.ascx')
INSERT INTO CompanyDivisionWebSitePageText (CompanyDivisionWebSiteLanguageID, CompanyDivisionWebSitePageID, ValueKey, Value)
  SELECT '41000000-0000-0000-0000-000000000001', p.ID, t.ValueKey, t.Value
  FROM CompanyDivisionWebSitePages p INNER JOIN (
    SELECT '/Site.master' AS URL, 'StoreName' AS ValueKey, 'Lakeshore Lamps' AS Value
    UNION ALL SELECT '/Site.master', 'Products', 'Products'
    UNION ALL SELECT '/Site.master', 'Cart', 'Cart'
    UNION ALL SELECT '/Site.master', 'Checkout', 'Checkout'
    UNION ALL SELECT '/Site.master', 'LogIn', 'Log in'
    UNION ALL SELECT '/Default.aspx', 'Products', 'Our lamps'
    UNION ALL SELECT '/Default.aspx', 'InStock', 'in stock'
    UNION ALL SELECT '/Default.aspx', 'AddToCart', 'Add to cart'
    UNION ALL SELECT '/Cart.aspx', 'Cart', 'Your cart'
    UNION ALL SELECT '/Cart.aspx', 'Update', 'Update'
    UNION ALL SELECT '/Cart.aspx', 'Remove', 'Remove'
    UNION ALL SELECT '/Cart.aspx', 'Total', 'Total'
    UNION ALL SELECT '/Cart.aspx', 'Shipping', 'Shipping'
    UNION ALL SELECT '/Cart.aspx', 'GrandTotal', 'With shipping'
    UNION ALL SELECT '/Cart.aspx', 'Checkout', 'Check out'
    UNION ALL SELECT '/Login.aspx', 'LogIn', 'Log in'
    UNION ALL SELECT '/Login.aspx', 'UserName', 'User name'
    UNION ALL SELECT '/Login.aspx', 'Password', 'Password'
    UNION ALL SELECT '/Login.aspx', 'LoginFailed', 'The user name or password is wrong.'
    UNION ALL SELECT '/Checkout.aspx', 'Checkout', 'Check out'
    UNION ALL SELECT '/Checkout.aspx', 'Total', 'Subtotal'
    UNION ALL SELECT '/Checkout.aspx', 'Shipping', 'Shipping'
    UNION ALL SELECT '/Checkout.aspx', 'Taxes', 'Taxes'
    UNION ALL SELECT '/Checkout.aspx', 'GrandTotal', 'Total'
    UNION ALL SELECT '/Checkout.aspx', 'Placed', 'Thank you. Your order:'
    UNION ALL SELECT '/Checkout.aspx', 'Empty', 'There is no order to pay: add products to your cart first.'
    UNION ALL SELECT '/CardEditor.ascx', 'CardHolder', 'Name on card'
    UNION ALL SELECT '/CardEditor.ascx', 'CardNumber', 'Card number'
    UNION ALL SELECT '/CardEditor.ascx', 'Expiry', 'Expiry (MM/YY)'
    UNION ALL SELECT '/CardEditor.ascx', 'Cvv', 'Security code'
    UNION ALL SELECT '/CardEditor.ascx', 'Pay', 'Pay'
  ) t ON t.URL = p.URL
  WHERE p.CompanyDivisionWebSiteID = '40000000-0000-0000-0000-000000000001'
GO

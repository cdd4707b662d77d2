/*
 * Works out a shipping charge for an order, either from the shipping method's billing tables in
 * the database or from a live quote by an IShippingQuoteService. The two billing-table overloads
 * take either a product/quantity dictionary or a precomputed weight, and pick a cost row by how
 * far apart the sender and destination addresses are. The live-quote overloads check will-call and
 * free-shipping settings, build one package, ask the service for a domestic or international quote
 * and apply a markup. When connectivity, configuration, address validation or the quote fails,
 * they fall back to the matching billing-table overload. Problems are reported by appending lines
 * to the caller's errorMessage rather than by throwing; the methods return 0 for free or will-call
 * shipping and null when no cost can be found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Caltanex;
using Caltanex.Text;
using Evolution.API.Design;
using Evolution.API.ShippingServices.RateRequest;

namespace Evolution.API.ShippingServices
{
    public static class RateRequestCalculator
    {
        /// <summary>
        /// Billing-table rate for a set of product IDs with quantities. Returns 0 when the method
        /// row is missing, when the method is will-call or when the order passes its free-shipping
        /// threshold. Otherwise returns the rounded table cost when a row matches, and null when
        /// none matches or any exception is thrown inside the try.
        /// </summary>
        public static decimal? CalculateShipping(Guid shippingMethodId, Address senderAddress, Address destinationAddress,
            Dictionary<Guid, int> products, decimal orderTotal, IDbConnection con, ref string errorMessage)
        {
            try
            {
                string where = string.Empty;
                int productIndex = 0;
                // Builds an OR group such as "ID = @ProductID0 OR ID = @ProductID1". The
                // placeholder numbers follow dictionary order, the same order ProductParams uses
                // to name its parameters, so both must keep enumerating the same dictionary.
                products.ForEach(p => StringEx.Append(ref where, "ID = @ProductID" + productIndex++, " OR "));

                Guid divisionId;
                decimal maxChargableAmount;
                bool willCall;
                using (IDataReader dr = Database.DataReader("SELECT CompanyDivisionID, ISNULL(MaxChargableOrderAmount, 0) AS MaxChargableOrderAmount, WillCall FROM ShippingMethods WHERE ID = @ShippingMethodID",
                    con, new DBParam("ShippingMethodID", shippingMethodId)))
                {
                    // A missing shipping method returns 0, not null, together with a message.
                    if (!dr.Read())
                    {
                        AppendErrorMessage(ref errorMessage, "The Division for the selected shipping method was not found.");
                        return 0;
                    }
                    divisionId = (Guid)dr["CompanyDivisionID"];
                    // ISNULL in the query maps a missing threshold to 0, which the check below
                    // treats as no threshold.
                    maxChargableAmount = ((decimal)ConvertEx.ToDecimal(dr["MaxChargableOrderAmount"]));
                    willCall = (bool)ConvertEx.ToBool(dr["WillCall"]);

                    // True when none of the listed products is flagged NoFreeShipping; a single
                    // flagged product blocks the free-shipping rule for the whole order.
                    bool isNoFreeProduct = Database.IntValue(string.Format("SELECT COUNT(*) FROM Products WHERE ({0}) AND Products.NoFreeShipping = 1", where), con, ProductParams(products)) == 0;
                    // && binds tighter than ||, so this reads (threshold set and exceeded and no
                    // flagged product) or will-call. Example: threshold 100, total 150 and no
                    // flagged product returns 0; the same order with one flagged product goes on
                    // to the tables.
                    if (maxChargableAmount > 0 && orderTotal > maxChargableAmount && isNoFreeProduct || willCall)
                    {
                        return 0;
                    }
                }

                string weightWhere = string.Empty;
                // Adds each matched product's StockWeight once; the quantities in the dictionary
                // are not applied here.
                float totalWeight = ConvertEx.ToSingle(Database.Value(string.Format("SELECT SUM(StockWeight) FROM Products WHERE ({0})", where), con, ProductParams(products)));
                // ShippingMethodID and DivisionID are always bound; Weight is added below only
                // when the weight filter is used in the query.
                List<DBParam> billingParams = new List<DBParam> { new DBParam("ShippingMethodID", shippingMethodId), new DBParam("DivisionID", divisionId) };
                // The weight band filter is added only for a positive weight; at 0, rows from
                // every band qualify and the lowest Location wins. Bounds are inclusive, so a
                // weight of 5 matches both a 0–5 and a 5–10 band.
                if (totalWeight > 0)
                {
                    weightWhere = " AND (WeightBottom <= @Weight AND WeightTop >= @Weight)";
                    billingParams.Add(new DBParam("Weight", totalWeight));
                }

                // Chooses the Location filter by comparing the addresses case-insensitively via
                // ToUpper. Same city uses no filter, same state but another city needs Location >=
                // 1, same country but another state needs Location >= 2, and another country needs
                // Location = 3. Rows are ordered by Location, so the first row is the lowest
                // qualifying tier; for example, a different-state shipment with rows at tiers 1, 2
                // and 3 is charged the tier 2 cost.
                using (IDataReader dr = senderAddress.Country.ToUpper() == destinationAddress.Country.ToUpper()
                    ? (senderAddress.State.ToUpper() == destinationAddress.State.ToUpper()
                        ? (senderAddress.City.ToUpper() == destinationAddress.City.ToUpper()
                            ? Database.DataReader(string.Format(
                                "SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @DivisionID{0} ORDER BY Location",
                                weightWhere), con, billingParams.ToArray())
                            : Database.DataReader(string.Format(
                                "SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @DivisionID AND Location >= 1{0} ORDER BY Location",
                                weightWhere), con, billingParams.ToArray()))
                        : Database.DataReader(string.Format(
                            "SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @DivisionID AND Location >= 2{0} ORDER BY Location",
                            weightWhere), con, billingParams.ToArray()))
                    : Database.DataReader(string.Format(
                        "SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @DivisionID AND Location = 3{0} ORDER BY Location",
                        weightWhere), con, billingParams.ToArray()))
                {
                    if (dr.Read())
                    {
                        // Rounds half away from zero to cents, so 12.345 becomes 12.35.
                        return Math.Round(ConvertEx.ToDecimal(dr["Cost"]), 2, MidpointRounding.AwayFromZero);
                    }
                    AppendErrorMessage(ref errorMessage, "A shipping cost was not able to be determined using the selected shipping method's billing tables.");
                    return null;
                }
            }
            catch
            {
                // Any exception in the steps above, including from a null address field in the
                // comparisons, is caught here and turned into a message and a null result.
                AppendErrorMessage(ref errorMessage, "An error occurred determining a shipping cost using the selected shipping method's billing tables.");
                return null;
            }
        }

        /// <summary>
        /// Billing-table rate for a known total weight. The result rules match the product
        /// overload, except that the free-shipping threshold is any non-null
        /// MaxChargableOrderAmount, with no NoFreeShipping product check and no requirement that it
        /// be positive.
        /// </summary>
        public static decimal? CalculateShipping(Guid shippingMethodId, Address senderAddress, Address destinationAddress,
            float totalWeight, decimal orderTotal, IDbConnection con, ref string errorMessage)
        {
            try
            {
                Guid divisionId;
                using (IDataReader dr = Database.DataReader("SELECT CompanyDivisionID, MaxChargableOrderAmount, WillCall FROM ShippingMethods WHERE ID = @ShippingMethodID",
                    con, new DBParam("ShippingMethodID", shippingMethodId)))
                {
                    if (!dr.Read())
                    {
                        AppendErrorMessage(ref errorMessage, "The Division for the selected shipping method was not found.");
                        return 0;
                    }
                    divisionId = (Guid)dr["CompanyDivisionID"];
                    // A non-null threshold exceeded by orderTotal, or will-call, returns 0; a
                    // threshold of 0 therefore makes any positive total free.
                    if (!Validation.Null(dr["MaxChargableOrderAmount"]) && orderTotal > ConvertEx.ToDecimal(dr["MaxChargableOrderAmount"])
                        || ConvertEx.ToBool(dr["WillCall"]))
                    {
                        return 0;
                    }
                    dr.Close();
                }

                string weightWhere = string.Empty;
                List<DBParam> billingParams = new List<DBParam> { new DBParam("ShippingMethodID", shippingMethodId), new DBParam("DivisionID", divisionId) };
                if (totalWeight > 0)
                {
                    weightWhere = " AND (WeightBottom <= @Weight AND WeightTop >= @Weight)";
                    billingParams.Add(new DBParam("Weight", totalWeight));
                }

                // Uses the same Location tiering by address distance as the product overload.
                using (IDataReader dr = senderAddress.Country.ToUpper() == destinationAddress.Country.ToUpper()
                    ? (senderAddress.State.ToUpper() == destinationAddress.State.ToUpper()
                        ? (senderAddress.City.ToUpper() == destinationAddress.City.ToUpper()
                            ? Database.DataReader(string.Format(
                                    "SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @DivisionID{0} ORDER BY Location",
                                    weightWhere), con, billingParams.ToArray())
                            : Database.DataReader(string.Format(
                                    "SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @DivisionID AND Location >= 1{0} ORDER BY Location",
                                    weightWhere), con, billingParams.ToArray()))
                        : Database.DataReader(string.Format(
                                    "SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @DivisionID AND Location >= 2{0} ORDER BY Location",
                                    weightWhere), con, billingParams.ToArray()))
                    : Database.DataReader(string.Format(
                            "SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @DivisionID AND Location = 3{0} ORDER BY Location",
                            weightWhere), con, billingParams.ToArray()))
                {
                    if (dr.Read())
                    {
                        return Math.Round(ConvertEx.ToDecimal(dr["Cost"]), 2, MidpointRounding.AwayFromZero);
                    }
                    AppendErrorMessage(ref errorMessage, "A shipping cost was not able to be determined using the selected shipping method's billing tables.");
                    return null;
                }
            }
            catch
            {
                AppendErrorMessage(ref errorMessage, "An error occurred determining a shipping cost using the selected shipping method's billing tables.");
                return null;
            }
        }

        /// <summary>
        /// Live-quote entry point that treats the destination as non-residential.
        /// </summary>
        public static decimal? CalculateShipping(Guid shippingMethodId, IShippingQuoteService service, Address senderAddress, Address destinationAddress,
            Dictionary<Guid, int> products, decimal orderTotal, IDbConnection con, ref string errorMessage)
        {
            return CalculateShipping(shippingMethodId, service, senderAddress, destinationAddress, false, products, orderTotal, con, ref errorMessage);
        }

        /// <summary>
        /// Live quote for products with quantities. Will-call and the free-shipping threshold are
        /// read first, then the weight and service configuration. The free-shipping rule applies
        /// only once a live rate has been obtained, and every unsuccessful step falls back to the
        /// product billing-table overload, which applies its own threshold rule.
        /// </summary>
        public static decimal? CalculateShipping(Guid shippingMethodId, IShippingQuoteService service, Address senderAddress, Address destinationAddress, bool destinationIsResidential,
            Dictionary<Guid, int> products, decimal orderTotal, IDbConnection con, ref string errorMessage)
        {
            // Without internet access no quote is attempted, and the billing tables decide the
            // charge.
            if (!Validation.Internet())
            {
                AppendErrorMessage(ref errorMessage, "An online shipping method is currently select, but internet access not available. Going to use billing tables.");
                return CalculateShipping(shippingMethodId, senderAddress, destinationAddress, products, orderTotal, con, ref errorMessage);
            }
            // Null or empty products means nothing to ship, so 0 is returned before any query
            // runs.
            if (Validation.Null(products) || products.Count == 0)
            {
                return 0;
            }

            string where = string.Empty;
            int productIndex = 0;
            // Builds the same numbered OR group as the billing overload; it is used here only for
            // the NoFreeShipping count below.
            products.ForEach(prod => StringEx.Append(ref where, "ID = @ProductID" + productIndex++, " OR "));

            decimal? freeShippingAmount = null;
            bool willCall;
            using (IDataReader dr = Database.DataReader("SELECT MaxChargableOrderAmount, WillCall FROM ShippingMethods WHERE ID = @ShippingMethodID",
                con, new DBParam("ShippingMethodID", shippingMethodId)))
            {
                // A missing method returns 0 with a message, the same as in the billing overloads.
                if (!dr.Read())
                {
                    AppendErrorMessage(ref errorMessage, "The Division for the selected shipping method was not found.");
                    return 0;
                }

                willCall = ConvertEx.ToBool(dr["WillCall"]);
                if (willCall)
                {
                    return 0;
                }
                bool isNoFreeProduct = Database.IntValue(string.Format("SELECT COUNT(*) FROM Products WHERE ({0}) AND Products.NoFreeShipping = 1", where), con, ProductParams(products)) == 0;

                // The threshold is kept only when it is set and no product is flagged
                // NoFreeShipping; it is compared with orderTotal only after a live rate is found.
                if (!Validation.Null(dr["MaxChargableOrderAmount"]) && isNoFreeProduct)
                {
                    freeShippingAmount = ConvertEx.ToDecimal(dr["MaxChargableOrderAmount"]);
                }
                dr.Close();
            }

            UnitWeight totalWeight = new UnitWeight();
            List<string> prodIds = new List<string>(products.Count);
            // Builds the placeholder list "@ProductID0, @ProductID1, …" for the IN clause,
            // numbered the same way as ProductParams.
            foreach (Guid prodId in products.Keys)
            {
                prodIds.Add("@ProductID" + prodIds.Count);
            }
            using (IDataReader dr = Database.DataReader("select Products.ID, Products.StockWeight, Companies.MassUnits from Products inner join Companies on Companies.ID = Products.CompanyID where Products.ID in (" + string.Join(", ", prodIds.ToArray()) + ")", con, ProductParams(products)))
            {
                // Each row adds StockWeight times the ordered quantity, in the owning company's
                // mass unit, so 2 units of a 1.5-weight product add 3; products with no row add
                // nothing.
                while (dr.Read())
                {
                    decimal stockWeight = Convert.ToDecimal(dr.GetValue(1));
                    string massUnit = dr.GetString(2);
                    totalWeight.Add(massUnit, stockWeight * products[dr.GetGuid(0)]);
                }
            }

            decimal markupPercentage = 0;
            Guid serviceTypeId = Guid.Empty;
            // No row is returned when the method has no ServiceTypeID, which leaves
            // markupPercentage at 0 and serviceTypeId at its default.
            using (IDataReader dr = Database.DataReader("SELECT ServiceTypeID, ShippingServiceMarkupPercentage FROM ShippingMethods WHERE ServiceTypeID IS NOT NULL AND ID = @ShippingMethodID", con, new DBParam("ShippingMethodID", shippingMethodId)))
            {
                if (dr.Read())
                {
                    serviceTypeId = dr.GetGuid(0);
                    // Turns the stored percentage into a multiplier by adding 1: a stored 0.15
                    // gives 1.15, which turns a 12.40 quote into 14.26.
                    markupPercentage = ConvertEx.ToDecimal(dr.GetValue(1)) + 1;
                }
                dr.Close();
            }

            ShippingServiceBase.ShippingServiceTypeConfiguration config = null;
            // Takes the first service type row whose ID matches; no match leaves config null.
            DataRow[] serviceTypes = service.GetShippingServiceTypes().Select("ID='" + serviceTypeId + "'");
            if (serviceTypes != null && serviceTypes.Length > 0)
            {
                config = new ShippingServiceBase.ShippingServiceTypeConfiguration(serviceTypes[0]);
            }

            // Without a configuration or a service type code, the live quote cannot be requested.
            if (Validation.Null(config) || Validation.Empty(config.ServiceTypeCode))
            {
                AppendErrorMessage(ref errorMessage, "Configuration of selected shipping service failed, going to use billing method tables.");
                return CalculateShipping(shippingMethodId, senderAddress, destinationAddress, products, orderTotal, con, ref errorMessage);
            }

            // A non-empty message from the service means the service type cannot serve these
            // addresses; the message is added to errorMessage before falling back.
            string  errorMsg = service.ValidateServiceTypeToAddresses(config, senderAddress, destinationAddress);
            if (!Validation.Empty(errorMsg))
            {
                AppendErrorMessage(ref errorMessage, errorMsg);
                return CalculateShipping(shippingMethodId, senderAddress, destinationAddress, products, orderTotal, con, ref errorMessage);
            }

            // The identifier "Package1" is how the package is found again in the quote result
            // below.
            Package rateReqPkg = new Package("Package1");
            rateReqPkg.SenderAddress = senderAddress;
            rateReqPkg.DestinationAddress = destinationAddress;
            rateReqPkg.Weight = totalWeight;
            rateReqPkg.ServiceType = config.ServiceTypeCode;
            // The order total is declared as the customs value, and the package is marked dutiable
            // on every request.
            rateReqPkg.CustomsPackageValue = orderTotal;
            rateReqPkg.Dutiable = true;
            rateReqPkg.IsResidentialDestination = destinationIsResidential;

            RateEstimateResult result = null;
            try
            {
                // The service decides whether the request is domestic. The request is sent only
                // when the service offers that kind of quote and the configured type is of that
                // kind; otherwise result stays null and the billing tables are used.
                if (service.IsDomesticRateRequest(senderAddress, destinationAddress))
                {
                    if (service.ProvidesDomesticRateRequest && config.IsDomesticServiceType)
                    {
                        // A null result from the service is recorded as a message but not treated
                        // as an exception; the tables are used further down.
                        result = service.GetDomesticRateQuote(new List<Package>(new[] { rateReqPkg }));

                        if (Validation.Null(result))
                        {
                            AppendErrorMessage(ref errorMessage, "The selected shipping method did not return a live quote, going to use the billing method tables.");
                        }
                    }
                    else
                    {
                        AppendErrorMessage(ref errorMessage, "The sender's address and the destination address indicate that a domestic rate request is required");
                        AppendErrorMessage(ref errorMessage, "but the selected shipping method does not support domestic rate requests. Going to use billing method tables.");
                    }
                }
                else
                {
                    if (service.ProvidesInternationalRateRequest && config.IsInternationalServiceType)
                    {
                        result = service.GetInternationalRateQuote(new List<Package>(new[] { rateReqPkg }));

                        if (Validation.Null(result))
                        {
                            AppendErrorMessage(ref errorMessage, "The selected shipping method did not return a live quote, going to use the billing method tables.");
                        }
                    }
                    else
                    {
                        AppendErrorMessage(ref errorMessage, "The sender's address and the destination address indicate that an international rate request is required");
                        AppendErrorMessage(ref errorMessage, "but the selected shipping method does not support international rate requests. Going to use billing method tables.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Service exceptions are written to debug output and swallowed, which leaves
                // result null so the method falls back to the billing tables.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                AppendErrorMessage(ref errorMessage, "An unexpected error occurred while trying to provided a rate request, going to use billing method tables.");
            }

            decimal? rate = null;
            if (result != null)
            {
                // Errors reported by the service are added to errorMessage, and no rate is taken.
                if (result.HasErrors)
                {
                    AppendErrorMessage(ref errorMessage, result.ErrorMessagesToString());
                }
                else
                {
                    // The result's own package entry is looked up by identifier and then used as
                    // the key into Results.
                    rateReqPkg = result.FindPackageByIdentifier("Package1");
                    if (!Validation.Null(rateReqPkg))
                    {
                        // Only the first PostageResult for the package is used; its rate is
                        // multiplied by the markup and rounded half away from zero to cents.
                        List<PostageResult> postage = result.Results[rateReqPkg];
                        if (!Validation.Null(postage) && postage.Count >= 1)
                        {
                            rate = Math.Round(postage[0].Rate * markupPercentage, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                }
            }

            // Free shipping applies only when a live rate exists. A total equal to the threshold
            // also qualifies: threshold 100 and total 100 returns 0.
            if (rate.HasValue && result != null && !result.HasErrors)
            {
                if (freeShippingAmount.HasValue && freeShippingAmount.Value <= orderTotal)
                {
                    AppendErrorMessage(ref errorMessage, "This order currently qualifies for free shipping by having a subtotal greater than " + freeShippingAmount.Value.ToString("c2") + ".");
                    return 0;
                }
            }

            //SEE IF USE BILLING TABLE ONLY FOR RATE
            bool useBillingTableOnlyForRate = Database.BoolValue("SELECT UseBillingTableOnlyForRate FROM ShippingMethods WHERE ID = @ID", con, new DBParam("ID", shippingMethodId));
            // When UseBillingTableOnlyForRate is set, a live rate is discarded and the tables
            // decide. The free-shipping return above has already happened by this point.
            if (rate.HasValue &&  !useBillingTableOnlyForRate) {                
                return rate.Value;
            }

            // Reached when there is no live rate or the method forces billing tables; errorMessage
            // keeps the reasons gathered so far.
            return CalculateShipping(shippingMethodId, senderAddress, destinationAddress, products, orderTotal, con, ref errorMessage);
        }

        /// <summary>
        /// Live quote for a known total weight. Follows the same steps as the product overload,
        /// with three differences: the weight is taken as given in the company's mass unit, the
        /// free-shipping threshold is kept whenever it is non-null, and fallbacks go to the weight
        /// billing-table overload.
        /// </summary>
        public static decimal? CalculateShipping(Guid shippingMethodId, IShippingQuoteService service, Address senderAddress, Address destinationAddress, bool destinationIsResidential,
            float totalWeight, decimal orderTotal, IDbConnection con, ref string errorMessage)
        {
            if (!Validation.Internet())
            {
                AppendErrorMessage(ref errorMessage, "An online shipping method is currently select, but internet access not available. Going to use billing tables.");
                return CalculateShipping(shippingMethodId, senderAddress, destinationAddress, totalWeight, orderTotal, con, ref errorMessage);
            }

            decimal? freeShippingAmount = null;
            using (IDataReader dr = Database.DataReader("SELECT MaxChargableOrderAmount, WillCall FROM ShippingMethods WHERE ID = @ShippingMethodID",
                con, new DBParam("ShippingMethodID", shippingMethodId)))
            {
                if (!dr.Read())
                {
                    AppendErrorMessage(ref errorMessage, "The Division for the selected shipping method was not found.");
                    return 0;
                }

                // Will-call returns 0 before any service is contacted.
                if (ConvertEx.ToBool(dr["WillCall"]))
                {
                    return 0;
                }

                // Unlike the product overload, no NoFreeShipping check applies here.
                if (!Validation.Null(dr["MaxChargableOrderAmount"]))
                {
                    freeShippingAmount = ConvertEx.ToDecimal(dr["MaxChargableOrderAmount"]);
                }
                dr.Close();
            }

            decimal markupPercentage = 0;
            Guid serviceTypeId = Guid.Empty;
            string totalWeightUnit = string.Empty;

            // Joins through CompanyDivisions to Companies to get the mass unit for the weight. No
            // row comes back when ServiceTypeID is null, which leaves the markup at 0, the service
            // type at its default and the unit unset.
            using (IDataReader dr = Database.DataReader(@"SELECT TOP 1 ISNULL(ServiceTypeID, '00000000-0000-0000-0000-000000000000') ServiceTypeID, ShippingServiceMarkupPercentage, Companies.MassUnits
FROM ShippingMethods INNER JOIN CompanyDivisions ON ShippingMethods.CompanyDivisionID = CompanyDivisions.ID
INNER JOIN Companies ON CompanyDivisions.CompanyID = Companies.ID
WHERE ServiceTypeID IS NOT NULL AND ShippingMethods.ID = @ShippingMethodID", con, new DBParam("ShippingMethodID", shippingMethodId)))
            {
                if (dr.Read())
                {
                    serviceTypeId = dr.GetGuid(0);
                    // Markup multiplier as in the product overload: the stored percentage plus 1.
                    markupPercentage = ConvertEx.ToDecimal(dr["ShippingServiceMarkupPercentage"]) + 1;
                    totalWeightUnit = ConvertEx.ToStringEx(dr["MassUnits"]);
                }
                dr.Close();
            }

            UnitWeight weight = new UnitWeight();
            // The whole weight is set in one step in the company's unit, rather than summed per
            // product.
            weight.SetTotalWeight(UnitWeight.ConvertToWeightUnits(totalWeightUnit), ConvertEx.ToDecimal(totalWeight));

            ShippingServiceBase.ShippingServiceTypeConfiguration config = null;
            // From here on the flow matches the product overload: configuration lookup, address
            // validation, one "Package1" request, markup and rounding, the free-shipping check,
            // then the UseBillingTableOnlyForRate switch.
            DataRow[] serviceTypes = service.GetShippingServiceTypes().Select("ID='" + serviceTypeId + "'");
            if (serviceTypes != null && serviceTypes.Length > 0)
            {
                config = new ShippingServiceBase.ShippingServiceTypeConfiguration(serviceTypes[0]);
            }

            if (Validation.Null(config) || Validation.Empty(config.ServiceTypeCode))
            {
                AppendErrorMessage(ref errorMessage, "Configuration of selected shipping service failed, going to use billing method tables.");
                return CalculateShipping(shippingMethodId, senderAddress, destinationAddress, totalWeight, orderTotal, con, ref errorMessage);
            }

            string errorMsg = service.ValidateServiceTypeToAddresses(config, senderAddress, destinationAddress);
            if (!Validation.Empty(errorMsg))
            {
                AppendErrorMessage(ref errorMessage, errorMsg);
                return CalculateShipping(shippingMethodId, senderAddress, destinationAddress, totalWeight, orderTotal, con, ref errorMessage);
            }

            Package rateReqPkg = new Package("Package1");
            rateReqPkg.SenderAddress = senderAddress;
            rateReqPkg.DestinationAddress = destinationAddress;
            rateReqPkg.Weight = weight;
            rateReqPkg.ServiceType = config.ServiceTypeCode;
            rateReqPkg.CustomsPackageValue = orderTotal;
            rateReqPkg.Dutiable = true;
            rateReqPkg.IsResidentialDestination = destinationIsResidential;

            RateEstimateResult result = null;
            try
            {
                if (service.IsDomesticRateRequest(senderAddress, destinationAddress))
                {
                    if (service.ProvidesDomesticRateRequest && config.IsDomesticServiceType)
                    {
                        result = service.GetDomesticRateQuote(new List<Package>(new[] { rateReqPkg }));

                        if (Validation.Null(result))
                        {
                            AppendErrorMessage(ref errorMessage, "The selected shipping method did not return a live quote, going to use the billing method tables.");
                        }
                    }
                    else
                    {
                        AppendErrorMessage(ref errorMessage, "The sender's address and the destination address indicate that a domestic rate request is required");
                        AppendErrorMessage(ref errorMessage, "but the selected shipping method does not support domestic rate requests. Going to use billing method tables.");
                    }
                }
                else
                {
                    if (service.ProvidesInternationalRateRequest && config.IsInternationalServiceType)
                    {
                        result = service.GetInternationalRateQuote(new List<Package>(new[] { rateReqPkg }));

                        if (Validation.Null(result))
                        {
                            AppendErrorMessage(ref errorMessage, "The selected shipping method did not return a live quote, going to use the billing method tables.");
                        }
                    }
                    else
                    {
                        AppendErrorMessage(ref errorMessage, "The sender's address and the destination address indicate that an international rate request is required");
                        AppendErrorMessage(ref errorMessage, "but the selected shipping method does not support international rate requests. Going to use billing method tables.");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                AppendErrorMessage(ref errorMessage, "An unexpected error occurred while trying to provided a rate request, going to use billing method tables.");
            }

            decimal? rate = null;
            if (result != null)
            {
                if (result.HasErrors)
                {
                    AppendErrorMessage(ref errorMessage, result.ErrorMessagesToString());
                }
                else
                {
                    rateReqPkg = result.FindPackageByIdentifier("Package1");
                    if (!Validation.Null(rateReqPkg))
                    {
                        List<PostageResult> postage = result.Results[rateReqPkg];
                        if (!Validation.Null(postage) && postage.Count >= 1)
                        {
                            rate = Math.Round(postage[0].Rate * markupPercentage, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                }
            }

            // As in the product overload, free shipping is granted only with a live rate and a
            // total at or above the threshold.
            if (rate.HasValue && result != null && !result.HasErrors)
            {
                if (freeShippingAmount.HasValue && freeShippingAmount.Value <= orderTotal)
                {
                    AppendErrorMessage(ref errorMessage, "This order currently qualifies for free shipping by having a subtotal greater than " + freeShippingAmount.Value.ToString("c2") + ".");
                    return 0;
                }
            }

            //SEE IF USE BILLING TABLE ONLY FOR RATE
            bool useBillingTableOnlyForRate = Database.BoolValue("SELECT UseBillingTableOnlyForRate FROM ShippingMethods WHERE ID = @ID", con, new DBParam("ID", shippingMethodId));
            if (rate.HasValue && !useBillingTableOnlyForRate) {
                return rate.Value;
            }

            // Falls back to the weight billing-table overload, which may apply its own threshold
            // rule.
            return CalculateShipping(shippingMethodId, senderAddress, destinationAddress, totalWeight, orderTotal, con, ref errorMessage);
        }

        /// <summary>
        /// Resets errorMessage to string.Empty when Validation.Empty reports it empty, then appends
        /// the new text with Environment.NewLine as the separator. Messages from each fallback step
        /// therefore build up in order in the caller's string.
        /// </summary>
        private static void AppendErrorMessage(ref string errorMessage, string messageToAdd)
        {
            if (Validation.Empty(errorMessage))
            {
                errorMessage = string.Empty;
            }
            StringEx.Append(ref errorMessage, messageToAdd, Environment.NewLine);
        }

        private static DBParam[] ProductParams(Dictionary<Guid, int> products)
        {
            List<DBParam> productParams = new List<DBParam>(products.Count);
            foreach (Guid productId in products.Keys)
            {
                productParams.Add(new DBParam("ProductID" + productParams.Count, productId));
            }
            return productParams.ToArray();
        }
    }
}

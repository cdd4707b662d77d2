namespace Evolution.API {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;


    public partial class CallatorContainer : ObjectContext {

        #region AddTo Methods
    	    public void AddToContactAssignedEmployees(ContactAssignedEmployee contactAssignedEmployee) {
    		base.AddObject("ContactAssignedEmployees", contactAssignedEmployee);
    	    }
    	    public void AddToInventoryAdjustmentDetails(InventoryAdjustmentDetail inventoryAdjustmentDetail) {
    		base.AddObject("InventoryAdjustmentDetails", inventoryAdjustmentDetail);
    	    }
    	    public void AddToInventoryAdjustments(InventoryAdjustment inventoryAdjustment) {
    		base.AddObject("InventoryAdjustments", inventoryAdjustment);
    	    }
    	    public void AddToTaskCheckLists(TaskCheckList taskCheckList) {
    		base.AddObject("TaskCheckLists", taskCheckList);
    	    }
    	    public void AddToRecurringOrderRunDetails(RecurringOrderRunDetail recurringOrderRunDetail) {
    		base.AddObject("RecurringOrderRunDetails", recurringOrderRunDetail);
    	    }
    	    public void AddToRecurringOrderRuns(RecurringOrderRun recurringOrderRun) {
    		base.AddObject("RecurringOrderRuns", recurringOrderRun);
    	    }
    	    public void AddToYearEnds(YearEnd yearEnd) {
    		base.AddObject("YearEnds", yearEnd);
    	    }
    	    public void AddToTerritoryPostalCodes(TerritoryPostalCode territoryPostalCode) {
    		base.AddObject("TerritoryPostalCodes", territoryPostalCode);
    	    }
    	    public void AddToShipmentManifestInventoryLocations(ShipmentManifestInventoryLocation shipmentManifestInventoryLocation) {
    		base.AddObject("ShipmentManifestInventoryLocations", shipmentManifestInventoryLocation);
    	    }
    	    public void AddToRecurringInvoiceRunLogs(RecurringInvoiceRunLog recurringInvoiceRunLog) {
    		base.AddObject("RecurringInvoiceRunLogs", recurringInvoiceRunLog);
    	    }
    	    public void AddToRecurringOrderRunLogs(RecurringOrderRunLog recurringOrderRunLog) {
    		base.AddObject("RecurringOrderRunLogs", recurringOrderRunLog);
    	    }
    	    public void AddToCompanyDivisionImportExportMappings(CompanyDivisionImportExportMapping companyDivisionImportExportMapping) {
    		base.AddObject("CompanyDivisionImportExportMappings", companyDivisionImportExportMapping);
    	    }
        #endregion
    
        [EdmFunction("CallatorContainer", "SearchProducts")]
        public IQueryable<FTSearchResults> SearchProducts(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchProducts](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchContacts")]
        public IQueryable<FTSearchResults> SearchContacts(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchContacts](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchContactPersons")]
        public IQueryable<FTSearchResults> SearchContactPersons(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchContactPersons](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchKB")]
        public IQueryable<FTSearchResults> SearchKB(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchKB](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchPR")]
        public IQueryable<FTSearchResults> SearchPR(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchPR](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchEmail")]
        public IQueryable<FTSearchResults> SearchEmail(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchEmail](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchEmailAddresses")]
        public IQueryable<FTSearchResults> SearchEmailAddresses(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchEmailAddresses](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchEmployees")]
        public IQueryable<FTSearchResults> SearchEmployees(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchEmployees](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchCallLogs")]
        public IQueryable<FTSearchResults> SearchCallLogs(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchCallLogs](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchProjects")]
        public IQueryable<FTSearchResults> SearchProjects(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchProjects](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchTasks")]
        public IQueryable<FTSearchResults> SearchTasks(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchTasks](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchWebsites")]
        public IQueryable<FTSearchResults> SearchWebsites(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchWebsites](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchWarehouses")]
        public IQueryable<FTSearchResults> SearchWarehouses(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchWarehouses](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchChannels")]
        public IQueryable<FTSearchResults> SearchChannels(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchChannels](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchDocuments")]
        public IQueryable<FTSearchResults> SearchDocuments(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchDocuments](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchAppointments")]
        public IQueryable<FTSearchResults> SearchAppointments(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchAppointments](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchCompanies")]
        public IQueryable<FTSearchResults> SearchCompanies(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchCompanies](@Keywords)", keywordsParameter);
        }
        [EdmFunction("CallatorContainer", "SearchDivisions")]
        public IQueryable<FTSearchResults> SearchDivisions(string keywords)
        {
            ObjectParameter keywordsParameter;
            if (keywords != null)
            {
                keywordsParameter = new ObjectParameter("Keywords", keywords);
            }
            else
            {
                keywordsParameter = new ObjectParameter("Keywords", typeof(string));
            }
            return base.CreateQuery<FTSearchResults>("[CallatorContainer].[SearchDivisions](@Keywords)", keywordsParameter);
        }
        public ObjectResult<OrderList_Result> OrderList(Nullable<global::System.Guid> employeeID, Nullable<global::System.Guid> companyDivisionID)
        {
            ObjectParameter employeeIDParameter;
    
            if (employeeID.HasValue)
            {
                employeeIDParameter = new ObjectParameter("EmployeeID", employeeID);
            }
            else
            {
                employeeIDParameter = new ObjectParameter("EmployeeID", typeof(global::System.Guid));
            }
    
            ObjectParameter companyDivisionIDParameter;
    
            if (companyDivisionID.HasValue)
            {
                companyDivisionIDParameter = new ObjectParameter("CompanyDivisionID", companyDivisionID);
            }
            else
            {
                companyDivisionIDParameter = new ObjectParameter("CompanyDivisionID", typeof(global::System.Guid));
            }
    
            return base.ExecuteFunction<OrderList_Result>("OrderList", employeeIDParameter, companyDivisionIDParameter);
        }
        [EdmFunction("CallatorContainer", "StringSplit")]
        public IQueryable<string> StringSplit(string text, string delimiter, Nullable<int> index)
        {
            ObjectParameter textParameter;
            if (text != null)
            {
                textParameter = new ObjectParameter("Text", text);
            }
            else
            {
                textParameter = new ObjectParameter("Text", typeof(string));
            }
            ObjectParameter delimiterParameter;
            if (delimiter != null)
            {
                delimiterParameter = new ObjectParameter("Delimiter", delimiter);
            }
            else
            {
                delimiterParameter = new ObjectParameter("Delimiter", typeof(string));
            }
            ObjectParameter indexParameter;
            if (index.HasValue)
            {
                indexParameter = new ObjectParameter("Index", index);
            }
            else
            {
                indexParameter = new ObjectParameter("Index", typeof(int));
            }
            return base.CreateQuery<string>("[CallatorContainer].[StringSplit](@Text, @Delimiter, @Index)", textParameter, delimiterParameter, indexParameter);
        }
        [EdmFunction("CallatorContainer", "OrderFulfillmentList")]
        public IQueryable<OrderFulfillmentList_Result> OrderFulfillmentList(Nullable<global::System.Guid> employeeID)
        {
            ObjectParameter employeeIDParameter;
    
            if (employeeID.HasValue)
            {
                employeeIDParameter = new ObjectParameter("EmployeeID", employeeID);
            }
            else
            {
                employeeIDParameter = new ObjectParameter("EmployeeID", typeof(global::System.Guid));
            }
    
            return base.CreateQuery<OrderFulfillmentList_Result>("[CallatorContainer].[OrderFulfillmentList](@EmployeeID)", employeeIDParameter);
        }
        partial void OnContextCreated() {
            SavingChanges += CallatorContainer_SavingChanges;
            ObjectMaterialized += CallatorContainer_ObjectMaterialized;
        }
        private void CallatorContainer_ObjectMaterialized(object sender, ObjectMaterializedEventArgs e) {
            if (e.Entity is CallatorObject) ((CallatorObject) e.Entity)._Updating = false;
        }

        public override int SaveChanges(SaveOptions options) {
            var entities = ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified);
            var change = base.SaveChanges(options);
            if (change > 0) UpdateMemberBalances(entities);
            return change;
        }

        private void UpdateMemberBalances(System.Collections.Generic.IEnumerable<System.Data.Objects.ObjectStateEntry> entities) {
            var tpEntities = entities.Where(e => e.Entity as CallatorObject != null).Select(e => e.Entity);
            var updated = new System.Collections.Generic.List<string>();
            using (var con = ApplicationSettings.Connection) {
                foreach(var entity in tpEntities) {
                    var memberID = Guid.Empty;
                    var companyDivisionID = Guid.Empty;
                    if (entity is Bill) {
                        var bill = (Bill)entity;
                        memberID = bill.ContactID;
                        companyDivisionID = bill.CompanyDivisionID;
                    }
                    if (entity is CreditMemo) {
                        var cm = (CreditMemo)entity;
                        memberID = cm.ContactID;
                        companyDivisionID = cm.CompanyDivisionID;
                    }
                    if (entity is Invoice) {
                        var inv = (Invoice)entity;
                        memberID = inv.ContactID;
                        companyDivisionID = inv.CompanyDivisionID;
                    }
                    if (entity is Payment) {
                        var pmt = (Payment)entity;
                        memberID = pmt.ContactID.HasValue ? pmt.ContactID.Value : Guid.Empty;
                        companyDivisionID = pmt.CompanyDivisionID;
                    }
                    if (memberID == Guid.Empty || companyDivisionID == Guid.Empty) continue;
                    var key = memberID.ToString("N") + companyDivisionID.ToString("N");
                    if (updated.Contains(key)) continue;
                    const string getMemberBalance = "SELECT dbo.ContactBalance(@MemberID, GETUTCDATE(), @CompanyDivisionID, NULL)";
                    var balance = Database.DecimalValue(getMemberBalance, con, new DBParam("MemberID", memberID), new DBParam("CompanyDivisionID", companyDivisionID));
                    var curBalance = 0.0m;
                    var mbId = Guid.Empty;
                    using (var dr = Database.DataReader("SELECT TOP 1 MemberBalances.ID, MemberBalances.Balance FROM MemberBalances WHERE MemberBalances.MemberID = @MemberID AND MemberBalances.CompanyDivisionID = @CompanyDivisionID", con, new DBParam("MemberID", memberID), new DBParam("CompanyDivisionID", companyDivisionID))) {
                        if (dr.Read()) {
                            curBalance = Caltanex.ConvertEx.ToDecimal(dr["Balance"]);
                            if (!Caltanex.Validation.Null(dr["ID"])) mbId = (Guid)dr["ID"];
                        }
                        dr.Close();
                    }
                    if (mbId == Guid.Empty) {
                        Database.SaveRecordToDB("MemberBalances", Database.NewGuid(), con, new System.Collections.Generic.KeyValuePair<string, object>("MemberID", memberID), new System.Collections.Generic.KeyValuePair<string, object>("CompanyDivisionID", companyDivisionID), new System.Collections.Generic.KeyValuePair<string, object>("Balance", balance));
                    } else {
                        if (balance != curBalance) Database.SaveRecordToDB("MemberBalances", mbId, con, new System.Collections.Generic.KeyValuePair<string, object>("Balance", balance));
                    }

                    updated.Add(key);
                }
            }
        }

        public string ValidateChanges() {
            var message = System.String.Empty;
            foreach (var se in ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified)) {

                var obj = se.Entity as CallatorObject;
                if (obj == null && se.Entity != null && se.Entity.GetType() == typeof(System.Data.Objects.DataClasses.EntityObject)) throw new System.ArgumentException("All objects must inherit from CallatorObject and implement ICallatorObject");
                if (obj == null || (!obj.Changed && obj.EntityState != System.Data.EntityState.Added)) continue;

                obj.ClearErrors();
                if (obj.Saving() == ValidationResults.Invalid) Caltanex.Text.StringEx.Append(ref message, obj.Error, "\r\n");
            }
            if (message != System.String.Empty) return message;
            return null;
        }


        void CallatorContainer_SavingChanges(object sender, EventArgs e) {
            var message = string.Empty;
            // Validate all changed entities
            foreach (var se in ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified)) {
                var obj = se.Entity as CallatorObject;
                if (obj == null && se.Entity != null && se.Entity.GetType() == typeof(System.Data.Objects.DataClasses.EntityObject)) throw new System.ArgumentException("All objects must inherit from CallatorObject and implement ICallatorObject");
                if (obj == null || (!obj.Changed && obj.EntityState != System.Data.EntityState.Added)) continue;
                
                obj.ClearErrors();
                if (obj.Saving() == ValidationResults.Invalid) Caltanex.Text.StringEx.Append(ref message, obj.Error, "\r\n");
            }
            if (message != string.Empty) throw new ValidationException(message);
            
            // Process Warnings For Saved Objects.
            var entries = new System.Collections.Generic.List<ObjectStateEntry>();
            var cancel = false;
            while (ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified).Any(ose => !entries.Contains(ose))) {
                var entry = ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified).First(ose => !entries.Contains(ose));
                var entity = entry.Entity as IObjectWarnings;
                if (entity != null) {
                    string warning;
                    if (!entity.ProcessWarnings(out warning)) {
                        cancel = true;
                    } else if (!Caltanex.Validation.Empty(warning)) {
                        History.CreateHistory(this, ((ICallatorObject)entry.Entity).ID, warning);
                    }
                }
                entries.Add(entry);
            }
            if (cancel) throw new WarningsCancelledException();

            // Process Saved Events For Saved Objects.
            entries = new System.Collections.Generic.List<ObjectStateEntry>();
            while (ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified).Any(ose => ose.Entity is CallatorObject && !entries.Contains(ose))) {
                var entry = ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified).First(ose => ose.Entity is CallatorObject && !entries.Contains(ose));
                ((CallatorObject)entry.Entity).Saved();
                entries.Add(entry);
            }

            // Update Modified and ModifiedByID
            var now = Database.UTCDate;
            foreach (var se in ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified)) {
                var obj = se.Entity as ICallatorObject;
                if (obj == null) continue;
                if (CurrentUser.Employee != null) {
                    obj.ModifiedByID = CurrentUser.Employee.ID;
                } else {
                    obj.ModifiedByID = null;
                }
                obj.Modified = now;
                if (obj.ID == Guid.Empty) obj.ID = Database.NewGuid();
            }

            // Validate G/L balances
            var glDiff = ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified).Where(ose => ose.Entity != null && ose.Entity.GetType() == typeof(CompanyDivisionAccountJournalEntry)).Sum(ose => (decimal?)(((CompanyDivisionAccountJournalEntry)ose.Entity).Debit - ((CompanyDivisionAccountJournalEntry)ose.Entity).Credit));
            if (glDiff != null && glDiff != 0) throw new GLBalanceException(ObjectStateManager);

        }

        [EdmFunction("Callator.Store", "ProductPrice")]
        public Nullable<decimal> ProductPrice(System.Guid ProductID, Nullable<global::System.Guid> CompanyDivisionID, Nullable<int> RegionID, Nullable<global::System.Guid> MemberID, bool DiscountPrice, global::System.DateTime AsOf, int Quantity) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "RealToMoney")]
        public decimal RealToMoney(float FromReal) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "ProductValuation")]
        public decimal ProductValuation(System.Guid ProductID, Nullable<global::System.Guid> PackageID, global::System.Guid CompanyDivisionID, Nullable<int> Region, global::System.DateTime AsOf, Nullable<global::System.Guid> PurchaseOrderID) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "ProductPriceListPrice")]
        public Nullable<decimal> ProductPriceListPrice(System.Guid ProductID, System.Guid PriceListID, global::System.DateTime AsOf, int Quantity) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "MoneyToString")]
        public string MoneyToString(decimal FromMoney) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "LocalDate")]
        public Nullable<global::System.DateTime> LocalDate(global::System.DateTime Date, global::System.DateTime LocalDate, global::System.DateTime UTCDate) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "PaymentAdjustmentsTotal")]
        public Nullable<decimal> PaymentAdjustmentsTotal(System.Guid PaymentDetailID, global::System.DateTime AsOf) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "StringSplit")]
        public string StringSplit(string Text, string delimiter, int Index) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "ProductTypePrice")]
        public Nullable<decimal> ProductPackagePrice(System.Guid PackageID, Nullable<global::System.Guid> MemberID, bool DiscountPrice, global::System.DateTime AsOf, int Quantity) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "ProductTypeName")]
        public string ProductTypeName(System.Guid PackageID) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "ProductTypeModel")]
        public string ProductTypeModel(System.Guid PackageID) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "ProductTypeModel")]
        public string MatrixModel(System.Guid PackageID) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "ProductTypeName")]
        public string MatrixName(System.Guid PackageID) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "GetItemIdentifier")]
        public string GetItemIdentifier(string Prefix, long Number) {
            throw new NotSupportedException();
        }

        [EdmFunction("Callator.Store", "InvoiceBalance")]
        public Nullable<decimal> InvoiceBalance(System.Guid InvoiceID, global::System.DateTime AsOf) {
            throw new NotSupportedException();
        }
    }
}

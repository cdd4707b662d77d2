/*
 * Extends the Contact entity with its related collections, change notifications, save-time rules,
 * address part accessors and static database queries. Changes to Name, ContactType, Individual and
 * the category raise their events only while _Updating is false, and turning Individual on or off
 * also rewrites the person types in Personnel. Saving validates the contact type and name; Saved
 * then fills in an account number and a territory when they are missing. The address part
 * properties all read and write through the single Address or SecondaryAddress string. The static
 * helpers run SQL on a connection they are given or open themselves, including a search by postal
 * code that widens its radius step by step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Drawing.Design;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Objects;
using Caltanex;
using Caltanex.MathEx;
using Caltanex.Text;
using Evolution.API.Design;

namespace Evolution.API
{
    public partial class Contact : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Child collection reached through the FK_MemberARTransactionTemplates_Members
        /// relationship of the entity model.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberARTransactionTemplates_Members", "MemberARTransactionTemplate")]
        [SoapIgnore()]
        [XmlIgnore()]
        public EntityCollection<ARTransactionTemplate> ARTransactionTemplates
        {
            // The relationship manager returns the collection it tracks for this relationship, so
            // repeated reads share one collection.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplates_Members", "MemberARTransactionTemplate"); }
            set
            {
                // Assigning null is ignored and leaves the current collection in place; any other
                // value is attached as the related collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplates_Members", "MemberARTransactionTemplate", value);
                }
            }
        }

        /// <summary>
        /// Payment profiles reached through FK_MemberPaymentProfiles_Members; assigning null is
        /// ignored, as for the other collections here.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberPaymentProfiles_Members", "MemberPaymentProfile")]
        [SoapIgnore()]
        [XmlIgnore()]
        public EntityCollection<ContactPaymentProfile> PaymentProfiles
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactPaymentProfile>("Callator.FK_MemberPaymentProfiles_Members", "MemberPaymentProfile"); }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactPaymentProfile>("Callator.FK_MemberPaymentProfiles_Members", "MemberPaymentProfile", value);
                }
            }
        }

        /// <summary>
        /// Employees assigned to this contact, reached through FK_MemberAssignedStaff_Members;
        /// assigning null is ignored.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberAssignedStaff_Members", "MemberAssignedStaff")]
        [SoapIgnore()]
        [XmlIgnore()]
        public EntityCollection<ContactAssignedEmployee> AssignedEmployees
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactAssignedEmployee>("Callator.FK_MemberAssignedStaff_Members", "MemberAssignedStaff"); }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactAssignedEmployee>("Callator.FK_MemberAssignedStaff_Members", "MemberAssignedStaff", value);
                }
            }
        }

        #region Events
        
        /// <summary>
        /// Backing delegates for the four events below: agh for NameChanged, agi for
        /// ContactTypeChanged, agj for CategoryChanged and agk for IndividualChanged.
        /// </summary>
        private EventHandler<EventArgs> agh, agi, agj, agk;
        /// <summary>
        /// Fires when the Name is changed.
        /// </summary>
        public event EventHandler<EventArgs> NameChanged
        {
            add { agh += value; }
            remove { agh -= value; }
        }
        /// <summary>
        /// Fires when the contact type is changed.
        /// </summary>
        public event EventHandler<EventArgs> ContactTypeChanged
        {
            add { agi += value; }
            remove { agi -= value; }
        }
        /// <summary>
        /// Fires when the Category ID is changed.
        /// </summary>
        public event EventHandler<EventArgs> CategoryChanged
        {
            add { agj += value; }
            remove { agj -= value; }
        }
        /// <summary>
        /// Fires when the Individual property is changed.
        /// </summary>
        public event EventHandler<EventArgs> IndividualChanged
        {
            add { agk += value; }
            remove { agk -= value; }
        }

        #endregion

        /// <summary>
        /// Exposes ContactType as a raw byte for binding; the setter casts with no range check, so
        /// a byte that matches no ContactTypes member is stored as is.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public byte bContactType
        {
            get
            {
                return (byte)this.ContactType;
            }
            set
            {
                this.ContactType = (ContactTypes)value;
            }
        }
        /// <summary>
        /// Raises ContactTypeChanged, except while _Updating is set, so bulk updates do not notify
        /// listeners.
        /// </summary>
        partial void OnContactTypeChanged()
        {
            if (_Updating) return;
            if (agi != null) agi(this, EventArgs.Empty);
        }
        /// <summary>
        /// Raises CategoryChanged unless _Updating is set or nobody has subscribed.
        /// </summary>
        private void OnCategoryIDChanged()
        {
            if (_Updating) return;
            if (agj != null) agj(this, EventArgs.Empty);
        }
        /// <summary>
        /// Keeps Personnel consistent with the Individual flag before raising IndividualChanged;
        /// nothing at all runs while _Updating is set.
        /// </summary>
        partial void OnIndividualChanged()
        {
            if (_Updating) return;
            ContactPerson Person = null;
            // When the contact becomes an individual it must have at least one person of type
            // Individual, and every existing person is converted to that type.
            if (Individual)
            {
                // With several people, each person not yet Individual is passed to ForEach to be
                // set to Individual, and the first one is kept as the contact's person.
                if (Personnel.Count > 1)
                {
                    IEnumerable<ContactPerson> people = Personnel.Where(cp => cp.PersonType != PersonTypes.Individual);
                    people.ForEach(cp => cp.PersonType = PersonTypes.Individual);
                    Person = Personnel.First();
                }
                else if (Personnel.Count == 1)
                {
                    // With exactly one person, that person becomes the Individual one if it is not
                    // already.
                    Person = Personnel.First();
                    if (Person.PersonType != PersonTypes.Individual) Person.PersonType = PersonTypes.Individual;
                }
                // With no people, a new person is created from the contact's Name and marked
                // Individual.
                if (Person == null)
                {
                    Person = ContactPerson.CreateContactPerson(this, Name, true);
                    Person.PersonType = PersonTypes.Individual;
                }
            }
            else
            {
                // When the flag is cleared, any Individual person is demoted to Personnel and
                // nobody is removed.
                var people = Personnel.Where(cp => cp.PersonType == PersonTypes.Individual);
                people.ForEach(cp => cp.PersonType = PersonTypes.Personnel);
            }
            // The event fires after Personnel has been adjusted, so handlers see the final person
            // types.
            if (agk != null) agk(this, EventArgs.Empty);
        }
        /// <summary>
        /// Empty override: refreshing a contact reloads nothing.
        /// </summary>
        public override void Refresh()
        {
        }
        /// <summary>
        /// Derives the zip code from the postal code part of the address; an empty address or a
        /// blank postal code leaves _ZipCode as it was.
        /// </summary>
        partial void OnAddressChanged()
        {
            if (Validation.Empty(_Address)) return;
            var zip = Parse.Address(_Address, AddressParts.PostalCode);
            if (Validation.Empty(zip.Trim())) return;
            // Spaces are removed, so a postal code of "K1A 0B1" is stored as "K1A0B1". The backing
            // field is written directly and skips the ZipCode property setter.
            _ZipCode = zip.Replace(" ", "");
        }

        /// <summary>
        /// The event fires only when _Updating is false and there is at least one subscriber.
        /// </summary>
        partial void OnNameChanged()
        {
            // Raise the NameChanged event.
            if (_Updating || agh == null) return;
            agh(this, EventArgs.Empty);
        }
        /// <summary>
        /// Runs after a save: it assigns an automatic account number when the division calls for
        /// one, then a territory from the postal code, and it reports success on every path.
        /// </summary>
        public override UpdateResults Saved()
        {
            // The division comes from the first source that has one: the contact's own
            // CompanyDivisionID, then the current user's division, then the web site's division.
            // If none has one, the account number step is skipped.
            Guid? _DivisionID = null;
            if (CompanyDivisionID.HasValue)
            {
                _DivisionID = CompanyDivisionID;
            }
            else if (CurrentUser.Division != null)
            {
                _DivisionID = CurrentUser.Division.ID;
            }
            else if (Evolution.API.ApplicationSettings.WebSite != null)
            {
                _DivisionID = ApplicationSettings.WebSite.CompanyDivisionID;
            }
            if (_DivisionID.HasValue)
            {
                // Check for auto-generated account number.
                if (DataContext.CompanyDivisionSet.Where(cd => cd.ID == _DivisionID.Value).Select(cd => cd.AutoAccountNo).First() &&
                    Validation.Empty(this.IdentifierNo))
                {
                    // The division query uses First(), so it throws if _DivisionID matches no
                    // CompanyDivisionSet row. The new identifier is the database "Prefix" setting
                    // followed by the next number from Company.returnAccountNo, and the connection
                    // is disposed afterwards.
                    using (var con = ApplicationSettings.Connection)
                        this.IdentifierNo = ApplicationSettings.Settings[Design.ConfigLocation.Database, "Prefix"] + Company.returnAccountNo(con);
                }
            }

            // Perform postal code lookup to assign territory.
            if (!TerritoryID.HasValue)
            {
                // The territory is looked up only when none is set, and only when both a country
                // and a postal code can be parsed from Address.
                string Country = Parse.Address(this.Address, AddressParts.Country);   // Assign territory by postal code.
                string Postal = Parse.Address(this.Address, AddressParts.PostalCode);
                if (!Validation.Empty(Country) && !Validation.Empty(Postal))
                {
                    // The first TerritoryPostalCodes row that matches both country and postal code
                    // supplies the territory; when no row matches, FirstOrDefault yields the
                    // default value of TerritoryID.
                    TerritoryID = (from tpc in DataContext.TerritoryPostalCodes
                                   where tpc.Country == Country && tpc.PostalCode == Postal
                                   select tpc.TerritoryID).FirstOrDefault();
                }
            }
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Validates before a save and collects every failure instead of stopping at the first, so
        /// both errors below can be reported together.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults result = ValidationResults.Valid;		// Assume everything is valid and let the errors set it to NOT valid.
            // ContactTypes.Any is not a real type. The error is keyed on bContactType, the
            // bindable property that edits it.
            if (this.ContactType == ContactTypes.Any)
            {
                result = ValidationResults.Invalid;
                this.AddError("bContactType", "Please select a valid contact type.");
            }
            // Every contact type except Enquiry needs a non-empty name.
            if (this.ContactType != ContactTypes.Enquiry && Validation.Empty(this.Name))
            {
                result = ValidationResults.Invalid;
                this.AddError("Name", "Please enter a valid name.");
            }
            return result;
        }
        /// <summary>
        /// Each address part property parses one part out of the Address string on read. On write
        /// it rebuilds an Address from the current string, replaces that one part and stores the
        /// serialized result, so the other parts are kept.
        /// </summary>
        [Bindable(true)]
        public string AddressStreet1
        {
            get
            {
                return Parse.Address(this.Address, AddressParts.Street);
            }
            set
            {
                // Assigning Address goes through its property setter, so the usual address change
                // handling, including the zip code update, follows each part edit.
                Address = new Address(Address) { Street = value }.ToString();
            }
        }
        [Bindable(true)]
        public string AddressStreet2
        {
            get
            {
                return Parse.Address(this.Address, AddressParts.Street2);
            }
            set
            {
                Address = new Address(Address) { Street2 = value }.ToString();
            }
        }
        [Bindable(true)]
        public string AddressCity
        {
            get
            {
                return Parse.Address(this.Address, AddressParts.City);
            }
            set
            {
                Address = new Address(Address) { City = value }.ToString();
            }
        }
        [Bindable(true)]
        public string AddressState
        {
            get
            {
                return Parse.Address(this.Address, AddressParts.State);
            }
            set
            {
                Address = new Address(Address) { State = value }.ToString();
            }
        }
        [Bindable(true)]
        public string AddressPostalCode
        {
            get
            {
                return Parse.Address(this.Address, AddressParts.PostalCode);
            }
            set
            {
                Address = new Address(Address) { PostalCode = value }.ToString();
            }
        }
        [Bindable(true)]
        public string AddressCountry
        {
            get
            {
                return Parse.Address(this.Address, AddressParts.Country);
            }
            set
            {
                Address = new Address(Address) { Country = value }.ToString();
            }
        }
        /// <summary>
        /// The Secondary properties follow the same parse-and-rebuild pattern, applied to the
        /// SecondaryAddress string.
        /// </summary>
        [Bindable(true)]
        public string SecondaryAddressStreet1
        {
            get
            {
                return Parse.Address(this.SecondaryAddress, AddressParts.Street);
            }
            set
            {
                SecondaryAddress = new Address(SecondaryAddress) { Street = value }.ToString();
            }
        }
        [Bindable(true)]
        public string SecondaryAddressStreet2
        {
            get
            {
                return Parse.Address(this.SecondaryAddress, AddressParts.Street2);
            }
            set
            {
                SecondaryAddress = new Address(SecondaryAddress) { Street2 = value }.ToString();
            }
        }
        [Bindable(true)]
        public string SecondaryAddressCity
        {
            get
            {
                return Parse.Address(this.SecondaryAddress, AddressParts.City);
            }
            set
            {
                SecondaryAddress = new Address(SecondaryAddress) { City = value }.ToString();
            }
        }
        [Bindable(true)]
        public string SecondaryAddressState
        {
            get
            {
                return Parse.Address(this.SecondaryAddress, AddressParts.State);
            }
            set
            {
                SecondaryAddress = new Address(SecondaryAddress) { State = value }.ToString();
            }
        }
        [Bindable(true)]
        public string SecondaryAddressPostalCode
        {
            get
            {
                return Parse.Address(this.SecondaryAddress, AddressParts.PostalCode);
            }
            set
            {
                SecondaryAddress = new Address(SecondaryAddress) { PostalCode = value }.ToString();
            }
        }
        [Bindable(true)]
        public string SecondaryAddressCountry
        {
            get
            {
                return Parse.Address(this.SecondaryAddress, AddressParts.Country);
            }
            set { SecondaryAddress = new Address(SecondaryAddress) { Country = value }.ToString(); }
        }

        /// <summary>
        /// Records a referral that has no person attached, by passing Guid.Empty as the user ID.
        /// </summary>
        public void RecordOutboundWebReferal(string ReferringPage, string ReferredToURL, IDbConnection con)
        {
            this.RecordOutboundWebReferal(ReferringPage, ReferredToURL, System.Guid.Empty, con);
        }
        /// <summary>
        /// Inserts one MemberOutboundWebReferrals row for this contact on the given connection. The
        /// connection is opened if needed and left open afterwards.
        /// </summary>
        public void RecordOutboundWebReferal(string ReferringPage, string ReferredToURL, Guid UserID, IDbConnection con)
        {
            if (con.State != ConnectionState.Open) con.Open();
            using (var cmd = con.CreateCommand())
            {
                // Guid.Empty means no user, and the MemberPersonID column is then left out of the
                // insert entirely.
                if (UserID == System.Guid.Empty)
                {
                    cmd.CommandText = "INSERT INTO MemberOutboundWebReferrals (ModifiedByID, MemberID, ReferringPage, ReferredToURL) VALUES (@ModifiedByID, @MemberID, @ReferringPage, @ReferredToURL)";
                }
                else
                {
                    cmd.CommandText = "INSERT INTO MemberOutboundWebReferrals (ModifiedByID, MemberID, ReferringPage, ReferredToURL, MemberPersonID) VALUES (@ModifiedByID, @MemberID, @ReferringPage, @ReferredToURL, @MemberPersonID)";
                    AddParameter(cmd, "@MemberPersonID", UserID);
                }
                // ModifiedByID is always written as Guid.Empty here.
                AddParameter(cmd, "@ModifiedByID", Guid.Empty);
                AddParameter(cmd, "@MemberID", this.ID);
                // Null page or URL values are stored as empty strings, not as NULL.
                AddParameter(cmd, "@ReferringPage", ReferringPage ?? string.Empty);
                AddParameter(cmd, "@ReferredToURL", ReferredToURL ?? string.Empty);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Adds a named parameter to the command and maps a null value to DBNull.Value, because
        /// providers do not accept a plain null.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            var p = cmd.CreateParameter();
            p.ParameterName = name;
            p.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(p);
        }
        /// <summary>
        /// For individuals this returns only the parsed first and last names; for example, with a
        /// full name that also holds a middle name, the middle part is dropped. Other contacts
        /// return Name unchanged.
        /// </summary>
        public override string ToString()
        {
            if (this._Individual)
            {
                return string.Format("{0} {1}", Parse.Name(this._Name, NameParts.First), Parse.Name(this._Name, NameParts.Last));
            }
            return this._Name;
        }
        /// <summary>
        /// Equality is by ID only. obj must be exactly of type Contact, so an instance of a derived
        /// type never equals a Contact.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj.GetType() != typeof(Contact)) return false;
            return ((Contact)obj).ID == this._ID;
        }
        /// <summary>
        /// Hashes the same _ID that Equals compares, so equal contacts give equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return this._ID.GetHashCode();
        }
        /// <summary>
        /// Returns a datatable containing the contacts that fit the zip code distance to the specified one and the criteria given.
        /// <para>Remark: The datatable will always have the following columns: ID, Address, Name, PhoneNumber, TollFree, SiteUrl, Latitude, Longitude and Distance. Use this datatable as a datasource and bind only those columns to display.</para>
        /// </summary>
        /// <param name="AcceptsLeadsOnly">If True, it will return only contacts that accept leads.</param>
        /// <param name="CompanyDivisionID">Only the contacts within the given division.</param>
        /// <param name="ContactType">The type of contact to return.</param>
        /// <param name="Code">The starting location. The rest of the contacts (that fit the criteria) will be calculated against this starting point.</param>
        /// <param name="MaxResults">The maximum amount of rows that will be returned.</param>
        /// <param name="MinResults">The minimum amount of rows that will be returned.</param>
        /// <param name="DistanceThreshold">The minimum amount of distance to use when searching for contacts.</param>
        /// <param name="MaxDistance">The maximum amount of distance to use when searching for contacts.</param>
        /// <param name="IncreaseScopeBy">The amount of distance to increase per search if the MinResults fell short.</param>
        /// <param name="DistanceUnit">Specifies if to use Miles or Kilometers on the distance.</param>
        /// <param name="SortOption">Sorts the results by distance or by name.</param>
        /// <param name="CorrespondsAs">If True, will return the CorrespondsAs field as the name, otherwise, the name of the contact.</param>
        public static DataTable ReturnContactsByZip(bool AcceptsLeadsOnly, Guid CompanyDivisionID, ContactTypes ContactType, string Code, int MaxResults, int MinResults, int DistanceThreshold, int MaxDistance, int IncreaseScopeBy, DistanceUnits DistanceUnit, ContactsByZipSortOptions SortOption, bool CorrespondsAs)
        {
            System.Data.DataTable tmp;
            System.Data.DataRow row;
            System.Data.DataRow[] rows;
            float lat, lng;
            // The connection comes from ApplicationSettings and is disposed on every return path,
            // including the early ones.
            using (var Connection = Evolution.API.ApplicationSettings.Connection)
            {
                // Get the lat/lng of the specified zipcode.
                if (Connection.State != ConnectionState.Open) Connection.Open();
                using (var LatLongCmd = Connection.CreateCommand())
                {
                    LatLongCmd.CommandText = "SELECT Latitude, Longitude FROM LocationData WHERE Code = @Code";
                    AddParameter(LatLongCmd, "@Code", Code ?? string.Empty);
                    using (var LatLongReader = LatLongCmd.ExecuteReader())
                    {
                        // An unknown code yields a new, empty DataTable right away, without any
                        // search.
                        if (!LatLongReader.Read()) return new DataTable();
                        lat = ConvertEx.ToSingle(LatLongReader["Latitude"]);
                        lng = ConvertEx.ToSingle(LatLongReader["Longitude"]);
                    }
                }

                // Scope is the current search radius. It starts at DistanceThreshold and grows by
                // IncreaseScopeBy after each pass.
                int Scope = DistanceThreshold;
                Radius SearchRadius;
                int i;
                double DistanceVal;
                // Obtain a list of contacts by latitude and longitude,
                do
                {
                    // The Radius gives a latitude/longitude box around the start point. The query
                    // uses this box as a coarse filter, and the exact distance check follows in
                    // the loop below.
                    SearchRadius = new Radius(lat, lng, Scope, DistanceUnit);
                    // Coordinates have any comma replaced with a period, so the SQL gets a decimal
                    // point even under a culture that writes decimals with commas. The query keeps
                    // only contacts that are not deleted, have an active status, are of the given
                    // type and belong to the given division, plus only those accepting leads if
                    // requested.
                    tmp = Database.DataTable("SELECT DISTINCT Members.ID, CASE WHEN Members.UseSecondary = 1 THEN Members.SecondaryAddress ELSE Members.Address END AS Address, " + (CorrespondsAs ? "CASE WHEN Members.CorrespondsAs <> '' THEN Members.CorrespondsAs ELSE Members.Name END AS Name" : "Members.Name") + ", CASE WHEN Members.Phone1Ext <> '' THEN Members.Phone1 + ' (' + Members.Phone1Ext + ')' ELSE Members.Phone1 END AS PhoneNumber, Members.TollFree, Members.SiteUrl, LocationData.Latitude, LocationData.Longitude, 0 AS Distance FROM Members INNER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID INNER JOIN LocationData ON Members.ZIPCode = LocationData.Code WHERE Members.Deleted = 0 AND LocationData.Latitude > " + SearchRadius.MinLatitude.ToString().Replace(",", ".") + " AND LocationData.Latitude < " + SearchRadius.MaxLatitude.ToString().Replace(",", ".") + " AND LocationData.Longitude > " + SearchRadius.MinLongitude.ToString().Replace(",", ".") + " AND LocationData.Longitude < " + SearchRadius.MaxLongitude.ToString().Replace(",", ".") + " And Members.MemberType = " + ConvertEx.ToInt(ContactType) + " AND ContactStatuses.ShouldInactivate = 0 AND Members.CompanyDivisionID = '" + CompanyDivisionID + "' " + (AcceptsLeadsOnly ? " AND Members.AcceptLeads = 1" : ""), Connection);
                    // The Distance column holds a constant 0 from the query and is made writable
                    // so that the real distance can be filled in.
                    tmp.Columns["Distance"].ReadOnly = false;
                    // Walks backwards so that removing a row does not shift rows that have not
                    // been checked yet. Rows in the box's corners that lie beyond Scope are
                    // dropped, and the rest get their distance.
                    for (i = (tmp.Rows.Count - 1); i >= 0; i--)
                    {
                        DistanceVal = Distances.Distance(ConvertEx.ToDouble(tmp.Rows[i]["Latitude"]), ConvertEx.ToDouble(tmp.Rows[i]["Longitude"]), lat, lng, DistanceUnit);
                        if (DistanceVal > Scope)
                        {
                            tmp.Rows.Remove(tmp.Rows[i]);
                        }
                        else
                        {
                            tmp.Rows[i]["Distance"] = DistanceVal;
                        }
                    }
                    // The loop repeats while too few rows were found and the grown scope is still
                    // below MaxDistance. With a threshold of 10, a step of 5 and a maximum of 25,
                    // it searches 10, 15 and 20, then stops once Scope reaches 25.
                    Scope += IncreaseScopeBy;
                } while (tmp.Rows.Count < MinResults && Scope < MaxDistance);
                // An empty result is returned as is; it keeps the query's columns.
                if (tmp.Rows.Count == 0) return tmp;
                // Sort the results.
                using (tmp)
                {
                    // The sort key is distance then name, or name then distance; the secondary key
                    // settles ties.
                    if (SortOption == ContactsByZipSortOptions.Distance)
                    {
                        rows = tmp.Select("", "Distance, Name");
                    }
                    else
                    {
                        rows = tmp.Select("", "Name, Distance");
                    }
                    // Clone copies the schema but no rows. At most MaxResults sorted rows are
                    // copied into it, and the working table is disposed by the using block.
                    var results = tmp.Clone();
                    for (i = 0; i < MaxResults && i < rows.Length; i++)
                    {
                        row = results.NewRow();
                        foreach (DataColumn column in tmp.Columns)
                        {
                            row[column.ColumnName] = rows[i][column.ColumnName];
                        }
                        results.Rows.Add(row);
                    }
                    return results;
                }
            }
        }
        /// <summary>
        /// Returns the amount of referrals done by you.
        /// </summary>
        public static int ReturnReferralCount(DateTime From, DateTime To, Guid ReferredByID, IDbConnection con)
        {
            // Counts contacts whose OpenDate falls within From and To, both ends included, and who
            // were referred by the given ID.
            return Database.IntValue("SELECT COUNT(*) FROM Members WHERE OpenDate >= " + Database.ToSQLDate(From) + " AND OpenDate <= " + Database.ToSQLDate(To) + " AND ReferredByID = '" + ReferredByID + "'", con);
        }
        /// <summary>
        /// Counts invoices dated within From and To, both ends included, that carry the given
        /// referrer.
        /// </summary>
        public static int ReturnReferredSalesCount(DateTime From, DateTime To, Guid ReferredByID, IDbConnection con)
        {
            return Database.IntValue("SELECT COUNT(*) FROM Invoices WHERE InvoiceDate >= " + Database.ToSQLDate(From) + " AND InvoiceDate <= " + Database.ToSQLDate(To) + " AND ReferredByID = '" + ReferredByID + "'", con);
        }
        /// <summary>
        /// Sums SubTotal over the same invoices that ReturnReferredSalesCount counts.
        /// </summary>
        public static decimal ReturnReferredSalesRevenue(DateTime From, DateTime To, Guid ReferredByID, IDbConnection con)
        {
            return Database.DecimalValue("SELECT SUM(SubTotal) FROM Invoices WHERE InvoiceDate >= " + Database.ToSQLDate(From) + " AND InvoiceDate <= " + Database.ToSQLDate(To) + " AND ReferredByID = '" + ReferredByID + "'", con);
        }
        /// <summary>
        /// Sums the units on the detail lines of the referred invoices, with the same inclusive
        /// date range.
        /// </summary>
        public static decimal ReturnReferredSalesUnits(DateTime From, DateTime To, Guid ReferredByID, IDbConnection con)
        {
            return Database.DecimalValue("SELECT SUM(InvoiceDetails.Units) AS Total FROM InvoiceDetails INNER JOIN Invoices ON InvoiceDetails.InvoiceID = Invoices.ID WHERE Invoices.InvoiceDate >= " + Database.ToSQLDate(From) + " AND Invoices.InvoiceDate <= " + Database.ToSQLDate(To) + " AND Invoices.ReferredByID = '" + ReferredByID + "'", con);
        }
        /// <summary>
        /// Reduces a URL to its host and returns the first contact of the given type whose
        /// lowercased SiteURL contains that host, or null if there is none. URL must not be null.
        /// </summary>
        public static Contact LookupContactByURL(CallatorContainer DataContext, string URL, ContactTypes ContactType)
        {
            string upperURL = URL.ToUpper();
            if (upperURL.StartsWith("HTTP://"))
            {
                URL = URL.Substring(7);
            }
            else if (upperURL.StartsWith("FTP://"))
            {
                URL = URL.Substring(6);
            }
            else if (upperURL.StartsWith("HTTPS://"))
            {
                URL = URL.Substring(8);
            }
            upperURL = URL.ToUpper();
            if (upperURL.StartsWith("WWW."))
            {
                URL = URL.Substring(4);
            }
            else if (upperURL.StartsWith("FTP."))
            {
                URL = URL.Substring(4);
            }
            if (URL.IndexOf("/") > -1) URL = URL.Substring(0, URL.IndexOf("/"));
            return (from c in DataContext.ContactSet
                    where c.SiteURL.ToLower().Contains(URL)
                    & c.ContactType == ContactType
                    select c).FirstOrDefault();
        }

        /// <summary>
        /// Checks by name alone; this forwards to the five-argument overload with false and null
        /// for the remaining arguments.
        /// </summary>
        public static bool ContactExists(CallatorContainer DataContext, string Name)
        {
            return ContactExists(DataContext, false, Name, null, null);
        }

        /// <summary>
        /// Checks by name and phone number through the same five-argument overload, with false and
        /// a null final argument.
        /// </summary>
        public static bool ContactExists(CallatorContainer DataContext, string Name, string PhoneNo)
        {
            return ContactExists(DataContext, false, Name, PhoneNo, null);
        }
    }
}

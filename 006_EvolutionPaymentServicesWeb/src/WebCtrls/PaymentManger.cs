/*
 * An ASP.NET web control that lists the payment methods available for the current order, invoice
 * or cart and shows one editor control at a time for the method the user picks. OnInit works out a
 * currency, reads the web site's payment type accounts and their per-site overrides from the
 * database into PaymentControls, adds a bill-later entry when the user may use one, and then drops
 * every entry listed in ControlsToIgnore. CreateChildControls builds the selector and gives each
 * definition a hidden edit control, either loaded from its own path or taken from a shared default
 * editor chosen by MapType. OnPreRender fills the selector on the first request, hides every
 * editor and then shows the selected one, the first one, or the initial content. Load failures are
 * rethrown or recorded in Errors, depending on ShowControlErrors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Caltanex;
using Evolution.API;
using Callator.Enterprise.Web.Security;


namespace Evolution.PaymentServices.Web.WebCtrls
{
    /// <summary>
    /// ParseChildren(true, "PaymentControls") makes the inner markup of the tag populate the
    /// PaymentControls property instead of becoming child controls.
    /// </summary>
    [ToolboxData("<{0}:PaymentManager runat=server></{0}:PaymentManager>")]
    [ParseChildren(true, "PaymentControls")]
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level=AspNetHostingPermissionLevel.Minimal)]
	public class PaymentManger : WebControl, INamingContainer
	{
        #region Annonymous Classes

        /// <summary>
        /// Annonymous class defined to satify specs for the DefintionsToIgnore predicate.
        /// </summary>
        private class PaymentControlDefinitionPredicate
        {
            /// <summary>
            /// Set to one ignored entry before Predicate is handed to RemoveAll, so each ignored
            /// entry gets its own instance.
            /// </summary>
            public IgnoredPaymentControlDefinition control;

            /// <summary>
            /// Matches on ControlSrc ignoring case, so an ignored "~/Pay/Cheque.ascx" removes a
            /// definition whose path is "~/pay/cheque.ascx".
            /// </summary>
            public bool Predicate(PaymentControlDefinition definition)
            {
                return string.Compare(definition.ControlSrc, control.ControlSrc, true) == 0;
            }
        }

		#endregion Annonymous Classes

		#region Private Fields

		/// <summary>
		/// Created in CreateChildControls. OnPreRender indexes PaymentControls by this list's
		/// SelectedIndex, so the order of its items must match the order of PaymentControls.
		/// </summary>
		private ListControl uxPaymentMethods = null;
        /// <summary>
        /// Created lazily by the ControlsToIgnore getter so that markup and OnInit can add to it
        /// without a null check.
        /// </summary>
        private List<IgnoredPaymentControlDefinition> _controlsToIgnore; 
		private ITemplate _initialContent = null;
		/// <summary>
		/// Exists only when InitialContent was supplied, which is why OnPreRender checks it for
		/// null before use.
		/// </summary>
		private Panel _initialContentPanel = null;

		/// <summary>
		/// Rebuilt from database rows in OnInit on every request, then given edit controls in
		/// CreateChildControls.
		/// </summary>
		private PaymentControlDefinitionCollection _controlDefinitions = null;
	    private string _defaultCreditCardEditorSrc = string.Empty;
        private string _defaultChequingEditorSrc = string.Empty;
        private string _billMeLaterControlSrc = string.Empty;
        private string _billMeLaterAlternateName = string.Empty;
        /// <summary>
        /// Each editor is loaded at most once per request and shared by every definition whose
        /// MapType maps to it, so one instance serves several payment methods.
        /// </summary>
        private Control _defaultCreditCardEditor = null;
        private Control _defaultChequingEditor = null;

	    /// <summary>
	    /// Readonly and cleared at the start of OnInit, so Errors only reports problems from the
	    /// current request.
	    /// </summary>
	    private readonly List<string> _errors = new List<string>();

		#endregion Private Fields

		#region Constructor

        /// <summary>
        /// Constructs a payment manger object
        /// </summary>
        public PaymentManger() : base(HtmlTextWriterTag.Div)
        {
            
        }

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// Source to the default credit card editor, used when a payment type does not define its own editor.  A valid source must
        /// be a user control implmenting the <see cref="IPaymentMethodControl"/> interface.
        /// </summary>
        [DefaultValue("")]
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
	    public string DefaultCreditCardEditorSrc
	    {
	        get { return _defaultCreditCardEditorSrc; }
	        set { _defaultCreditCardEditorSrc = value; }
	    }

        /// <summary>
        /// Source to default chequing editor.  A valid source must
        /// be a user control implmenting the <see cref="IPaymentMethodControl"/> interface.
        /// </summary>
        [DefaultValue("")]
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        public string DefaultChequingEditorSrc
        {
            get { return _defaultChequingEditorSrc; }
            set { _defaultChequingEditorSrc = value; }
        }

        /// <summary>
        /// Path of the editor used for the bill-later entry. When empty, OnInit falls back to a
        /// fixed checkout editor path.
        /// </summary>
        [DefaultValue("")]
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        public string BillMeLaterControlSrc
        {
            get { return _billMeLaterControlSrc; }
            set { _billMeLaterControlSrc = value; }
        }

        /// <summary>
        /// Display name for the bill-later entry. When empty, OnInit uses "Bill Me Later".
        /// </summary>
        [DefaultValue("")]
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        public string BillMeLaterAlternateName
        {
            get { return _billMeLaterAlternateName; }
            set { _billMeLaterAlternateName = value; }
        }

        /// <summary>
        /// Gets or sets the content of the control which is displayed until a payment method is selected.
        /// </summary>
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public ITemplate InitialContent
        {
            get { return _initialContent; }
            set { _initialContent = value; }
        }

        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [Bindable(false)]
        public PaymentControlDefinitionCollection PaymentControls
        {
            // Created on first access, so the markup parser and OnInit share one collection.
            get
            {
                if (_controlDefinitions == null)
                {
                    _controlDefinitions = new PaymentControlDefinitionCollection();
                }
                return this._controlDefinitions;
            }
        }

        /// <summary>
        /// Gets the payment controls to be ingored.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [Bindable(false)]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
	    public List<IgnoredPaymentControlDefinition> ControlsToIgnore
	    {
            // Creates the list on first read, so callers never receive null unless null was
            // assigned through the setter.
            get { if (_controlsToIgnore.Null()) _controlsToIgnore = new List<IgnoredPaymentControlDefinition>(); return _controlsToIgnore; }
            set { _controlsToIgnore = value; }
	    }

	    /// <summary>
	    /// Gets or sets the css class for payment type selector.
	    /// </summary>
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        [Category("Appearance")]
        [DefaultValue("")]
        public string PaymentTypeSelectorCss
        {
            get { return ((String)ViewState["PaymentTypeSelectorCss"]) ?? string.Empty; }
            // The value must not be null, because Trim is called on it; surrounding whitespace is
            // removed before the value is stored.
            set { ViewState["PaymentTypeSelectorCss"] = string.IsNullOrEmpty(value.Trim()) ? string.Empty : value.Trim(); }
        }

        /// <summary>
        /// Gets or sets the css class for payment type selector container.
        /// </summary>
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        [Category("Appearance")]
        [DefaultValue("")]
        public string PaymentTypeSelectorContainerCss
        {
            get { return ((String) ViewState["PaymentTypeSelectorContainerCss"]) ?? string.Empty; }
            set { ViewState["PaymentTypeSelectorContainerCss"] = string.IsNullOrEmpty(value.Trim()) ? string.Empty : value.Trim(); }
        }

        /// <summary>
        /// Gets or sets the success URL used in the payment response.  If <see langword="null"/> or empty, 
        /// the payment request url will determine how to handle the response.
        /// </summary>
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        [Category("Behavior")]
        [DefaultValue("")]
        public string SuccessUrl
        {
            // Returns null when never set, because a missing ViewState key yields null; the setter
            // turns null into an empty string. Either value is passed on by
            // SetSuccessAndFailureUrls.
            get { return (string)ViewState["SuccessUrl"]; }
            set { ViewState["SuccessUrl"] = value ?? string.Empty; }
        }

        /// <summary>
        /// Gets or sets the failure URL used in the payment response.  If <see langword="null"/> or empty, 
        /// the payment request url will determine how to handle the response.
        /// </summary>
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        [Category("Behavior")]
        [DefaultValue("")]
        public string FailureUrl
        {
            get { return (string)ViewState["FailureUrl"]; }
            set { ViewState["FailureUrl"] = value ?? string.Empty; }
        }

        /// <summary>
		/// If set to <see langword="true"/>, any encountered exceptions are not propegated and added to the <see cref="Errors"/> collection.
		/// </summary>
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
		[Category("Behavior"), DefaultValue(false)]
		public bool ShowControlErrors
		{
			// Stored as the string "True" or "False" and converted back with ConvertEx.ToBool on
			// each read.
			get { return ConvertEx.ToBool(ViewState["ShowControlErrors"]); }
			set { ViewState["ShowControlErrors"] = value.ToString(); }
		}

        /// <summary>
        /// Specifies whether to use radio buttons for the selection of the payment method.
        /// </summary>
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        [Category("Behavior"),DefaultValue(true)]
        public bool UseRadioButtonsForSelector
        {
            // An entry that Empty() reports as empty reads as true, in line with
            // DefaultValue(true); only an explicitly stored false switches to a drop-down list.
            get { return ViewState["UseRadioButtonsForSelector"].Empty() || ConvertEx.ToBool(ViewState["UseRadioButtonsForSelector"]); }
            set { ViewState["UseRadioButtonsForSelector"] = value.ToString(); }
        }

        /// <summary>
        /// Specifies whether to show BML if they exist, and the member has permissions.
        /// </summary>
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        [Category("Behavior"), DefaultValue(true)]
        public bool AllowBillMeLater
        {
            // Defaults to true in the same way; OnInit also requires the user's
            // CanRequestBillLater before adding the entry.
            get { return ViewState["AllowBillMeLater"].Empty() || ConvertEx.ToBool(ViewState["AllowBillMeLater"]); }
            set { ViewState["AllowBillMeLater"] = value.ToString(); }
        }

        /// <summary>
        /// Specifies whether to always show the payment method selector, even if there is only one method available.
        /// </summary>
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        [Category("Behavior"), DefaultValue(false)]
        public bool AlwaysShowPaymentMethodSelector
        {
            // The reverse pattern: an unset entry reads as false, so the selector stays hidden for
            // a single method unless this is turned on.
            get { return !ViewState["AlwaysShowPaymentMethodSelector"].Empty() && ConvertEx.ToBool(ViewState["AlwaysShowPaymentMethodSelector"]); }
            set { ViewState["AlwaysShowPaymentMethodSelector"] = value.ToString(); }
        }

        /// <summary>
        /// Gets a collcgion of error messages encountered after a processing attempt.
        /// </summary>
        /// <seealso cref="ShowControlErrors"/>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICollection<string> Errors
        {
            get { return _errors; }
        }

		#endregion Public Properties

		#region Event Handlers

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Errors must start empty, because CreateChildControls appends load failures later in
            // the same request.
            _errors.Clear();

            var currency = string.Empty;
            Guid id;
            // The id comes from the query string first. Guid.TryParse leaves Guid.Empty on
            // failure, and then the session's "OrderID" is used, which must hold a boxed Guid or
            // the cast throws InvalidCastException.
            if (!Guid.TryParse(HttpContext.Current.Request.QueryString["id"].ToStringEx(), out id))
            {
                if (HttpContext.Current.Session["OrderID"] != null) id = (Guid)HttpContext.Current.Session["OrderID"];
            }

            PaymentControlDefinition control;
            using (var conn = ApplicationSettings.Connection)
            {
                // Guid.Empty means no order or invoice was identified, so the currency comes from
                // the signed-in user's shopping cart.
                if (id != Guid.Empty)
                {
                    // ISNULL takes the order's currency and falls back to an invoice with the same
                    // ID, so one id value resolves either kind of document.
                    currency = Database.StringValue("SELECT ISNULL((SELECT TOP 1 o.Currency FROM MemberOrders o WHERE o.ID = @ID), (SELECT TOP 1 i.Currency FROM Invoices i WHERE i.ID = @ID)) AS Currency",
                        conn, new DBParam("ID", id));
                }
                else
                    currency = WebUser != null ? WebUser.Identity.ShoppingCart.Currency : string.Empty;

                // Ensure that we have a currency defined, so as to return the correct payment types
                if (currency.Empty()) currency = ApplicationSettings.WebSite.CompanyDivision.DefaultCurrency;

                // Selects every payment type account of the site's company division together with
                // optional override columns. Because of the LEFT OUTER JOIN, OverrideID is null
                // when the site has no override, and that null chooses the branch in the loop
                // below.
                var sql = new StringBuilder("SELECT pta.ID PaymentTypeAccountID, pt.Name AS TypeName, pt.MapType AS MapType, ISNULL(pta.WebCtrlSrc,'') as WebCtrlSrc, " +
                    "ISNULL(pta.CustomCtrlArgs,'') as CustomArgs, pta.WebsiteDisplayRank as DisplayRank, pta.PaymentServiceID, po.ID as OverrideID, " +
                    "po.WebsiteEnabled AS OverrideWebsiteEnabled, po.DisplayName AS OverrideDisplayName, po.WebsiteDisplayRank AS OverrideDisplayRank, " + 
                    "po.WebCtrlSrc AS OverrideWebCtrlSrc, po.CustomCtrlArgs AS OverrideCustomArgs " +
                    "FROM CompanyDivisionWebSites w " +
                    "INNER JOIN PaymentTypeAccounts pta ON pta.CompanyDivisionID = w.CompanyDivisionID " +
                    "INNER JOIN PaymentTypes pt ON pta.PaymentTypeID = pt.ID " +
                    "LEFT OUTER JOIN CompanyDivisionWebSitePaymentTypeOverrides po ON po.PaymentTypeID = pt.ID and po.CompanyDivisionWebsiteID = w.ID");

                // Hack fix for older implmentation
                if (currency.Empty())
                {
                    // Without a currency, the query neither joins PaymentServices nor filters by
                    // @currency, so every enabled account is returned.
                    sql.AppendLine(" WHERE w.ID = @WebsiteID AND pt.ItemType = 1 AND (pta.WebsiteEnabled = 1 OR ISNULL(po.WebsiteEnabled, 0) = 1)");
                }
                else
                {
                    // Keeps accounts with no payment service, and accounts whose service has no
                    // currency or the resolved one. For example, with "USD" a service set to "EUR"
                    // is excluded, while one with a NULL currency stays.
                    sql.AppendLine(" LEFT OUTER JOIN PaymentServices ps on pta.PaymentServiceID = ps.ID " +
                    "WHERE w.ID = @WebsiteID AND pt.ItemType = 1 AND (pta.WebsiteEnabled = 1 OR ISNULL(po.WebsiteEnabled, 0) = 1) " +
                    "AND (pta.PaymentServiceID IS NULL OR (pta.PaymentServiceID IS NOT NULL AND (ps.Currency IS NULL OR ps.Currency = @currency)))");
                }

                // An override's rank takes precedence over the account's rank, and definitions are
                // added in this order.
                sql.AppendLine(" ORDER BY ISNULL(po.WebsiteDisplayRank, pta.WebsiteDisplayRank) ASC");

                IDataReader reader = null;
                try
                {      
                    // Lame hack fix for older pipeline calculator
                    if (currency.Empty())
                    {
                        // The two calls differ only by the @currency parameter, matching the two
                        // SQL variants built above.
                        reader = Database.DataReader(sql.ToString(), conn, new DBParam("WebsiteID", ApplicationSettings.WebSite.ID));
                    }
                    else
                    {
                        reader = Database.DataReader(sql.ToString(), conn
                           , new DBParam("WebsiteID", ApplicationSettings.WebSite.ID)
                           , new DBParam("currency", currency));
                    }

                    // Ordinals are looked up once and reused for every row.
                    var ppatOrdinal = reader.GetOrdinal("PaymentTypeAccountID");
                    var tnOrdinal = reader.GetOrdinal("TypeName");
                    var mtOrdinal = reader.GetOrdinal("MapType");
                    control = null;

                    while (reader.Read())
                    {
                        if (reader["OverrideID"].Null())
                        {
                            // A row is skipped only when it has neither a payment service nor a
                            // control path. A row with a service but an empty path yields a
                            // definition with an empty ControlSrc, which CreateChildControls maps
                            // to a default editor by MapType.
                            if (!(reader["PaymentServiceID"].Null() && reader["WebCtrlSrc"].ToStringEx().Empty()))
                            {
                                control = PaymentControls.AddDefintion(reader.GetString(tnOrdinal), reader.GetGuid(ppatOrdinal), reader.GetValue(mtOrdinal).ToInt());
                                control.ControlSrc = reader.GetString(reader.GetOrdinal("WebCtrlSrc"));
                                control.CustomArgs = reader.GetString(reader.GetOrdinal("CustomArgs"));
                                control.DisplayRank = reader["DisplayRank"].ToInt();
                            }
                        }
                        else
                        {
                            // With an override present, only its enabled flag counts. A disabled
                            // override therefore hides the account even when the query admitted it
                            // through pta.WebsiteEnabled = 1.
                            if (reader["OverrideWebsiteEnabled"].ToBool())
                            {
                                var overrideSrc = reader["OverrideWebCtrlSrc"].ToStringEx();
                                if (overrideSrc.Empty()) overrideSrc = reader["WebCtrlSrc"].ToStringEx();

                                // The same skip rule as for rows without an override, applied to
                                // the override path or, when that is empty, the account path.
                                if (reader["PaymentServiceID"].Null() && overrideSrc.Empty()) continue;
                                // The override display name replaces the payment type name only
                                // when it is set.
                                var name = reader["OverrideDisplayName"].Empty() ? reader.GetString(tnOrdinal) : reader["OverrideDisplayName"].ToStringEx();
                                control = PaymentControls.AddDefintion(name, reader.GetGuid(ppatOrdinal), reader.GetValue(mtOrdinal).ToInt());
                                control.ControlSrc = reader["OverrideWebCtrlSrc"].Empty() ? reader.GetString(reader.GetOrdinal("WebCtrlSrc")) : reader["OverrideWebCtrlSrc"].ToStringEx();
                                control.CustomArgs = reader["OverrideCustomArgs"].Empty() ? reader.GetString(reader.GetOrdinal("CustomArgs")) : reader["OverrideCustomArgs"].ToStringEx();
                                // Unlike the name, path and arguments, the rank is taken from the
                                // override only, with no fallback to DisplayRank.
                                control.DisplayRank = reader["OverrideDisplayRank"].ToInt();
                            }
                        }
                    }
                }
                finally
                {
                    // Runs even when Read or AddDefintion throws, so the reader is closed before
                    // the using block disposes the connection.
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
                    }
                }
            }

            // Sorting happens before the bill-later entry is added, so that entry is not reordered
            // by this call.
            PaymentControls.SortByRank();

            // Add BML if they have permissions and it exists
            if (WebUser != null)
            {
                try
                {
                    // Both the user's permission and AllowBillMeLater are required; the Guid.Empty
                    // account id marks the entry as having no payment type account.
                    if (WebUser.Identity.CanRequestBillLater && AllowBillMeLater)
                    {
                        // Add BML Method
                        control = PaymentControls.AddDefintion(BillMeLaterAlternateName.Empty() ? "Bill Me Later" : BillMeLaterAlternateName, Guid.Empty, 0);
                        control.ControlSrc = BillMeLaterControlSrc;

                        // If control is null, assign the default editor path for the member services checkout
                        if (control.ControlSrc.Empty())
                            control.ControlSrc = "~/MemberServices/Checkout/Controls/DefaultOrderBillLaterEditor.ascx";

                        // The entry's rank is one above the highest rank in PaymentControls; with
                        // loaded ranks 1, 3 and 5 it gets 6.
                        control.DisplayRank = PaymentControls.Select(p => p.DisplayRank).Max() + 1;
                    }
                }
                catch
                {
                    // We catch this if we are trying to display this as a pipeline calculator on the website
                }
            }

            // Remove any restricted definitions
            foreach (var ignored in ControlsToIgnore)
            {
                // Ignored entries without a path are skipped, so definitions with an empty
                // ControlSrc can never be removed here.
                if (ignored.ControlSrc.Empty()) continue;
                var pcd = new PaymentControlDefinitionPredicate() { control = ignored };
                // Removal runs after the bill-later entry is added, so listing
                // BillMeLaterControlSrc in ControlsToIgnore removes that entry as well.
                PaymentControls.RemoveAll(pcd.Predicate);
            }
        }

        /// <summary>
        /// Gets the current <see cref="WebUser"/> used to access cart information.
        /// </summary>
        private WebUser WebUser
        {
            get
            {
                // Returns the current principal only when it is a WebUser, so cart and permission
                // lookups are skipped for other principals.
                if (HttpContext.Current.User != null && HttpContext.Current.User is WebUser) return (WebUser)HttpContext.Current.User; else return null;
            }
        }

		/// <summary>
		/// When overriden in a derived class, builds and populates the child controls of the <see cref="T:System.Web.UI.WebControls.WebControl"></see> object.
		/// </summary>
		protected override void CreateChildControls()
		{
			WriteTrace("CreateChildControls called.");
			// A horizontal, flow-laid-out radio list is used by default; otherwise a drop-down
			// list is used.
			if (UseRadioButtonsForSelector)
			{
                uxPaymentMethods = new RadioButtonList();
			    ((RadioButtonList)uxPaymentMethods).RepeatDirection = RepeatDirection.Horizontal;
			    ((RadioButtonList)uxPaymentMethods).RepeatLayout = RepeatLayout.Flow;
			}
            else
			{
				uxPaymentMethods = new DropDownList();
			}

			uxPaymentMethods.ID = "uxPaymentMethods";
			// AutoPostBack makes each change of method post back, and OnPreRender then shows the
			// newly selected editor.
			uxPaymentMethods.AutoPostBack = true;
			uxPaymentMethods.EnableViewState = true;


			if (!string.IsNullOrEmpty(PaymentTypeSelectorCss))
			{
				uxPaymentMethods.CssClass = PaymentTypeSelectorCss;
			}

			// The selector joins the control tree only when there is a real choice or
			// AlwaysShowPaymentMethodSelector is set. It is still created in every case, because
			// OnPreRender reads its SelectedIndex.
			if (PaymentControls.Count > 1 || AlwaysShowPaymentMethodSelector)
			{
				if (!string.IsNullOrEmpty(PaymentTypeSelectorContainerCss))
				{
					Panel container = new Panel();
					container.ID = "uxPaymentMethodsContainer";
					container.CssClass = PaymentTypeSelectorContainerCss;
					container.Controls.Add(uxPaymentMethods);
					this.Controls.Add(container);
				}
				else
				{
					this.Controls.Add(uxPaymentMethods);
				}
			}

			if (_initialContent != null)
			{
				_initialContentPanel = new Panel();
				_initialContentPanel.ID = "uxInitialContentContainer";
				_initialContentPanel.Visible = false;
				this.Controls.Add(_initialContentPanel);
				// The initial content starts hidden; OnPreRender shows it only while the selector is
				// shown and no method is selected.
				_initialContent.InstantiateIn(_initialContentPanel);
			}

			if (!string.IsNullOrEmpty(_defaultCreditCardEditorSrc))
			{
                try
                {
                    _defaultCreditCardEditor = Page.LoadControl(_defaultCreditCardEditorSrc);
                    // The default editor must implement IPaymentMethodControl; otherwise a message
                    // is recorded and the control is not added to the page.
                    if (_defaultCreditCardEditor is IPaymentMethodControl)
                    {
                        _defaultCreditCardEditor.Visible = false;
                        SetSuccessAndFailureUrls(_defaultCreditCardEditor);
                        this.Controls.Add(_defaultCreditCardEditor);
                    }
                    else
                    {
                        _errors.Add("The default credit card editor must be an IPaymentMethodControl.");
                    }
                }
                catch (Exception e)
                {
                    // With ShowControlErrors off, the load exception propagates; with it on, the
                    // exception text goes to Errors and loading continues.
                    if (!ShowControlErrors)
                        throw;
                    else
                        _errors.Add(e.ToString());
                }
			}

            if (!string.IsNullOrEmpty(_defaultChequingEditorSrc))
            {
                try
                {
                    _defaultChequingEditor = Page.LoadControl(_defaultChequingEditorSrc);
                    if (_defaultChequingEditor is IPaymentMethodControl)
                    {
                        _defaultChequingEditor.Visible = false;
                        SetSuccessAndFailureUrls(_defaultChequingEditor);
                        this.Controls.Add(_defaultChequingEditor);
                    }
                    else
                    {
                        _errors.Add("The default chequing editor must be an IPaymentMethodControl.");
                    }
                }
                catch (Exception e)
                {
                    if (!ShowControlErrors)
                        throw;
                    else
                        _errors.Add(e.ToString());
                }
            }


            // Each definition receives its EditControl here, and OnPreRender later shows or hides
            // these controls.
            foreach (PaymentControlDefinition definition in PaymentControls)
			{
				// Only definitions without their own path use a shared default editor or a
				// placeholder.
				if (string.IsNullOrEmpty(definition.ControlSrc))
				{
					switch (definition.MapType)
					{
                        // MapType values 0 to 3 share the default credit card editor, which is
                        // null when DefaultCreditCardEditorSrc is empty.
                        case 0:
                        case 1:
						case 2:
						case 3:
						{
							definition.EditControl = _defaultCreditCardEditor;
							break;
						}
					    // Gets the shared chequing editor. When none was loaded, EditControl stays
					    // null and InitializePaymentControl shows nothing for this method.
					    case 6: // Chequing
					    {
					        definition.EditControl = _defaultChequingEditor;
					        break;
					    }
                        case 4:
                        case 5:
                        // Every other MapType gets a hidden literal with a notice, added to the
                        // tree so OnPreRender can show it like any editor.
                        default:
						{
							Literal li = new Literal();
							li.Text = "<div style=\"margin-top:16px;padding:16px;border:1px solid #000000;text-align:center;background-color:#ffffff;color:red;\">No editor available for the mapping type. A custom editor must be defined.</div>";
							definition.EditControl = li;
							li.Visible = false;
							this.Controls.Add(li);
							break;
						}
					}
				}
				else
				{
					try
					{
						Control control = Page.LoadControl(definition.ControlSrc);
						control.Visible = false;
                        SetSuccessAndFailureUrls(control);
						this.Controls.Add(control);
						// EditControl is assigned only after the load succeeds, so a failure
						// recorded in Errors leaves the definition without an editor.
						definition.EditControl = control;
					}
					catch (Exception e)
					{
						if (!ShowControlErrors)
							throw;
						else
							_errors.Add(e.ToString());
					}
				}
			}
		}

        /// <summary>
        /// IPaymentMethodControl is checked first, so a control that is also a BasePaymentEditor
        /// receives a single SetResponseUrls call.
        /// </summary>
        private void SetSuccessAndFailureUrls(Control c)
        {
            if (c as IPaymentMethodControl != null)
            {
                (c as IPaymentMethodControl).SetResponseUrls(SuccessUrl, FailureUrl);
            }
            else if (c as BasePaymentEditor != null)
            {
                (c as BasePaymentEditor).SetResponseUrls(SuccessUrl, FailureUrl);
            }
        }

		/// <summary>
		/// Loads the session state to set child control states correctly.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			// Items are added only on the first request; on postbacks the selector restores them
			// from view state, since EnableViewState is set.
			if (!Page.IsPostBack)
			{
				if (uxPaymentMethods != null && uxPaymentMethods.Items.Count == 0)
				{
					WriteTrace("Loaded payment service items is zero, available payment services is not null, loading payment service items.");
					foreach (PaymentControlDefinition definition in PaymentControls)
					{
						// Item values are payment type account ids and item texts are display
						// names, added in PaymentControls order so that indexes line up.
						uxPaymentMethods.Items.Add(new ListItem(definition.DisplayName, definition.PaymentTypeAccountId.ToString()));
					}
				}
			}

			if (uxPaymentMethods.SelectedIndex < 0)
			{
				// Uses the same condition as CreateChildControls, so the initial content appears
				// only when the selector is also shown.
				if (_initialContent != null && (PaymentControls.Count > 1 || AlwaysShowPaymentMethodSelector))
				{
					WriteTrace("Selected index is less than zero, showing initial content.");
					_initialContentPanel.Visible = true;
					foreach (PaymentControlDefinition definition in PaymentControls)
					{
						if (definition.EditControl != null)
							definition.EditControl.Visible = false;
					}
				}
				else
				{
					WriteTrace("Selected index is less than zero and initial content is null or the selector is hidden, showing first available payment method");
					if (PaymentControls.Count > 0)
					{
						// With no initial content template, or no selector to choose with, the
						// first method is selected automatically so an editor is always visible.
						uxPaymentMethods.SelectedIndex = 0;
						foreach (PaymentControlDefinition definition in PaymentControls)
						{
							if (definition.EditControl != null)
							{
								definition.EditControl.Visible = false;
							}
						}
						// The first definition after sorting, bill-later handling and removals
						// becomes the active method.
						this.InitializePaymentControl(PaymentControls[0]);
					}
					else
					{
						WriteTrace("Selected index is less than zero, initial content is null, and there are no payment controls to show.");
					}
				}
			}
			else
			{
				// SelectedIndex is mapped by position into PaymentControls. This relies on OnInit
				// rebuilding the same definitions in the same order on each postback.
				PaymentControlDefinition def = PaymentControls[uxPaymentMethods.SelectedIndex];
				WriteTrace("Selected index is {0}, showing edit control for {1}", uxPaymentMethods.SelectedIndex, def.DisplayName);
				if (_initialContentPanel != null) _initialContentPanel.Visible = false;
				foreach (PaymentControlDefinition definition in PaymentControls)
				{
					if (definition.EditControl != null)
					{
						definition.EditControl.Visible = false;
					}
				}
				this.InitializePaymentControl(def);
			}
		}

		private void InitializePaymentControl(PaymentControlDefinition paymentMethod)
		{
			Control control = paymentMethod.EditControl;
			// Definitions without an editor, such as a failed load or a missing default, are left
			// with nothing shown.
			if (control == null) return;

			control.Visible = true;
			// The account id is passed only when the definition has one and the editor implements
			// IPaymentMethodControl.
			if (paymentMethod.PaymentTypeAccountIdInternal.HasValue && control is IPaymentMethodControl)
			{
				((IPaymentMethodControl)control).InitializePaymentType(paymentMethod.PaymentTypeAccountIdInternal.Value);
			}
            // BasePaymentEditor controls also receive the whole definition, which gives them
            // access to values such as CustomArgs.
            if (control as BasePaymentEditor != null)
            {
                (control as BasePaymentEditor).PaymentControlDefintion = paymentMethod;
            }
		}

		private void WriteTrace(string message, params object[] values)
		{
			// A params call with only a message passes an empty array, not null, so String.Format
			// still runs, and any literal braces in a message must be doubled.
			if (values != null)
			{
				this.Page.Trace.Write(String.Format(message, values));
			}
			else
			{
				this.Page.Trace.Write(message);
			}
		}

		#endregion Event Handlers
	}
}

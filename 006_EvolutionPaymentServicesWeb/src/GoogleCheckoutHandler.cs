using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Text;
using System.Web;
using System.Net;
using System.Net.Mail;
using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Accounting;
using Evolution.API.Design;

namespace Evolution.PaymentServices.Web
{
	/// <summary>
	/// Receives Google Checkout notification callbacks, authenticates them against the stored
	/// merchant settings and updates the matching MemberOrders row. The fields hold per-request
	/// state, which works only because IsReusable returns false, so instances are not shared
	/// between requests.
	/// </summary>
	public class GoogleCheckoutHandler : IHttpHandler
	{
		/// <summary>
		/// Assigned in ProcessRequest before authorization and used by every helper below. The
		/// finally block in ProcessRequest closes, disposes and clears it.
		/// </summary>
		IDbConnection connection;

		/// <summary>
		/// Loaded from the website settings at the start of each request. SendOrderStatusEmail
		/// reads the mail fields, and IsAuthorized filters on the division.
		/// </summary>
		Guid _websiteID;
		Guid _defaultDivisionID;
		string _sendMailServer;
		int? _sendMailPort = null;
		string _sendMailLogin;
		string _sendMailPassword;
		bool _sendMailSSL;

		/// <summary>
		/// The steps run in order: parse the body, read the serial number, load the website
		/// settings, authorize, then dispatch on the root element name. Any exception skips the
		/// acknowledgement and ends in a 500.
		/// </summary>
		public void ProcessRequest( HttpContext context )
		{
			try
			{

				// Load the document from the request body
				XmlDocument document = LoadRequest( context );

				// Make sure that the document is valid
				if( document == null )
				{
					context.Response.StatusCode = 400; // Bad Request
					context.Response.StatusDescription = "Bad Request";
					context.Response.Write( "400 Bad Request, unable to load request." );
					return;
				}

				// Create the xml namespace manager
				XmlNamespaceManager nsmgr = new XmlNamespaceManager( document.NameTable );
				// Every XPath query below uses the "gc" prefix. Without this mapping,
				// SelectSingleNode throws for an undefined prefix.
				nsmgr.AddNamespace( "gc", "http://checkout.google.com/schema/2" );

				// Get the serial number of the request
				string serialNumber = GetRequestSerialNumber( document );
				// GetRequestSerialNumber returns an empty string rather than null when the
				// attribute is missing. Such requests get a bare 400 with no body.
				if( Validation.Empty( serialNumber ) )
				{
					context.Response.StatusCode = 400; // Bad Request
					return;
				}

				// This must run before IsAuthorized, because the authorization query filters on
				// _defaultDivisionID.
				using( CallatorContainer database = ApplicationSettings.CreateDataContext() )
				{
				
					// The setting must parse as a Guid; otherwise the constructor throws and the
					// request ends in the 500 branch.
					Guid websiteID = new Guid( ApplicationSettings.Settings[ ConfigLocation.Instance, "WebSiteID" ] );
					var websiteSettings = database.CompanyDivisionWebSiteSet
						.Where( w => w.ID == websiteID )
						.Select( w => new 
						{	
							ID = w.ID, 
							CompanyDivisionID = w.CompanyDivision.ID,
							SendMailServer = w.SendMailServer,
							SendMailPort = w.SendMailPort,
							SendMailSSL = w.SendMailSSL,
							SendMailLogin = w.SendMailLogin,
							SendMailPassword = w.SendMailPassword
						} ).FirstOrDefault();

					// If no website row matches, FirstOrDefault yields null and this line throws,
					// which also ends in a 500.
					_websiteID = websiteSettings.ID;
					_defaultDivisionID = websiteSettings.CompanyDivisionID;
					_sendMailServer = websiteSettings.SendMailServer;
					_sendMailPort = websiteSettings.SendMailPort;
					_sendMailSSL = websiteSettings.SendMailSSL;
					_sendMailLogin = websiteSettings.SendMailLogin;
					_sendMailPassword = websiteSettings.SendMailPassword;
				}

				// Must be assigned before IsAuthorized, which queries through this connection.
				connection = ApplicationSettings.Connection;

				// Make sure that this request is authorized
                Guid? paymentServiceID = IsAuthorized( context.Request.Headers.Get( "Authorization" ) );

				if( paymentServiceID == null )
				{
					context.Response.StatusCode = 401; // Access Denied
					context.Response.StatusDescription = "Access Denied";
					// Asks the caller to resend with Basic credentials.
					context.Response.AppendHeader( "WWW-Authenticate", "Basic Realm=\"CheckoutCallbackRealm\"" );
					context.Response.Write( "401 Access Denied" );
					return;
				}

				// Initialize the payment service configuration
				GoogleCheckoutService paymentService = new GoogleCheckoutService();
				paymentService.InitializeConfiguration( paymentServiceID.Value );

				// The request is not marked successful until it has been handled
				bool success = false;

				// Check the type of the request
				string googleOrderNumber = XMLEx.GetNodeInnerText( document.DocumentElement.SelectSingleNode( "gc:google-order-number", nsmgr ), String.Empty );
				// Dispatch uses the local name only, so whatever prefix the sender uses on the
				// root element does not matter.
				string requestType = document.DocumentElement.LocalName;

				// Handle a new order checkout request
				if( Caltanex.Text.StringEx.Equals( requestType, "new-order-notification" ) )
				{
					// Get the order id (if we know it) from the request document
					Guid? orderID = GetOrderIDForCheckout( document, nsmgr );
					
					// Create a new order processor
					using( GoogleCheckoutNewOrderProcessor processor = new GoogleCheckoutNewOrderProcessor( orderID
							, _defaultDivisionID, document, nsmgr, connection ) )
					{
						// Process the order
						processor.Process( paymentService );
					}

					// Mark this request successful
					success = true;
				}
				
				// Acknowledged without changing any data.
				if( Caltanex.Text.StringEx.Equals( requestType, "risk-information-notification" ) )
				{
					success = true;
				}
								
				// If a google order number is valid, then we need to check for updates.
				if( !Validation.Empty( googleOrderNumber ) ) 
				{
					
					// Try to find the id for the google order number
					object orderID = Database.Value( @"SELECT ID FROM MemberOrders WHERE CreditCardNo = @GoogleOrderNumber OR CreditCardNo = @EncryptedCardNo",
						connection, new DBParam( "GoogleOrderNumber", googleOrderNumber ), new DBParam( "EncryptedCardNo", "~" + StringEx.EncryptString( googleOrderNumber ) ) );
					// A notification for an unknown order still gets the 200 acknowledgement.
					if( !Validation.Null( orderID ) )
					{
						
						// If this is an order state change, and the evolution order id lookup worked, then
						// we need to update the order.
						if( Caltanex.Text.StringEx.Equals( requestType, "order-state-change-notification" ) ) 
						{
							// Find the new state for the order
							string newState = XMLEx.GetNodeInnerText( document.DocumentElement.SelectSingleNode( "gc:new-financial-order-state", nsmgr ), String.Empty );
							string googleRemarks = XMLEx.GetNodeInnerText( document.DocumentElement.SelectSingleNode( "gc:reason", nsmgr ), String.Empty );

							// Update the order with the new financial state
							UpdateOrderFinancialState( (Guid)orderID, newState, googleRemarks, googleOrderNumber );
							success = true;
						}

						// If this is a charge amount update, then we need to mark the order as charged
						// and record the amount too.
						if( Caltanex.Text.StringEx.Equals( requestType, "charge-amount-notification" ) ) 
						{
							// Update the order with the new financial state
							UpdateOrderToChargedStateAndAmount( (Guid)orderID, document, nsmgr, googleOrderNumber );
							success = true;
						}

						// Refunds are not going to be processed!!!
						if( Caltanex.Text.StringEx.Equals( requestType, "refund-amount-notification" ) ) 
						{
							// Acknowledged without changing the order.
							success = true;
						}
						
						// Chargebacks will need to handled and we need to send notification to store owners
						if( Caltanex.Text.StringEx.Equals( requestType, "chargeback-amount-notification" ) ) 
						{
							UpdateOrderDueToChargeBack( (Guid)orderID, document, nsmgr, googleOrderNumber );
							success = true;
						}

						// Set the amount that this order has been authorized for
						if( Caltanex.Text.StringEx.Equals( requestType, "authorization-amount-notification" ) ) 
						{
							// Update the order with the new financial state
							UpdateAuthorizedAmountForOrder( (Guid)orderID, document, nsmgr );
							success = true;
						}
					}
				}

				// Render a successful response
				ReturnSuccess( context, success, serialNumber );
			}
			catch( Exception err )
			{
				// Render an internal server error
				context.Response.StatusCode = 500; // Internal Server Error
				context.Response.StatusDescription = "Internal Server Error";
				context.Response.Write( "500 Internal Server Error<br/>" );
				// No acknowledgement is written on this path; only the trace records the error.
				System.Diagnostics.Trace.TraceError( err.ToString() );
			}
			finally
			{
				if( connection != null )
				{
					// A failing Close is ignored so that Dispose and the reset of the field still
					// run.
					try
					{
						connection.Close();
					}
					catch
					{
					}

					connection.Dispose();
					connection = null;
				}
			}
		}

		void UpdateOrderDueToChargeBack( Guid orderId, XmlDocument document, XmlNamespaceManager namespaceManager, string googleOrderNumber)
		{
			// Missing amount nodes default to "0.00", so they show as 0 in the incident notes.
			decimal latestChargeBackAmount = ConvertEx.ToDecimal( XMLEx.GetNodeInnerText( document.DocumentElement.SelectSingleNode( "gc:latest-chargeback-amount", namespaceManager ), "0.00" ) );
			decimal latestPromotionalChargebackAmount = ConvertEx.ToDecimal( XMLEx.GetNodeInnerText( document.DocumentElement.SelectSingleNode( "gc:latest-promotion-chargeback-amount", namespaceManager ), "0.00" ) );
			decimal totalAmountChargedBack = ConvertEx.ToDecimal( XMLEx.GetNodeInnerText( document.DocumentElement.SelectSingleNode( "gc:total-chargeback-amount", namespaceManager ), "0.00" ) );

			AssignIncidentForChargeBack(orderId, googleOrderNumber, latestChargeBackAmount, latestPromotionalChargebackAmount, totalAmountChargedBack);
		}

		/// <summary>
		/// Handles an authorization-amount notification. An empty amount throws, and so does a
		/// missing order, giving a 500. Status moves to CreditCleared only from Submitted.
		/// PaymentCleared is reset to false on every call, so the save always happens once the row
		/// is found.
		/// </summary>
		void UpdateAuthorizedAmountForOrder( Guid orderID, XmlDocument document, XmlNamespaceManager nsmgr )
		{
			string authorized = XMLEx.GetNodeInnerText( document.DocumentElement.SelectSingleNode( "gc:authorization-amount", nsmgr ), String.Empty );
			if( Validation.Empty( authorized ) )
				throw new Exception( "The authorization amount is empty." );

			// Get the existing state of the order
			List<KeyValuePair<string, object>> update = new List<KeyValuePair<string, object>>();
			using( IDataReader reader = Database.DataReader( "SELECT Status, PaymentCleared, PaymentAmountCleared FROM MemberOrders WHERE ID = @OrderID",
						connection, new DBParam( "OrderID", orderID ) ) )
			{
				
				// Set the order to pending on authorization
				if( reader.Read() )
				{

					// Only change the state if it hasn't been confirmed then..
					if( ConvertEx.ToInt( reader[ "Status" ] ) == ConvertEx.ToInt( SalesOrderStatuses.Submitted ) )
					{
						update.Add( new KeyValuePair<string, object>("Status", ConvertEx.ToInt( SalesOrderStatuses.CreditCleared ) ) );
					}
					update.Add( new KeyValuePair<string,object>( "PaymentCleared", false ) );

					// Update the amount that has been cleared for the order
					if( ConvertEx.ToDecimal( reader[ "PaymentAmountCleared" ] ) != ConvertEx.ToDecimal( authorized ) )
					{
						update.Add( new KeyValuePair<string,object>( "PaymentAmountCleared", ConvertEx.ToDecimal( authorized ) ) );
					}
				}
				else
				{
					throw new Exception( "The order was not found for the specified order id." );
				}
			}

			// Do the update
			if( update.Count > 0 )
			{
				Database.SaveRecordToDB( "MemberOrders", orderID, connection, update.ToArray() );
			}
		}

		/// <summary>
		/// Handles a charge-amount notification. An empty total or a missing order throws. Status
		/// is a raw integer here: 0 becomes 1, and only that transition sends the status email.
		/// </summary>
		void UpdateOrderToChargedStateAndAmount( Guid orderID, XmlDocument document, XmlNamespaceManager nsmgr
			, string googleOrderNumber )
		{
			string charged = XMLEx.GetNodeInnerText( document.DocumentElement.SelectSingleNode( "gc:total-charge-amount", nsmgr ), String.Empty );
			if( Validation.Empty( charged ) )
				throw new Exception( "The total amount charged for the order is empty." );

			// Get the existing state of the order
			bool confirmed = false;
			List<KeyValuePair<string, object>> update = new List<KeyValuePair<string, object>>();
			using( IDataReader reader = Database.DataReader( "SELECT Status, PaymentCleared, PaymentAmountCleared, PaymentTrxResponse FROM MemberOrders WHERE ID = @OrderID",
						connection, new DBParam( "OrderID", orderID ) ) )
			{
				
				// Set the order to pending on authorization
				if( reader.Read() )
				{

					// Only change the state if it hasn't been confirmed then..
					if( ConvertEx.ToInt( reader[ "Status" ] ) == 0 )
					{
						// Change the order to confirmed
						update.Add( new KeyValuePair<string, object>("Status", 1 ) );

						// Mark the order as having been confirmed for the completion
						// email below.
						confirmed = true;
					}

					// Update the charged status
					if( !ConvertEx.ToBool( reader[ "PaymentCleared" ] ) )
					{
						update.Add( new KeyValuePair<string,object>( "PaymentCleared", true ) );
					}

					// Always update the total charged amount
					if( ConvertEx.ToDecimal( reader[ "PaymentAmountCleared" ] ) != ConvertEx.ToDecimal( charged ) )
					{
						update.Add( new KeyValuePair<string,object>( "PaymentAmountCleared", ConvertEx.ToDecimal( charged ) ) );
					}

					// Update the google order number for future reference
					if( Validation.Empty( ConvertEx.ToString( reader[ "PaymentTrxResponse" ] ) ) )
					{
						update.Add( new KeyValuePair<string,object>( "PaymentTrxResponse", 
							PaymentResponse.SerializePropertyBag( "Evolution.PaymentServices.GoogleCheckoutService,Evolution.PaymentServices", 
								new PropertyBag().SetProperty( "GoogleOrderNo", googleOrderNumber ) ) ) );
					}
				}
				else
				{
					throw new Exception( "The order was not found for the specified order id." );
				}
			}

			// Do the update
			if( update.Count > 0 )
			{
				Database.SaveRecordToDB( "MemberOrders", orderID, connection, update.ToArray() );
			}

			// If this order is completed then we need to send a status email to the customer
			if( confirmed )
			{
				// Runs after the save. SendOrderStatusEmail reads the order through its own
				// connection.
				SendOrderStatusEmail( orderID );
			}
		}

		/// <summary>
		/// AuthorizationCode holds the last financial state recorded from Google. A repeated
		/// notification with the same state returns here, so it sends no second email and adds no
		/// duplicate note.
		/// </summary>
		void UpdateOrderFinancialState( Guid orderID, string newState, string googleRemarks, string googleOrderNumber )
		{
			// Only update this state if it's opposite the current one
			if( Caltanex.Text.StringEx.Equals( ConvertEx.ToString( Database.Value( "SELECT AuthorizationCode FROM MemberOrders WHERE ID = @OrderID", 
				connection, new DBParam( "OrderID", orderID ) ) ), newState ) )
				return;

			// Get the current status of the order
			bool confirmed = false;
			int orderStatus = Database.IntValue( "SELECT Status FROM MemberOrders WHERE ID = @OrderID", 
				connection, new DBParam( "OrderID", orderID ) );

			// Donot process state change if current order status is BackOrder
			if(orderStatus == (int) SalesOrderStatuses.BackOrder )
			{
				return; 
			}
			
			//If the order status is ReadyForProcessing and the google notification is either payment
			//declined, cancelled or cancelled by google
			else if(orderStatus == (int) SalesOrderStatuses.CreditCleared 
				&& (Caltanex.Text.StringEx.Equals( "PAYMENT_DECLINED", newState ) || 
				Caltanex.Text.StringEx.Equals( "CANCELLED", newState ) ||
				Caltanex.Text.StringEx.Equals( "CANCELLED_BY_GOOGLE", newState ) ))
			{
				AssignIncidentForOrder(orderID, googleOrderNumber, newState, googleRemarks);
			}
			else
			{
				// Setup the updates to the order record
				List<KeyValuePair<string, object>> update = new List<KeyValuePair<string, object>>();
				// This branch always writes AuthorizationCode, so update is never empty and the
				// save below always runs.
				update.Add( new KeyValuePair<string, object>("AuthorizationCode", newState) );

				// Record the new google order number, since the new state data must contain it.
				if( Validation.Empty( ConvertEx.ToString( Database.Value( "SELECT PaymentTrxResponse FROM MemberOrders WHERE ID = @OrderID",
					connection, new DBParam( "OrderID", orderID ) ) ) ) )
				{
					update.Add( new KeyValuePair<string, object>("PaymentTrxResponse", 
						PaymentResponse.SerializePropertyBag( "Evolution.PaymentServices.GoogleCheckoutService,Evolution.PaymentServices", 
							new PropertyBag().SetProperty( "GoogleOrderNo", googleOrderNumber ) ) ) );
				}

				// Mark the payment state as charged..
				if( Caltanex.Text.StringEx.Equals( "CHARGEABLE", newState ) ) 
				{
					// Confirms only from status 0. The amount falls back to GrandTotal only while
					// PaymentAmountCleared is still null, so a value set by an earlier amount
					// notification is kept.
					if( orderStatus == 0 )
					{
						update.Add( new KeyValuePair<string, object>("Status", 1) );
						confirmed = true;
					}

					update.Add( new KeyValuePair<string, object>("PaymentCleared", false) );

					// Update the amount that has been cleared for the order
					if( Validation.Null( Database.Value( "SELECT PaymentAmountCleared FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) ) ) )
					{
						update.Add( new KeyValuePair<string,object>( "PaymentAmountCleared", ConvertEx.ToDecimal( Database.Value( "SELECT GrandTotal FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) ) ) ) );
					}
				}

				// Update an order to either charged or charging
				if( Caltanex.Text.StringEx.Equals( "CHARGING", newState ) || Caltanex.Text.StringEx.Equals( "CHARGED", newState ) ) 
				{
					// Set the status to confirmed if this order hasn't been confirmed
					if( orderStatus == ConvertEx.ToInt( SalesOrderStatuses.Submitted ) )
					{
						update.Add( new KeyValuePair<string, object>("Status", 1) );
						confirmed = true;
					}

					// Update the charged status
					update.Add( new KeyValuePair<string, object>("PaymentCleared", true) );

					// Update the amount that has been cleared for the order
					if( Validation.Null( Database.Value( "SELECT PaymentAmountCleared FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) ) ) )
					{
						update.Add( new KeyValuePair<string,object>( "PaymentAmountCleared", ConvertEx.ToDecimal( Database.Value( "SELECT GrandTotal FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) ) ) ) );
					}
				}

				// The payment for this order has been decliened
				if( Caltanex.Text.StringEx.Equals( "PAYMENT_DECLINED", newState ) )
				{
					// A declined payment clears PaymentCleared and PaymentAmountCleared to
					// database null. The note is appended after a blank line with a local
					// timestamp, and any remarks follow on the next line.
					update.Add( new KeyValuePair<string, object>("Status", ConvertEx.ToInt( SalesOrderStatuses.Cancelled ) ) );
					string orderNote = ConvertEx.ToString( Database.Value( "SELECT Note FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) ) );
					orderNote = StringEx.Append( orderNote, DateTime.Now.ToString() + " - Google notified that the Payment Was Declined.", "\r\n\r\n" );
					if( !Validation.Empty( googleRemarks ) )
						orderNote = StringEx.Append( orderNote, googleRemarks, "\r\n" );
					update.Add( new KeyValuePair<string, object>("Note", orderNote ) );
					update.Add( new KeyValuePair<string, object>("PaymentCleared", DBNull.Value ) );
					update.Add( new KeyValuePair<string, object>("PaymentAmountCleared", DBNull.Value ) );
				}

				// The google order was cancelled
				if( Caltanex.Text.StringEx.Equals( "CANCELLED", newState ) )
				{
					update.Add( new KeyValuePair<string, object>("Status", ConvertEx.ToInt( SalesOrderStatuses.Cancelled ) ) );
					string orderNote = ConvertEx.ToString( Database.Value( "SELECT Note FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) ) );
					orderNote = StringEx.Append( orderNote, DateTime.Now.ToString() + " - Google notified that the order was Cancelled by either the Merchant or the Customer. This order should be cancelled.", "\r\n\r\n" );
					if( !Validation.Empty( googleRemarks ) )
						orderNote = StringEx.Append( orderNote, googleRemarks, "\r\n" );
					update.Add( new KeyValuePair<string, object>("Note", orderNote ) );
				}

				if( Caltanex.Text.StringEx.Equals( "CANCELLED_BY_GOOGLE", newState ) )
				{
					update.Add( new KeyValuePair<string, object>("Status", ConvertEx.ToInt( SalesOrderStatuses.Cancelled ) ) );
					string orderNote = ConvertEx.ToString( Database.Value( "SELECT Note FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) ) );
					orderNote = StringEx.Append( orderNote, DateTime.Now.ToString() + " - Google notified that the order was Cancelled by GoogleCheckout. This order should be cancelled.", "\r\n\r\n" );
					if( !Validation.Empty( googleRemarks ) )
						orderNote = StringEx.Append( orderNote, googleRemarks, "\r\n" );
					update.Add( new KeyValuePair<string, object>("Note", orderNote ) );
				}


				// Perform the update
				if( update.Count > 0 )
				{
					Database.SaveRecordToDB( "MemberOrders", orderID, connection, update.ToArray() );

					// Allocate inventory for the order
					if( Caltanex.Text.StringEx.Equals( "CHARGEABLE", newState ) || Caltanex.Text.StringEx.Equals( "CHARGING", newState ) || Caltanex.Text.StringEx.Equals( "CHARGED", newState )) 
					{
						try
						{
						InventoryManager inventory = new InventoryManager();
						inventory.AllocateInventoryForOrder( orderID, connection );
					}
						catch
						{}
					}
				}

				// If we changed the status of the order to confirmed, then send the
				// completed order email to the customer
				if( confirmed )
				{
					// Send the order status update email if the order was completed
					SendOrderStatusEmail( orderID );
				}
			}
		}

		/// <summary>
		/// Opens its own connection; the local variable shadows the field, which stays open. The
		/// subject pair carries the subject in Key and the HTML body in Value. Mail is sent only
		/// when a body was built and a website ID was returned.
		/// </summary>
		void SendOrderStatusEmail( Guid orderID )
		{
			Guid websiteID = Guid.Empty;
			KeyValuePair<string,string> from = new KeyValuePair<string, string>();
			KeyValuePair<string,string> to = new KeyValuePair<string, string>();
			KeyValuePair<string,string> subject = new KeyValuePair<string, string>();
			using( IDbConnection connection = ApplicationSettings.Connection )
			{
				if( Order.CanSendStatusEmail( orderID, connection, out websiteID, out from, out to ) )
					subject = Order.BuildOrderEmail( orderID, websiteID, connection );
			}

			// Re-create the recipient as a normal key value pair.
			to = new KeyValuePair<string, string>( to.Key, to.Value );

			// Send the email if we have one..
			if( !Validation.Empty( subject.Value ) && websiteID != Guid.Empty )
			{
				// Construct the email message
				MailMessage message = new MailMessage( new MailAddress( from.Key, from.Value), new MailAddress( to.Key, to.Value ) );
				message.Subject = subject.Key;
				// The plain-text view is added first and the HTML view second. The indexes 0 and 1
				// below depend on this order, and MIME readers prefer the last alternative.
				message.AlternateViews.Add( AlternateView.CreateAlternateViewFromString( HTML.PlainText( subject.Value ), new System.Net.Mime.ContentType( "text/plain" ) ) );
				message.AlternateViews[ 0 ].TransferEncoding  = System.Net.Mime.TransferEncoding.QuotedPrintable;
				string body = subject.Value.Trim();

				//If there was a <html> it needs to be added to beginning othwerise the email shows the html source
				if(!body.StartsWith("<html", StringComparison.OrdinalIgnoreCase)
					&& !body.StartsWith("<!doctype", StringComparison.OrdinalIgnoreCase))
				{
					// A fragment gets a wrapper; for example, "<p>Hi</p>" becomes
					// "<html><body><p>Hi</p></body></html>". A body starting with "<html" but
					// lacking "</html>" still gets "</body></html>" appended.
					body = "<html><body>" + body;
				}
								
				//If there was </html> it needs to be added to the end otherwise the email shows the html source
				if(!body.EndsWith("</html>", StringComparison.OrdinalIgnoreCase))
				{
					body += "</body></html>";
				}

				message.AlternateViews.Add( AlternateView.CreateAlternateViewFromString( 
					body, new System.Net.Mime.ContentType( "text/html" ) ) );
				message.AlternateViews[ 1 ].TransferEncoding  = System.Net.Mime.TransferEncoding.QuotedPrintable;

				// If the send mail server isn't configured, then simply return
				if( Validation.Empty( _sendMailServer ) || Caltanex.Text.StringEx.Equals( "none", _sendMailServer ) )
					return;
				
				// Construct the smtp client with either port or no port in the constructor!
				SmtpClient smtp;
				// A null or zero port leaves SmtpClient on its default port.
				if( _sendMailPort != null && _sendMailPort != 0 )
					smtp = new SmtpClient( _sendMailServer, _sendMailPort.Value ); // specify port..
				else
					smtp = new SmtpClient( _sendMailServer ); // don't specify port..

				// Check for ssl
				smtp.EnableSsl = _sendMailSSL;
				
				// Check for credentials
				if( !Validation.Empty( _sendMailLogin ) )
				{
					smtp.Credentials = new NetworkCredential( _sendMailLogin, _sendMailPassword );
				}
				
				// Send the mail message
				smtp.Send( message );
			}
		}

		/// <summary>
		/// Records a decline or cancellation as a MemberContacts incident. The first incident
		/// becomes the order's ParentID, and later ones do not replace it.
		/// </summary>
		void AssignIncidentForOrder( Guid orderID, string googleOrderNumber, string newGoogleStatus, string googleRemarks )
		{
			// Create a new id for the incident
			Guid incidentID = Guid.NewGuid();

			// Create a subject for the incident
			string subject = String.Empty;
			if( Caltanex.Text.StringEx.Equals( newGoogleStatus, "PAYMENT_DECLINED" ) )
			{
				subject = "Google Notification of Payment Declined - Evolution Order Status is Complete";
			}
			else if( Caltanex.Text.StringEx.Equals( "CANCELLED", newGoogleStatus ) )
			{
				subject = "Google Notification of Google Order Cancelled - Evolution Order Status is Complete";
			}
			else if( Caltanex.Text.StringEx.Equals("CANCELLED_BY_GOOGLE", newGoogleStatus ) )
			{
				subject = "Google Notification of Google Order Cancelled by Google - Evolution Order Status is Complete";
			} else {
				subject = "Google Notification for Order status change - Evolution Order Status is Complete";
			}

			// Create a note for this incident
			string notes = "Evolution Order status is Complete, Google just notified that the order was ";
			StringEx.Append( ref notes, Caltanex.Text.StringEx.Equals( newGoogleStatus, "PAYMENT_DECLINED" ) ? " had its payment declined." : " cancelled.", String.Empty );
			StringEx.Append( ref notes, "Order Number: " + ConvertEx.ToString( Database.Value( "SELECT (OrderNoPrefix + CAST(OrderNo AS NVARCHAR(40))) FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) ) ), "<br/>" );
			StringEx.Append( ref notes, "Google Order Number: " + googleOrderNumber, "<br/>" );
			StringEx.Append( ref notes, "New Status from Google: " + newGoogleStatus, "<br/>" );
			StringEx.Append( ref notes, "Remarks from Google:", "<br/>" );
			StringEx.Append( ref notes, googleRemarks, "<br/>" );

			// Get the member who the order is for
			Guid memberID = (Guid)Database.Value( "SELECT MemberID FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) );
			// The contact name stays "New" unless the member has exactly one person record.
			string memberName = "New";
			if( Database.IntValue( "SELECT COUNT(*) FROM MemberPersons WHERE MemberID = @MemberID", connection, new DBParam( "MemberID", memberID ) ) == 1)
				memberName = Database.StringValue( "SELECT Name FROM MemberPersons WHERE MemberID = @MemberID", connection, new DBParam( "MemberID", memberID ) );

			// Get the status and category information for incident insertion
			Guid statusID, categoryID;
			GetIncidentStatusAndCategoryID( connection, out statusID, out categoryID );

			// Construct the incident for the order
			Database.SaveRecordToDB( "MemberContacts", incidentID, connection
				, new KeyValuePair<string,object>("Date", Database.UTCDate )
				, new KeyValuePair<string,object>("UserID", Guid.Empty )
				, new KeyValuePair<string,object>("MemberID", memberID ) 
				, new KeyValuePair<string,object>("ContactName", memberName )
				, new KeyValuePair<string,object>("ContactedBy", 5 )
				, new KeyValuePair<string,object>("Description", subject )
				, new KeyValuePair<string,object>("Notes", notes )
				, new KeyValuePair<string,object>("Duration", 0 )
				, new KeyValuePair<string,object>("Priority", 3 )
				, new KeyValuePair<string,object>("CategoryID", categoryID )
				, new KeyValuePair<string,object>("IncidentStatus", statusID )
				, new KeyValuePair<string, object>("EnteredBy", Guid.Empty )
				, new KeyValuePair<string,object>("FileNo", StringEx.Hash( incidentID ) ) 
				, new KeyValuePair<string,object>("Direction", 1 ) // Incoming
				);

			// If the order isn't already an incident parent, then we should pass this
			// notification along to the the member support desk for an incident
			if( Validation.Null( Database.Value( "SELECT ParentID FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) ) ) )
			{
				Database.SaveRecordToDB( "MemberOrders", orderID, connection, new KeyValuePair<string, object>( "ParentID", incidentID ) );
			}
		}

		/// <summary>
		/// Records a chargeback as an incident, with the same member lookup and ParentID rule as
		/// AssignIncidentForOrder.
		/// </summary>
		void AssignIncidentForChargeBack(Guid orderID, string googleOrderNumber, decimal latestChargeBackAmount, decimal latestPromotionalChargebackAmount, decimal totalAmountChargedBack)
		{
			// Create a new id for the incident
			Guid incidentID = Guid.NewGuid();

			// Create the note
			string notes = "Google just notified that a charge back occurred for Order Number: ";
			StringEx.Append( ref notes, "Order Number: " + ConvertEx.ToString( Database.Value( "SELECT (OrderNoPrefix + CAST(OrderNo AS NVARCHAR(40))) FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) ) ), "<br/>" );
			StringEx.Append( ref notes, "Google Order Number: " + googleOrderNumber, "<br/>" );
			StringEx.Append( ref notes, "Latest Chargeback Amount: " + latestChargeBackAmount, "<br/>");
			StringEx.Append( ref notes, "Latest Promotional Chargeback Amount: " + latestPromotionalChargebackAmount, "<br/>");
			StringEx.Append( ref notes, "Total Chargeback for the Order: " + totalAmountChargedBack, "<br/>");
			
			// Get the member who the order is for
			Guid memberID = (Guid)Database.Value( "SELECT MemberID FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) );
			string memberName = "New";
			if( Database.IntValue( "SELECT COUNT(*) FROM MemberPersons WHERE MemberID = @MemberID", connection, new DBParam( "MemberID", memberID ) ) == 1)
				memberName = Database.StringValue( "SELECT Name FROM MemberPersons WHERE MemberID = @MemberID", connection, new DBParam( "MemberID", memberID ) );

			// Get the status and category information for incident insertion
			Guid statusID, categoryID;
			GetIncidentStatusAndCategoryID( connection, out statusID, out categoryID );

			// Construct the incident for the order
			Database.SaveRecordToDB( "MemberContacts", incidentID, connection
				, new KeyValuePair<string,object>("Date", Database.UTCDate )
				, new KeyValuePair<string,object>("UserID", Guid.Empty )
				, new KeyValuePair<string,object>("MemberID", memberID ) 
				, new KeyValuePair<string,object>("ContactName", memberName )
				, new KeyValuePair<string,object>("ContactedBy", 5 )
				, new KeyValuePair<string,object>("Description", "Google Notification of Chargeback" )
				, new KeyValuePair<string,object>("Notes", notes )
				, new KeyValuePair<string,object>("Duration", 0 )
				, new KeyValuePair<string,object>("Priority", 3 )
				, new KeyValuePair<string,object>("CategoryID", categoryID )
				, new KeyValuePair<string,object>("IncidentStatus", statusID )
				, new KeyValuePair<string, object>("EnteredBy", Guid.Empty )
				, new KeyValuePair<string,object>("FileNo", StringEx.Hash( incidentID ) ) 
				, new KeyValuePair<string,object>("Direction", 1 ) // Incoming
				);

			// If the order isn't already an incident parent, then we should pass this
			// notification along to the the member support desk for an incident
			if( Validation.Null( Database.Value( "SELECT ParentID FROM MemberOrders WHERE ID = @OrderID", connection, new DBParam( "OrderID", orderID ) ) ) )
			{
				Database.SaveRecordToDB( "MemberOrders", orderID, connection, new KeyValuePair<string, object>( "ParentID", incidentID ) );
			}
		}

		void ReturnSuccess( HttpContext context, bool success, string serialNumber )
		{
			context.Response.StatusCode = 200;
			context.Response.StatusDescription = "OK";
			context.Response.ContentType = "application/xml;charset=UTF-8";
			context.Response.ContentEncoding = Encoding.UTF8;
			// The serial number from the request is echoed back as the acknowledgement.
			context.Response.Write( "<?xml version=\"1.0\" encoding=\"UTF-8\"?><notification-acknowledgment xmlns=\"http://checkout.google.com/schema/2\" serial-number=\"" + serialNumber + "\" />" );
			context.Response.Flush();
		}

		static XmlDocument LoadRequest( HttpContext context )
		{
			XmlDocument document = new XmlDocument();
			// With no resolver, no external DTDs or entities are fetched while parsing.
			document.XmlResolver = null;

			try
			{
				document.Load( context.Request.InputStream );
			}
			catch
			{
				// Any parse failure, including an empty body, becomes null, which the caller
				// answers with a 400.
				document = null;
			}

			return document;
		}

		static string GetRequestSerialNumber( XmlDocument document )
		{
			return XMLEx.NodeAttribute( document.DocumentElement, "serial-number" ) ?? String.Empty;
		}

		Guid? IsAuthorized( string authorizationHeader )
		{
			// The scheme match ignores case, and Substring(6) then skips "Basic ".
			if( Validation.Empty( authorizationHeader ) || !authorizationHeader.StartsWith( "Basic ", StringComparison.InvariantCultureIgnoreCase ) )
				return null;

			try
			{
				// The decoded credentials are split on ':', with the merchant ID first and the key
				// second. For example, "123:abc" gives ["123","abc"]. A key containing ':' is cut
				// at its first colon.
				string[] merchants = StringEx.DecodeString( authorizationHeader.Substring( 6 ).Trim() ).Split( ':' );
				if( merchants.Length < 2 )
					return null;

                    // Both settings must match on the same payment service, and that service must
                    // belong to the website's division.
                    object paymentServiceID = Database.Value("SELECT TOP 1 PaymentServices.ID FROM PaymentServices\r\nWHERE EXISTS( SELECT ID FROM PaymentServiceSettings WHERE PaymentServiceSettings.PaymentServiceID = PaymentServices.ID AND PaymentServiceSettings.Name = 'GoogleCheckout.MerchantID' AND PaymentServiceSettings.Value = @MerchantID ) AND\r\nEXISTS( SELECT ID FROM PaymentServiceSettings WHERE PaymentServiceSettings.PaymentServiceID = PaymentServices.ID AND PaymentServiceSettings.Name = 'GoogleCheckout.MerchantKey' AND PaymentServiceSettings.Value = @MerchantKey ) AND\r\nPaymentServices.CompanyDivisionID = @CompanyDivisionID", connection, new DBParam("MerchantID", merchants[0]), new DBParam("MerchantKey", merchants[1]), new DBParam("CompanyDivisionID", _defaultDivisionID));
                    if (Validation.Null(paymentServiceID))
					return null;

				return (Guid)paymentServiceID;				
			}
			catch
			{
				// Any failure, such as an undecodable header or a non-Guid ID, is treated as
				// unauthorized.
				return null;
			}
		}

		static Guid? GetOrderIDForCheckout( XmlDocument document, XmlNamespaceManager nsmgr )
		{
			// The order ID comes from the merchant-private-data sent with the cart. A missing,
			// malformed or empty Guid yields null.
			XmlNode node = document.DocumentElement.SelectSingleNode( "gc:shopping-cart/gc:merchant-private-data/gc:orderID", nsmgr );
			Guid? orderID = null;

			if( !Validation.Null( node ) )
			{
				try
				{
					orderID = new Guid( XMLEx.GetNodeInnerText( node, Guid.Empty.ToString() ) );
					if( orderID == Guid.Empty )
						orderID = null;
				}
				catch
				{
				}
			}

			return orderID;
		}

		void GetIncidentStatusAndCategoryID( IDbConnection connection, out Guid statusID, out Guid categoryID )
		{
			Guid configuredStatusID;
			// A configured status ID in the app settings takes precedence. Its category is read
			// from IncidentStatuses, and the cast throws if that status row is missing.
			if( Guid.TryParse( ConvertEx.ToStringEx( System.Web.Configuration.WebConfigurationManager.AppSettings[ "GoogleCheckoutIncidentStatusID" ] ), out configuredStatusID ) )
			{
				statusID = configuredStatusID;
				categoryID = (Guid)Database.Value( "SELECT CategoryID FROM IncidentStatuses WHERE ID = @StatusID", connection, new DBParam( "StatusID", configuredStatusID ) );
			}
			else
			{

				// Setup as empties..
				Guid categoryiD = Guid.Empty;
				Guid incidentsStatusID = Guid.Empty;

				// Figure out which category and status ID to use from the CompanyDivisionWebSites table.
				using( IDataReader reader = Database.DataReader( "SELECT TOP 1 ISNULL(w.SupportCategoryID, '00000000-0000-0000-0000-000000000000') AS SupportCategoryID, ISNULL(ISNULL(w.SupportStatusID, i.ID), '00000000-0000-0000-0000-000000000000') as SupportStatusID FROM CompanyDivisionWebSites w LEFT OUTER JOIN IncidentStatuses i ON w.SupportCategoryID = i.CategoryID WHERE w.ID = @WebsiteID ORDER BY i.isDefault DESC"
					, connection, new DBParam( "WebsiteID", ApplicationSettings.WebSiteID ) ) )
				{
					if( reader.Read() )
					{
						categoryiD = (Guid)reader[ "SupportCategoryID" ];
						incidentsStatusID = (Guid)reader[ "SupportStatusID" ];
					}
				}

				// Map to the return status id parameter
				statusID = incidentsStatusID;
				categoryID = categoryiD;
			}
		}

		#region IHttpHandler Members

		/// <summary>
		/// Returning false makes ASP.NET create a new instance per request, which the per-request
		/// fields above rely on.
		/// </summary>
		public bool IsReusable
		{
			get
			{
				return false;
			}
		}

		#endregion

	}
}

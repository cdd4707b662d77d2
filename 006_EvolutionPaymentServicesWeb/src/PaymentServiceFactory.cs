using System;
using System.Data;
using System.Web;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Collections.Generic;

using Caltanex;
using Caltanex.Text;

using Evolution.API;

namespace Evolution.PaymentServices.Web 
{
	/// <summary>
	/// .NET Exception type for payment processing exceptions.
	/// </summary>
	public class PaymentException : Exception
	{
		public PaymentException() : base() {}
		public PaymentException( string message ) : base( message ) {}
		public PaymentException( string message, Exception innerException ) : base ( message, innerException ) {}
		/// <summary>
		/// Serialization constructor, so the exception can be rebuilt from serialized data.
		/// </summary>
		public PaymentException( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context ) : base( info, context ) {}
	}
	
	/// <summary>
	/// Factory class for creating PaymentService instances. Includes helpers to search Context Cache to prevent
	/// unnecessary looping.
	/// </summary>
	public static class PaymentServiceFactory
	{
		/// <summary>
		/// Creates a new instance of a PaymentService instance based on the passed paymentTypeId.
		/// Initializes its configuration as well. Uses reflection to lookup service type and then finds the type in the loaded 
		/// AppDomain. 
		/// </summary>
		/// <param name="paymentTypeId">Payment type whose service implementation to create.</param>
		/// <param name="companyDivisionID">Company division the payment type account belongs to.</param>
		/// <returns>Instance of concrete PaymentService object.</returns>
		public static PaymentService CreatePaymentService( Guid paymentTypeId, Guid companyDivisionID )
		{
			PaymentService service = null;
			
			using( IDbConnection conn = ApplicationSettings.Connection )
			{
				// ServiceObjectType is expected as "TypeName, AssemblyName" (see
				// FindTypeFromLoadedAssemblies).
				string serviceType = Database.StringValue(@"select PaymentServices.ServiceObjectType as ObjectType from PaymentServices 
inner join PaymentTypeAccounts on PaymentTypeAccounts.PaymentServiceID = PaymentServices.ID
where PaymentTypeAccounts.PaymentTypeID='" + paymentTypeId.ToString() + "' and PaymentTypeAccounts.CompanyDivisionID='" + companyDivisionID + "'", conn );
				if( !Validation.Empty( serviceType ) )
				{
					try
					{
						// Any exception in this block, including a type that cannot be found, goes
						// to debug output and returns null. A type that is not a PaymentService
						// also yields null, through the "as" cast.
						Type serviceObjType = FindTypeFromLoadedAssemblies(serviceType);
						
						if( serviceObjType == null )
							throw new PaymentException("Could not find the payment service type in the current AppDomain to create the service.");
						
						//create service instance
						service = Activator.CreateInstance( serviceObjType ) as PaymentService;
						if( service != null )
						{
							int mapType = Database.IntValue( "PaymentTypes", "MapType", paymentTypeId, conn );
							
							// Map types 0 through OtherCreditCard need a service that accepts
							// cards. Those above Amex through Other need checking support. A value
							// in both ranges is checked only as a card, and values outside both
							// pass unchecked.
							if( mapType >= 0 && mapType <= (int)PaymentMapTypes.OtherCreditCard)
							{
								if( !service.AcceptsCreditCard ) service = null;
							}
							else if( mapType > (int)PaymentMapTypes.Amex && mapType <= (int)PaymentMapTypes.Other )
							{
								if( !service.AcceptsChecking ) service = null;
							}
						}

						if( service != null )
						{
							// The service ID is read again for the same payment type and division.
							// If it is empty, the service is returned without
							// InitializeConfiguration.
							object id = Database.Value("select PaymentServiceID from PaymentTypeAccounts where PaymentTypeID='" + paymentTypeId + 
							                           "' and CompanyDivisionID='" + companyDivisionID + "'", conn);
							if( !Validation.Empty( id ) )
							{
								service.InitializeConfiguration( (Guid)id );
							}
						}
					}
					catch( Exception x )
					{
						System.Diagnostics.Debug.WriteLine( x.ToString() );
						service = null;
					}
				}
			}			

			return service;
		}
		
		/// <summary>
		/// Resolves the service through one account ID in a single query and returns null when the
		/// account has no service or no object type. Exceptions reach the caller rather than being
		/// turned into null.
		/// </summary>
		public static PaymentService CreatePaymentService( Guid paymentTypeAccountID, CallatorContainer dataContext )
		{			
			var serviceInfo = (from pta in dataContext.PaymentTypeAccountSet
			                   where pta.ID == paymentTypeAccountID && pta.PaymentServiceID.HasValue
			                   select new 
			                   {
			                   	ServiceObjectType = pta.PaymentService.ServiceObjectType,
			                   	MapType = pta.PaymentType.MapType,
			                   	PaymentServiceID = pta.PaymentServiceID
			                   }).FirstOrDefault();
			if( serviceInfo == null || Validation.Empty( serviceInfo.ServiceObjectType ) ) return null;
			
			PaymentService service = null;
			
			try
			{
				Type serviceObjType = FindTypeFromLoadedAssemblies( serviceInfo.ServiceObjectType );
				
				if( serviceObjType == null )
					throw new PaymentException("Could not find the payment service type in the current AppDomain to create the service.");
				
				//create service instance
				service = Activator.CreateInstance( serviceObjType ) as PaymentService;
				if( service != null )
				{
					if( ConvertEx.ToInt(serviceInfo.MapType) >= 0 && ConvertEx.ToInt(serviceInfo.MapType) <= (int)PaymentMapTypes.OtherCreditCard)
					{
						if( !service.AcceptsCreditCard ) service = null;
					}
					else if( ConvertEx.ToInt(serviceInfo.MapType) > (int)PaymentMapTypes.Amex && ConvertEx.ToInt(serviceInfo.MapType) <= (int)PaymentMapTypes.Other )
					{
						if( !service.AcceptsChecking ) service = null;
					}
				}

				if( service != null )
				{
					if( serviceInfo.PaymentServiceID.HasValue )
					{
						service.InitializeConfiguration( serviceInfo.PaymentServiceID.Value );
					}
				}
				
				return service;
			}
			catch( Exception )
			{
				throw;
			}
		}
		
		private const string AssemblyLookupCacheKey = "AssemblyLookupCacheKey";
		
		/// <summary>
		/// Retrieves a hashed list of the current assemblies loaded in the App Domain from the 
		/// Context Cache. 
		/// </summary>
		private static Dictionary<string, Assembly> GetCurrentAssemblies()
		{
			// The name-to-assembly map lives in the ASP.NET cache with a one-hour sliding
			// expiration. An assembly loaded after the map was built is not found until the entry
			// expires.
			Dictionary<string, Assembly> assemblies = HttpContext.Current.Cache.Get( PaymentServiceFactory.AssemblyLookupCacheKey ) as Dictionary<string, Assembly>;
			if(assemblies == null)
			{
				assemblies = new Dictionary<string, Assembly>();
				
				foreach(Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
				{
					// Only the first assembly seen for each simple name is kept, so later
					// assemblies with the same name are not reachable.
					if( !assemblies.ContainsKey(asm.GetName().Name) )
					{
						assemblies.Add(asm.GetName().Name, asm);
					}
				}
				
				// Cache.Add keeps an entry another request added first, so concurrent builds do
				// not overwrite each other.
				HttpContext.Current.Cache.Add( PaymentServiceFactory.AssemblyLookupCacheKey, assemblies, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(1, 0, 0), System.Web.Caching.CacheItemPriority.Normal, null );
			}
			return assemblies;
		}
		
		/// <summary>
		/// Searches Context Cache store for Type in the appdomain that matches the passed Object Type string.
		/// </summary>
		private static Type FindTypeFromLoadedAssemblies( string serviceType )
		{
			Type serviceObjType = null;
			
			// Expects "Namespace.Type, Assembly"; parts after the second, such as version, are
			// ignored. A string without a comma throws IndexOutOfRangeException.
			string[] assemblyNameWithObject = serviceType.Split(new char[]{','});
			
		    Assembly assemblyRef = null;
		    
		    GetCurrentAssemblies().TryGetValue(assemblyNameWithObject[1].Trim(), out assemblyRef);
			
		    if( assemblyRef != null )
		    {
		    	// With throwOnError and ignoreCase true, a type missing from a found assembly
		    	// throws instead of returning null. The name matches regardless of case.
		    	serviceObjType = assemblyRef.GetType(assemblyNameWithObject[0].Trim(), true, true);
		    	
		        return serviceObjType;
		    }
		    
		    return null;
		}
	}
}

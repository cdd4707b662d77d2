using System;

namespace Callator.Enterprise.Web
{
	/// <summary>
	/// What a visitor's session holds beyond the session itself, kept in the cache under the
	/// session ID: the order that ShoppingCart.CreateOrder made and whether it still waits for
	/// checkout to finish.
	/// </summary>
	[Serializable]
	public class SessionVariables
	{
		public Guid OrderID { get; set; }
		public bool OrderPending { get; set; }
	}
}

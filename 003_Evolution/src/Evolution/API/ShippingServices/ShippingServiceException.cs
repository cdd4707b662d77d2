/*
 * Base exception for shipping service failures, able to carry the name of the service involved; it
 * is marked serializable and has the standard serialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Evolution.API.ShippingServices
{
	/// <summary>
	/// Summary description for ShippingServiceException
	/// </summary>
	[Serializable]
    public class ShippingServiceException : Exception
    {
        /// <summary>
        /// Defaults to empty, so ServiceName is not null after the parameterless constructor.
        /// </summary>
        private string _serviceName = string.Empty;
        public ShippingServiceException()
        {
        }

        public ShippingServiceException(string serviceName, string message)
            : base(message) 
        {
            _serviceName = serviceName;
        }

        public ShippingServiceException(string serviceName, string message, Exception innerException)
            : base(message, innerException) 
        {
            _serviceName = serviceName;
        }

        public ShippingServiceException(SerializationInfo info, StreamingContext Context)
            : base(info, Context) { }

        public string ServiceName
        {
            get
            {
                return _serviceName;
            }
            set
            {
                _serviceName = value;
            }
        }
    }
}

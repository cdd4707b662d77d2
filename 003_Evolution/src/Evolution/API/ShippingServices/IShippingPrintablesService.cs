using System;
using System.Collections.Generic;

using Evolution.API.ShippingServices.Shipments;

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// A carrier that can supply labels and other printable documents, keyed by document id.
    /// </summary>
    public interface IShippingPrintablesService : IShippingService
    {
        /// <summary>
        /// retrieves the shipping service's implementation of ILabelProvider.
        /// </summary>
        ILabelProvider ProvideLabelProvider();
        /// <summary>
        /// Tells whether labels are available from ProvideLabelProvider.
        /// </summary>
        Boolean ProvidesShippingLabels { get; }

        /// <summary>
        /// Returns dictionary of document ids and their description.
        /// </summary>
        Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments();

        /// <summary>
        /// Returns dictionary of document ids and their type for supplied sender and destination countries.
        /// This method overload is to be used to figure out printable documents based on details of a
        /// shipping schedule relative to the sender and destination countries.
        /// </summary>
        Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments(string senderCountry, string destinationCountry);
    }
}

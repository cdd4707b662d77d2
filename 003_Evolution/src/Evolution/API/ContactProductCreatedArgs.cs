using System;

using Caltanex;

namespace Evolution.API
{
    /// <summary>
    /// Event arguments when a new contact product has been created by the invoice items
    /// </summary>
    public class ContactProductCreatedArgs : EventArgs
    {
        // Properties
        private ContactProduct _ContactProduct;
        private InvoiceDetail _InvoiceDetail;

        public ContactProductCreatedArgs(ContactProduct contactProduct, InvoiceDetail invoiceDetail)
        {
            // Both values are set once here through private setters, so handlers see a fixed pair
            // and cannot swap the product or the invoice line it came from.
            this.ContactProduct = contactProduct;
            this.InvoiceDetail = invoiceDetail;
        }

        /// <summary>
        /// Gets or sets the new contact product
        /// </summary>
        public ContactProduct ContactProduct
        {
            get { return _ContactProduct; }
            private set { _ContactProduct = value; }
        }

        /// <summary>
        /// Gets or sets the invoice detail
        /// </summary>
        public InvoiceDetail InvoiceDetail
        {
            get { return _InvoiceDetail; }
            private set { _InvoiceDetail = value; }
        }
    }
}

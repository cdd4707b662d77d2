using System.Collections.Generic;
using Evolution.API;

namespace Evolution.PaymentServices.Web
{
    /// <summary>
    /// Defines methods for a generic payment processor
    /// </summary>
    public interface IPaymentProcessor
    {
        /// <summary>
        /// Gets the payment processor type
        /// </summary>
        PaymentProcessorType PaymentProcessorType { get; }

        /// <summary>
        /// Processes a payment for an order
        /// </summary>
        /// <param name="order">The order for which to process payment</param>
        /// <param name="responseSummary">The payment response summary</param>
        /// <param name="paymentWasCaptured">Flag indicating whether payment was already capture and therefore should not be captured again</param>
        /// <returns>True if the result was processed; otherwise false</returns>
        bool ProcessPayment(Order order, PaymentResponse responseSummary, bool? paymentWasCaptured);

        /// <summary>
        /// Processes a payment for an Invoice
        /// </summary>
        /// <param name="invoice">The invoice for which to process payment</param>
        /// <param name="responseSummary">The payment response summary</param>
        /// <returns>True if the result was processed; otherwise false</returns>
        bool ProcessPayment(Invoice invoice, PaymentResponse responseSummary);
        
        /// <summary>
        /// Gets the error messages, if any, that occurred while processing order on insertion into the database
        /// </summary>
        List<string> ErrorMessages { get; }

        /// <summary>
        /// Gets whether the processor had problems
        /// </summary>
        bool HasErrors { get; }

        /// <summary>
        /// Determines whether a the result of a request on an order has already been processed
        /// </summary>
        /// <param name="order">The order for the result</param>
        /// <returns>True if the result was already processed; otherwise false.</returns>
        bool AlreadyBeenProcessed(Order order);

        /// <summary>
        /// Determines whether a the result of a request on an order has already been processed
        /// </summary>
        /// <param name="invoice">The order for the result</param>
        /// <returns>True if the result was already processed; otherwise false.</returns>
        bool AlreadyBeenProcessed(Invoice invoice);

        /// <summary>
        /// Gets or sets the URL to where the payment response should be returned when a payment was successful
        /// </summary>
        string SuccessUrl { get; set; }

        /// <summary>
        /// Gets or sets the URL to where the payment response should be returned when a payment fails
        /// </summary>
        string FailureUrl { get; set; }
    }

    /// <summary>
    /// Defines possible payment processor types
    /// </summary>
    public enum PaymentProcessorType
    {
        /// <summary>
        /// The processor processes payments for orders
        /// </summary>
        Order,

        /// <summary>
        /// The processor processes payments for invoices
        /// </summary>
        Invoice
    }
}

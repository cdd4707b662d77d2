// Stand-in for WSE 3.0's Microsoft.Web.Services3.SoapContext and its OperationState: what the
// filters of one message know besides the envelope (the WS-Addressing headers, and state that the
// request's filters leave for the reply's).
using System;
using System.Collections.Generic;
using Microsoft.Web.Services3.Addressing;

namespace Microsoft.Web.Services3
{
    public class SoapContext
    {
        readonly OperationState _operationState;
        readonly AddressingHeaders _addressing;

        internal SoapContext(SoapEnvelope envelope, OperationState operationState)
        {
            _operationState = operationState ?? new OperationState();
            _addressing = new AddressingHeaders(envelope);
        }

        public OperationState OperationState { get { return _operationState; } }

        public AddressingHeaders Addressing { get { return _addressing; } }
    }

    /// <summary>
    /// State kept across the request and the reply of one operation, one value per type.
    /// </summary>
    public class OperationState
    {
        readonly Dictionary<Type, object> _values = new Dictionary<Type, object>();

        public T Get<T>()
        {
            object value;
            return _values.TryGetValue(typeof(T), out value) ? (T)value : default(T);
        }

        public void Set<T>(T value)
        {
            _values[typeof(T)] = value;
        }
    }
}

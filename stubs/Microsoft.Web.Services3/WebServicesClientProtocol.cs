// Stand-in for WSE 3.0's Microsoft.Web.Services3.WebServicesClientProtocol (and its
// ResponseProcessingException): a SoapHttpClientProtocol whose messages pass through a policy. The
// envelope the proxy writes gets WS-Addressing Action, MessageID and To headers and then the
// client output filters of the policy's assertions, in their order, before it is sent; the reply
// passes the client input filters in the reverse order before the proxy reads it. A filter that
// rejects the reply ends the call with a ResponseProcessingException. Messages go as plain text XML
// (RequireMtom is kept but MTOM encoding is not done).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3
{
    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        Policy _policy;

        public bool RequireMtom { get; set; }

        public void SetPolicy(Policy policy)
        {
            _policy = policy;
        }

        /// <summary>
        /// The token for assertions that hold none of their own; the policies here (UsernameAssertion)
        /// carry their own, so nothing reads it.
        /// </summary>
        public void SetClientCredential<TSecurityToken>(TSecurityToken clientToken) where TSecurityToken : SecurityToken
        {
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            return new PolicyWebRequest(base.GetWebRequest(uri), this);
        }

        /// <summary>
        /// Sends the envelope the proxy wrote through the output filters and reads the reply back
        /// through the input filters.
        /// </summary>
        internal WebResponse Exchange(WebRequest request, byte[] body)
        {
            OperationState state = new OperationState();
            FilterCreationContext context = new FilterCreationContext();
            SoapEnvelope envelope = new SoapEnvelope(state);
            envelope.Load(new MemoryStream(body));
            string action = request.Headers["SOAPAction"];
            if (action != null) envelope.Context.Addressing.SetValue("Action", action.Trim('"'));
            envelope.Context.Addressing.SetValue("MessageID", "uuid:" + Guid.NewGuid().ToString("D"));
            envelope.Context.Addressing.SetValue("To", request.RequestUri.ToString());
            if (_policy != null)
                foreach (PolicyAssertion assertion in _policy.Assertions)
                {
                    SoapFilter filter = assertion.CreateClientOutputFilter(context);
                    if (filter != null) filter.ProcessMessage(envelope);
                }

            byte[] sent = SoapXml.Serialize(envelope);
            request.ContentLength = sent.Length;
            using (Stream stream = request.GetRequestStream())
                stream.Write(sent, 0, sent.Length);

            WebResponse response;
            try
            {
                response = request.GetResponse();
            }
            catch (WebException e)
            {
                // A SOAP fault comes with status 500; anything else is the transport's error.
                HttpWebResponse faulted = e.Response as HttpWebResponse;
                if (faulted == null || faulted.StatusCode != HttpStatusCode.InternalServerError) throw;
                response = faulted;
            }

            byte[] received;
            string contentType = response.ContentType;
            WebHeaderCollection headers = response.Headers;
            Uri responseUri = response.ResponseUri;
            using (response)
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                received = buffer.ToArray();
            }

            SoapEnvelope reply = new SoapEnvelope(state);
            try
            {
                reply.Load(new MemoryStream(received));
            }
            catch (XmlException)
            {
                reply = null; // not a SOAP message: the proxy reports it
            }
            if (reply != null && reply.Body != null && !IsFault(reply) && _policy != null)
            {
                try
                {
                    foreach (PolicyAssertion assertion in _policy.Assertions.Reverse())
                    {
                        SoapFilter filter = assertion.CreateClientInputFilter(context);
                        if (filter != null) filter.ProcessMessage(reply);
                    }
                }
                catch (Exception e)
                {
                    throw new ResponseProcessingException("The response message was rejected: " + e.Message, e);
                }
                received = SoapXml.Serialize(reply);
                contentType = contentType.Split(';')[0] + "; charset=utf-8";
            }
            return new BufferedWebResponse(headers, responseUri, contentType, received);
        }

        static bool IsFault(SoapEnvelope envelope)
        {
            XmlElement first = envelope.Body.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            return first != null && first.LocalName == "Fault" && first.NamespaceURI == envelope.EnvelopeNamespace;
        }

        /// <summary>
        /// The proxy's request: what the proxy writes is kept until it asks for the response, then
        /// handed to Exchange.
        /// </summary>
        sealed class PolicyWebRequest : WebRequest
        {
            readonly WebRequest _inner;
            readonly WebServicesClientProtocol _client;
            MemoryStream _body = new MemoryStream();

            public PolicyWebRequest(WebRequest inner, WebServicesClientProtocol client)
            {
                _inner = inner;
                _client = client;
            }

            public override string Method { get { return _inner.Method; } set { _inner.Method = value; } }
            public override string ContentType { get { return _inner.ContentType; } set { _inner.ContentType = value; } }
            public override long ContentLength { get { return _inner.ContentLength; } set { } }
            public override WebHeaderCollection Headers { get { return _inner.Headers; } set { _inner.Headers = value; } }
            public override Uri RequestUri { get { return _inner.RequestUri; } }
            public override int Timeout { get { return _inner.Timeout; } set { _inner.Timeout = value; } }
            public override ICredentials Credentials { get { return _inner.Credentials; } set { _inner.Credentials = value; } }
            public override bool PreAuthenticate { get { return _inner.PreAuthenticate; } set { _inner.PreAuthenticate = value; } }
            public override IWebProxy Proxy { get { return _inner.Proxy; } set { _inner.Proxy = value; } }

            public override Stream GetRequestStream()
            {
                return _body = new MemoryStream();
            }

            public override WebResponse GetResponse()
            {
                return _client.Exchange(_inner, _body.ToArray());
            }

            public override void Abort()
            {
                _inner.Abort();
            }
        }

        sealed class BufferedWebResponse : WebResponse
        {
            readonly byte[] _body;
            readonly string _contentType;
            readonly WebHeaderCollection _headers;
            readonly Uri _responseUri;

            public BufferedWebResponse(WebHeaderCollection headers, Uri responseUri, string contentType, byte[] body)
            {
                _body = body;
                _contentType = contentType;
                _headers = headers;
                _responseUri = responseUri;
            }

            public override string ContentType { get { return _contentType; } set { } }
            public override long ContentLength { get { return _body.Length; } set { } }
            public override WebHeaderCollection Headers { get { return _headers; } }
            public override Uri ResponseUri { get { return _responseUri; } }

            public override Stream GetResponseStream()
            {
                return new MemoryStream(_body, false);
            }

            public override void Close()
            {
            }
        }
    }

    /// <summary>
    /// A reply that the policy's input filters rejected; InnerException is the filter's error.
    /// </summary>
    public class ResponseProcessingException : Exception
    {
        public ResponseProcessingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

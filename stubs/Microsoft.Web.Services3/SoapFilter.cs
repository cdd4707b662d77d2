// Stand-in for WSE 3.0's Microsoft.Web.Services3.SoapFilter and SoapFilterResult: one step of the
// message pipeline that reads or rewrites a SOAP envelope.
namespace Microsoft.Web.Services3
{
    public enum SoapFilterResult
    {
        Continue
    }

    public abstract class SoapFilter
    {
        public abstract SoapFilterResult ProcessMessage(SoapEnvelope envelope);
    }
}

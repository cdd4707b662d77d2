/*
 * Three values marking something as secure, insecure, or ignored.
 */
namespace Callator.Enterprise.Web.SSL.Configuration {
    public enum SecurityType {
        Secure,
        Insecure,
        Ignore
    }
}

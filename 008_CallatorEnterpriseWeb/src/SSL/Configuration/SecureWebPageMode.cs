/*
 * Four mode values: on, remote only, local only, or off.
 */
namespace Callator.Enterprise.Web.SSL.Configuration {
    public enum SecureWebPageMode {
        On,
        RemoteOnly,
        LocalOnly,
        Off
    }
}

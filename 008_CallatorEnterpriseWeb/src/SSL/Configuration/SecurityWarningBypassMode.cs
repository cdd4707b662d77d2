/*
 * Three values: always bypass, bypass only with a query parameter, or never.
 */
namespace Callator.Enterprise.Web.SSL.Configuration {
    public enum SecurityWarningBypassMode {
        AlwaysBypass,
        BypassWithQueryParam,
        NeverBypass
    }
}

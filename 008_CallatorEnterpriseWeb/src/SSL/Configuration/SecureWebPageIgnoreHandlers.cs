/*
 * Three values: built-in handlers, handlers with standard extensions, or none.
 */
namespace Callator.Enterprise.Web.SSL.Configuration {
    public enum SecureWebPageIgnoreHandlers {
        BuiltIn,
        WithStandardExtensions,
        None
    }
}

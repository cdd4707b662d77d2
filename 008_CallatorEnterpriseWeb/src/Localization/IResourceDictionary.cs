/*
 * Extends the non-generic dictionary with two ways to build a resource key and a persistability
 * flag.
 */
using System.Collections;

namespace Callator.Enterprise.Web.Localization {
    internal interface IResourceDictionary : IDictionary {
        string CreateResourceKey(object obj);

        string CreateResourceKey(string key);
        
        bool Persistable {
            get;
    
        }
    }
}

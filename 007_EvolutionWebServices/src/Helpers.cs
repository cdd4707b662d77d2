/*
 * Prepares a generated WSE client proxy for use: registers the login's key, attaches a policy with
 * BZip2 compression at maximum level and a username assertion, and sets credentials, cookies,
 * timeout and MTOM before returning the same instance.
 */
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;

using Microsoft.Web.Services3.Security.Tokens;

namespace Evolution.Web.Services
{
    public static class Helpers
    {
        public static T CreateWebService<T>(T WebService, string Login, string Password)
            where T : WebServicesClientProtocol
        {
            //Register key for WebService
            var usernameAssertion = new UsernameAssertion(Login, Caltanex.Text.StringEx.Hash(Password));
            ClientTokenManager.AddKey(Login, Password);

            //Create input and output filter, "policy"
            var compressionAssertion = new CompressionAssertion(CompressionMode.BZip2, CompressionLevel.Maximum, 128);
            // The policy starts empty and gets the compression assertion first, then the username
            // assertion.
            var policy = new Policy(new PolicyAssertion[] { });
            policy.Assertions.Add(compressionAssertion);
            policy.Assertions.Add(usernameAssertion);

            WebService.SetPolicy(policy);
            WebService.SetClientCredential<UsernameToken>(usernameAssertion.Token);
            WebService.CookieContainer = new System.Net.CookieContainer();
            // 30 * 60 * 1000 gives 1,800,000 milliseconds.
            WebService.Timeout = 30 * 60 * 1000; //max timeout of 30 minutes
            WebService.RequireMtom = true;
            return WebService;
        }
    }
}

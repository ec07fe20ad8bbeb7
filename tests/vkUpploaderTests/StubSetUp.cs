using System;
using System.Net;
using System.Reflection;
using NUnit.Framework;
using vkUpploaderLib;
using VkApiStub;

namespace vkUpploaderTests
{
    /// <summary>
    /// Starts the API stand-in on the port of the tests' ApiAddress and signs in at its authorize
    /// address as a browser would, reading the redirect with AuthHelper's own parser.
    /// </summary>
    [SetUpFixture]
    public class StubSetUp
    {
        private ApiStub _stub;

        [OneTimeSetUp]
        public void StartStubAndSignIn()
        {
            _stub = new ApiStub(new Uri(AuthHelper.ApiAddress).Port, "1", new[] { "Cats" });
            _stub.Start();

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(AuthHelper.AuthUrl);
            request.AllowAutoRedirect = false;
            using (WebResponse response = request.GetResponse())
                Assert.IsFalse(IsError(response.Headers["Location"]));
        }

        [OneTimeTearDown]
        public void StopStub()
        {
            _stub.Stop();
        }

        internal static bool IsError(string redirectUrl)
        {
            MethodInfo isError = typeof(AuthHelper).GetMethod("IsError", BindingFlags.NonPublic | BindingFlags.Static);
            return (bool)isError.Invoke(null, new object[] { redirectUrl });
        }
    }
}

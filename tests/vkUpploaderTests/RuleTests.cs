/*
 * Builds library objects straight from literal strings and XML, so these tests need neither the
 * stub nor a sign-in.
 */
using System.Xml.Linq;
using NUnit.Framework;
using vkUpploaderLib;
using vkUpploaderLib.Exceptions;
using vkUpploaderLib.Objects;

namespace vkUpploaderTests
{
    /// <summary>
    /// The rules that the features rest on: error codes, the largest link and the query string.
    /// </summary>
    [TestFixture]
    public class RuleTests
    {
        [Test]
        public void VkExceptionKeepsOnlyKnownNumericCodes()
        {
            Assert.AreEqual(VkExceptionsEnum.Authorization, new VkException("m", "5").Code);
            // "100" is a well-formed number that the enum does not map, and "five" does not parse;
            // both give the enum value 0.
            Assert.AreEqual((VkExceptionsEnum)0, new VkException("m", "100").Code);
            Assert.AreEqual((VkExceptionsEnum)0, new VkException("m", "five").Code);
        }

        [Test]
        public void BiggestSrcTakesTheLargestLinkGiven()
        {
            Photo all = new Photo(XElement.Parse("<photo><pid>1</pid><aid>2</aid><src>s</src><src_big>b</src_big><src_xbig>x</src_xbig><src_xxbig>xx</src_xxbig><src_small>t</src_small></photo>"));
            Photo some = new Photo(XElement.Parse("<photo><pid>1</pid><aid>2</aid><src>s</src><src_big>b</src_big><src_small>t</src_small></photo>"));
            // src_xxbig wins when it is present. Without xbig and xxbig, src_big is chosen over
            // src and src_small.
            Assert.AreEqual("xx", all.BiggestSrc);
            Assert.AreEqual("b", some.BiggestSrc);
        }

        [Test]
        public void ParametersJoinWithoutATrailingAmpersandAndEmptyIsNull()
        {
            ParametersCollection parameters = new ParametersCollection();
            // An empty collection gives null, not an empty string.
            Assert.IsNull(parameters.ToString());
            parameters.Add("aid", "5");
            parameters.Add("gid", "7");
            Assert.AreEqual("aid=5&gid=7", parameters.ToString());
        }
    }
}

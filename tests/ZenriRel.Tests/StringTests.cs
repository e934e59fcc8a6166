using melrorio;
using Xunit;

namespace ZenriRel.Tests
{
    public class StringTests
    {
        [Fact]
        public void WildcardMatchTakesStarsAndCommaLists()
        {
            Assert.True(xx_String.WildcardMatch("Catalog/Acme", "Catalog/*"));
            Assert.True(xx_String.WildcardMatch("Acme", "*me"));
            Assert.False(xx_String.WildcardMatch("Setup", "Catalog/*"));
            Assert.True(xx_String.WildcardMatch("1999", "1998,1999"));
        }
    }
}

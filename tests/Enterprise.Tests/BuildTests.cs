using Xunit;

namespace Enterprise.Tests
{
    public class BuildTests
    {
        [Fact]
        public void CaltanexLoads()
        {
            Assert.Equal("Caltanex", typeof(Caltanex.Text.NaturalComparer).Assembly.GetName().Name);
        }
    }
}

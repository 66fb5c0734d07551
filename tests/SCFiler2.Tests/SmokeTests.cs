using Xunit;
namespace SCFiler2.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void OptionEnumHasThumbnail()
        {
            Assert.Equal("Thumbnail", SCFiler2.ViewInterface.ViewMode.Thumbnail.ToString());
        }
    }
}

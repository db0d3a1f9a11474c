using GalvoNor.Drawing.Properties;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class MessagesTests
    {
        [Fact]
        public void ResourcesAndSettingsHaveTheirValues()
        {
            Assert.Equal("No camera.", Resources.NoCamera);
            Assert.Equal(-32, Settings.Default.InitialContrastOffset);
        }
    }
}

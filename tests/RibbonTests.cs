using Xunit;

namespace dravevio.Tests
{
    public class RibbonTests : AddInTest
    {
        [Fact]
        public void CheckOpensThePaneAndPostsCheck()
        {
            loader.Click("button_check");

            Assert.True(Pane<UserControl1>().Visible);
            Assert.True(Ribbon("button_viewOff").Visible);
            Assert.False(Ribbon("button_viewOn").Visible);
            Assert.Contains("{\"Message\":\"check\"", Shows<UserControl1>());
        }
    }
}

using RetailSale;
using Tests.Support;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoginOpensTheSaleScreen()
        {
            Ui.Reset();
            frmMain main = Session.OpenMain();
            Assert.NotNull(main);
            Assert.Equal("和平路药店", BzModule.user.StoreName);
            Assert.Empty(Ui.Messages);
            Session.Close();
        }
    }
}

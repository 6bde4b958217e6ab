using System.Windows.Forms;
using Pin.WinForm;
using Tests.Support;
using Xunit;

namespace Tests
{
    public class UiHarnessTests
    {
        [Fact]
        public void MessageBoxIsRecordedAndAnswered()
        {
            Ui.Reset();
            Ui.Answer(DialogResult.Cancel);
            bool ok = Ui.Run(() => BzMsg.ShowAsk("继续吗"));
            Assert.False(ok);
            Assert.Contains("继续吗", Ui.Messages);
        }
    }
}

using System.Windows.Forms;
using Xunit;

namespace Dups_Sharp.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithResultsHiddenAndStartDisabled()
        {
            using (App app = new App())
            {
                Assert.Equal("Dups Sharp", Ui.Run(() => app.Form.Text));
                Assert.False(app.ResultsShown);
                Assert.False(Ui.Run(() => app.Get<Button>("btn_Start").Enabled));
            }
        }
    }
}

/*
 * Checks that starting the app shows the five tabs in a fixed order, the search button and the
 * default Remote Trigger rate.
 */
using System.Windows.Forms;
using Xunit;

namespace AR_Tool.Tests
{
    public class StartTests
    {
        [Fact]
        public void Main_OpensWindowWithFiveTabsAndSearch()
        {
            using (App app = new App())
            {
                string[] tabs = app.Run(() =>
                {
                    TabControl tc = app.C<TabControl>("tabControl1");
                    string[] t = new string[tc.TabPages.Count];
                    for (int i = 0; i < t.Length; i++)
                        t[i] = tc.TabPages[i].Text;
                    return t;
                });
                // Other tests select tabs by index (1 for SD), so this order is relied on.
                Assert.Equal(new[] { "Trigger Mode", "SD", "Download List", "Remote Trigger", "System Log" }, tabs);
                Assert.True(app.Run(() => app.C<Button>("Usearch_BTN").Visible));
                Assert.Equal("1000", app.Run(() => app.C<ComboBox>("ETHSRATE_CB").Text));
            }
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace XmlEditer.Tests
{
    public class StartTests : IDisposable
    {
        public void Dispose()
        {
            Ui.CloseAll();
        }

        [Fact]
        public void StartOpensMainWindowAndFirstDataWindow()
        {
            Ui.Run(() => { SettingsData.InitData(); SettingsData.BootWindow = true; });
            var main = Ui.StartMain();
            Ui.Run(() =>
            {
                Assert.True(main.Visible);
                var window = Assert.Single(Ui.DataWindows(main));
                Assert.Equal("NewFile-1", window.Text);
                Assert.Equal(200, Ui.Field<XmlGridView>(window, "XgvViewer").ColumnCount);
            });
        }
    }
}

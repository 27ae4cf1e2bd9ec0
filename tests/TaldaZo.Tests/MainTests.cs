/*
 * Starts the whole program through App and checks it from outside. It must sit in the tray, answer
 * HTTP on the configured port, stop serving and hide its icon on exit, and open at most one
 * settings window.
 */
using System.Linq;
using System.Net;
using System.Windows.Forms;
using TaldaZo.View;
using Xunit;

namespace TaldaZo.Tests
{
    public class MainTests
    {
        [Fact]
        public void StartsInTheTrayServesTheLocalPortAndExits()
        {
            App.Clean();
            App app = new App();
            NotifyIcon icon = App.Field<NotifyIcon>(app.Main, "notifyIcon");
            Assert.True(icon.Visible);
            App.WaitFor(() => !app.Main.Visible);
            // An unknown path must get 404, which shows the listener is up.
            WebException missing = Assert.Throws<WebException>(() => App.Get("/"));
            Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)missing.Response).StatusCode);
            Assert.True(app.Exit());
            Assert.False(icon.Visible);
            // After exit nothing listens on the port, so the connection itself fails.
            Assert.Equal(WebExceptionStatus.ConnectFailure, Assert.Throws<WebException>(() => App.Get("/")).Status);
        }

        [Fact]
        public void SettingsMenuKeepsOneWindow()
        {
            App.Clean();
            using (App app = new App()) {
                app.Click("tsmi_set");
                Frm_Set first = App.OpenForm<Frm_Set>();
                app.Click("tsmi_set");
                Assert.Same(first, Application.OpenForms.OfType<Frm_Set>().Single());
            }
        }
    }
}

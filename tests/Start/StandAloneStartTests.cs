/*
 * Starts the program in stand-alone mode, with the scenario URL passed as the "independent"
 * parameter and no signed-in user. One test serves a one-board scenario from a local HTTP
 * listener. It checks that the main view loads that board and hides the parts the stand-alone
 * player does not use. The other test points at a loopback port with nothing listening and waits
 * for the load-error notice.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using QuestNotesCommon.Utility;
using questnotesWebSite;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using Xunit;

namespace QuestNotes.Tests.Start
{
    public class StandAloneStartTests
    {
        /// <summary>
        /// The text that the load-error notice carries as its MessageContent.
        /// </summary>
        const string LoadError = "クエストファイルが読み込めません。ホームポイントに戻りますか？";

        /// <summary>The stand-alone player has no signed-in user (UserDataManager is internal: reached by name), as in a new process.</summary>
        static void NoSignedInUser()
        {
            AppRunner.Set("User", null);
            AppRunner.Set("UserId", null);
        }

        [Fact]
        public void IndependentStartShowsMainViewAndLoadsTheScenario()
        {
            var scenario = new ScenarioData { Id = "scenario1", EntryBoardId = "board:1" };
            scenario.BoardDataList.Add(new BoardData { Id = "board:1", Name = "Entrance", Size = new Point(3, 2) });

            // Disposing the server closes the listener, which ends its serving thread.
            using (var server = new ScenarioServer(SerializeUtility.Serialize(scenario)))
            {
                NoSignedInUser();
                var app = AppRunner.Start(("independent", server.Url));

                var view = Assert.IsType<MainViewControl>(app.RootVisual);
                var map = (MapViewControl)view.FindName("map1");
                Assert.True(AppRunner.RunUntil(() => map.BoardData != null && map.BoardData.Name == "Entrance"));
                // The 6 matches the board's 3 by 2 size.
                Assert.Equal(6, ((Grid)map.FindName("gridMap")).Children.Count);
                foreach (var name in new[] { "imageBackgroundPaper", "imageLogo", "imageBackground", "actionShortcutControl1", "helpTextControl1", "stackPanelUtilityMenu" })
                    Assert.Equal(Visibility.Collapsed, ((UIElement)view.FindName(name)).Visibility);
            }
        }

        [Fact]
        public void UnreachableScenarioUrlShowsTheLoadError()
        {
            NoSignedInUser();
            int before = WindowManager.Windows.OfType<NotifyChildWindow>().Count(w => w.MessageContent == LoadError);

            // The port was free a moment ago and has no listener now, so the download fails.
            AppRunner.Start(("independent", "http://127.0.0.1:" + FreePort() + "/scenario.xml"));

            Assert.True(AppRunner.RunUntil(() => WindowManager.Windows.OfType<NotifyChildWindow>().Count(w => w.MessageContent == LoadError) > before));
        }

        static int FreePort()
        {
            // Port 0 lets the system choose a free port, which is read back and then released.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Serves one file on the loopback address, at a free port.</summary>
        sealed class ScenarioServer : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            readonly byte[] body;
            public string Url { get; }

            public ScenarioServer(string content)
            {
                body = Encoding.UTF8.GetBytes(content);
                int port = FreePort();
                Url = "http://127.0.0.1:" + port + "/scenario.xml";
                // HttpListener prefixes must end with a slash, and every path under this prefix
                // gets the same body.
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                // A background thread does not keep the test process alive.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            void Serve()
            {
                // Closing the listener makes the blocked GetContext throw, and the catches end the
                // loop quietly.
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException) { }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            }

            public void Dispose() { listener.Close(); }
        }
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AR_Tool.Tests
{
    /// <summary>Search, network setting, connection, its watch and the clock; the System Log and the tab switch.</summary>
    public class ConnectionTests
    {
        /// <summary>
        /// Returns every cell of grid row r as text, with an empty cell as "", so a whole row can
        /// be compared to one array.
        /// </summary>
        static string[] Row(App app, int r)
        {
            return app.Run(() => app.C<DataGridView>("USearch_DGV").Rows[r].Cells.Cast<DataGridViewCell>().Select(c => (c.Value ?? "").ToString()).ToArray());
        }

        static void PickLo(App app)
        {
            app.Run(() => { ComboBox cb = app.C<ComboBox>("EthInterface_CB"); cb.SelectedIndex = cb.FindString("lo "); });
        }

        /// <summary>
        /// Writes a private instance field of Form1 on the UI thread; the value is boxed as an int,
        /// so only an int field can take it.
        /// </summary>
        static void Set(App app, string field, int value)
        {
            app.Run(() => typeof(Form1).GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(app.Form, value));
        }

        static int Rows(App app) { return app.Run(() => app.C<DataGridView>("USearch_DGV").Rows.Count); }

        [Fact]
        public void Search_ShowsRecord_NoInterfaceOrNoAnswerSaySo()
        {
            using (App app = new App())
            {
                // No interface is picked yet, so the search stops at once with a box whose caption
                // and text make up this message.
                app.Click("Usearch_BTN");
                Assert.Equal("Search: Please select a network interface !!", app.LastMessage);
                PickLo(app);
                app.Click("Usearch_BTN");
                // This search finishes later, and the first message is still in Messages, so the
                // wait is for a second one.
                Assert.True(app.WaitFor(() => app.Messages.Count == 2, 5));
                Assert.Equal("Search: No module found !!", app.LastMessage);
                Assert.Equal(0, Rows(app));
            }
            // a new App: under Mono only the first UI thread of the process gets RunWorkerCompleted,
            // so a later App's worker stays IsBusy after its first run
            string sd = Path.Combine(Path.GetTempPath(), "ar_sd_" + Guid.NewGuid().ToString("N"));
            using (var dev = new ArDevice.Device("--name", "AR-0042", "--alias", "Lab", "--ip", "127.0.0.5", "--gateway", "127.0.0.254", "--mac", "02:0A:0B:0C:0D:0E", "--sd", sd))
            using (App app = new App())
            {
                dev.Start();
                PickLo(app);
                app.Click("Usearch_BTN");
                // Waiting for the button as well as the row makes sure the search has finished
                // before the row and Messages are read.
                Assert.True(app.WaitFor(() => Rows(app) == 1 && app.C<Button>("Usearch_BTN").Enabled, 5));
                Assert.Equal(new[] { "AR-0042", "Lab", "127.0.0.5", "255.0.0.0", "127.0.0.254", "02:0A:0B:0C:0D:0E" }, Row(app, 0));
                // A search that finds a module shows no box.
                Assert.Empty(app.Messages);
            }
        }

        [Fact]
        public void NoRowSelected_NetworkSettingAndConnectSaySo()
        {
            using (App app = new App())
            {
                app.Click("UNET_BTN");
                Assert.Equal("Network Setting: Please select a module !!", app.LastMessage);
                app.Click("Conn_BTN");
                Assert.Equal("Connection Error: Please select a module !!", app.LastMessage);
                Assert.False(app.F<bool>("IsModuleConnOK"));
            }
        }

        [Fact]
        public void NetworkSetting_SendsDialogValues_RowShowsAnswer()
        {
            using (var dev = App.Module())
            using (App app = new App())
            {
                PickLo(app);
                app.Click("Usearch_BTN");
                Assert.True(app.WaitFor(() => Rows(app) == 1, 5));
                // Dialog is called on every 100 ms tick while NetworkSetting is open; filled makes
                // the boxes get filled and OK clicked only once.
                bool filled = false;
                app.Dialog = f =>
                {
                    if (!(f is NetworkSetting)) return false;
                    if (filled) return true; // the Range boxes below are answered while it waits
                    filled = true;
                    f.Controls.Find("Alias_TB", true)[0].Text = "Bench";
                    // pasted text that is too long or not digits is out of range, not a crash
                    f.Controls.Find("IP_3_TB", true)[0].Text = "12345678901";
                    f.Controls.Find("MK_4_TB", true)[0].Text = "1x";
                    f.Controls.Find("IP_4_TB", true)[0].Text = "9";
                    f.Controls.Find("GW_4_TB", true)[0].Text = "254";
                    ((Button)f.Controls.Find("OK_BTN", true)[0]).PerformClick();
                    return true;
                };
                app.Click("UNET_BTN");
                // Only the in-range entries take effect: alias, last IP octet 9 and last gateway
                // octet 254; the rejected third IP octet and mask end as 0 and 255.0.0.0.
                Assert.Equal(new[] { "AR-0001", "Bench", "127.0.0.9", "255.0.0.0", "127.0.0.254", "00:11:22:33:44:55" }, Row(app, 0));
                Assert.Equal("127.0.0.9", dev.Ip.ToString());
                Assert.Equal("Bench", dev.Alias);
                // One Range box for each rejected entry, the 11-digit text and "1x"; these boxes
                // have an empty caption, hence the leading colon.
                Assert.Equal(new[] { ": Range: 0~255", ": Range: 0~255" }, app.Messages);
            }
        }

        [Fact]
        public void Connect_ReadsStatusAndEnablesCommands()
        {
            using (var dev = App.Module())
            using (App app = new App())
            {
                // Commands stay disabled until a connection is made.
                Assert.False(app.Run(() => app.C<Button>("GetRTC_BTN").Enabled));
                app.Connect();
                Assert.Equal(new[] { "1.00", "Idle", "3.02 V" }, app.Run(() => new[] { app.C<Label>("FWVER_LB").Text, app.C<Label>("STATUS_LB").Text, app.C<Label>("RTCBATT_LB").Text }));
                Assert.Equal(Color.Lime, app.Run(() => app.C<PictureBox>("RTCBATT_PB").BackColor));
                Assert.Equal(Color.Lime, app.Run(() => app.C<PictureBox>("SDCARD_PB").BackColor));
                Assert.True(app.Run(() => app.C<Button>("GetRTC_BTN").Enabled && app.C<Button>("DisConn_BTN").Enabled && !app.C<Button>("Conn_BTN").Enabled));
            }
        }

        [Fact]
        public void Disconnect_ClearsStatus_DoubleClickConnectsAgain()
        {
            using (var dev = App.Module())
            using (App app = new App())
            {
                app.Connect();
                app.Click("DisConn_BTN");
                // Disconnect must undo all of Connect: the flag, the TCP socket kept in tcpsock,
                // the labels, the lights and the command buttons.
                Assert.False(app.F<bool>("IsModuleConnOK"));
                Assert.False(app.F<System.Net.Sockets.Socket>("tcpsock").Connected);
                Assert.Equal("-", app.Run(() => app.C<Label>("FWVER_LB").Text));
                Assert.Equal(SystemColors.Control, app.Run(() => app.C<PictureBox>("SDCARD_PB").BackColor));
                Assert.False(app.Run(() => app.C<Button>("RTC_BTN").Enabled));
                app.Call("USearch_DGV_CellContentDoubleClick", app.C<DataGridView>("USearch_DGV"), new DataGridViewCellEventArgs(0, 0));
                Assert.True(app.F<bool>("IsModuleConnOK"));
                Assert.Equal("Idle", app.Run(() => app.C<Label>("STATUS_LB").Text));
            }
        }

        [Fact]
        public void Connect_Refused_ShowsErrorAndStaysDisconnected()
        {
            using (App app = new App())
            {
                using (var dev = App.Module())
                {
                    PickLo(app);
                    app.Click("Usearch_BTN");
                    Assert.True(app.WaitFor(() => Rows(app) == 1, 5));
                }
                app.Click("Conn_BTN");
                // StartsWith, as the message goes on after this text.
                Assert.StartsWith("Connection Error: Can not connect to the module !!", app.LastMessage);
                Assert.False(app.F<bool>("IsModuleConnOK"));
                // A failed connect leaves the buttons as they were before connecting.
                Assert.True(app.Run(() => app.C<Button>("Conn_BTN").Enabled && !app.C<Button>("DisConn_BTN").Enabled));
            }
        }

        [Fact]
        public void Watch_ReconnectsToModule_ThenBreaksWhenItIsGone()
        {
            using (App app = new App())
            {
                var dev = App.Module();
                app.Connect();
                // the module restarts: the failed check reconnects to it
                dev.Stop();
                dev = App.Module();
                // Setting this private counter to 6 brings the connection check due without
                // waiting for the clock.
                Set(app, "timer2_1s", 6);
                Assert.True(app.WaitFor(() => app.F<int>("ConnErrCnt") == 1, 5));
                Assert.True(app.F<bool>("IsModuleConnOK"));
                Assert.True(app.Run(() => app.C<Button>("DisConn_BTN").Enabled));
                // the module is gone: a refused reconnect keeps the watch on until the sixth failure
                dev.Stop();
                // Starting the error count at 4 leaves it one short, so this refused reconnect
                // takes it to 5 without a box.
                Set(app, "ConnErrCnt", 4);
                Set(app, "timer2_1s", 6);
                Assert.True(app.WaitFor(() => app.F<int>("ConnErrCnt") == 5, 5));
                Assert.Empty(app.Messages);
                // The next failure comes on the counter's own time, hence the 12 second wait, and
                // breaks the connection with this box.
                Assert.True(app.WaitFor(() => app.Messages.Count > 0, 12));
                Assert.Equal("Connection Error: Connection Break !!", app.LastMessage);
                Assert.False(app.F<bool>("IsModuleConnOK"));
                // After the break the tabs and Connect are usable again.
                Assert.True(app.Run(() => app.C<TabControl>("tabControl1").Enabled && app.C<Button>("Conn_BTN").Enabled));
            }
        }

        [Fact]
        public void Clock_SetToPcTime_ReadShowsIt()
        {
            using (var dev = App.Module())
            using (App app = new App())
            {
                app.Connect();
                byte[] old = System.Text.Encoding.ASCII.GetBytes("2001/02/03 04:05:06");
                // Calls the private cmd_send_recv directly with this command and the date text as
                // payload, so the first clock read shows a known past time.
                app.Call("cmd_send_recv", false, (ushort)0xA003, (ushort)0, old, old.Length, new byte[64], 0);
                app.Click("GetRTC_BTN");
                Assert.StartsWith("Module Clock: 2001/02/03 04:05:0", app.LastMessage);
                app.Click("RTC_BTN");
                Assert.EndsWith(" : command ok", app.LastMessage);
                app.Click("GetRTC_BTN");
                // Substring(14) skips "Module Clock: ", so only the date and time are parsed.
                DateTime t = DateTime.ParseExact(app.LastMessage.Substring(14), "yyyy/MM/dd HH:mm:ss", null);
                // RTC_BTN set the module to the PC's time; the range allows for the round trip and
                // for fractions of a second being dropped.
                Assert.InRange((DateTime.Now - t).TotalSeconds, -2, 3);
            }
        }

        /// <summary>
        /// Each row of the log list as its time text and its event text.
        /// </summary>
        static string[][] Log(App app)
        {
            return app.Run(() => app.C<ListView>("Log_listView").Items.Cast<ListViewItem>().Select(i => new[] { i.Text, i.SubItems[1].Text }).ToArray());
        }

        [Fact]
        public void SysLog_ListsModuleEventsInOrder_NotConnectedSaysSo()
        {
            using (var dev = App.Module())
            using (App app = new App())
            {
                // Tab 4 is the System Log tab; without a connection its button only shows this
                // box.
                app.Click("LOGUP_BTN", 4);
                Assert.Equal("System Log: Please connect to a module !!", app.LastMessage);
                app.Connect();
                // Setting the clock adds a third event to the module's log.
                app.Click("RTC_BTN");
                app.Click("LOGUP_BTN", 4);
                // The log is read after the click returns; the button and the tab control being
                // enabled again mark the read as done.
                Assert.True(app.WaitFor(() => Log(app).Length == 3 && app.C<Button>("LOGUP_BTN").Enabled && app.C<TabControl>("tabControl1").Enabled, 5));
                Assert.Equal(new[] { "Start AR-0001", "Connect from 127.0.0.1", "Clock set" }, Log(app).Select(l => l[1]));
                // The first column holds each event's time in this format.
                Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d$", Log(app)[2][0]);
            }
        }

        [Fact]
        public void TabSwitch_ReadsLogOnSysLogTabWhenConnected()
        {
            using (var dev = App.Module())
            using (App app = new App())
            {
                // Selecting the log tab while not connected must not show a box.
                app.Run(() => app.C<TabControl>("tabControl1").SelectedIndex = 4);
                app.Run(() => app.C<TabControl>("tabControl1").SelectedIndex = 1);
                Assert.Empty(app.Messages);
                app.Connect();
                // Connecting alone does not read the log.
                Assert.Empty(Log(app));
                app.Run(() => app.C<TabControl>("tabControl1").SelectedIndex = 4);
                // Selecting the tab while connected reads it: the start and connect events.
                Assert.True(app.WaitFor(() => Log(app).Length == 2, 5));
            }
        }
    }
}

using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AR_Tool.Tests
{
    public class RemoteTriggerTests
    {
        /// <summary>
        /// Index of the Remote Trigger tab in tabControl1.
        /// </summary>
        const int Tab = 3;

        static void Record(App app, int seconds, string rate)
        {
            app.Run(() =>
            {
                app.C<NumericUpDown>("ETHACQ_NUMUPDN").Value = seconds;
                // The rate is given as the item's text, such as "100".
                app.C<ComboBox>("ETHSRATE_CB").SelectedItem = rate;
            });
            app.Click("ETHACQ_BTN", Tab);
        }

        static bool Enabled(App app, string name) { return app.Run(() => app.C<Control>(name).Enabled); }
        static string Text(App app, string name) { return app.Run(() => app.C<Control>(name).Text); }

        [Fact]
        public void Record_NamesTheRecordingAndTimer2GivesTheTabBack()
        {
            using (ArDevice.Device dev = App.Module())
            using (App app = new App())
            {
                app.Connect();
                Record(app, 2, "100");
                ArDevice.Recording rec = Assert.Single(dev.Recordings);
                Assert.Equal(100, rec.Rate);
                Assert.Equal(2, rec.Seconds);
                // The label holds the recording's name, its start time as yyyyMMdd_HHmmss.
                DateTime name = DateTime.ParseExact(Text(app, "ETHFILENAME_1_LB"), "yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
                Assert.InRange((rec.Start - name).TotalSeconds, 0, 1);
                // There is no older recording yet.
                Assert.Equal("-", Text(app, "ETHFILENAME_2_LB"));
                // While it records, Record and the name boxes are locked and only Stop is enabled.
                Assert.False(Enabled(app, "ETHACQ_BTN"));
                Assert.False(Enabled(app, "ETHFILENAME_1_CKB"));
                Assert.True(Enabled(app, "ETHSTOP_BTN"));

                // A 2-second recording ends on its own, and the tab is enabled again within the
                // wait.
                Assert.True(app.WaitFor(() => app.C<Button>("ETHACQ_BTN").Enabled, 5));
                Assert.Equal("2", Text(app, "ETHACQ_LB"));
                Assert.False(app.F<bool>("IsEthTrig"));
                Assert.False(Enabled(app, "ETHSTOP_BTN"));
            }
        }

        [Fact]
        public void Stop_EndsTheRecordingAndGivesTheTabBack()
        {
            using (ArDevice.Device dev = App.Module())
            using (App app = new App())
            {
                app.Connect();
                // A 30-second recording is still running when Stop is clicked.
                Record(app, 30, "1000");
                Assert.True(dev.Recordings[0].Running);
                app.Click("ETHSTOP_BTN", Tab);
                Assert.False(dev.Recordings[0].Running);
                Assert.False(app.F<bool>("IsEthTrig"));
                Assert.True(Enabled(app, "ETHACQ_BTN"));
                Assert.True(Enabled(app, "ETHFILENAME_1_CKB"));
                Assert.False(Enabled(app, "ETHSTOP_BTN"));
                Assert.Empty(app.Messages);
            }
        }

        [Fact]
        public void Choose_DownloadOnlyWhileACheckedBoxHasARecording()
        {
            using (App app = new App())
            {
                // No module is needed: only the name labels and check boxes decide whether
                // Download is enabled.
                app.Run(() => app.C<Label>("ETHFILENAME_2_LB").Text = "20260101_000000");
                Action<string, bool> check = (box, on) => app.Run(() => app.C<CheckBox>(box).Checked = on);
                check("ETHFILENAME_1_CKB", true);
                // Box 1 is checked but its label still shows no name, so Download stays disabled.
                Assert.False(Enabled(app, "ETHDL_BTN"));
                check("ETHFILENAME_2_CKB", true);
                // Box 2 has a name, so checking it enables Download.
                Assert.True(Enabled(app, "ETHDL_BTN"));
                check("ETHFILENAME_2_CKB", false);
                Assert.False(Enabled(app, "ETHDL_BTN"));
            }
        }

        [Fact]
        public void Download_TwoRecordingsBecomeDocumentsOfTheirSamples()
        {
            // Documents go to AR-DATA and raw files to tmpfile under the program folder; finally
            // removes only what this test made there.
            string dir = System.Windows.Forms.Application.StartupPath;
            // Names are filled in only once both recordings are done, so finally skips the files
            // of a run that failed earlier.
            string[] names = new string[2];
            try
            {
                using (ArDevice.Device dev = App.Module())
                using (App app = new App())
                {
                    app.Connect();
                    Record(app, 3, "100");
                    // The second recording can start only once the first has ended and the button
                    // is back.
                    Assert.True(app.WaitFor(() => app.C<Button>("ETHACQ_BTN").Enabled, 6));
                    Record(app, 3, "200");
                    Assert.True(app.WaitFor(() => app.C<Button>("ETHACQ_BTN").Enabled, 6));
                    // The 100 Hz recording, being older, has moved down to the second label.
                    names[0] = Text(app, "ETHFILENAME_2_LB");
                    names[1] = Text(app, "ETHFILENAME_1_LB");
                    app.Run(() => { app.C<CheckBox>("ETHFILENAME_1_CKB").Checked = true; app.C<CheckBox>("ETHFILENAME_2_CKB").Checked = true; });
                    app.Click("ETHDL_BTN", Tab);
                    // The last message is shown if the wait fails.
                    Assert.True(app.WaitFor(() => app.C<Button>("ETHDL_BTN").Enabled, 20), app.LastMessage);
                    Assert.Empty(app.Messages);
                }
                for (int i = 0; i < 2; i++)
                {
                    int rate = 100 * (i + 1);
                    string[] lines = File.ReadAllLines(dir + "/AR-DATA/" + names[i] + ".txt");
                    // Two header lines, then one line per sample: 3 seconds at the rate, so 300
                    // sample lines at 100 Hz and 302 lines in all.
                    Assert.Equal(2 + 3 * rate, lines.Length);
                    // The first header line ends with the rate.
                    Assert.Equal("Rate\t" + rate, lines[0].Substring(lines[0].LastIndexOf("Rate")));
                    for (int r = 0; r < 3 * rate; r++)
                    {
                        string[] cells = lines[r + 2].Split('\t');
                        for (int c = 0; c < 3; c++)
                            Assert.Equal(ArDevice.Device.Sample(r, c, rate).ToString(), cells[c + 1]);
                    }
                }
            }
            finally
            {
                foreach (string name in names)
                    if (name != null)
                    {
                        File.Delete(dir + "/AR-DATA/" + name + ".txt");
                        File.Delete(dir + "/tmpfile/" + name + ".AR");
                    }
                // A folder is removed only when it is empty, so files from other runs are kept.
                foreach (string d in new[] { "/AR-DATA", "/tmpfile" })
                    if (Directory.Exists(dir + d) && Directory.GetFileSystemEntries(dir + d).Length == 0)
                        Directory.Delete(dir + d);
            }
        }

        [Fact]
        public void Errors_NotConnectedAndMissingRecordingShowMessages()
        {
            using (App app = new App())
            {
                // Without a connection Record shows a connection error box and starts nothing.
                Record(app, 3, "100");
                Assert.StartsWith("Connection Error", app.LastMessage);
                Assert.Equal("-", Text(app, "ETHFILENAME_1_LB"));
                Assert.False(app.Run(() => app.C<Button>("ETHSTOP_BTN").Enabled)); //no recording to stop

                using (ArDevice.Device dev = App.Module())
                {
                    app.Connect();
                    app.Run(() => { app.C<Label>("ETHFILENAME_3_LB").Text = "20260101_000000"; app.C<CheckBox>("ETHFILENAME_3_CKB").Checked = true; });
                    app.Click("ETHDL_BTN", Tab);
                    // The download fails with this box, and afterwards the tab's buttons are
                    // enabled again.
                    Assert.True(app.WaitFor(() => app.LastMessage.StartsWith("Remote Trigger: Download Error"), 10));
                    Assert.True(app.WaitFor(() => app.C<Button>("ETHDL_BTN").Enabled && app.C<Button>("ETHACQ_BTN").Enabled, 5));
                }
            }
        }
    }
}

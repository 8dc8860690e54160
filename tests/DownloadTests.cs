using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArDevice;
using Xunit;

namespace AR_Tool.Tests
{
    /// <summary>The module's card as "Remote Drive" on the SD tab, and the Download List tab, against the stand-in.</summary>
    public class DownloadTests : IDisposable
    {
        readonly Device dev = App.Module();
        readonly App app = new App();

        public DownloadTests()
        {
            Sd.Clean();
            app.Connect();
            // DriveSD_List runs after tab 1 is selected, so the Drive box lists the drives with
            // Remote Drive among them.
            app.Run(() => { app.C<TabControl>("tabControl1").SelectedIndex = 1; app.Call("DriveSD_List"); });
        }

        public void Dispose()
        {
            app.Dispose();
            dev.Dispose();
            Sd.Clean();
            Directory.Delete(dev.SdPath, true);
        }

        /// <summary>
        /// True while the worker that reads or changes the card is still running.
        /// </summary>
        bool Busy() { return app.F<System.ComponentModel.BackgroundWorker>("SD_LOG_Worker").IsBusy; }

        [Fact]
        public void RemoteDrive_ListedLast_TreeKeepsIndexesAndSizes()
        {
            ComboBox cb = app.C<ComboBox>("DriveSD_CB");
            // Remote Drive is the last entry of the Drive box.
            Assert.Equal("Remote Drive", app.Run(() => cb.Items[cb.Items.Count - 1].ToString()));
            Sd.Drive(app, "Remote Drive");
            Assert.Equal(new[] { "D0001", "D0002", "LOG" }, Sd.Texts(app, null));
            Assert.Equal(new[] { "A0002.AR (360016 bytes)" }, Sd.Texts(app, "D0002"));
            // Each file node's Tag is a string array; this is the one for SYSLOG.TXT, the first
            // file under LOG.
            Assert.Equal(new[] { "0003", "0001", "LOG", "SYSLOG.TXT", "159" }, app.Run(() => (string[])app.C<TreeView>("SDInfo_TreeV").Nodes["LOG"].Nodes[0].Tag));
            Assert.Equal("2048.00 MB", app.Run(() => app.C<Label>("Total_LB").Text));
            Assert.True(app.Run(() => app.C<Button>("FormatSD_BTN").Enabled && app.C<Button>("AutoDelSD_BTN").Enabled));
            //a tab switch refills the Drive box: the tree follows it, Download asks for files, Remote Drive lists again
            Sd.Check(app, "LOG");
            app.Run(() => { app.C<TabControl>("tabControl1").SelectedIndex = 2; app.C<TabControl>("tabControl1").SelectedIndex = 1; });
            Assert.Empty(Sd.Texts(app, null));
            app.Click("SDDL_BTN", 1);
            Assert.Equal("SD: Please select files !!", app.LastMessage);
            Sd.Drive(app, "Remote Drive");
            Assert.Equal(new[] { "D0001", "D0002", "LOG" }, Sd.Texts(app, null));
        }

        [Fact]
        public void Switches_EachClickFlipsOneOnTheModule()
        {
            Sd.Drive(app, "Remote Drive");
            app.Click("OverWriteSD_BTN", 1);
            Assert.True(dev.Overwrite && !dev.AutoDelete);
            app.Click("AutoDelSD_BTN", 1);
            app.Click("OverWriteSD_BTN", 1);
            // After one auto-delete click and a second overwrite click, overwrite is back off and
            // auto-delete is on.
            Assert.True(!dev.Overwrite && dev.AutoDelete && SD.AutoDelSD_SwitchStatus);
        }

        [Fact]
        public void Format_AsksThenEmptiesCardAndTree()
        {
            Sd.Drive(app, "Remote Drive");
            app.Click("FormatSD_BTN", 1);
            // The box is answered with Yes, so the card is empty before Click returns.
            Assert.StartsWith("Format SD: ", app.LastMessage);
            Assert.Empty(Directory.GetFileSystemEntries(dev.SdPath));
            // The tree is refilled afterwards, here with nothing; the wait ends once the worker is
            // idle and the Drive box is usable again.
            Assert.True(app.WaitFor(() => app.C<TreeView>("SDInfo_TreeV").Nodes.Count == 0 && app.C<ComboBox>("DriveSD_CB").Enabled && !Busy()));
        }

        [Fact]
        public void Delete_RemovesCheckedFilesOnModule_AndRefreshes()
        {
            Sd.Drive(app, "Remote Drive");
            Sd.Check(app, "LOG");
            app.Click("SDDEL_BTN", 1);
            // Only the checked LOG folder's file is deleted; D0001 stays.
            Assert.False(File.Exists(dev.SdPath + "/LOG/SYSLOG.TXT"));
            Assert.True(File.Exists(dev.SdPath + "/D0001/A0001.AR"));
            // After the refresh the tree holds D0001 and D0002.
            Assert.True(app.WaitFor(() => app.C<TreeView>("SDInfo_TreeV").Nodes.Count == 2 && app.C<ComboBox>("DriveSD_CB").Enabled && !Busy()));
        }

        [Fact]
        public void Download_ConvertsEachFile_ThenAutoDeletesItOnModule()
        {
            // A fixed start time lets the converted document be checked against known samples.
            DateTime t0 = new DateTime(2026, 1, 15, 9, 0, 0);
            // Removing D0002 leaves one data file and the log to download.
            Directory.Delete(dev.SdPath + "/D0002", true);
            File.WriteAllBytes(dev.SdPath + "/D0001/A0001.AR", Device.MakeArFile(100, 2, t0)); // 2 chunks
            string log = File.ReadAllText(dev.SdPath + "/LOG/SYSLOG.TXT");
            app.Run(() => app.C<TextBox>("PerFileCnt_TB").Text = "1"); // a part a chunk: parts are merged
            Sd.Drive(app, "Remote Drive");
            app.Click("AutoDelSD_BTN", 1);
            Sd.Check(app, "D0001", "LOG");
            app.Click("SDDL_BTN", 1);
            // The download first writes the checked files to DLIST.ini, with COUNT giving how
            // many.
            Assert.Equal(new[] { "[LIST]", "COUNT=2", "F000=0001,0001", "F001=0002,0001" }, File.ReadAllLines(Sd.Startup + "/DLIST.ini"));
            ListView lv = app.C<ListView>("SDDL_ListView");
            // The second file's status turning to Deleted marks the end; 40 seconds allows for
            // fetching, converting and deleting both.
            Assert.True(app.WaitFor(() => lv.Items.Count == 2 && lv.Items[1].SubItems[2].Text == "Deleted", 40));
            // The first row gives the file's number, its card path and size, and shows it deleted.
            Assert.Equal(new[] { "1", "D0001\\A0001.AR (1216 bytes)", "Deleted" }, app.Run(() => lv.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()));
            Sd.Docu(Sd.Dir("AR-DATA") + "A0001.txt", '\t', 100, 200, t0);
            // The log file is copied unchanged into AR-LOG.
            Assert.Equal(log, File.ReadAllText(Sd.Dir("AR-LOG") + "SYSLOG.TXT"));
            // With auto-delete on, no file is left on the card.
            Assert.Empty(Directory.GetFiles(dev.SdPath, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void Download_NoFileChecked_OrNotConnected_Message()
        {
            Sd.Drive(app, "Remote Drive");
            app.Click("SDDL_BTN", 1);
            Assert.Equal("SD: Please select files !!", app.LastMessage);
            Sd.Check(app, "LOG");
            // LOG stays checked, so only the missing connection can stop this download.
            app.Click("DisConn_BTN");
            app.Click("SDDL_BTN", 1);
            Assert.Equal("Connection Error: Module is not connected !!", app.LastMessage);
            // No list file is written when the download is refused.
            Assert.False(File.Exists(Sd.Startup + "/DLIST.ini"));
        }
    }
}

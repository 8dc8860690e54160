/*
 * Tests the SD tab against a temporary PC folder offered as a drive, and the AR-to-document
 * conversion. Each test instance builds a fresh folder with a D0001 directory and a LOG directory.
 * D0001 holds one full AR file and one 10-byte file, and LOG holds a text log; Dispose deletes the
 * folder. The static Sd helpers work the tab through App: Drive selects the folder and waits for
 * the listing to finish, Check ticks directory nodes, Texts reads node labels, and Docu checks a
 * converted document line by line.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ArDevice;
using Xunit;

namespace AR_Tool.Tests
{
    /// <summary>The SD tab on a drive of the PC (a temp folder given as the drive) and the conversion.</summary>
    public class SdTests : IDisposable
    {
        static readonly DateTime T0 = new DateTime(2026, 1, 15, 9, 0, 0);
        /// <summary>
        /// The trailing "/" lets every path below be built by plain string concatenation, and the
        /// GUID keeps each instance's folder apart from any earlier one.
        /// </summary>
        readonly string drive = Path.Combine(Path.GetTempPath(), "ar_pc_" + Guid.NewGuid().ToString("N")) + "/";

        public SdTests()
        {
            // Cleaning first means output left beside the executable by an earlier run cannot make
            // a File.Exists or ConvCnt assertion pass or fail.
            Sd.Clean();
            Directory.CreateDirectory(drive + "D0001");
            Directory.CreateDirectory(drive + "LOG");
            File.WriteAllBytes(drive + "D0001/A0001.AR", Device.MakeArFile(100, 2, T0));
            // This file is far shorter than a recording, and the conversion tests expect no
            // document from it.
            File.WriteAllBytes(drive + "D0001/A0002.AR", new byte[10]);
            File.WriteAllText(drive + "LOG/SYSLOG.TXT", "2026/01/15 09:00:00,Power on\r\n");
        }

        public void Dispose()
        {
            Sd.Clean();
            Directory.Delete(drive, true);
        }

        [Fact]
        public void PcDrive_ListedAsTree_DirectoryCheckChecksItsFiles()
        {
            using (App app = new App())
            {
                Sd.Drive(app, drive);
                // Root nodes are the directories in order; the file nodes below carry the name and
                // size in bytes.
                Assert.Equal(new[] { "D0001", "LOG" }, Sd.Texts(app, null));
                Assert.Equal(new[] { "A0001.AR (1216 bytes)", "A0002.AR (10 bytes)" }, Sd.Texts(app, "D0001"));
                Assert.EndsWith(" MB", app.Run(() => app.C<Label>("Total_LB").Text));
                Assert.False(app.Run(() => app.C<Button>("FormatSD_BTN").Enabled));
                Sd.Check(app, "D0001");
                // Checking a directory node counts every file beneath it, so the two files of
                // D0001 give "2".
                Assert.Equal("2", app.Run(() => app.C<Label>("SelFileCnt_LB").Text));
            }
        }

        [Fact]
        public void Convert_CheckedFiles_AllThreeFormats_TextCopiedToArLog()
        {
            using (App app = new App())
            {
                Sd.Drive(app, drive);
                // TXT is not touched here, so the .txt check below relies on it being ticked by
                // default.
                app.Run(() => { app.C<CheckBox>("SD_CSV_CKB").Checked = true; app.C<CheckBox>("SD_XLS_CKB").Checked = true; });
                Sd.Check(app, "D0001", "LOG");
                app.Click("SDDL_BTN", 1);
                // The count reaches only 1 because A0002.AR is too short to convert and the LOG
                // text file is copied, not converted.
                Assert.True(app.WaitFor(() => app.C<Button>("SDDL_BTN").Enabled && app.C<Label>("ConvFileCnt_LB").Text == "1"));
                foreach (string ext in new[] { ".txt", ".csv", ".xls" })
                    Sd.Docu(Sd.Dir("AR-DATA") + "A0001" + ext, ext == ".csv" ? ',' : '\t', 100, 200, T0);
                Assert.False(File.Exists(Sd.Dir("AR-DATA") + "A0002.txt"));
                // Text files from the card are copied unchanged into AR-LOG.
                Assert.Equal(File.ReadAllText(drive + "LOG/SYSLOG.TXT"), File.ReadAllText(Sd.Dir("AR-LOG") + "SYSLOG.TXT"));
            }
        }

        [Fact]
        public void Delete_AsksYesNo_DeletesCheckedFilesAndRefreshes()
        {
            using (App app = new App())
            {
                Sd.Drive(app, drive);
                Sd.Check(app, "LOG");
                // Answer sets what the app's yes/no question returns, so No must leave the file in
                // place.
                app.Answer = DialogResult.No;
                app.Click("SDDEL_BTN", 1);
                Assert.True(File.Exists(drive + "LOG/SYSLOG.TXT"));
                app.Answer = DialogResult.Yes;
                app.Click("SDDEL_BTN", 1);
                Assert.False(File.Exists(drive + "LOG/SYSLOG.TXT"));
                // After a Yes the tree is listed again; waiting for the drive box to be enabled
                // makes sure that listing has finished before the nodes are read.
                Assert.True(app.WaitFor(() => app.C<TreeView>("SDInfo_TreeV").Nodes.Count == 1 && app.C<ComboBox>("DriveSD_CB").Enabled));
                Assert.Equal(new[] { "D0001" }, Sd.Texts(app, null));
            }
        }

        [Fact]
        public void OpenFolder_CreatesArDataAndHandsItToProcessStart()
        {
            using (App app = new App())
            {
                // AR-DATA is created beside the executable even when it does not exist yet.
                app.Click("SDOP_BTN", 1);
                Assert.True(Directory.Exists(Sd.Dir("AR-DATA")));
                // Mono here has no opener for a folder: Process.Start throws, the button names the folder.
                Assert.Equal("Open Folder: Cannot find the specified file\r\n" + Sd.Startup + "\\AR-DATA", app.LastMessage);
                app.Click("ETHOP_BTN", 3); //the Remote Trigger tab opens the same folder
                // Exactly two messages, both equal, show that the Remote Trigger button reports
                // the same folder and nothing else is reported.
                Assert.Equal(new[] { app.Messages[0], app.Messages[0] }, app.Messages.ToArray());
            }
        }

        [Fact]
        public void Conversion_Rules_CheckedFormatsOnly_InvariantHeader_ShortFileSkipped()
        {
            using (App app = new App())
            {
                File.WriteAllBytes(drive + "B.AR", Device.MakeArFile(200, 1, T0));
                app.Run(() =>
                {
                    // German formatting writes decimals with a comma, so this checks that the
                    // header and time column stay invariant, which Docu compares with
                    // InvariantCulture.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    app.C<CheckBox>("SD_TXT_CKB").Checked = false;
                    app.C<CheckBox>("SD_CSV_CKB").Checked = true;
                    // ConverAR2Docu is called directly on the UI thread, bypassing the tab's
                    // worker.
                    app.Call("ConverAR2Docu", drive + "B.AR");
                    app.Call("ConverAR2Docu", drive + "D0001/A0002.AR");
                });
                Sd.Docu(Sd.Dir("AR-DATA") + "B.csv", ',', 200, 200, T0);
                // Only B.csv appears: TXT is unticked, XLS keeps its unticked default, and the
                // short file produces nothing.
                Assert.Equal(new[] { "B.csv" }, Directory.GetFiles(Sd.Dir("AR-DATA")).Select(Path.GetFileName));
                // The counter counts only the conversion that succeeded.
                Assert.Equal(1, SD.ConvCnt);
            }
        }
    }

    /// <summary>Helpers of the SD tab's tests.</summary>
    static class Sd
    {
        /// <summary>
        /// The program writes its output folders beside its executable, so every output path starts
        /// here.
        /// </summary>
        public static string Startup { get { return System.Windows.Forms.Application.StartupPath; } }

        public static string Dir(string name) { return Startup + "/" + name + "/"; }

        /// <summary>Removes what the program writes beside itself.</summary>
        public static void Clean()
        {
            foreach (string d in new[] { "AR-DATA", "AR-LOG", "tmpfile" })
                if (Directory.Exists(Dir(d)))
                    Directory.Delete(Dir(d), true);
            // File.Delete does not throw when the file is absent, so this needs no existence
            // check.
            File.Delete(Startup + "/DLIST.ini");
            // ConvCnt is static and outlives each App, so it must be reset between tests.
            SD.ConvCnt = 0;
        }

        /// <summary>Shows the SD tab, selects the drive (added when missing) and waits for its tree.</summary>
        public static void Drive(App app, string name)
        {
            app.Run(() =>
            {
                app.C<TabControl>("tabControl1").SelectedIndex = 1;
                ComboBox cb = app.C<ComboBox>("DriveSD_CB");
                if (cb.FindStringExact(name) < 0)
                    cb.Items.Add(name);
                // Selecting the entry is what starts the listing of the drive.
                cb.SelectedIndex = cb.FindStringExact(name);
            });
            // The drive box is expected to be disabled while listing; F reads the form's field, so
            // the worker is checked directly as well.
            Assert.True(app.WaitFor(() => app.C<ComboBox>("DriveSD_CB").Enabled && !app.F<System.ComponentModel.BackgroundWorker>("SD_LOG_Worker").IsBusy));
        }

        /// <summary>The texts of the directory nodes (dir null) or of a directory's file nodes.</summary>
        public static string[] Texts(App app, string dir)
        {
            return app.Run(() =>
            {
                TreeView tv = app.C<TreeView>("SDInfo_TreeV");
                // Nodes[dir] looks the node up by key and gives null for an unknown key, so
                // directory nodes must be keyed by their names.
                return (dir == null ? tv.Nodes : tv.Nodes[dir].Nodes).Cast<TreeNode>().Select(n => n.Text).ToArray();
            });
        }

        public static void Check(App app, params string[] dirs)
        {
            app.Run(() => { foreach (string d in dirs) app.C<TreeView>("SDInfo_TreeV").Nodes[d].Checked = true; });
        }

        /// <summary>Asserts a converted document: header, column line, then the stand-in's samples.</summary>
        public static void Docu(string file, char sep, int rate, int rows, DateTime start)
        {
            string[] lines = File.ReadAllLines(file);
            // Quoted slashes keep the date separator "/" whatever the current culture is.
            Assert.Equal(string.Join(sep.ToString(), "Start", start.ToString("yyyy'/'MM'/'dd HH:mm:ss"), "Rate", rate), lines[0]);
            Assert.Equal(string.Join(sep.ToString(), "Time(s)", "X", "Y", "Z"), lines[1]);
            // Exactly two header lines, then one line per sample, with nothing trailing.
            Assert.Equal(rows + 2, lines.Length);
            for (int r = 0; r < rows; r++)
                Assert.Equal(string.Join(sep.ToString(), ((double)r / rate).ToString(CultureInfo.InvariantCulture),
                    Device.Sample(r, 0, rate), Device.Sample(r, 1, rate), Device.Sample(r, 2, rate)), lines[r + 2]);
        }
    }
}

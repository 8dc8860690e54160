/*
 * Tests the Trigger Mode tab: editing the schedule grid, the enabling and limits of its options,
 * saving and loading the settings file, and writing settings to a connected module and reading
 * them back. Tab flattens the whole tab into one string so a state can be compared against Example
 * in one assertion, and SetExample builds that state through the UI.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AR_Tool.Tests
{
    public class TriggerModeTests
    {
        /// <summary>
        /// The state SetExample builds, which is also what the module returns before anything is
        /// written to it.
        /// </summary>
        const string Example = "2026/12/14 10:00:00,1000,30;2026/12/14 12:00:00,500,60|True,False|1000,30,1000,30,-10000,10000";

        /// <summary>The tab: rows | checks | push rate, seconds, threshold rate, seconds, low, up.</summary>
        static string Tab(App app)
        {
            // An empty grid gives an empty first section, so the string then starts with "|".
            return app.Run(() => string.Join(";", app.C<DataGridView>("SCH_DGV").Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))))
                + "|" + app.C<CheckBox>("SCH_CKB").Checked + "," + app.C<CheckBox>("THD_CKB").Checked + "|"
                + string.Join(",", new[] { "PUSHSRATE_CB", "PUSHACQ_NUMUPDN", "THDSRATE_CB", "THDACQ_NUMUPDN", "THD_LOW_NUMUPDN", "THD_UP_NUMUPDN" }.Select(n => app.C<Control>(n).Text)));
        }

        static void Input(App app, string start, string rate, int secs)
        {
            app.Run(() =>
            {
                app.C<DateTimePicker>("START_DTPICK").Value = DateTime.Parse(start);
                app.C<ComboBox>("SCHSRATE_CB").Text = rate;
                app.C<NumericUpDown>("SCHACQ_NUMUPDN").Value = secs;
            });
        }

        /// <summary>Fills the tab as PROTOCOL.md's example.</summary>
        static void SetExample(App app)
        {
            app.Run(() => app.C<CheckBox>("SCH_CKB").Checked = true);
            Input(app, "2026-12-14 10:00:00", "1000", 30);
            app.Click("SCHADD_BTN", 0);
            Input(app, "2026-12-14 12:00:00", "500", 60);
            app.Click("SCHADD_BTN", 0);
        }

        [Fact]
        public void Schedule_AddModifySelectBackDelete_NoRowChangesNothing()
        {
            using (App app = new App())
            {
                app.Run(() => app.C<CheckBox>("SCH_CKB").Checked = true);
                // With no rows, Modify and Delete must do nothing rather than fail.
                app.Click("SCHMOD_BTN", 0);
                app.Click("SCHDEL_BTN", 0);
                Assert.StartsWith("|", Tab(app));
                SetExample(app);
                Assert.Equal(Example, Tab(app));
                // Modify acts on the row holding the current cell.
                app.Run(() => app.C<DataGridView>("SCH_DGV").CurrentCell = app.C<DataGridView>("SCH_DGV").Rows[0].Cells[0]);
                Input(app, "2027-01-02 03:04:05", "2000", 90);
                app.Click("SCHMOD_BTN", 0);
                app.Run(() => app.C<DataGridView>("SCH_DGV").CurrentCell = app.C<DataGridView>("SCH_DGV").Rows[1].Cells[0]);
                // Selecting a row loads its values back into the three inputs.
                Assert.Equal("2026/12/14 12:00:00 500 60", app.Run(() => app.C<DateTimePicker>("START_DTPICK").Value.ToString("yyyy'/'MM'/'dd HH:mm:ss") + " " + app.C<ComboBox>("SCHSRATE_CB").Text + " " + app.C<NumericUpDown>("SCHACQ_NUMUPDN").Value));
                app.Click("SCHDEL_BTN", 0);
                Assert.StartsWith("2027/01/02 03:04:05,2000,90|", Tab(app));
            }
        }

        [Fact]
        public void Options_ChecksEnableTheirGroup_LowStaysAtOrBelowUp_DigitsOnly_EnterSelects()
        {
            using (App app = new App())
            {
                // Ticking and then unticking makes the schedule handler run with false, so the
                // disabled state is really set.
                app.Run(() => { app.C<CheckBox>("SCH_CKB").Checked = true; app.C<CheckBox>("SCH_CKB").Checked = false; app.C<CheckBox>("THD_CKB").Checked = true; });
                Assert.False(app.Run(() => app.C<Button>("SCHADD_BTN").Enabled || app.C<DateTimePicker>("START_DTPICK").Enabled || app.C<DataGridView>("SCH_DGV").Enabled));
                // The schedule check box itself stays enabled, and the push group does not depend
                // on either check.
                Assert.True(app.Run(() => app.C<CheckBox>("SCH_CKB").Enabled && app.C<NumericUpDown>("THD_LOW_NUMUPDN").Enabled && app.C<NumericUpDown>("PUSHACQ_NUMUPDN").Enabled));
                app.Run(() => app.C<CheckBox>("THD_CKB").Checked = false);
                Assert.False(app.Run(() => app.C<ComboBox>("THDSRATE_CB").Enabled || app.C<NumericUpDown>("THD_UP_NUMUPDN").Enabled));

                NumericUpDown low = app.C<NumericUpDown>("THD_LOW_NUMUPDN"), up = app.C<NumericUpDown>("THD_UP_NUMUPDN");
                // Raising low above up pulls up to the same value, 500.
                app.Run(() => { up.Value = 100; low.Value = 500; });
                Assert.Equal("500 500", app.Run(() => low.Value + " " + up.Value));
                // Lowering up below low pulls low down with it, so low never exceeds up.
                app.Run(() => up.Value = -200);
                Assert.Equal("-200 -200", app.Run(() => low.Value + " " + up.Value));

                foreach (string box in new[] { "PUSHACQ", "SCHACQ" })
                    Assert.Equal("False False True", string.Join(" ", new[] { '7', '\b', 'x' }.Select(ch =>
                    {
                        KeyPressEventArgs e = new KeyPressEventArgs(ch);
                        app.Call(box + "_NUMUPDN_KeyPress", app.C<NumericUpDown>(box + "_NUMUPDN"), e);
                        return e.Handled;
                    })));

                foreach (string box in new[] { "PUSHACQ", "SCHACQ", "THDACQ", "THD_LOW", "THD_UP" })
                {
                    TextBox text = app.Run(() => app.C<NumericUpDown>(box + "_NUMUPDN").Controls.OfType<TextBox>().First());
                    // Clearing the selection first means only the Enter handler can select the
                    // whole text.
                    app.Run(() => text.Select(0, 0));
                    app.Call(box + "_NUMUPDN_Enter", app.C<NumericUpDown>(box + "_NUMUPDN"), EventArgs.Empty);
                    Assert.True(app.Run(() => text.SelectionLength == text.Text.Length && text.Text.Length > 0), box);
                }
            }
        }

        [Fact]
        public void SettingsFile_SavedEditedByHandLoaded_OtherFileLeavesTab()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (App app = new App())
                {
                    SetExample(app);
                    app.Call("Save_TrigSetting", file);
                    // THRESHOLD is saved with ENABLE=0 because SetExample leaves its check box
                    // unticked.
                    Assert.Equal("[SCHEDULE]\nENABLE=1\nCOUNT=2\nS000=2026/12/14 10:00:00,1000,30\nS001=2026/12/14 12:00:00,500,60\n[PUSH]\nSRATE=1000\nACQ=30\n"
                        + "[THRESHOLD]\nENABLE=0\nSRATE=1000\nACQ=30\nLOW=-10000\nUP=10000\n", File.ReadAllText(file).Replace("\r\n", "\n"));
                    // "1000,30" appears only in S000, since the PUSH values sit under separate
                    // keys; COUNT=1 makes the loader ignore S001, and ENABLE=0 appears only under
                    // THRESHOLD.
                    File.WriteAllText(file, File.ReadAllText(file).Replace("COUNT=2", "COUNT=1").Replace("1000,30", "200,45").Replace("ENABLE=0", "ENABLE=1").Replace("LOW=-10000", "LOW=-300"));
                    // Clearing the grid makes the loaded row the only one, showing it came from
                    // the file.
                    app.Run(() => app.C<DataGridView>("SCH_DGV").Rows.Clear());
                    app.Call("Load_TrigSetting", file);
                    string edited = "2026/12/14 10:00:00,200,45|True,True|1000,30,1000,30,-300,10000";
                    Assert.Equal(edited, Tab(app));

                    // A file without these sections must leave the tab as it was.
                    File.WriteAllText(file, "[LIST]\r\nCOUNT=0\r\n");
                    app.Call("Load_TrigSetting", file);
                    Assert.Equal(edited, Tab(app));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ModuleSettings_WrittenThenReadBackTheSame_NotConnectedMessage()
        {
            // The module is declared first, so it is disposed after the app.
            using (ArDevice.Device dev = App.Module())
            using (App app = new App())
            {
                app.Click("SDEV_BTN", 0);
                app.Click("LDEV_BTN", 0);
                // Without a connection both buttons report the error and leave the tab untouched.
                Assert.Equal(2, app.Messages.Count(m => m == "Connection Error: Please connect to a module !!"));
                Assert.StartsWith("|", Tab(app));

                app.Connect();
                app.Click("LDEV_BTN", 0);
                Assert.Equal(Example, Tab(app));

                Input(app, "2027-03-04 05:06:07", "100", 120);
                app.Click("SCHADD_BTN", 0);
                app.Run(() => { app.C<CheckBox>("THD_CKB").Checked = true; app.C<ComboBox>("PUSHSRATE_CB").Text = "2000"; app.C<NumericUpDown>("THD_UP_NUMUPDN").Value = 700; });
                string sent = Tab(app);
                app.Click("SDEV_BTN", 0);
                Assert.Equal("Trigger Mode: Trigger settings written to the module.", app.LastMessage);

                // Resetting the changed values first shows that the read restores exactly what was
                // written.
                app.Run(() => { app.C<DataGridView>("SCH_DGV").Rows.Clear(); app.C<CheckBox>("THD_CKB").Checked = false; app.C<NumericUpDown>("THD_UP_NUMUPDN").Value = 10000; });
                app.Click("LDEV_BTN", 0);
                Assert.Equal(sent, Tab(app));
            }
        }
    }
}

/*
 * Drives each form as a user would, against the radio run by stubs/radio.py. Controls are reached
 * through their private fields and clicked with PerformClick. Results come from message boxes,
 * from the stub's printed "command -> reply" log, and from AT+EEPR reads over the same
 * SerialPortManager. Every test shares one RadioFixture through the "radio" collection, so the
 * tests run one at a time on a single link. Dialogs that load on worker threads are shown through
 * RadioFixture.ShowDialog and checked in its timed steps.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LX_NanoRadio.Tests
{
    /// <summary>
    /// Each feature, through the program's forms, with stubs/radio.py as the device.
    /// </summary>
    [Collection("radio")]
    public class FormTests
    {
        private readonly RadioFixture radio;

        public FormTests(RadioFixture radio)
        {
            this.radio = radio;
            // xUnit builds a new instance for every test, so this runs before each one. It reopens
            // the link that an earlier test may have closed, and leaves an already open port
            // alone.
            radio.Connect();
        }

        private static T Field<T>(object form, string name) => RadioFixture.Field<T>(form, name);

        [Fact]
        public void ConnectingEnablesTheDialogButtons()
        {
            // The shared port is closed first so the new form starts disconnected, with its dialog
            // buttons disabled.
            radio.Port.Close();
            using (var form = new frmManage())
            {
                form.Show();
                var buttons = new[] { "btnConsole", "btnCustomFreq", "btnFreqManage" }.Select(n => Field<Button>(form, n)).ToList();
                Assert.All(buttons, b => Assert.False(b.Enabled));
                // The combo box is editable, so the fixture's link path can be typed in even if
                // GetPortNames does not list it.
                Field<ComboBox>(form, "cboPort").Text = radio.Link;
                Field<Button>(form, "btnConnect").PerformClick();
                Assert.True(radio.Port.IsOpen);
                Assert.All(buttons, b => Assert.True(b.Enabled));
                Assert.False(Field<ComboBox>(form, "cboPort").Enabled);
            }
        }

        [Fact]
        public void EmptyPortIsRefused()
        {
            radio.Port.Close();
            using (var boxes = new MessageBoxCloser())
            using (var form = new frmManage())
            {
                form.Show();
                // An empty name is refused before Open is tried, so the only message is the
                // selection prompt and the port stays closed.
                Field<ComboBox>(form, "cboPort").Text = "";
                Field<Button>(form, "btnConnect").PerformClick();
                Assert.Equal(new[] { "请选择串口" }, boxes.Texts);
                Assert.False(radio.Port.IsOpen);
                Assert.False(Field<Button>(form, "btnConsole").Enabled);
            }
        }

        [Fact]
        public void ConsoleLogsCommandAndReply()
        {
            using (var form = new frmConsole())
            {
                form.Show();
                var command = Field<TextBox>(form, "txtCommand");
                var send = Field<Button>(form, "btnSend");
                // Writes 5A at 0x7FE directly so the console's read has a known reply.
                radio.Port.SendATCommand("AT+EEPW=7FE,5A");
                command.Text = "AT+EEPR=7FE";
                send.PerformClick();
                command.Text = "AT+NOPE";
                send.PerformClick();
                // Each send adds a 发送→ line and each reply a 接收← line, so the unknown command's
                // reply is the fourth line. Only the line endings are compared, so any prefix goes
                // unchecked.
                var lines = Field<RichTextBox>(form, "rtxResult").Lines;
                Assert.EndsWith("发送→ AT+EEPR=7FE", lines[0]);
                Assert.EndsWith("接收← 5A", lines[1]);
                Assert.EndsWith("接收← ERROR", lines[3]);
            }
        }

        [Fact]
        public void CommandTableIsWrittenAndOpened()
        {
            // A throwaway directory holds a shell script named xdg-open that writes its first
            // argument to a file. Putting that directory first on PATH makes Util.OpenURL's Unix
            // branch run the script, so this test needs a Unix host with sh and chmod.
            var bin = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "opener-" + Guid.NewGuid()));
            var opener = Path.Combine(bin.FullName, "xdg-open");
            var opened = Path.Combine(bin.FullName, "opened");
            File.WriteAllText(opener, $"#!/bin/sh\necho \"$1\" > \"{opened}\"\n");
            System.Diagnostics.Process.Start("chmod", $"+x \"{opener}\"").WaitForExit();
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin.FullName + ":" + path);
            try
            {
                using (var form = new frmConsole())
                {
                    form.Show();
                    Field<Button>(form, "btnHelp").PerformClick();
                    RadioFixture.Wait(() => File.Exists(opened) && File.ReadAllText(opened).Length > 0);
                }
                var help = Path.Combine(Path.GetTempPath(), "help.html");
                // The page opened is help.html in the temp directory, and its text must equal the
                // guide resource, which mentions AT+EEPR=.
                Assert.Equal(help, File.ReadAllText(opened).Trim());
                var guide = new ResourceManager("LX_NanoRadio.Properties.Resources", typeof(frmConsole).Assembly).GetString("guide");
                Assert.Contains("AT+EEPR=", guide);
                Assert.Equal(guide, File.ReadAllText(help));
            }
            finally
            {
                // PATH is restored and the directory removed even when an assertion fails, so
                // later process starts are unaffected.
                Environment.SetEnvironmentVariable("PATH", path);
                bin.Delete(true);
            }
        }

        [Fact]
        public void CustomFrequencyIsSentAndTheDialogCloses()
        {
            using (var boxes = new MessageBoxCloser())
            using (var form = new frmCustomFreq())
            {
                form.Show();
                var freq = Field<TextBox>(form, "txtFreq");
                var confirm = Field<Button>(form, "btnConfirm");
                freq.Text = "abc";
                // "abc" fails to parse and 100 MHz lies in no band, so both clicks only show
                // messages. The band-help button shows the same band list, and the dialog stays
                // open throughout.
                confirm.PerformClick();
                freq.Text = "100";
                confirm.PerformClick();
                Field<Button>(form, "btnBandHelp").PerformClick();
                Assert.Equal("请输入数字", boxes.Texts[0]);
                Assert.Equal("频率不在可用频段内，支持频段如下\n" + FrequencyManager.GetInfo(), boxes.Texts[1]);
                Assert.Equal(FrequencyManager.GetInfo(), boxes.Texts[2]);
                Assert.True(form.Visible);

                freq.Text = "438.5";
                confirm.PerformClick();
                Assert.False(form.Visible);
                // Confirming sends one AT+FREQ command: the four text bytes, then the six chip
                // bytes. These are the values UtilTests expects for 438.5, logged by the stub
                // together with its OK reply.
                RadioFixture.Wait(() => radio.Printed.Contains("AT+FREQ=01,B6,13,88,52,8A,8A,8B,00,00 -> OK"));
            }
        }

        // 在0x400起写入文本频率
        private void WriteEntries(params double[] freqs)
        {
            // Entry i takes the four addresses from 0x400 + 4i, so 145 as the second entry is sent
            // as AT+EEPW=404,00,91,00,00. Called with no arguments, only AT+EEPE=400 is sent; the
            // empty-list tests call it that way and then expect zero rows.
            radio.Port.SendATCommand("AT+EEPE=400");
            for (int i = 0; i < freqs.Length; i++)
            {
                radio.Port.SendATCommand($"AT+EEPW={0x400 + 4 * i:X}," + string.Join(",", Util.GetIntPartsFromFreq(freqs[i])));
            }
        }

        /// <summary>
        /// Shows the list as the program does; the first step runs once the list of the given
        /// number of rows has been read from the device.
        /// </summary>
        private void ShowList(int rows, Action<frmFreqManage, DataGridView> loaded, params (Func<bool>, Action)[] steps)
        {
            // This is the log line for reading the last byte of the slot after the final row,
            // answered FF: for 2 rows it is AT+EEPR=40B -> FF. Matches are counted against the
            // number seen before the dialog opens, so an earlier test's identical line cannot
            // satisfy the wait.
            string last = $"AT+EEPR={0x400 + 4 * rows + 3:X} -> FF";
            int before = radio.Printed.Count(l => l == last);
            using (var form = new frmFreqManage())
            {
                var grid = Field<DataGridView>(form, "dgvFreq");
                // The grid must also be enabled again and hold the expected row count before the
                // first step runs.
                Func<bool> ready = () => radio.Printed.Count(l => l == last) > before && grid.Enabled && grid.Rows.Count == rows;
                RadioFixture.ShowDialog(form, new (Func<bool>, Action)[] { (ready, () => loaded(form, grid)) }.Concat(steps).ToArray());
            }
        }

        private string[] Read(int address, int count)
        {
            // Each address is read with its own AT+EEPR, giving one reply string per byte in
            // address order.
            return Enumerable.Range(address, count).Select(a => radio.Port.SendATCommand($"AT+EEPR={a:X}")).ToArray();
        }

        [Fact]
        public void BuiltInListLoadsAndSaves()
        {
            WriteEntries(438.5, 145);
            // The settings are set to 07,09 first, so the final AT+SETR check sees a changed
            // value.
            radio.Port.SendATCommand("AT+SETW=07,09");
            object[] listed = null, reloaded = null;
            DataGridView grid = null;
            using (var boxes = new MessageBoxCloser())
            {
                // 读取中点击保存无效：读取停在串口锁上时点击
                var sendLock = Field<object>(radio.Port, "sendLock");
                // Waiting until the SETW line is the stub's last output ensures the earlier
                // commands are logged before the AT+EEPE lines are counted.
                RadioFixture.Wait(() => radio.Printed.Last().StartsWith("AT+SETW=07,09"));
                int erased = radio.Printed.Count(l => l.StartsWith("AT+EEPE"));
                bool saveEnabled = true;
                using (var form = new frmFreqManage())
                {
                    grid = Field<DataGridView>(form, "dgvFreq");
                    // The test thread takes the port lock before showing the dialog, so the form's
                    // worker-thread read blocks in SendATCommand and the grid stays disabled.
                    // Monitor.Exit must run on the same thread, and it does, because ShowDialog's
                    // timer steps run on this thread inside the dialog's message loop.
                    Monitor.Enter(sendLock);
                    RadioFixture.ShowDialog(form, (() => !grid.Enabled, () =>
                    {
                        try
                        {
                            var save = Field<Button>(form, "btnSave");
                            saveEnabled = save.Enabled;
                            // Save is expected to be disabled during the load, and the click must
                            // send no further AT+EEPE; the count is checked after the dialog
                            // closes.
                            save.PerformClick();
                        }
                        finally
                        {
                            Monitor.Exit(sendLock);
                        }
                    }), (() => grid.Enabled && grid.Rows.Count == 2, () => { }));
                }
                Assert.False(saveEnabled);
                Assert.Equal(erased, radio.Printed.Count(l => l.StartsWith("AT+EEPE")));

                // In the second showing, row 0 becomes 433 and two rows are added. One added row
                // gets 50.125; the other is typed into and then cleared before the edit ends. Only
                // three frequencies are saved.
                ShowList(2, (form, g) =>
                {
                    grid = g;
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToArray();
                    Field<Button>(form, "btnAdd").PerformClick();
                    Field<Button>(form, "btnAdd").PerformClick();
                    grid.Rows[2].Cells[1].Value = "50.125";
                    // 输入后又清空的行不写入
                    grid.CurrentCell = grid.Rows[3].Cells[1];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "145";
                    grid.EditingControl.Text = "";
                    grid.EndEdit();
                    grid.Rows[0].Cells[1].Value = "433";
                    Field<Button>(form, "btnSave").PerformClick();
                },
                (() => boxes.Texts.Count == 1 && grid.Enabled && grid.Rows.Count == 3,
                 () => reloaded = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToArray()));
                // The second step ran once this box had been closed and the grid was enabled again
                // with three rows; it captured the reloaded values.
                Assert.Equal(new[] { "已写入3个频率" }, boxes.Texts);
            }
            Assert.Equal(new object[] { "438.5000", "145.0000" }, listed);
            // A typed 50.125 comes back as 50.1250, in the same four-decimal form the first load
            // gives.
            Assert.Equal(new object[] { "433.0000", "145.0000", "50.1250" }, reloaded);
            double[] freqs = { 433, 145, 50.125 };
            for (int i = 0; i < freqs.Length; i++)
            {
                // Entry i's text bytes sit at 0x400 + 4i and its six chip bytes at 6i, so the
                // third entry, 50.125, is checked at 0x408 and at address 12.
                Assert.Equal(Util.GetIntPartsFromFreq(freqs[i]), Read(0x400 + 4 * i, 4));
                Assert.Equal(Util.FreqToBKSetting(freqs[i]), Read(6 * i, 6));
            }
            // The slot after the third entry reads FF in all four bytes, and the settings reply
            // now begins 0202.
            Assert.Equal(new[] { "FF", "FF", "FF", "FF" }, Read(0x40C, 4));
            Assert.StartsWith("0202", radio.Port.SendATCommand("AT+SETR"));
        }

        private static string[] Values(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
        }

        private static void Select(DataGridView grid, params int[] rows)
        {
            grid.ClearSelection();
            foreach (var row in rows)
            {
                // Rows are selected one by one after ClearSelection, so exactly the given rows
                // form the selection.
                grid.Rows[row].Selected = true;
            }
        }

        [Fact]
        public void ListMovesKeepTheBlockAndDeletesKeepOneRow()
        {
            WriteEntries(401, 402, 403, 404);
            string[] upTwice = null, downThrice = null, kept = null;
            int[] selected = null;
            int afterAll = 0;
            using (var boxes = new MessageBoxCloser())
            {
                // Rows 402 and 403 move up once to the top, and the second Up leaves them there.
                // Three Downs then bring them to the bottom; the third Down changes nothing, and
                // the selection follows the block to rows 2 and 3.
                ShowList(4, (form, grid) =>
                {
                    var up = Field<Button>(form, "btnMoveUp");
                    var down = Field<Button>(form, "btnMoveDown");
                    Select(grid, 1, 2);
                    up.PerformClick();
                    up.PerformClick();
                    upTwice = Values(grid);
                    down.PerformClick();
                    down.PerformClick();
                    down.PerformClick();
                    downThrice = Values(grid);
                    selected = grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();

                    var delete = Field<Button>(form, "btnDel");
                    // Deleting every row is refused with a message and all four rows remain.
                    // Deleting rows 1–3 leaves 401, and deleting that last row is refused again.
                    Select(grid, 0, 1, 2, 3);
                    delete.PerformClick();
                    afterAll = grid.Rows.Count;
                    Select(grid, 1, 2, 3);
                    delete.PerformClick();
                    Select(grid, 0);
                    delete.PerformClick();
                    kept = Values(grid);
                });
                Assert.Equal(new[] { "无法删除，至少需要保留一行数据", "无法删除，至少需要保留一行数据" }, boxes.Texts);
            }
            Assert.Equal(new[] { "402.0000", "403.0000", "401.0000", "404.0000" }, upTwice);
            Assert.Equal(new[] { "401.0000", "404.0000", "402.0000", "403.0000" }, downThrice);
            Assert.Equal(new[] { 2, 3 }, selected);
            Assert.Equal(4, afterAll);
            Assert.Equal(new[] { "401.0000" }, kept);
        }

        [Fact]
        public void ListRefusesBadInputAndAHundredthRow()
        {
            WriteEntries();
            object[] edited = null;
            int rows = 0;
            DataGridView grid = null;
            using (var boxes = new MessageBoxCloser())
            {
                ShowList(0, (form, g) =>
                {
                    grid = g;
                    // 空列表时无行可移动
                    Field<Button>(form, "btnMoveUp").PerformClick();
                    // Run on an empty list, the Up click above must not throw; otherwise
                    // ShowDialog would rethrow the error and fail the test.
                    var add = Field<Button>(form, "btnAdd");
                    add.PerformClick();
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    // A refused value stays in the editor and never reaches the cell.
                    edited = new[] { "abc", "100", "145" }.Select(text =>
                    {
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = text;
                        grid.EndEdit();
                        // After each attempt the cell is read. "abc" and 100 each show a message
                        // and leave the cell null; 145 is stored as typed, unformatted.
                        return grid.Rows[0].Cells[1].Value;
                    }).ToArray();
                    // The first Add made row 1, so 98 of these clicks reach 99 rows and the last
                    // one is refused with the limit message.
                    for (int i = 0; i < 99; i++)
                    {
                        add.PerformClick();
                    }
                },
                (() => boxes.Texts.Count == 3, () => rows = grid.Rows.Count));
                // The step waited for the third box because MessageBoxCloser closes boxes on its
                // own timer, after they appear.
                Assert.Equal("请输入数字", boxes.Texts[0]);
                Assert.StartsWith("频率不在可用频段内", boxes.Texts[1]);
                Assert.Equal("已达99个频率上限，无法添加更多", boxes.Texts[2]);
            }
            Assert.Equal(new object[] { null, null, "145" }, edited);
            Assert.Equal(99, rows);
        }

        [Fact]
        public void ListHelpShowsOperationsAndBands()
        {
            WriteEntries();
            using (var boxes = new MessageBoxCloser())
            {
                ShowList(0, (form, grid) => Field<Button>(form, "btnHelp").PerformClick());
                // The help box lists the operations first and ends with the same band list
                // FrequencyManager.GetInfo returns.
                Assert.StartsWith("操作方法", boxes.Texts[0]);
                Assert.EndsWith("支持频段\n" + FrequencyManager.GetInfo(), boxes.Texts[0]);
            }
        }
    }
}

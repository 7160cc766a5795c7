/*
 * Loads a list of frequencies from the radio over the serial link, lets the user edit it in a
 * two-column grid, and writes it back. On load the grid is cleared and ReadFreq runs on a worker
 * task. It reads four addresses per entry, starting at 1024, until all four replies are "FF", then
 * adds the rows through Invoke. Saving collects the grid values and writes both per-entry tables
 * on a worker task. It then patches a settings block read back from the device, and finally clears
 * the grid and rereads it so it shows what the device now holds. Grid handlers cap the list at 99
 * rows, keep at least one row, validate input against FrequencyManager and display values with
 * four decimals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace LX_NanoRadio
{
    public class frmFreqManage : Form
    {
        /// <summary>
        /// Looked up by form name among the open forms; the as cast leaves it null when no such
        /// form is open.
        /// </summary>
        private frmManage frmManage;
        private SerialPortManager serialPortManager;
        /// <summary>
        /// Set by MouseDown and read then reset by MouseUp, so the selection clears only when both
        /// press and release land on blank grid area.
        /// </summary>
        private bool isMouseDownInBlankArea = false;
        private IContainer components = null;
        private DataGridView dgvFreq;
        private Button btnAdd;
        private Button btnDel;
        private Button btnSave;
        private Button btnHelp;
        private Button btnEdit;
        private Button btnMoveUp;
        private Button btnMoveDown;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn colFreq;

        public frmFreqManage()
        {
            InitializeComponent();
            serialPortManager = SerialPortManager.GetInstance();
            frmManage = Application.OpenForms["frmManage"] as frmManage;
        }

        /// <summary>
        /// Runs on a worker thread (started via Task.Run), so every control access is wrapped in
        /// Invoke. Rows get only the frequency cell; the channel cell is filled by RowPostPaint.
        /// </summary>
        public void ReadFreq()
        {
            // 操作界面
            this.Invoke((Action)(() =>
            {
                this.Cursor = Cursors.WaitCursor;
                dgvFreq.Enabled = btnSave.Enabled = false;
            }));

            // 循环读取
            int start = 1024;
            List<string> freqs = new List<string>();
            string wholeHigh, wholeLow, fractionHigh, fractionLow;
            while (true)
            {
                // Addresses go out as bare hex: entry 0 reads 1024..1027 ("400".."403"), and entry
                // 1 starts at 1028 ("404"). Convert.ToInt32 below throws if a reply is not hex.
                wholeHigh = serialPortManager.SendATCommand("AT+EEPR=" + start.ToString("X"));
                wholeLow = serialPortManager.SendATCommand("AT+EEPR=" + (start + 1).ToString("X"));
                fractionHigh = serialPortManager.SendATCommand("AT+EEPR=" + (start + 2).ToString("X"));
                fractionLow = serialPortManager.SendATCommand("AT+EEPR=" + (start + 3).ToString("X"));
                // 读完
                if (wholeHigh == "FF" && wholeLow == "FF" && fractionHigh == "FF" && fractionLow == "FF")
                {
                    break;
                }
                // Formatted with four decimals, so the grid receives strings such as "100.1000"
                // rather than doubles.
                string freq = Util.GetFreqFromIntParts(Convert.ToInt32(wholeHigh, 16), Convert.ToInt32(wholeLow, 16), Convert.ToInt32(fractionHigh, 16), Convert.ToInt32(fractionLow, 16)).ToString("F4");
                freqs.Add(freq);
                start += 4;
            }

            this.Invoke((Action)(() =>
            {
                foreach (var item in freqs)
                {
                    // Each Add raises RowsAdded, so the 99-row cap also applies to rows read from
                    // the device.
                    int index = dgvFreq.Rows.Add();
                    dgvFreq.Rows[index].Cells[1].Value = item;
                }
                this.Cursor = Cursors.Default;
                dgvFreq.Enabled = btnSave.Enabled = true;
            }));
        }

        private void frmFreqManage_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
            // 清空内容
            dgvFreq.Rows.Clear();
            // Serial reads are kept off the UI thread; the grid and Save button stay disabled
            // until ReadFreq's final Invoke re-enables them.
            Task.Run(() =>
            {
                ReadFreq();
            });
        }

        #region 页面元素操作
        // 添加
        private void btnAdd_Click(object sender, EventArgs e)
        {
            dgvFreq.Rows.Add();
        }

        // 编辑
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Passing true selects the whole cell text, so typing replaces the old value.
            dgvFreq.BeginEdit(true);
        }

        // 删除
        private void btnDel_Click(object sender, EventArgs e)
        {
            // 判断至少保留一行
            if (dgvFreq.SelectedRows.Count < dgvFreq.Rows.Count)
            {
                // Deletion proceeds only if at least one row is left unselected: with 3 rows and
                // all 3 selected, the error is shown and nothing is removed.
                foreach (DataGridViewRow row in dgvFreq.SelectedRows)
                {
                    if (!row.IsNewRow)
                    {
                        dgvFreq.Rows.Remove(row);
                    }
                }
            }
            else
            {
                ShowMinimalRowsError();
            }
        }

        // 帮助
        private void btnHelp_Click(object sender, EventArgs e)
        {
            List<string> info = new List<string>();
            info.Add("操作方法");
            info.Add("添加行: 点击“添加”按钮");
            info.Add("编辑行: 鼠标双击频率，或选中要编辑的频率，点击“编辑”按钮或按下“F2”。按下“Esc”取消编辑");
            info.Add("选中行: 鼠标单击进行单选，单击并拖动进行多选。按下“Ctrl”或“Shift”进行多选");
            info.Add("删除行: 选中需要删除的行，点击“删除”按钮或按下“Del”");
            info.Add("移动行: 选中需要移动的行，点击“↑”按钮上移，点击“↓”按钮下移");
            info.Add(string.Empty);
            info.Add("支持频段");
            info.Add(FrequencyManager.GetInfo());
            MessageBox.Show(string.Join("\n", info), "帮助说明", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // 行标头数字
        private void dgvFreq_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Channel numbers are zero-based row indexes, so the first row shows 0; repainting
            // after a move renumbers the rows.
            dgvFreq.Rows[e.RowIndex].Cells[0].Value = e.RowIndex;
        }

        // 移动到频道号时自动跳到频率
        private void dgvFreq_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // Deferred with BeginInvoke because setting CurrentCell inside its own CellEnter
                // handler is a reentrant call that WinForms rejects. Clicking or tabbing into the
                // read-only channel cell therefore lands on the frequency cell.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    dgvFreq.CurrentCell = dgvFreq.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        // 输入验证
        private void dgvFreq_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Empty values pass validation, which lets a row stay blank; Save skips such rows.
            if (dgvFreq.Rows[e.RowIndex].IsNewRow || e.FormattedValue.ToString() == string.Empty)
            {
                return;
            }

            if (e.ColumnIndex == 1)
            {
                string errMsg;
                // TryParse uses the current culture, the same as the double.Parse in Save.
                if (!double.TryParse(e.FormattedValue.ToString(), out double freq))
                {
                    errMsg = "请输入数字";
                    // Cancelling keeps the editor open in the cell until a valid value is entered
                    // or the edit is cancelled with Esc.
                    e.Cancel = true;
                }
                else if (!FrequencyManager.IsValidFreq(freq))
                {
                    errMsg = "频率不在可用频段内，支持频段: \n" + FrequencyManager.GetInfo();
                    e.Cancel = true;
                }
                else
                {
                    errMsg = string.Empty;
                }

                if (errMsg != string.Empty)
                {
                    MessageBox.Show(errMsg, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The row's error icon is set here and cleared by CellEndEdit once editing
                // finishes.
                dgvFreq.Rows[e.RowIndex].ErrorText = errMsg;
            }
        }

        // 验证
        private void dgvFreq_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgvFreq.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        // 补零
        private void dgvFreq_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Affects only the displayed text; the stored cell value keeps whatever the user
            // typed, for example "100.1" is shown as "100.1000".
            if (e.ColumnIndex == 1 && double.TryParse(e.Value?.ToString(), out double no))
            {
                e.Value = no.ToString("F4");
                e.FormattingApplied = true;
            }
        }

        // 禁止添加超过最大行
        private void dgvFreq_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The event fires after the row exists, so adding a 100th row briefly makes the count
            // 100. Removal is queued with BeginInvoke so it runs after the add completes.
            if (dgvFreq.Rows.Count > 99)
            {
                this.BeginInvoke(new Action(() =>
                {
                    if (e.RowIndex >= 0 && e.RowIndex < dgvFreq.Rows.Count)
                    {
                        dgvFreq.Rows.RemoveAt(e.RowIndex);
                        Util.ShowMessage("已达99个频率上限，无法添加更多", MessageBoxIcon.Error);
                    }
                }));
            }
        }

        // 选择的行改变
        private void dgvFreq_SelectionChanged(object sender, EventArgs e)
        {
            // 没有选中时禁用编辑/删除按钮
            bool hasSelectedRows = dgvFreq.SelectedRows.Count > 0;
            // The move buttons start disabled in the designer and are enabled here only once a row
            // is selected.
            btnEdit.Enabled = btnDel.Enabled = btnMoveUp.Enabled = btnMoveDown.Enabled = hasSelectedRows;
        }

        // 覆盖删除的提示消息
        private void dgvFreq_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Handles the Del key. The event is raised per row, so it blocks only the deletion
            // that would leave zero rows.
            if (dgvFreq.Rows.Count == 1)
            {
                e.Cancel = true;
                ShowMinimalRowsError();
            }
        }

        // 显示错误消息
        private void ShowMinimalRowsError()
        {
            Util.ShowMessage("无法删除，至少需要保留一行数据", MessageBoxIcon.Warning);
        }

        // 点击控件外取消选择
        private void dgvFreq_MouseDown(object sender, MouseEventArgs e)
        {
            var hit = dgvFreq.HitTest(e.X, e.Y);
            // Type None means the press hit empty space below or beside the cells and headers.
            isMouseDownInBlankArea = (hit.Type == DataGridViewHitTestType.None);
        }

        private void dgvFreq_MouseUp(object sender, MouseEventArgs e)
        {
            var hit = dgvFreq.HitTest(e.X, e.Y);
            if (isMouseDownInBlankArea && hit.Type == DataGridViewHitTestType.None)
            {
                dgvFreq.ClearSelection();
                dgvFreq.CurrentCell = null;
                dgvFreq.EndEdit();
            }
            isMouseDownInBlankArea = false;
        }

        // 移动行
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            MoveSelectedRows(-1);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MoveSelectedRows(1);
        }

        private void MoveSelectedRows(int direction)
        {
            // Sorting by Index*direction puts the row nearest the target edge first. When moving
            // down with rows 2 and 3 selected, row 3 swaps with 4 before row 2 swaps with 3, so no
            // selected row is overwritten. First() needs a selection, which the button enabling
            // guarantees.
            var selectedRows = dgvFreq.SelectedRows.Cast<DataGridViewRow>()
                                  .OrderByDescending(r => r.Index * direction)
                                  .ToList();
            // 检查边界条件
            if (direction == -1 && selectedRows.First().Index == 0 ||
                direction == 1 && selectedRows.First().Index == dgvFreq.Rows.Count - 1)
            {
                return;
            }

            foreach (var row in selectedRows)
            {
                int oldIndex = row.Index;
                int newIndex = oldIndex + direction;

                if (newIndex >= 0 && newIndex < dgvFreq.Rows.Count)
                {
                    // Cell values are swapped, not row objects, so each DataGridViewRow keeps its
                    // old Index. ReSelectRows depends on that.
                    SwapRows(oldIndex, newIndex);
                }
            }

            ReSelectRows(selectedRows, direction);
        }

        private void SwapRows(int rowIndex1, int rowIndex2)
        {
            for (int i = 0; i < dgvFreq.Columns.Count; i++)
            {
                var tempValue = dgvFreq.Rows[rowIndex1].Cells[i].Value;
                dgvFreq.Rows[rowIndex1].Cells[i].Value = dgvFreq.Rows[rowIndex2].Cells[i].Value;
                dgvFreq.Rows[rowIndex2].Cells[i].Value = tempValue;
            }
        }

        /// <summary>
        /// row.Index is still the pre-move position, so Index+direction is where the row's data now
        /// sits, e.g. data moved up from row 4 is reselected at row 3.
        /// </summary>
        private void ReSelectRows(List<DataGridViewRow> rows, int direction)
        {
            dgvFreq.ClearSelection();
            foreach (var row in rows)
            {
                int newIndex = row.Index + direction;
                if (newIndex >= 0 && newIndex < dgvFreq.Rows.Count)
                {
                    dgvFreq.Rows[newIndex].Selected = true;
                }
            }
        }
        #endregion

        // 保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 获取频率
            List<double> freqs = new List<double>();
            foreach (DataGridViewRow item in dgvFreq.Rows)
            {
                // Rows whose frequency cell was never filled, or was cleared (DBNull), are skipped,
                // so the count written can be lower than the row count.
                if (!string.IsNullOrEmpty(item.Cells[1].Value?.ToString()))
                {
                    // Values already passed CellValidating, so Parse is expected to succeed with
                    // the same culture rules.
                    freqs.Add(double.Parse(item.Cells[1].Value.ToString()));
                }
            }

            // 页面
            this.Cursor = Cursors.WaitCursor;
            dgvFreq.Enabled = btnSave.Enabled = false;

            // All serial traffic runs on a worker task; the cursor and controls are restored by
            // the ReadFreq call queued at the end.
            Task.Run(() =>
            {
                // 写入内置频点
                serialPortManager.SendATCommand("AT+EEPE=0x0000"); // 写三次
                // These three commands precede every write below; 0x0400 equals 1024, where the
                // frequency table starts and ReadFreq begins.
                serialPortManager.SendATCommand("AT+EEPE=0x0200");
                serialPortManager.SendATCommand("AT+EEPE=0x0400");
                for (int i = 0; i < freqs.Count; i++)
                {
                    var item = freqs[i];
                    // 四段式频率参数
                    var intParts = Util.GetIntPartsFromFreq(item);
                    var bkSetting = Util.FreqToBKSetting(item);

                    // Entries are packed back to back from 1024, in the layout ReadFreq expects:
                    // with four parts, entry 2 goes to 1032 ("408").
                    int address = 1024 + (i * intParts.Length);
                    // 添加频道，写入频率 
                    serialPortManager.SendATCommand("AT+EEPW=" + address.ToString("X") + "," + string.Join(",", intParts));

                    // 写入频道
                    address = i * bkSetting.Length;
                    // The second table starts at address 0, one block of bkSetting.Length bytes
                    // per entry.
                    serialPortManager.SendATCommand("AT+EEPW=" + address.ToString("X") + "," + string.Join(",", bkSetting));
                }

                //  先读取用于数据保护
                string r_result = serialPortManager.SendATCommand("AT+SETR");
                byte[] r_bytes = Util.HexStringToByteArray(r_result);
                // Byte 1 is set to the last zero-based channel index: 5 frequencies give 4. Byte 0
                // is clamped to it, so a stored 7 becomes 4, and the rest of the block read by
                // AT+SETR is written back unchanged.
                r_bytes[1] = (byte)(freqs.Count - 1);
                if (r_bytes[0] > r_bytes[1])
                {
                    r_bytes[0] = r_bytes[1];
                }
                // 再写入, 从0开始
                serialPortManager.SendATCommand("AT+SETW=" + string.Join(",", Util.ByteArrayToStringArray(r_bytes)));

                this.Invoke(new Action(() =>
                {
                    Util.ShowMessage($"已写入{freqs.Count}个频率", MessageBoxIcon.Information);
                    dgvFreq.Rows.Clear();
                    // The reread runs on another task so the serial reads do not block the UI
                    // thread that this Invoke runs on.
                    Task.Run(() =>
                    {
                        ReadFreq();
                    });
                }));
            });
        }

        /// <summary>
        /// Disposes designer-created components before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// AllowUserToAddRows is false, so rows come only from the Add button and ReadFreq.
        /// FullRowSelect lets the handlers work with SelectedRows.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvFreq = new System.Windows.Forms.DataGridView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFreq)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFreq
            // 
            this.dgvFreq.AllowUserToAddRows = false;
            this.dgvFreq.AllowUserToResizeColumns = false;
            this.dgvFreq.AllowUserToResizeRows = false;
            this.dgvFreq.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFreq.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvFreq.ColumnHeadersHeight = 35;
            this.dgvFreq.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFreq.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colFreq});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFreq.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvFreq.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvFreq.Location = new System.Drawing.Point(0, 0);
            this.dgvFreq.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.dgvFreq.Name = "dgvFreq";
            this.dgvFreq.RowHeadersWidth = 40;
            this.dgvFreq.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvFreq.RowTemplate.Height = 35;
            this.dgvFreq.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFreq.Size = new System.Drawing.Size(579, 793);
            this.dgvFreq.TabIndex = 0;
            this.dgvFreq.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFreq_CellEndEdit);
            this.dgvFreq.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFreq_CellEnter);
            this.dgvFreq.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvFreq_CellFormatting);
            this.dgvFreq.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvFreq_CellValidating);
            this.dgvFreq.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvFreq_RowPostPaint);
            this.dgvFreq.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvFreq_RowsAdded);
            this.dgvFreq.SelectionChanged += new System.EventHandler(this.dgvFreq_SelectionChanged);
            this.dgvFreq.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvFreq_UserDeletingRow);
            this.dgvFreq.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvFreq_MouseDown);
            this.dgvFreq.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvFreq_MouseUp);
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnAdd.Location = new System.Drawing.Point(11, 805);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(16, 3, 16, 3);
            this.btnAdd.Size = new System.Drawing.Size(88, 40);
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.AutoSize = true;
            this.btnDel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDel.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnDel.Location = new System.Drawing.Point(195, 805);
            this.btnDel.Margin = new System.Windows.Forms.Padding(2);
            this.btnDel.Name = "btnDel";
            this.btnDel.Padding = new System.Windows.Forms.Padding(16, 3, 16, 3);
            this.btnDel.Size = new System.Drawing.Size(88, 40);
            this.btnDel.TabIndex = 15;
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSave.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnSave.Location = new System.Drawing.Point(480, 805);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(16, 3, 16, 3);
            this.btnSave.Size = new System.Drawing.Size(88, 40);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AutoSize = true;
            this.btnEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnEdit.Location = new System.Drawing.Point(103, 805);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(16, 3, 16, 3);
            this.btnEdit.Size = new System.Drawing.Size(88, 40);
            this.btnEdit.TabIndex = 18;
            this.btnEdit.Text = "编辑";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnMoveDown.Image = global::LX_NanoRadio.Properties.Resources.down;
            this.btnMoveDown.Location = new System.Drawing.Point(331, 805);
            this.btnMoveDown.Margin = new System.Windows.Forms.Padding(2);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Padding = new System.Windows.Forms.Padding(16, 3, 16, 3);
            this.btnMoveDown.Size = new System.Drawing.Size(40, 40);
            this.btnMoveDown.TabIndex = 20;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnMoveUp.Image = global::LX_NanoRadio.Properties.Resources.up;
            this.btnMoveUp.Location = new System.Drawing.Point(287, 805);
            this.btnMoveUp.Margin = new System.Windows.Forms.Padding(2);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Padding = new System.Windows.Forms.Padding(16, 3, 16, 3);
            this.btnMoveUp.Size = new System.Drawing.Size(40, 40);
            this.btnMoveUp.TabIndex = 19;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnHelp.Image = global::LX_NanoRadio.Properties.Resources.help;
            this.btnHelp.Location = new System.Drawing.Point(375, 805);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(40, 40);
            this.btnHelp.TabIndex = 17;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // colID
            // 
            this.colID.HeaderText = "频道";
            this.colID.MinimumWidth = 8;
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colID.Width = 68;
            // 
            // colFreq
            // 
            this.colFreq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFreq.HeaderText = "频率";
            this.colFreq.MinimumWidth = 8;
            this.colFreq.Name = "colFreq";
            this.colFreq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmFreqManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(579, 856);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvFreq);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmFreqManage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "内置频率管理";
            this.Load += new System.EventHandler(this.frmFreqManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFreq)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

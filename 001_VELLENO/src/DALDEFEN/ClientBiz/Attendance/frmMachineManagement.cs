/*
 * Lists door machines and gates in one grid and sends device commands to the selected rows.
 * BindGrid reloads machineList from the four hardware lists and adds one table row per entry in
 * the same order, so Selected can map a grid row index straight back to its hardware. Device
 * buttons call Run with one operation per supported machine type. Run splits the selection by
 * machine_type, turns each group into that type's machine objects, gathers the returned
 * ErrorRecords into a single message and then rebuilds the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Interface.Persistence;
using SimServer;
using VELLENO.Common;
using VELLENO.Common.CommonForm;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// 门口机管理：列出门口机与门闸，新增/编辑/删除，按机型对所选门口机下发操作
    /// </summary>
    public partial class frmMachineManagement : BaseForm
    {
        /// <summary>
        /// 表格中的设备，顺序与表格行一致
        /// </summary>
        private List<hardware> machineList = new List<hardware>();

        public frmMachineManagement()
        {
            InitializeComponent();
        }

        private void frmMachineManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvMachine);
            // Selecting index 0 up front means btnVoice always has a choice, with fixed voice as
            // the default.
            cmbVoice.SelectedIndex = 0;
            BindGrid();
        }

        private void BindGrid()
        {
            try
            {
                // 先取摄像头，否则设备列表会清掉其绑定的摄像头
                CameraManager_bs.Get_List();
                // Rows come in the order A, B, G, then gates; Selected depends on machineList and
                // the table keeping this same order.
                machineList = HardwareManager_bs.Get_Full_List_A().Concat(HardwareManager_bs.Get_Full_List_B())
                    .Concat(HardwareManager_bs.Get_Full_List_G()).Concat(HardwareManager_bs.Get_Full_List_Strobe()).ToList();
                DataTable dt = new DataTable();
                dt.Columns.Add("Name");
                dt.Columns.Add("TypeName");
                dt.Columns.Add("IP");
                dt.Columns.Add("Port");
                dt.Columns.Add("Status");
                // The index is machine_type: 3 shows B型门口机, type 0 shows an empty name, and a type
                // past the array, such as 7, shows as "7".
                string[] typeNames = { "", "AG型门口机", "门闸", "B型门口机", "XG型门口机" };
                foreach (hardware h in machineList)
                {
                    // The status text is set when the row is built, so it changes only after
                    // another BindGrid, which Run calls after every operation.
                    dt.Rows.Add(h.name, h.machine_type < typeNames.Length ? typeNames[h.machine_type] : h.machine_type.ToString(), h.ip, h.port, h.ConnectStatus ? "已连接" : "未连接");
                }
                dgvMachine.DataSource = dt;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private List<hardware> Selected()
        {
            // Rows are sorted by index so the result follows grid order, not click order; each
            // index is used directly as a machineList position.
            return dgvMachine.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => machineList[r.Index]).ToList();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindGrid();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (new frmType_A_MachineDetail(true, null).ShowDialog() == DialogResult.OK)
            {
                BindGrid();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            List<hardware> selected = Selected();
            if (selected.Count == 0)
            {
                MsgManager.Warn("请先选择要编辑的门口机");
                return;
            }
            // 编辑窗口只保存AG型门口机
            if (selected[0].machine_type != 1)
            {
                MsgManager.Warn("只能编辑AG型门口机");
                return;
            }
            // With several rows selected, only the first in grid order is edited.
            if (new frmType_A_MachineDetail(false, selected[0]).ShowDialog() == DialogResult.OK)
            {
                BindGrid();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<hardware> selected = Selected();
            if (selected.Count == 0)
            {
                MsgManager.Warn("请先选择要删除的门口机");
                return;
            }
            if (MsgManager.Ask("是否删除所选的" + selected.Count + "台设备?") == DialogResult.No) return;
            try
            {
                // Deletes devices one at a time by id. An exception stops the loop and leaves
                // later devices in place; the grid is rebuilt either way.
                foreach (hardware h in selected)
                {
                    HardwareManager_bs.Delete(h.id.ToString());
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
            BindGrid();
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            new frmMenuConfig().ShowDialog();
        }

        #region 门口机操作

        /// <summary>
        /// 所选设备按机型交给对应的管理器（AG型1、B型3、XG型4），返回的错误逐条显示；不支持该操作的机型记为错误
        /// </summary>
        private void Run(Func<List<Type_A_Machine>, List<ErrorRecord>> typeA, Func<List<NewDoorMachine>, List<ErrorRecord>> typeB,
            Func<List<LanleDorDoor>, List<ErrorRecord>> typeG)
        {
            List<hardware> selected = Selected();
            if (selected.Count == 0)
            {
                MsgManager.Warn("请先选择门口机");
                return;
            }
            List<ErrorRecord> errors = new List<ErrorRecord>();
            try
            {
                // Groups run in the order AG, B, XG, gate. An exception in one group skips the
                // rest, but errors gathered so far are still shown.
                this.Cursor = Cursors.WaitCursor;
                errors.AddRange(Each(selected, 1, h => new Type_A_Machine { SysNO = h.id.ToString(), Name = h.name, IP = h.ip, Port = h.port.ToString(), ConnectStatus = h.ConnectStatus }, typeA));
                errors.AddRange(Each(selected, 3, h => new NewDoorMachine { SysNO = h.id.ToString(), Name = h.name, IP = h.ip, Port = h.port.ToString(), ConnectStatus = h.ConnectStatus }, typeB));
                errors.AddRange(Each(selected, 4, h => new LanleDorDoor { SysNO = h.id.ToString(), Name = h.name, IP = h.ip, Port = h.port.ToString(), ConnectStatus = h.ConnectStatus }, typeG));
                // Gates (type 2) never get an operation, so each selected gate adds a
                // not-supported error. The explicit type argument is needed because a bare null
                // gives nothing to infer T from.
                errors.AddRange(Each<hardware>(selected, 2, h => h, null));
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            if (errors.Count == 0)
            {
                MsgManager.Show("操作完成");
            }
            else
            {
                // Each error shows its Title, then its Content, with line breaks between entries.
                MsgManager.Error(string.Join(Environment.NewLine, errors.Select(er => er.Title + Environment.NewLine + er.Content)));
            }
            BindGrid();
        }

        private static List<ErrorRecord> Each<T>(List<hardware> selected, long machineType, Func<hardware, T> make, Func<List<T>, List<ErrorRecord>> operation)
        {
            // Keeps only devices of this machine_type. When none are selected the operation is
            // never called, so a null operation for an absent type adds nothing.
            List<hardware> list = selected.Where(h => h.machine_type == machineType).ToList();
            if (list.Count == 0) return new List<ErrorRecord>();
            // Null means the type lacks this operation, so each device gets one error; for
            // example, two selected B-type devices with btnGetLog give two 不支持此操作 entries.
            if (operation == null) return list.Select(h => new ErrorRecord("门口端错误", h.name + " 不支持此操作" + Environment.NewLine)).ToList();
            return operation(list.Select(make).ToList());
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            Run(Type_A_MachineManager.Connect, NewDoorMachineManager.Connect, LanleDorManager.Connect);
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            Run(Type_A_MachineManager.Disconnect, NewDoorMachineManager.Disconnect, LanleDorManager.Disconnect);
        }

        private void btnSyncTime_Click(object sender, EventArgs e)
        {
            Run(Type_A_MachineManager.SyncTime, NewDoorMachineManager.SyncTime, LanleDorManager.SyncTime);
        }

        private void btnClearPeople_Click(object sender, EventArgs e)
        {
            // The confirmation comes first, and declining sends nothing to any device.
            if (MsgManager.Ask("是否清除所选门口机的人员信息?") == DialogResult.No) return;
            Run(Type_A_MachineManager.DeleteAllUserInfo, NewDoorMachineManager.DeleteAllUserInfo, LanleDorManager.DeleteUserInfo);
        }

        private void btnUploadPeople_Click(object sender, EventArgs e)
        {
            Run(Type_A_MachineManager.UploadAllUserInfo, NewDoorMachineManager.UploadAllUserInfo, LanleDorManager.DownloadUserInfo);
        }

        private void btnDownloadRecord_Click(object sender, EventArgs e)
        {
            Run(Type_A_MachineManager.DownloadRecord, NewDoorMachineManager.DownloadRecord, LanleDorManager.UploadRecordInfo);
        }

        private void btnGetLog_Click(object sender, EventArgs e)
        {
            // Only AG devices support reading the log; selected B and XG devices are reported as
            // unsupported.
            Run(Type_A_MachineManager.GetLog, null, null);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Restart works the same way: it is sent only to AG devices, and other types are
            // reported as unsupported.
            Run(Type_A_MachineManager.Reset, null, null);
        }

        private void btnVoice_Click(object sender, EventArgs e)
        {
            // Index 0 (固定语音) maps to Fix and the other entry maps to RealTime. The lambda captures
            // this value so SetVoiceType fits Run's one-list signature.
            AppEnum.Type_A_VoiceType voice = cmbVoice.SelectedIndex == 0 ? AppEnum.Type_A_VoiceType.Fix : AppEnum.Type_A_VoiceType.RealTime;
            Run(list => Type_A_MachineManager.SetVoiceType(list, voice), null, null);
        }

        private void btnSendResource_Click(object sender, EventArgs e)
        {
            // AG devices also receive this PC's AppConst.LocalIP; B-type devices are reported as
            // unsupported.
            Run(list => Type_A_MachineManager.SendResource(list, AppConst.LocalIP), null, LanleDorManager.SendResource);
        }

        #endregion
    }
}

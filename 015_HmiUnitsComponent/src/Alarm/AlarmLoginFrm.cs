/*
 * Edits an alarm configuration. A combo box picks a group from SystemAlarmLst, and the grid shows
 * the ConfigInfoLst entries whose AlarmGroupNo equals that group's Id, behind an added check-box
 * column. Most actions change the configuration's lists at once and then call RefreahDgv, which
 * rebuilds the combo, re-binds the grid to a filtered copy and writes 0-based row positions into
 * the NUMID cells. The move, copy and delete handlers then look entries up by those cells. Storage
 * and history settings sit in the check boxes and text box until OnOk copies them over with
 * SetConfigByRdo and saves the file. Deleting entries can also drop their linked variables from
 * Config.VarInfos, while copying creates new ones through SameVarinfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Configuration;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.Project.Modules.Units.Resource;
using Hmi.Units.Component.Alarm.AlrmLogin;
using Hmi.UI.Forms;
using TextBox = System.Windows.Forms.TextBox;

namespace Hmi.Units.Component.Alarm
{
   public partial class AlarmLoginFrm : HMIBaseForm
   {
      /// <summary>
      /// 升序
      /// </summary>
      private readonly SortOrder _GroupAscFlag = SortOrder.Ascending;
      /// <summary>
      /// 是否登陆成功
      /// </summary>
      public bool IsLoginOk;
      /// <summary>
      /// 权限检查器
      /// </summary>
      private static PermissionChecker _permissionChecker;
      /// <summary>
      /// Every handler reads and changes this configuration object directly, and OnOk writes it to
      /// file.
      /// </summary>
      private AlarmConfig _alarmConfig;
      /// <summary>
      /// 创建报警配置列表窗口
      /// </summary>
      /// <param name="alarmConfig"></param>
      public AlarmLoginFrm(AlarmConfig alarmConfig)
      {
         IsLoginOk = false;
         _alarmConfig = alarmConfig;
         // The checker is a static field, so each new form replaces the checker used by every
         // instance of this form; it is built from this form's configuration.
         _permissionChecker = new PermissionChecker(alarmConfig, "");
         // The designer controls must exist before the next call, which adds menu items to
         // cmstAlarmGrp and sets the storage and history controls.
         InitializeComponent();
         ResetUIByLanguager();
         DataSourceBing();
         // Handlers are attached only after ResetUIByLanguager has set StoragePosPanel.Checked, so
         // that first change does not run the handler through the event; ResetUIByLanguager calls
         // it directly instead.
         RegisterEvent();
         // The combo is set up last. SelectedValueChanged is already attached by then, so a
         // selection made here can trigger RefreahDgv.
         AlarmInit();
      }
      /// <summary>
      /// 窗口初始化
      /// </summary>
      private void ResetUIByLanguager()
      {
         // 报警组增删更改操作按钮
         ToolStripMenuItem addAlarmGrp = new ToolStripMenuItem();
         // Menu captions are looked up by their Chinese text through LanguageHelper, so a missing
         // translation key affects only the caption, not the wiring below.
         addAlarmGrp.Text = LanguageHelper.Ins.GetValueFromText("添加");
         ToolStripMenuItem deleteAlarmGrp = new ToolStripMenuItem();
         deleteAlarmGrp.Text = LanguageHelper.Ins.GetValueFromText("删除");
         ToolStripMenuItem ModifyAlarmGrp = new ToolStripMenuItem();
         ModifyAlarmGrp.Text = LanguageHelper.Ins.GetValueFromText("修改");
         // This is the second item captioned 删除. It is wired to DelAllAlarmVarinfo, which removes
         // only the checked rows, whereas 全部删除 removes every entry of the selected group.
         ToolStripMenuItem sleDel = new ToolStripMenuItem();
         sleDel.Text = LanguageHelper.Ins.GetValueFromText("删除");
         ToolStripMenuItem allDel = new ToolStripMenuItem();
         allDel.Text = LanguageHelper.Ins.GetValueFromText("全部删除");
         // The context menu lists add group, delete group, modify, delete checked rows and delete
         // the whole group, in the order they are added here.
         cmstAlarmGrp.Items.Add(addAlarmGrp);
         cmstAlarmGrp.Items.Add(deleteAlarmGrp);
         cmstAlarmGrp.Items.Add(ModifyAlarmGrp);
         cmstAlarmGrp.Items.Add(sleDel);
         cmstAlarmGrp.Items.Add(allDel);
         // The menu handlers are attached even when no group exists yet, so 添加 can add the first.
         addAlarmGrp.Click += Add;
         deleteAlarmGrp.Click += Delete;
         ModifyAlarmGrp.Click += Modify;
         sleDel.Click += DelAllAlarmVarinfo;
         allDel.Click += DeleteAll;
         // SaveInfoInit must run before the next line because the handler reads
         // StoragePosPanel.Checked and _alarmConfig.StoragePos, which SaveInfoInit sets.
         SaveInfoInit();
         // Called with null arguments because the handler uses neither. In Data-folder mode it
         // makes the text box read-only and shows the project's Data folder; otherwise it shows
         // the saved StoragePos.
         StoragePosPanel_CheckedChanged(null, null);
      }
      /// <summary>
      /// 绑定属性
      /// </summary>
      private void DataSourceBing()
      {
      }
      /// <summary>
      /// 注册事件
      /// </summary>
      private void RegisterEvent()
      {
         RegisterbtnEvent();
         RegisterdgvEvent();
         RegisterWinEvent();
         RegisterCmbEvent();
         RegisterckbEvent();
      }
      /// <summary>
      /// 窗口事件
      /// </summary>
      private void RegisterWinEvent()
      {
         // HMIBaseForm's OK, Apply and Cancel buttons call OnOk, OnApply and OnCancel.
      }
      /// <summary>
      /// 报警组DataGridView事件
      /// </summary>
      private void RegisterdgvEvent()
      {
         // The value-changed and double-click handlers have empty bodies. Only the dirty-state
         // handler, which commits check-box edits, and the header click, which sorts, have any
         // effect.
         Alarmdgv.CellValueChanged += Alarmdgv_CellValueChanged;
         Alarmdgv.CellMouseDoubleClick += Alarmdgv_CellMouseDoubleClick;
         Alarmdgv.CurrentCellDirtyStateChanged += Alarmdgv_CurrentCellDirtyStateChanged;
         // A header click passes the clicked column index to AlarmGroupSort.
         Alarmdgv.ColumnHeaderMouseClick += Alarmdgv_Click;
      }
      /// <summary>
      /// 报警组ComBox事件
      /// </summary>
      private void RegisterCmbEvent()
      {
         // SetcmbAlarmGroup detaches and reattaches this handler around its rebuild of the items.
         cmbAlarmGroup.SelectedValueChanged += cmbAlarmGroup_SelectedValueChanged;
      }
      /// <summary>
      /// 报警组CheckBox事件
      /// </summary>
      private void RegisterckbEvent()
      {
         StoragePosPanel.CheckedChanged += StoragePosPanel_CheckedChanged;
      }
      /// <summary>
      /// 注册按钮事件
      /// </summary>
      private void RegisterbtnEvent()
      {
         btnUpMove.Click += btnUpMove_Click;
         btnDownMove.Click += btnDownMove_Click;
         btnDefaultSoet.Click += btnDefaultSoet_Click;

         // label3 acts as the edit-group link and opens the editor for the selected group.
         label3.Click += lbeditAlarmGroup_Click;//编辑报警组
         btnExportAlarminfos.Click += ExportAlarmLst;
         btnImportAlarminfos.Click += ImportAlarmLst;
         // This button and the second 删除 menu item share one handler, which removes checked rows
         // from ConfigInfoLst.
         btnDelAllAlarminfos.Click += DelAllAlarmVarinfo;
         // The browse button is ignored while the storage text box is read-only; see Path_Btn.
         btnStoragePos.Click += Path_Btn;

      }
      /// <summary>
      /// 报警组ComBox选择改变事件
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void cmbAlarmGroup_SelectedValueChanged(object sender, EventArgs e)
      {
         // Each change of the selected group rebuilds the grid for that group.
         RefreahDgv();
      }
      /// <summary>
      /// 历史事件存储CheckBox改变事件
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void chkhisEventSave_CheckedChanged(object sender, EventArgs e)
      {
         //客户端勾选同时全都勾选，组态关闭默认都不记录
         _alarmConfig.HistoryMsgIsUsing = chkhisEventSave.Checked;
         // One check-box value is copied to every history output flag, so unchecking and
         // re-checking the box switches them all on together, whatever they held before.
         _alarmConfig.HistoryMsgConfig.NeedFormWinTime = chkhisEventSave.Checked;
         _alarmConfig.HistoryMsgConfig.Is2Db = chkhisEventSave.Checked;
         _alarmConfig.HistoryMsgConfig.NeedWriteFile = chkhisEventSave.Checked;
         _alarmConfig.HistoryMsgConfig.NeedWritePDF = chkhisEventSave.Checked;
         _alarmConfig.HistoryMsgConfig.IsReportPrint = chkhisEventSave.Checked;
         _alarmConfig.HistoryMsgConfig.WordReport.IsMsg = chkhisEventSave.Checked;
         _alarmConfig.HistoryMsgConfig.WordReport.IsReport = chkhisEventSave.Checked;
      }
      /// <summary>
      /// 报警保存CheckBox改变事件
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void chkSavelimit_CheckedChanged(object sender, EventArgs e)
      {
         // Written at once, and written again by SetConfigByRdo when OK is pressed.
         _alarmConfig.IsFileSaveLimit = chkSavelimit.Checked;
      }

      /// <summary>
      /// 报警组DataGridView点击条目改变报警条件
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void Alarmdgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
      {
      }
      /// <summary>
      /// 报警组DataGridView双击报警等级编辑、创建登录窗口
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void Alarmdgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
      {
      }

      // 结束编辑
      /// <summary>
      /// 报警组DataGridView鼠标当前值脏值改变事件
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void Alarmdgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
      {
         //判断DataGridView中CheckBox是否被选中
         if (Alarmdgv.SelectedCells.Count > 0 && Alarmdgv.CurrentCellAddress.X == 3)
         {
            //提交脏值结束编辑
            Alarmdgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
         }
      }
      /// <summary>
      ///实现列头点击排序
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void Alarmdgv_Click(object sender, DataGridViewCellMouseEventArgs e)
      {
         // AlarmGroupSort ignores the click when this index equals the column sorted last.
         AlarmGroupSort(e.ColumnIndex);
      }
      /// <summary>
      /// 报警初始化
      /// </summary>
      private void AlarmInit()
      {
         // The combo is first filled by the configuration object; later refreshes rebuild its
         // items in SetcmbAlarmGroup instead.
         _alarmConfig.SetComboDataSource(cmbAlarmGroup);
         AddDefaultIcon();
      }
      private void AddDefaultIcon()
      {
         if (_alarmConfig.SystemAlarmLst.Count < 0)
         {
            Icon = global::Hmi.Simulator.Properties.Resources.HMIcon;
         }
      }
      /// <summary>
      /// 初始化报警组DataGrideView
      /// </summary>
      private void AlarmGroupInit()
      {
         CheckBoxColumnInit();
      }

      /// <summary>
      /// 窗口除DataGrideView的其他控件处理
      /// </summary>
      private void SaveInfoInit()
      {
         // Project mode shows the saved StoragePos in an editable box, with the Data-folder check
         // box cleared.
         if (_alarmConfig.StoragePosMode == StoragePosMode.Project)
         {

            // This assignment happens before RegisterckbEvent attaches the handler, so it does not
            // raise StoragePosPanel_CheckedChanged.
            StoragePosPanel.Checked = false;
            StoragePos_TB.ReadOnly = false;
            StoragePos_TB.Text = _alarmConfig.StoragePos;

         }
         // Dictionary and Default modes are handled alike, and Default is turned into Dictionary
         // on load.
         if (_alarmConfig.StoragePosMode == StoragePosMode.Dictionary || (_alarmConfig.StoragePosMode == StoragePosMode.Default))
         {

            StoragePosPanel.Checked = true;
            StoragePos_TB.ReadOnly = true;
            // StoragePos in the configuration is overwritten with the project's Data folder, so
            // any other path saved with these modes is replaced.
            _alarmConfig.StoragePos = Path.Combine(ProjectSetting.ProjectPath, "Data");
            _alarmConfig.StoragePosMode = StoragePosMode.Dictionary;
            StoragePos_TB.Text = _alarmConfig.StoragePos;
         }

         // The two boxes show what the config holds; OK writes them back.
         chkSavelimit.Checked = _alarmConfig.IsFileSaveLimit;
         chkhisEventSave.Checked = _alarmConfig.HistoryMsgIsUsing;
         btnStoragePos.Text = LanguageHelper.Ins.GetValueFromText("浏览");

         // ColorTranslator.FromHtml accepts strings such as "#FF0000" or a colour name. The
         // preview panel takes the colour, image, layout and W×H size of the real-time area.
         pnlEventArea.BackColor = ColorTranslator.FromHtml(_alarmConfig.AlarmRealTimeArea.BackColor);
         // ResourceCache.GetImage looks the image up by the name stored in the configuration.
         pnlEventArea.BackgroundImage = ResourceCache.GetImage(_alarmConfig.AlarmRealTimeArea.BackGroundImage);
         pnlEventArea.BackgroundImageLayout = _alarmConfig.AlarmRealTimeArea.BackGroundImgLayout;
         pnlEventArea.Size = new Size(_alarmConfig.AlarmRealTimeArea.W, _alarmConfig.AlarmRealTimeArea.H);
         // The grid is sized from the form's current size. A 1000×700 form, for example, gives a
         // 746×582 grid.
         this.left_dgv.Size = new Size(this.Width - 254, this.Height - 118);

      }
      /// <summary>
      /// 从文件中获得报警列表中的数据
      /// </summary>
      private void GetAlarmConfig()
      {
      }
      /// <summary>
      /// 经过检查无误后立刻保存当前设置及其他信息
      /// </summary>
      private void SetConfigByRdo()
      {
         // OnOk calls this just before saving, so the file receives these control values.
         _alarmConfig.IsFileSaveLimit = chkSavelimit.Checked;
         // Of the history flags, only NeedWritePDF is taken from the check box here. The others
         // keep whatever chkhisEventSave_CheckedChanged last gave them.
         _alarmConfig.HistoryMsgConfig.NeedWritePDF = chkhisEventSave.Checked;
         // The check box alone picks the mode: checked gives Dictionary, cleared gives Project.
         _alarmConfig.StoragePosMode = StoragePosPanel.Checked ? StoragePosMode.Dictionary : StoragePosMode.Project;
         // The text is saved in either mode. In Dictionary mode it holds the Data-folder path
         // written by StoragePosPanel_CheckedChanged.
         _alarmConfig.StoragePos = StoragePos_TB.Text;
      }
      /// <summary>
      /// 确认操作
      /// </summary>
      protected override void OnOk()
      {
         // Any exception from copying the values or writing the file is caught and reported, not
         // rethrown.
         try
         {
            SetConfigByRdo();
            _alarmConfig.SaveConfigToFile();
         }
         catch (Exception ex)
         {
            // The translated prefix is followed by the exception's own message.
            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("写文件错误，请查看路径是否存在") + ex.Message);
         }

      }

      /// <summary>
      /// 取消操作
      /// </summary>
      protected override void OnCancel()
      {

         // Cancel only calls the base form. Group, entry, move and import changes were already
         // made on _alarmConfig and are not undone here.
         base.OnCancel();
      }

      /// <summary>
      /// Checked改变事件
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void StoragePosPanel_CheckedChanged(object sender, EventArgs e)
      {
         // Checking switches to the project's Data folder and locks the box. Clearing unlocks it
         // and shows the stored StoragePos, which after SaveInfoInit in Dictionary mode is that
         // same Data path. StoragePos itself changes only at OK.
         if (StoragePosPanel.Checked)
         {
            StoragePos_TB.ReadOnly = true;
            _alarmConfig.StoragePosMode = StoragePosMode.Dictionary;
            StoragePos_TB.Text = Path.Combine(ProjectSetting.ProjectPath, "Data");
         }
         else
         {
            StoragePos_TB.ReadOnly = false;
            _alarmConfig.StoragePosMode = StoragePosMode.Project;
            StoragePos_TB.Text = _alarmConfig.StoragePos;
         }
      }
      /// <summary>
      /// 增加版本配置
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param> 
      private void Add(object sender, EventArgs e)
      {

         // The current group count is passed to the permission check. The group dialog is modal,
         // so RefreahDgv runs after it closes.
         if (_permissionChecker.CheckModifyOrNot(AddBlockStyleFrm.handleType.Add, _alarmConfig.SystemAlarmLst.Count))
         {
            new AlarmGrp(this, _alarmConfig).ShowDialog();
            // The combo lists the new group (the first one, when there was none).
            RefreahDgv();
         }
      }

      /// <summary>
      /// 删除报警组，所有的报警也删除
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      public void Delete(object sender, EventArgs e)
      {
         // The delete-group check passes 0 where the other checks pass the group count.
         if (_permissionChecker.CheckModifyOrNot(AddBlockStyleFrm.handleType.DeleteBlock, 0))
         {
            if (DelOperateWarning() == false)
            {
               return;
            }
            if (cmbAlarmGroup.SelectedIndex > -1)
            {
               // Only the group is removed from SystemAlarmLst; ConfigInfoLst entries with its
               // number are left in place.
               int nid = ((AlarmGrp)cmbAlarmGroup.SelectedItem).Id;
               _alarmConfig.SystemAlarmLst.RemoveAll(t => t.Id == nid);//删除报警组（_alarmConfig.SystemAlarmLst）
               // When the deleted group was not the first, selecting the previous item raises
               // SelectedValueChanged, whose RefreahDgv rebuilds the combo from the updated
               // SystemAlarmLst.
               if (cmbAlarmGroup.SelectedIndex - 1 >= 0)
               {
                  cmbAlarmGroup.SelectedIndex = cmbAlarmGroup.SelectedIndex - 1;
               }
            }
         }
      }

      /// <summary>
      /// 删除单个版本报警
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void DeleteAll(object sender, EventArgs e)
      {
         // Entries are matched by AlarmGroupName against the group's Grpdes, not by AlarmGroupNo
         // as the grid filter does.
         if (_permissionChecker.CheckModifyOrNot(AddBlockStyleFrm.handleType.Delete, _alarmConfig.SystemAlarmLst.Count))
         {
            if (cmbAlarmGroup.SelectedIndex != -1)
            {
               // The confirmation text is not passed through LanguageHelper.
               DialogResult deltext = MessageBox.Show("确认删除该报警组报警信息么？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
               if (deltext == DialogResult.Yes)
               {
                  /* 查找依据为AlarmGrp的id，那么删除后需更重新读取alarmgrp*/
                  List<ConfigInfo> removeobj = new List<ConfigInfo>();
                  foreach (ConfigInfo t in _alarmConfig.ConfigInfoLst)
                  {
                     String tgrp = ((AlarmGrp)cmbAlarmGroup.SelectedItem).Grpdes;
                     if (t.AlarmGroupName == tgrp)
                     {
                        removeobj.Add(t);
                        // Linked variables are removed from Config.VarInfos while matching, before
                        // the entry itself leaves ConfigInfoLst.
                        DelDataVarInfo(t);
                     }
                  }
                  foreach (ConfigInfo t in removeobj)
                  {
                     _alarmConfig.ConfigInfoLst.Remove(t);
                  }
               }
               // The grid is rebuilt whether the answer was Yes or No.
               RefreahDgv();
            }
         }
      }
      /// <summary>
      /// 复制某版本的变量（不执行）
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void Copy(object sender, EventArgs e)
      {
      }
      /// <summary>
      /// Clones each entry of the selected group whose NumID equals the NUMID cell of a selected
      /// row, and gives each clone fresh variables. It returns an empty list when the grid has no
      /// current row.
      /// </summary>
      private List<ConfigInfo> GetCopyConfigInfo()
      {
         List<ConfigInfo> lst = new List<ConfigInfo>();
         if (Alarmdgv.CurrentRow == null)
            return lst;
         int alarmGrpId = (cmbAlarmGroup.SelectedItem as AlarmGrp).Id;
         foreach (ConfigInfo conityconfig in _alarmConfig.ConfigInfoLst)
         {
            if (!conityconfig.AlarmGroupNo.Equals(alarmGrpId))
               continue;
            foreach (DataGridViewRow row in Alarmdgv.SelectedRows)
            {
               // The NUMID cell is converted to Int16 before comparing. The break stops after the
               // first matching row, so each entry is copied at most once.
               if (Convert.ToInt16(_alarmConfig.GetValueFromSelCellByKey(row, NUMID)) == conityconfig.NumID)
               {
                  ConfigInfo newconfigInfo = conityconfig.Clone();
                  CopyDataVarInfo(newconfigInfo, conityconfig);
                  lst.Add(newconfigInfo);
                  break;
               }
            }
         }
         return lst;
      }
      /// <summary>
      /// 报警粘贴操作
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void Paste(object sender, EventArgs e)
      {
      }
      /// <summary>
      /// 增加报警变量插入操作
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void Insert(object sender, EventArgs e)
      {
      }
      /// <summary>
      /// 变量修改操作
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void Modify(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Swaps the selected row with the one above, in ConfigInfoLst, in the grid's bound list and
      /// in the NUMID cells, so the file order matches the grid.
      /// </summary>
      private void btnUpMove_Click(object sender, EventArgs e)
      {
         // The first row has nothing above it, so there is nothing to swap.
         if (Alarmdgv.CurrentCell == null || Alarmdgv.CurrentCell.RowIndex <= 0)
            return;
         int seletedRow = this.Alarmdgv.CurrentCell.RowIndex;
         ConfigInfo pre = new ConfigInfo();
         ConfigInfo next = new ConfigInfo();
         // Only entries of the selected group are compared, because NumID values restart at 0 for
         // each group's grid.
         foreach (ConfigInfo info in _alarmConfig.ConfigInfoLst)
         {
            if (!info.AlarmGroupNo.Equals((cmbAlarmGroup.SelectedItem as AlarmGrp).Id))
               continue;
            if (Alarmdgv.Rows[seletedRow].Cells[NUMID].Value.ToString() == info.NumID.ToString())
               next = info;
            if (Alarmdgv.Rows[seletedRow - 1].Cells[NUMID].Value.ToString() == info.NumID.ToString())
               pre = info;
         }
         // After this exchange, next holds the upper entry and pre the selected one; the next four
         // lines then swap their positions in ConfigInfoLst.
         ConfigInfo tem = next;
         next = pre;
         pre = tem;
         //文件中数据交换
         int index1 = _alarmConfig.ConfigInfoLst.IndexOf(next);
         int index2 = _alarmConfig.ConfigInfoLst.IndexOf(pre);
         _alarmConfig.ConfigInfoLst[index1] = pre;
         _alarmConfig.ConfigInfoLst[index2] = next;
         if (Alarmdgv.Rows.Count == 0)
            return;
         else
         {
            if (seletedRow == 0)
            {
               return;
            }
            else
            {
               // The grid is bound to the group's list, so the entry moves in that list.
               BindingSource insertPreRows = (BindingSource)Alarmdgv.DataSource;
               // The bound list is the filtered copy made by RefreahDgv, so this reorder does not
               // touch ConfigInfoLst, which was swapped above.
               object insertPreRow = insertPreRows[seletedRow];
               insertPreRows.RemoveAt(seletedRow);
               insertPreRows.Insert(seletedRow - 1, insertPreRow);
               Alarmdgv.Refresh();
            }
         }
         if (Alarmdgv.Rows.Count == 0)
            return;
         else
         {
            // Take rows 1 and 2 holding entries A (NUMID 1) and B (NUMID 2). After the move, B is
            // on row 1 and A on row 2; swapping the cells makes row 1 read 1 and row 2 read 2
            // again.
            int prenumid = 0, nextnumid = 0;
            prenumid = Convert.ToInt32(Alarmdgv.Rows[seletedRow - 1].Cells[NUMID].Value);
            nextnumid = Convert.ToInt32(Alarmdgv.Rows[seletedRow].Cells[NUMID].Value);
            Alarmdgv.Rows[seletedRow - 1].Cells[NUMID].Value = nextnumid;
            Alarmdgv.Rows[seletedRow].Cells[NUMID].Value = prenumid;

            Alarmdgv.Refresh();
         }
      }
      /// <summary>
      /// Swaps the selected row with the one below, in ConfigInfoLst and in the grid's bound list.
      /// </summary>
      private void btnDownMove_Click(object sender, EventArgs e)
      {
         //新增移动行功能
         if (Alarmdgv.CurrentCell == null || Alarmdgv.CurrentCell.RowIndex >= Alarmdgv.Rows.Count - 1)
            return;
         int seletedRow = this.Alarmdgv.CurrentCell.RowIndex;
         ConfigInfo pre = new ConfigInfo();
         ConfigInfo next = new ConfigInfo();
         foreach (ConfigInfo info in _alarmConfig.ConfigInfoLst)
         {
            if (!info.AlarmGroupNo.Equals((cmbAlarmGroup.SelectedItem as AlarmGrp).Id))
               continue;
            if (Alarmdgv.Rows[seletedRow].Cells[NUMID].Value.ToString() == info.NumID.ToString())
               next = info;
            if (Alarmdgv.Rows[seletedRow + 1].Cells[NUMID].Value.ToString() == info.NumID.ToString())
               pre = info;
         }
         // After this exchange, next holds the lower entry and pre the selected one, and the
         // following lines swap their places in ConfigInfoLst.
         ConfigInfo tem = next;
         next = pre;
         pre = tem;
         //文件中数据交换
         int index1 = _alarmConfig.ConfigInfoLst.IndexOf(next);
         int index2 = _alarmConfig.ConfigInfoLst.IndexOf(pre);
         _alarmConfig.ConfigInfoLst[index1] = pre;
         _alarmConfig.ConfigInfoLst[index2] = next;
         if (Alarmdgv.CurrentRow == null)
            return;
         if (Alarmdgv.Rows.Count == 1)
         {
            return;
         }
         if (seletedRow == Alarmdgv.Rows.Count - 1)
         {
            return;
         }
         else
         {
            // The grid is bound to the group's list, so the entry moves in that list.
            BindingSource insertPreRows = (BindingSource)Alarmdgv.DataSource;
            // Removing the item below and reinserting it at the selected index moves the selected
            // entry down one row.
            object insertPreRow = insertPreRows[seletedRow + 1];
            insertPreRows.RemoveAt(seletedRow + 1);
            insertPreRows.Insert(seletedRow, insertPreRow);
            Alarmdgv.Refresh();
         }
      }
      /// <summary>
      /// 默认设置
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnDefaultSoet_Click(object sender, EventArgs e)
      { /*
         转义：设置初始化报警记录和保留在文件天数
         描述：
         FromAddr：0 0 0 0 0  
         ToAddr：0 0 13 0 0

         */

         _alarmConfig.SaveDays = 1;


      }

      /// <summary>
      /// 报警组编辑
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void lbeditAlarmGroup_Click(object sender, EventArgs e)
      {
         // Checked with the Modifier permission kind and the current group count.
         if (_permissionChecker.CheckModifyOrNot(AddBlockStyleFrm.handleType.Modifier, _alarmConfig.SystemAlarmLst.Count))
         {
            if (cmbAlarmGroup.SelectedIndex == -1)
               return;

            int nid = ((AlarmGrp)cmbAlarmGroup.SelectedItem).Id;
            // The group is found in SystemAlarmLst by the Id of the combo item, not taken from the
            // combo item itself.
            AlarmGrp temp = _alarmConfig.SystemAlarmLst.Find(t => t.Id == nid);

            // The combo and grid are not refreshed here; changes to the group show after the next
            // RefreahDgv.
            new AlarmGrp(temp, this, _alarmConfig).ShowDialog();
         }
      }

      /// <summary>
      /// 报警导出
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void ExportAlarmLst(object sender, EventArgs e)
      {
         // All entries of every group are exported, as a ToList snapshot, to the chosen .xlsx
         // file.
         using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Excel|*.xlsx" }) if (dlg.ShowDialog() == DialogResult.OK) AlarmExportExcel.ExportAlarmInfo(_alarmConfig.ConfigInfoLst.ToList(), dlg.FileName);

      }
      /// <summary>
      /// 报警导入
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void ImportAlarmLst(object sender, EventArgs e)
      {
         // A file the import refuses (a repeated group name and number…) is told as a message.
         try
         {
            // If the importer returns null, nothing is added. Imported entries are appended to
            // ConfigInfoLst as they are, without comparison with existing ones.
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Excel|*.xlsx" }) if (dlg.ShowDialog() == DialogResult.OK) AlarmExportExcel.ImportAlarmConfig(dlg.FileName)?.ForEach(_alarmConfig.ConfigInfoLst.Add);
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message);
         }
         // Runs after a successful import, a cancelled dialog or a caught error alike.
         RefreahDgv();
      }
      /// <summary>
      /// 全部删除报警
      /// 条件：授权删除、授权组态
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void DelAllAlarmVarinfo(object sender, EventArgs e)//取名：DelAllAlarmVarinfo按钮改为删除按钮
      {

         // Equals(value, true) treats an untouched null cell as unchecked. DataBoundItem is the
         // same ConfigInfo object held by ConfigInfoLst, since the grid list is a FindAll copy of
         // references, and removing from ConfigInfoLst does not disturb the grid rows being
         // enumerated.
         foreach (DataGridViewRow row in Alarmdgv.Rows) if (Equals(row.Cells["checkcolumn"].Value, true)) _alarmConfig.ConfigInfoLst.Remove((ConfigInfo)row.DataBoundItem);
         RefreahDgv();

      }
      #region 方法
      /// <summary>
      /// 获得报警的配置信息
      /// </summary>
      private void GetAlarmSetInfo()
      {
      }
      private void SetcmbAlarmGroup()
      {
         // Items are rebuilt from SystemAlarmLst on every refresh; the selected position stays
         // (the first group when it is gone). The rebuild raises no change event, which would
         // refresh again without end.
         int selected = Math.Max(cmbAlarmGroup.SelectedIndex, 0);
         cmbAlarmGroup.SelectedValueChanged -= cmbAlarmGroup_SelectedValueChanged;
         cmbAlarmGroup.Items.Clear();
         foreach (AlarmGrp alarmGrp in _alarmConfig.SystemAlarmLst)
         {

            cmbAlarmGroup.Items.Add(alarmGrp);
         }
         // These members name the AlarmGrp properties used for each item's text and value.
         cmbAlarmGroup.DisplayMember = "Text";
         cmbAlarmGroup.ValueMember = "Id";
         if (cmbAlarmGroup.Items.Count > 0)
            cmbAlarmGroup.SelectedIndex = Math.Min(selected, cmbAlarmGroup.Items.Count - 1);
         cmbAlarmGroup.SelectedValueChanged += cmbAlarmGroup_SelectedValueChanged;
      }
      /// <summary>
      /// 按照报警组分类变量组，实现转义寄存器块中写入包含哪些变量，当前序号，以及修改查询条件负责变量组报警
      /// </summary>
      private void ClassifyGroup()
      {
         // Only writes an engineer log entry; nothing else happens.
         Hmi.BaseTool.Log.HmiLog.Ins.EngineerInfo("20190523 选择类型：此函数已经不需要了");
      }
      /// <summary>
      /// 处理DataGridView每一行报警组的排序
      /// </summary>
      private void AlarmGroupSort(int column)
      {
         // Sorting is skipped when there is no current cell or when more than one cell is
         // selected.
         if (Alarmdgv.CurrentCell == null)
         {
            return;
         }
         if (Alarmdgv.SelectedCells.Count > 1)
         {
            return;
         }
         // Sorting runs only when the clicked column differs from the last sorted one.
         // Clicking the same column again does nothing, and _GroupAscFlag is readonly, so the
         // order is always ascending.
         if (AlarmGroupPostion != column)
         {
            AlarmGroupPostion = column;
            // The configuration reorders its data by the column index in ascending order, and
            // RefreahDgv then rebuilds the grid from the result.
            _alarmConfig.AlarmGroupSort(AlarmGroupPostion, _GroupAscFlag);
            RefreahDgv();
         }
      }
      /// <summary>
      /// datagridview 属于其他组信息的任然保留
      /// </summary>
      private void RefreahDgv()
      {
         //numid需要重新给定，因为删除时导致不连续的存在，设定为从0开始的增加
         List<ConfigInfo> lst = _alarmConfig.ConfigInfoLst.ToList();

         // The combo is rebuilt first, so the filter below uses a selection that exists in the
         // current SystemAlarmLst.
         SetcmbAlarmGroup();
         COLUMNCHECK = 1;
         if (cmbAlarmGroup.Equals("") || cmbAlarmGroup == null || cmbAlarmGroup.Items.Count == 0)
         {
            // With no groups, the grid gets an empty list and its existing columns are left as
            // they are.
            Alarmdgv.DataSource = new BindingSource() { DataSource = new List<ConfigInfo>() };
            return;
         }
         // Columns are cleared so the check-box column is inserted again at index 0 before the new
         // binding adds the data columns.
         Alarmdgv.Columns.Clear();
         CheckBoxColumnInit();
         // lst is a ToList snapshot taken at the top, and FindAll returns a new list of the same
         // ConfigInfo objects for the selected group only.
         Alarmdgv.DataSource = new BindingSource() { DataSource = lst.FindAll(t => t.AlarmGroupNo.Equals((cmbAlarmGroup.SelectedItem as AlarmGrp).Id)) };
         for (int i = 0; i < Alarmdgv.Rows.Count; i++)
         {
            // Each row's NUMID cell gets its position, 0 for the first row; the move, copy and
            // delete handlers compare these cells with ConfigInfo.NumID.
            Alarmdgv.Rows[i].Cells[NUMID].Value = i;
         }
      }

      /// <summary>
      /// 报警组CheckBoxColumn初始化
      /// </summary>
      private void CheckBoxColumnInit()
      {
         DataGridViewCheckBoxColumn c = new DataGridViewCheckBoxColumn
         {
            Name = "checkcolumn",

            HeaderText = LanguageHelper.Ins.GetValueFromText("选择")
         };
         // With ThreeState off, a cell holds true or false once touched, which matches the
         // Equals(value, true) test in DelAllAlarmVarinfo.
         c.ThreeState = false;
         Alarmdgv.Columns.Insert(0, c);
         // Column 0 is the check-box column; every column after it sizes to its displayed cells.
         for (int i = 1; i < Alarmdgv.Columns.Count; i++)
         {
            Alarmdgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
         }

         // The OPVAR column's text is drawn in MediumBlue.
         Alarmdgv.Columns[OPVAR].DefaultCellStyle.ForeColor = Color.MediumBlue;
      }

      private void CheckBoxColumn_CheckedChanged(object send, EventArgs e)
      {
         (Alarmdgv.Columns["checkcolumn"].HeaderCell as CheckType)._checked = !(Alarmdgv.Columns["checkcolumn"].HeaderCell as CheckType)._checked;
         for (int i = 0; i < Alarmdgv.RowCount; i++)
         {
            Alarmdgv.Rows[i].Cells["checkcolumn"].Value = (Alarmdgv.Columns["checkcolumn"].HeaderCell as CheckType)._checked;
         }
      }

      private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
      {
         var dgv = sender as DataGridView;
         // Header cells (row or column index -1) are left to default painting.
         if (e.RowIndex < 0 || e.ColumnIndex < 0)
         {
            return;
         }
         var frozWidth = 51;
         var curWidth = frozWidth;

         // The cell's own content is painted first, so even when the extra drawing below is
         // skipped, the cell still shows its value.
         e.PaintContent(e.CellBounds);
         e.CellBounds.Inflate(-2, -2);
         var x = e.CellBounds.X;
         var y = e.CellBounds.Y;

         // The extra drawing is done only for column 0 cells.
         if (e.RowIndex < 0 || e.ColumnIndex >= 1)
         {
            return;
         }
         for (int j = 0; j < 1; j++)
         {
            // The origin moves to 52 pixels left of the cell's x; a cell at x = 60, for example,
            // draws from x = 8.
            e.Graphics.TranslateTransform(x - curWidth - 1, y);
            var columnRect = new Rectangle(0, 0, dgv.Columns[j].Width, e.CellBounds.Height);
            // The fill is AliceBlue when the cursor, in grid client coordinates, lies inside a
            // column-0-wide rectangle at the origin, and white otherwise.
            if (columnRect.Contains(dgv.PointToClient(Cursor.Position)))
            {
               e.Graphics.FillRectangle(new SolidBrush(Color.AliceBlue), new Rectangle(0, 0, dgv.Columns[j].Width, e.CellBounds.Height));
            }
            else
            {
               e.Graphics.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, dgv.Columns[j].Width, e.CellBounds.Height));
            }
            if (dgv.Rows[e.RowIndex].Cells[j].Value != null)
            {
               e.Graphics.DrawString(dgv.Rows[e.RowIndex].Cells[j].Value.ToString(),
                  new Font("Tahoma", 8), new SolidBrush(Color.Black), new RectangleF(0, 2, e.CellBounds.Width, e.CellBounds.Height));
            }
            curWidth += dgv.Columns[j].Width;
         }

         // Marking the event handled stops the grid from painting this cell again over the
         // drawing.
         e.Handled = true;
      }
      #endregion
      #region 私有方法
      #region 删除
      /// <summary>
      /// 删除关联变量，删除变量报警中的报警组
      /// </summary>
      /// <param name="singleAlarmInfo"></param>
      private void DelDataVarInfo(ConfigInfo singleAlarmInfo)
      {
         // Asks the configuration for the variables linked to the entry and removes each from
         // Config.VarInfos by matching ID.
         List<VarInfo> virVarInfo = _alarmConfig.PrimaryVarInfosByConfig(singleAlarmInfo);
         foreach (VarInfo deleteInfo in virVarInfo)
         {
            foreach (VarInfo primaryvar in _alarmConfig.Config.VarInfos)
            {
               if (primaryvar.ID == deleteInfo.ID)
               {
                  _alarmConfig.Config.VarInfos.Remove(primaryvar);
                  // The break ends the inner loop right after Remove, which a foreach over the
                  // same list needs; only the first variable with that ID is removed.
                  break;
               }
            }
         }
      }
      /// <summary>
      /// 拷贝时变量数据的拷贝
      /// </summary>
      /// <param name="newconfigInfo"></param>
      /// <param name="oldConfigInfo"></param>
      private void CopyDataVarInfo(ConfigInfo newconfigInfo, ConfigInfo oldConfigInfo)
      {
         // Each of the fifteen variable references gets a new variable, named after the old one
         // with "1" appended and of the same type, with its Password copied and its ID stored in
         // the new entry.
         VarInfo newvarinfo = new VarInfo();
         VarInfo varinfo;
         #region 报警变量值
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.AlarmVarID);
         // For example, a variable "Tank" yields "Tank1". Each SameVarinfo call raises the highest
         // ID, so if the table's highest ID was 40, the fifteen copies get 41 to 55.
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.AlarmVarID = newvarinfo.ID;
         #endregion
         #region 高高高报警变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.HighhighhighAlarmVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.HighhighhighAlarmVarID = newvarinfo.ID;
         #endregion
         #region 高报警变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.HighAlarmVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.HighAlarmVarID = newvarinfo.ID;
         #endregion
         #region 高高报警变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.HighhighAlarmVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.HighhighAlarmVarID = newvarinfo.ID;
         #endregion
         #region 低低低报警变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.LowlowlowAlarmVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.LowlowlowAlarmVarID = newvarinfo.ID;
         #endregion
         #region 低报警变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.LowlAlarmVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.LowlAlarmVarID = newvarinfo.ID;
         #endregion
         #region 低低报警变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.LowlowAlarmVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.LowlowAlarmVarID = newvarinfo.ID;
         #endregion
         #region 高高限变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.HighhighLimitVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.HighhighLimitVarID = newvarinfo.ID;
         #endregion
         #region 高报警限变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.HighLimitVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.HighLimitVarID = newvarinfo.ID;
         #endregion
         #region 低报警限变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.LowlLimitVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.LowlLimitVarID = newvarinfo.ID;
         #endregion
         #region 低低限变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.LowlowLimitVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.LowlowLimitVarID = newvarinfo.ID;
         #endregion
         #region 高高高限变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.HighhighhighLimitVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.HighhighhighLimitVarID = newvarinfo.ID;
         #endregion
         #region 低低低限变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.LowlowlowLimitVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.LowlowlowLimitVarID = newvarinfo.ID;
         #endregion
         #region 位变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.BitReadVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.BitReadVarID = newvarinfo.ID;
         #endregion
         #region 报警确认变量
         varinfo = _alarmConfig.GetVarInfo(oldConfigInfo.ConfirmVarID);
         newvarinfo = SameVarinfo(varinfo.Name + "1", varinfo.Type);
         newvarinfo.Password = varinfo.Password;
         newconfigInfo.ConfirmVarID = newvarinfo.ID;
         #endregion
      }

      /// <summary>
      /// 新建同类变量: adds a variable of this name and type to the alarm variable table, with the next free id
      /// </summary>
      private VarInfo SameVarinfo(string name, int type)
      {
         List<VarInfo> varInfos = _alarmConfig.Config.VarInfos;
         // The new ID is one above the highest existing ID, or 1 for an empty table. IDs {3, 7},
         // for example, give 8, and the gap at 4 to 6 is not reused.
         VarInfo info = new VarInfo { ID = varInfos.Count == 0 ? 1 : varInfos.Max(v => v.ID) + 1, Name = name, Type = type };
         varInfos.Add(info);
         return info;
      }

      /// <summary>
      /// 浏览存储位置: picks the folder for the project storage position (the box is read-only in Data-folder mode)
      /// </summary>
      private void Path_Btn(object sender, EventArgs e)
      {
         // In Data-folder mode the box is read-only, and the button does nothing.
         if (StoragePos_TB.ReadOnly)
            return;
         using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = StoragePos_TB.Text })
         {
            // Only OK changes the text; the configuration takes it in SetConfigByRdo when the
            // form's OK runs.
            if (dlg.ShowDialog() == DialogResult.OK)
               StoragePos_TB.Text = dlg.SelectedPath;
         }
      }

      public bool DelOperateWarning()
      {
         Hmi.BaseTool.Log.HmiLog.Ins.EngineerInfo("DelOperateWarning 不是很理解");
         return true;
      }
      #endregion

      #region ***实时窗口显示***
      private void pnlEventArea_Paint(object sender, PaintEventArgs e)
      {
         //增加程序开启显示
         float x = _alarmConfig.AlarmRealTimeArea.TextX;
         float y = _alarmConfig.AlarmRealTimeArea.TextY;
         try
         {
            VarInfo variableinfo = new VarInfo();
            variableinfo = _alarmConfig.GetVarInfoByName("系统_动态变量_工程打开的时间_无用途");
            if (variableinfo != null)
            {
               // FontConverter parses the stored font string, such as "Tahoma, 8pt", and
               // ColorTranslator the stored colour.
               e.Graphics.DrawString(variableinfo.CurrentValue.Comment,
                  (Font)new FontConverter().ConvertFromInvariantString(_alarmConfig.AlarmRealTimeArea.TextFont),
                  new SolidBrush(ColorTranslator.FromHtml(_alarmConfig.AlarmRealTimeArea.TextColor)), x, y);
            }
         }
         catch (Exception es) { }
         // Update makes left_dgv paint any invalidated area at once instead of waiting for the
         // next paint message.
         this.left_dgv.Update();
      }

      #endregion  
      #region 删除报警变量
      /// <summary>
      /// Holds the grid's row count after the last delete; it is only written here.
      /// </summary>
      int deletenumfortest;
      private void DeleteVarInfos()
      {
         if (Alarmdgv.CurrentRow == null)
            return;
         //已知alarmrow,numid,grpdes，但当只有一个报警组时，grpdes不一致
         //alarmrow与Alarmdgv.Row一致，只是org报警信息和报警框滚动条失去了对应关系
         DialogResult deltext = MessageBox.Show("确认删除该行报警信息么？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
         if (deltext == DialogResult.Yes)
         {
            List<ConfigInfo> lst = _alarmConfig.ConfigInfoLst.ToList();
            int alarmrow = Alarmdgv.CurrentRow.Index;
            object grpdes = Alarmdgv.CurrentRow.Cells[GRPDES].Value;
            // With a single group in the combo, the entry is matched with an empty group name
            // instead of the row's GRPDES value.
            if (cmbAlarmGroup.Items.Count == 1) { grpdes = ""; }
            // FindAll runs on a ToList copy and [0] takes the first match of group name and NUMID
            // cell.
            ConfigInfo var = lst.FindAll(t => t.AlarmGroupName == (string)grpdes && t.NumID == Convert.ToInt32(Alarmdgv.Rows[alarmrow].Cells[NUMID].Value))[0];

            int numId = Convert.ToInt32(Alarmdgv.Rows[alarmrow].Cells[NUMID].Value);
            // A row numbered 3, for example, gets NumID 10003 before its variables are deleted.
            var.NumID = 10000 + numId;//后续计算numid重新进行赋值
            //删除关联变量
            DelDataVarInfo(var);
            // The row leaves the grid's filtered list; RefreahDgv then rebuilds the grid from
            // ConfigInfoLst.
            Alarmdgv.Rows.RemoveAt(alarmrow);
            RefreahDgv();
         }
         deletenumfortest = Alarmdgv.Rows.Count;

      }
      /// <summary>
      /// Without asking, removes the current row's entry from ConfigInfoLst, matched by group name
      /// and NUMID cell, and leaves its linked variables in Config.VarInfos.
      /// </summary>
      private void DeleteVarInfoByAdd()
      {
         if (Alarmdgv.CurrentRow == null)
            return;
         int alarmrow = Alarmdgv.CurrentRow.Index;
         object grpdes = Alarmdgv.CurrentRow.Cells[GRPDES].Value;
         ConfigInfo var = _alarmConfig.ConfigInfoLst.ToList().FindAll(t => t.AlarmGroupName == (string)grpdes && t.NumID == Convert.ToInt32(Alarmdgv.Rows[alarmrow].Cells[NUMID].Value))[0];
         _alarmConfig.ConfigInfoLst.Remove(var);
         // Here the row count is recorded before the row is removed, whereas DeleteVarInfos
         // records it afterwards.
         deletenumfortest = Alarmdgv.Rows.Count;
         Alarmdgv.Rows.RemoveAt(alarmrow);

         RefreahDgv();
      }
      #endregion
      #region test20190525

      public void UpdateVarIdRefs()
      {
      }
      #endregion
      #endregion
   }
}

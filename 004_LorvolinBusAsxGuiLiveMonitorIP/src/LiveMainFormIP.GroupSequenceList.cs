/*
 * Builds the live monitor's group and sequence drop-down menus from the ASDB remote object. Each
 * camera is filtered by the logged-on user's camera partition, the equipment-info command
 * permission, licence options and the AI privacy guard setting. SetGroupList adds the user's
 * individual groups first, then a separator, then the shared groups a non-admin user is allowed to
 * see. SetSequenceList blanks disallowed cameras inside each sequence and drops groups left with
 * none, and both menus get a disabled placeholder when they stay empty. SetSeqImageInfoDictionary
 * turns the sequence held in _sequenceListMenuItem into per-group ImageInfo arrays, and the two
 * clear methods uncheck the menus' items.
 */
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    using Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.FW.Account;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Class which defines the mainform.
    /// </summary>
    public partial class LiveMainFormIP
    {
        /// <summary>
        /// Set group menu items.
        /// </summary>
        private void SetGroupList()
        {
            // Appends one GroupListMenuItem per showable group to mnuGroupChangToolStripMenuItem.
            // It only adds, so any items already in that drop-down are kept and are counted by the
            // checks below.
            APLog.Print("TRACE", APLog.LogLevel.Info, "LiveMainFormIP.SetGroupList()");
            CommandInfo commandInfo = null;
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_CAMERAGROUP, null, out commandInfo);

            // Without a Normal camera-group command the whole build is skipped, and the menu falls
            // through to the disabled placeholder at the end.
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Normal)
            {
                Collection<int> partGroupList = null;

                Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.UserDataModel uInfo = null;
                // uInfo supplies both the admin flag and the individual-group switch used below.
                Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref uInfo);

                // Only non-admin users (AdminFlag other than 1) are narrowed to a group subset.
                // For admins partGroupList stays null, so every shared group passes the filter
                // further down.
                if (uInfo.AdminFlag != 1)
                {
                    Collection<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.UserSettingDataModel> rvDatas = null;
                    // A return value of 0 is treated as success; on any other value partGroupList
                    // stays null and no group restriction applies. The list is fetched up to the
                    // MaxUser constant and searched for the logged-on user's UserSeq, which must
                    // be present because First throws when nothing matches.
                    if (Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref rvDatas, ConstantManager.Instance.GetAsInt("MaxUser")) == 0)
                    {
                        Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.UserSettingDataModel userSetting = rvDatas.Where(data => data.UserSeq == uInfo.UserSeq).First();
                        if (!userSetting.AllGroupEnabledFlag)
                        {
                            // Set only when AllGroupEnabledFlag is false; GroupPartInfo then holds
                            // the GroupSeq values this user may see.
                            partGroupList = userSetting.GroupPartInfo;
                        }
                    }
                }
                // 「個別グループ分画対応」
                if (uInfo.IndividualGroupSetting == 1)
                {
                    Collection<IndividualGroupModel> individualGroupModelCollection = null;
                    // Individual groups belong to the logged-on user and are listed before the
                    // shared groups.
                    Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetIndividualGroupListForUserSeq(
                        PermissionController.Instance.LogOnUserInfo.UserSeq,
                        ref individualGroupModelCollection);
                    // Groups are sorted ascending by Order, and the foreach casts each
                    // IndividualGroupModel to CameraGroupModel.
                    foreach (CameraGroupModel groupModel in individualGroupModelCollection.OrderBy(x => x.Order))
                    {
                        // screenValue is the GetScreenCount result for the stored ScreenCount and
                        // drives both the licence check and the _liveMaxScreenNumber check. The
                        // arrays below are still sized from the raw ScreenCount.
                        int screenValue = this.GetScreenCount(groupModel.ScreenCount);
                        // Without the FullFunction option, only groups whose screenValue is 16 or
                        // less are offered.
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FullFunction) ||
                            screenValue <= 16)
                        {
                            // 該当グループに属するEquipmentId,CameraIdが入っている。０以外。
                            // ここで配列数で見てしまうと、実際に登録されている台数分より少ない数が表示される。また、NG/権限で除外されたカメラが最後にまとめに飛ぶ
                            // なので配列数分取得したあと、ADBでチェック/権限でチェックを行わないといけない
                            int[] rvEquipmentId = new int[groupModel.ScreenCount];
                            // These are six parallel arrays with one slot per screen position:
                            // index k in each array describes the same pane. Slots that are never
                            // filled keep 0 or null.
                            int[] rvEquipmentType = new int[groupModel.ScreenCount];
                            string[] rvEquipmentName = new string[groupModel.ScreenCount];
                            int[] rvCameraID = new int[groupModel.ScreenCount];
                            int[] rvCameraCH = new int[groupModel.ScreenCount];
                            string[] rvCameraName = new string[groupModel.ScreenCount];
                            // Becomes true once any camera passes the partition check; a group
                            // with no such camera stays out of the menu.
                            bool setFlg = false;

                            // count advances for every entry of CameraGroupData, filtered or not,
                            // so each camera keeps its pane position. For example, with four
                            // entries where the second is not permitted, the arrays end as
                            // camera0, empty, camera2, camera3. CameraGroupData must therefore
                            // hold no more entries than ScreenCount.
                            int count = 0; // 取得した台数ではなくて、いったん、件数分インデックスカウントする
                            foreach (CameraGroupDataModel cDM in groupModel.CameraGroupData)
                            {
                                // When screenValue exceeds _liveMaxScreenNumber, no slot is filled
                                // and setFlg stays false, so the whole group is left out of the
                                // menu.
                                if (screenValue <= _liveMaxScreenNumber)
                                {
                                    // 権限のないものは、CameraId 0  EquipmentId0になっている。
                                    if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, cDM.EquipmentId) &&
                                        PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cDM.CameraId))
                                    {
                                        //処理を実行できるか確認する
                                        CommandInfo commandInfo2 = null;
                                        // The equipment-info command permission is queried per
                                        // camera. If it is not Normal, or GetEquipmentInfo returns
                                        // non-zero, the slot stays empty but setFlg still becomes
                                        // true below.
                                        PermissionController.Instance.QueryCommand(
                                            COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo2);

                                        if (commandInfo2 != null && commandInfo2.CommandStatus == CommandStatus.Normal)
                                        {
                                            EquipmentModel equipmentModel = null;
                                            if (Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(
                                                cDM.EquipmentId, ref equipmentModel) == 0)
                                            {
                                                //ライセンスがない場合、VIを表示しない
                                                if (equipmentModel.CatalogName == "VI" &&
                                                    !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VIEVENT))
                                                {
                                                    // count is advanced here because continue skips the
                                                    // ++count at the loop end. The slot stays empty and
                                                    // setFlg is not set for this camera.
                                                    ++count;
                                                    continue;
                                                }
                                                Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraModel = null;
                                                // The return value is not read; a null cameraModel
                                                // simply fails the AIPrivacyGuard test below.
                                                Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(
                                                     cDM.CameraId, ref cameraModel);
                                                //User権限は許可されてるが、カメラ検出エンジンが無い場合片目用カメラを非表示とする
                                                if (ConstantManager.Lineup == LorvolinProductLineup.APP300 &&
                                                    !PermissionController.Instance.QueryCommandCategory("aiPrivacyGuard") ||
                                                    ConstantManager.Lineup == LorvolinProductLineup.APP290 &&
                                                    SettingData.Instance.AiPrivacyGuardOffDisplay == 0)
                                                {
                                                    // The enclosing test groups as (APP300 and no
                                                    // aiPrivacyGuard command category) or (APP290 and
                                                    // AiPrivacyGuardOffDisplay equal to 0), since &&
                                                    // binds tighter than ||. Under it, a camera on
                                                    // EquipmentType 0 with AIPrivacyGuard 1 is skipped
                                                    // the same way as the VI case.
                                                    if (equipmentModel.EquipmentType == 0 &&
                                                        cameraModel != null && cameraModel.AIPrivacyGuard == 1)
                                                    {
                                                        ++count;
                                                        continue;
                                                    }
                                                }
                                                // Reached only when every check passed. The camera
                                                // fields come from the group entry, and the
                                                // equipment name and type come from the ASDB lookup.
                                                rvCameraID[count] = cDM.CameraId;
                                                rvCameraCH[count] = cDM.ChannelId;
                                                rvEquipmentId[count] = cDM.EquipmentId;
                                                rvCameraName[count] = cDM.CameraName;
                                                rvEquipmentName[count] = equipmentModel.EquipmentName;
                                                rvEquipmentType[count] = equipmentModel.EquipmentType;
                                            }
                                        }
                                        setFlg = true;
                                    }
                                    else
                                    {
                                        // Not-permitted cameras are written as zeros and nulls
                                        // explicitly, leaving an empty slot at their position.
                                        rvEquipmentId[count] = 0;
                                        rvEquipmentType[count] = 0;
                                        rvEquipmentName[count] = null;
                                        rvCameraID[count] = 0;
                                        rvCameraCH[count] = 0;
                                        rvCameraName[count] = null;
                                    }
                                }
                                ++count;
                            }

                            // setFlg can be true while every slot is empty, for example when the
                            // equipment-info command is refused for all permitted cameras.
                            if (setFlg)
                            {
                                // The item carries the parallel arrays and GroupSeq for
                                // mnuGroupToolStripMenuItem_Click. The group name's & is doubled
                                // because WinForms treats a single & in Text as a mnemonic marker.
                                GroupListMenuItem mChangeItem = new GroupListMenuItem(
                                    rvEquipmentId,
                                    rvEquipmentType,
                                    rvEquipmentName,
                                    rvCameraID,
                                    rvCameraCH,
                                    rvCameraName,
                                    groupModel.GroupSeq)
                                {
                                    Text = groupModel.GroupName.Replace("&", "&&"),
                                    CheckOnClick = true,
                                };

                                // CheckOnClick lets a click toggle the check mark;
                                // ClearsCheckingOfGroupMnue resets those marks across the whole
                                // drop-down.
                                mChangeItem.Click += this.mnuGroupToolStripMenuItem_Click;
                                this.mnuGroupChangToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                                mChangeItem });
                            }
                        }
                    }
                    // 個別
                    if (this.mnuGroupChangToolStripMenuItem.DropDownItems.Count > 0)
                    {
                        // A separator of height 3 divides the individual groups from the shared
                        // groups that follow. It is added whenever the drop-down already holds
                        // items.
                        var separator = new ToolStripSeparator();
                        separator.Height = 3;
                        this.mnuGroupChangToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { separator });
                    }
                }

                // count1 records the item count after the individual section, separator included,
                // so the check at the end can tell whether any shared group was added.
                int count1 = this.mnuGroupChangToolStripMenuItem.DropDownItems.Count;
                // GetGroupList では、呼び元様式ではないため、罫線は自分で
                Collection<CameraGroupModel> getObject = new Collection<CameraGroupModel>();
                // Shared groups have one more filter than individual groups: a non-admin user
                // restricted by partGroupList sees only the GroupSeq values it contains. If
                // GetGroupList returns non-zero, no shared groups are added.
                if (Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetGroupList(ref getObject) == 0)
                {
                    foreach (CameraGroupModel groupModel in getObject)
                    {
                        if (partGroupList == null || partGroupList.Contains(groupModel.GroupSeq))
                        {
                            // screenValue is first read from ScreenCount and then replaced by the
                            // GetScreenCount result; the arrays below still use the raw
                            // ScreenCount.
                            int screenValue = groupModel.ScreenCount;
                            screenValue = this.GetScreenCount(screenValue);

                            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FullFunction) ||
                                screenValue <= 16)
                            {
                                int[] rvEquipmentId = new int[groupModel.ScreenCount];
                                int[] rvEquipmentType = new int[groupModel.ScreenCount];
                                string[] rvEquipmentName = new string[groupModel.ScreenCount];
                                int[] rvCameraID = new int[groupModel.ScreenCount];
                                int[] rvCameraCH = new int[groupModel.ScreenCount];
                                string[] rvCameraName = new string[groupModel.ScreenCount];
                                bool setFlg = false;

                                int count = 0;

                                // Each shared entry gets the same partition, equipment-info,
                                // licence and privacy checks as an individual one, with count
                                // tracking the pane position.
                                foreach (CameraGroupDataModel cDM in groupModel.CameraGroupData)
                                {
                                    if (screenValue <= _liveMaxScreenNumber)
                                    {
                                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, cDM.EquipmentId) &&
                                            PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cDM.CameraId))
                                        {
                                            //処理を実行できるか確認する
                                            CommandInfo commandInfo2 = null;
                                            PermissionController.Instance.QueryCommand(
                                                COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo2);

                                            if (commandInfo2 != null && commandInfo2.CommandStatus == CommandStatus.Normal)
                                            {
                                                EquipmentModel equipmentModel = null;
                                                if (Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(
                                                    cDM.EquipmentId, ref equipmentModel) == 0)
                                                {
                                                    //ライセンスがない場合、VIを表示しない
                                                    if (equipmentModel.CatalogName == "VI" &&
                                                        !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VIEVENT))
                                                    {
                                                        // As in the individual section, count is advanced by
                                                        // hand, the slot stays empty and setFlg is not set.
                                                        ++count;
                                                        continue;
                                                    }
                                                    Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraModel = null;
                                                    Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(
                                                         cDM.CameraId, ref cameraModel);
                                                    //User権限は許可されてるが、カメラ検出エンジンが無い場合片目用カメラを非表示とする
                                                    if (ConstantManager.Lineup == LorvolinProductLineup.APP300 &&
                                                        !PermissionController.Instance.QueryCommandCategory("aiPrivacyGuard") ||
                                                        ConstantManager.Lineup == LorvolinProductLineup.APP290 &&
                                                        SettingData.Instance.AiPrivacyGuardOffDisplay == 0)
                                                    {
                                                        if (equipmentModel.EquipmentType == 0 &&
                                                            cameraModel != null && cameraModel.AIPrivacyGuard == 1)
                                                        {
                                                            // Same AIPrivacyGuard skip as in the individual
                                                            // section, again advancing count before continue.
                                                            ++count;
                                                            continue;
                                                        }
                                                    }

                                                    rvCameraID[count] = cDM.CameraId;
                                                    rvCameraCH[count] = cDM.ChannelId;
                                                    rvEquipmentId[count] = cDM.EquipmentId;
                                                    rvCameraName[count] = cDM.CameraName;
                                                    rvEquipmentName[count] = equipmentModel.EquipmentName;
                                                    rvEquipmentType[count] = equipmentModel.EquipmentType;
                                                }
                                            }
                                            setFlg = true;
                                        }
                                        else
                                        {
                                            rvEquipmentId[count] = 0;
                                            rvEquipmentType[count] = 0;
                                            rvEquipmentName[count] = null;
                                            rvCameraID[count] = 0;
                                            rvCameraCH[count] = 0;
                                            rvCameraName[count] = null;
                                        }
                                    }
                                    ++count;
                                }

                                if (setFlg)
                                {
                                    GroupListMenuItem mChangeItem = new GroupListMenuItem(
                                        rvEquipmentId,
                                        rvEquipmentType,
                                        rvEquipmentName,
                                        rvCameraID,
                                        rvCameraCH,
                                        rvCameraName,
                                        groupModel.GroupSeq)
                                    {
                                        Text = groupModel.GroupName.Replace("&", "&&"),
                                        CheckOnClick = true,
                                    };

                                    mChangeItem.Click += this.mnuGroupToolStripMenuItem_Click;
                                    this.mnuGroupChangToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                                    mChangeItem });
                                }
                            }
                        }
                    }
                }
                // When count1 is non-zero but the count has not changed, no shared group was
                // added, and the last item (normally the separator) is removed. Example: two
                // individual groups plus the separator give count1 = 3; with no shared group the
                // count is still 3, so the separator is dropped, leaving 2.
                if ((count1 != 0) && (count1 == this.mnuGroupChangToolStripMenuItem.DropDownItems.Count))
                {
                    this.mnuGroupChangToolStripMenuItem.DropDownItems.RemoveAt(
                        this.mnuGroupChangToolStripMenuItem.DropDownItems.Count - 1);
                }
            }

            // Also reached when the camera-group command is not Normal. The disabled item shows
            // the localized LIV_MNU_NOTING text so the drop-down is never left empty.
            if (this.mnuGroupChangToolStripMenuItem.DropDownItems.Count == 0)
            {
                ToolStripMenuItem noDataItem = new ToolStripMenuItem();

                noDataItem.Text = this.LocRM.GetString("LIV_MNU_NOTING");
                noDataItem.Enabled = false;

                this.mnuGroupChangToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { noDataItem });
            }
        }

        /// <summary>
        /// Set sequence menu items.
        /// </summary>
        private void SetSequenceList()
        {
            // Builds mnuSequenceChangToolStripMenuItem from the ASDB sequence list. Each allowed
            // sequence becomes a SequenceListMenuItem whose camera groups are pruned in place, and
            // it is added only if at least one group keeps a camera.
            APLog.Print("TRACE", APLog.LogLevel.Info, "LiveMainFormIP.SetSequenceList()");

            SequenceListMenuItem mChangeItem;

            CommandInfo commandInfo = null;
            // bSetFlg is reset for every group inside the loop below and is not read after it.
            bool bSetFlg = false;
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_SEQUENCELIST, null, out commandInfo);

            // Without a Normal sequence-list command, the menu gets only the placeholder at the
            // end.
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Normal)
            {

                Collection<int> partGroupList = null;
                Collection<int> partSeqList = null;

                Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.UserDataModel uInfo = null;
                Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref uInfo);

                // Non-admin users can be restricted on two lists at once: partGroupList filters
                // the groups inside a sequence, and partSeqList filters the sequences themselves.
                // In both cases null means unrestricted.
                if (uInfo.AdminFlag != 1)
                {
                    Collection<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.UserSettingDataModel> rvDatas = null;
                    if (Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref rvDatas, ConstantManager.Instance.GetAsInt("MaxUser")) == 0)
                    {
                        Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.UserSettingDataModel userSetting = rvDatas.Where(data => data.UserSeq == uInfo.UserSeq).First();
                        if (!userSetting.AllGroupEnabledFlag)
                        {
                            partGroupList = userSetting.GroupPartInfo;
                        }
                        if (!userSetting.AllSequenceEnabledFlag)
                        {
                            partSeqList = userSetting.SequencePartInfo;
                        }
                    }
                }

                Collection<SequenceListModel> getObject = new Collection<SequenceListModel>();
                // A non-zero return from GetSequenceList leaves the menu with only the
                // placeholder.
                if (Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetSequenceList(ref getObject) == 0)
                {
                    foreach (SequenceListModel sequenceListData in getObject)
                    {
                        if (partSeqList == null || partSeqList.Contains(sequenceListData.SequenceSeq))
                        {
                            // The menu item is built from the sequence's SeqCameraGroupData, and
                            // all pruning below acts on mChangeItem.SeqCameraGroupData.
                            mChangeItem = new SequenceListMenuItem(sequenceListData.SequenceSeq, sequenceListData.SeqCameraGroupData);

                            // Groups are walked from the last index down, so removing group i does
                            // not shift the indices still to be visited.
                            for (int i = mChangeItem.SeqCameraGroupData.Count - 1; i >= 0; i--)
                            {
                                bSetFlg = false;
                                bool grpSetFlg = false;
                                // Cameras are also walked backwards but are never removed. A
                                // rejected camera is blanked in place, so its pane position is
                                // kept.
                                for (int j = mChangeItem.SeqCameraGroupData[i].CameraGroupData.Count - 1; j >= 0; j--)
                                {
                                    // The group-level checks sit inside the camera loop. When a
                                    // group fails the partGroupList filter, the
                                    // _liveMaxScreenNumber limit or the 16-camera rule, no camera
                                    // can set the flags, and the group is removed after the loop.
                                    if (partGroupList == null || partGroupList.Contains(mChangeItem.SeqCameraGroupData[i].GroupSeq))
                                    {
                                        if (mChangeItem.SeqCameraGroupData[i].CameraGroupData.Count <= _liveMaxScreenNumber)
                                        {
                                            // Groups over 16 cameras pass only with the
                                            // FullFunction option and the IsOverSixteenSequnece
                                            // constant equal to OverSixteenSequenceSet.setOn. For
                                            // example, 20 cameras with FullFunction but the
                                            // constant off are rejected.
                                            if ((ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FullFunction) &&
                                                ConstantManager.Instance.GetAsInt("IsOverSixteenSequnece") == OverSixteenSequenceSet.setOn) ||
                                            mChangeItem.SeqCameraGroupData[i].CameraGroupData.Count <= 16)
                                            {
                                                // A camera outside the user's partition (equipment
                                                // list 0 or camera list 1) has every identifying
                                                // field cleared to 0 or empty. This also sets
                                                // EquipmentId to 0, which skips the checks below.
                                                if (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].EquipmentId) ||
                                                    !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CameraId))
                                                {

                                                    mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CameraId = 0;
                                                    mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CameraName = "";
                                                    mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CompressType = 0;
                                                    mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].ChannelId = 0;
                                                    mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].EquipmentId = 0;
                                                    mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].GroupInfoSeq = 0;
                                                    mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].GroupSeq = 0;
                                                    mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CatalogName = "";
                                                }

                                                // Only entries still carrying an equipment id get
                                                // the licence and privacy checks.
                                                if (mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].EquipmentId > 0)
                                                {
                                                    // Equipment info comes through getEquipmentModelInfo
                                                    // here rather than directly from the ASDB; the
                                                    // result feeds the CatalogName and EquipmentType
                                                    // tests.
                                                    EquipmentModel equipmentModel = getEquipmentModelInfo(mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].EquipmentId);
                                                    //ライセンスがない場合、VIを表示しない
                                                    if (equipmentModel.CatalogName == "VI" &&
                                                        !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VIEVENT))
                                                    {
                                                        // Clearing CameraId here also skips the privacy
                                                        // check below, since that check requires CameraId >
                                                        // 0.
                                                        mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CameraId = 0;
                                                        mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CameraName = "";
                                                        mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CompressType = 0;
                                                        mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].ChannelId = 0;
                                                        mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].EquipmentId = 0;
                                                        mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].GroupInfoSeq = 0;
                                                        mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].GroupSeq = 0;
                                                        mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CatalogName = "";
                                                    }

                                                    //User権限は許可されてるが、カメラ検出エンジンが無い場合片目用カメラを非表示とする
                                                    if (mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CameraId > 0)
                                                    {
                                                        // Same AIPrivacyGuard rule as in SetGroupList: under
                                                        // the APP300 or APP290 conditions, an EquipmentType
                                                        // 0 camera with AIPrivacyGuard 1 is blanked.
                                                        Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraModel = null;
                                                        Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(
                                                             mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CameraId, ref cameraModel);
                                                        if (ConstantManager.Lineup == LorvolinProductLineup.APP300 &&
                                                            !PermissionController.Instance.QueryCommandCategory("aiPrivacyGuard") ||
                                                            ConstantManager.Lineup == LorvolinProductLineup.APP290 &&
                                                            SettingData.Instance.AiPrivacyGuardOffDisplay == 0)
                                                        {
                                                            if (equipmentModel.EquipmentType == 0 &&
                                                                cameraModel != null && cameraModel.AIPrivacyGuard == 1)
                                                            {
                                                                mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CameraId = 0;
                                                                mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CameraName = "";
                                                                mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CompressType = 0;
                                                                mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].ChannelId = 0;
                                                                mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].EquipmentId = 0;
                                                                mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].GroupInfoSeq = 0;
                                                                mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].GroupSeq = 0;
                                                                mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CatalogName = "";
                                                            }
                                                        }
                                                    }
                                                }

                                                // Any entry that kept a non-zero CameraId marks the
                                                // group as worth keeping; both flags are set
                                                // together.
                                                if (mChangeItem.SeqCameraGroupData[i].CameraGroupData[j].CameraId != 0)
                                                {
                                                    bSetFlg = true;
                                                    grpSetFlg = true;
                                                }
                                            }

                                        }
                                    }

                                }
                                // 全部abortだったら、グループから除外する
                                if (!bSetFlg && !grpSetFlg)
                                {
                                    // Removing the object at index i is safe for the backward
                                    // loop, because all higher indices have already been
                                    // processed.
                                    mChangeItem.SeqCameraGroupData.Remove(mChangeItem.SeqCameraGroupData[i]);
                                }
                            }

                            // A sequence whose groups were all removed gets no menu item.
                            if (mChangeItem.SeqCameraGroupData.Count != 0)
                            {
                                mChangeItem.CheckOnClick = true;
                                // & is doubled so WinForms shows it literally instead of as a
                                // mnemonic.
                                mChangeItem.Text = sequenceListData.SequenceName.Replace("&", "&&");
                                mChangeItem.Click += this.mnuSequenceToolStripMenuItem_Click;
                                this.mnuSequenceChangToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                                mChangeItem });
                            }
                        }
                    }
                }
            }

            // Also reached when the sequence-list command is not Normal or nothing survived the
            // pruning.
            if (this.mnuSequenceChangToolStripMenuItem.DropDownItems.Count == 0)
            {
                ToolStripMenuItem noDataItem = new ToolStripMenuItem();

                noDataItem.Text = this.LocRM.GetString("LIV_MNU_NOTING");
                noDataItem.Enabled = false;

                this.mnuSequenceChangToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { noDataItem });
            }
        }

        /// <summary>
        /// This function creates a video image information which is required to display in sequence dictionary.
        /// </summary>
        private void SetSeqImageInfoDictionary()
        {
            //記録してあるものを一旦すべて削除
            this.SeqImageInfoDictionary.Clear();

            // Going through the pane id (normal and maximize).
            for (int i = 0; i < this._sequenceListMenuItem.SeqCameraGroupData.Count; i++)
            {
                // Rebuilds SeqImageInfoDictionary from _sequenceListMenuItem, which must be set
                // before this is called. Each group's index in SeqCameraGroupData is its key, and
                // its value holds one ImageInfo per camera entry in the original order.
                int j = 0;
                // The array length matches the group's entry count, so entries with zero ids still
                // occupy their pane slot.
                ImageInfo[] imageInfo = new ImageInfo[this._sequenceListMenuItem.SeqCameraGroupData[i].CameraGroupData.Count];
                foreach (CameraGroupDataModel cameraGroupData in this._sequenceListMenuItem.SeqCameraGroupData[i].CameraGroupData)
                {
                    imageInfo[j].equipmentID = cameraGroupData.EquipmentId;
                    imageInfo[j].cameraID = cameraGroupData.CameraId;
                    imageInfo[j].cameraCH = cameraGroupData.ChannelId;
                    imageInfo[j].cameraName = cameraGroupData.CameraName;
                    // Every pane is tagged with COMMAND_TYPE_LIVE.
                    imageInfo[j].type = COMMAND_TYPE_LIVE;

                    // Equipment details are looked up only for a non-zero EquipmentId. A zero id
                    // gets an empty name and icon type and equipment type 0.
                    if (cameraGroupData.EquipmentId != 0)
                    {
                        EquipmentModel equipmentModel = null;
                        Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(
                            cameraGroupData.EquipmentId, ref equipmentModel);
                        // Name and type come from the ASDB equipment record; the icon type is read
                        // separately from EquipmentManager's IconType entry for the same id.
                        imageInfo[j].equipmentName = equipmentModel.EquipmentName;
                        imageInfo[j].equipmentType = equipmentModel.EquipmentType;

                        //アイコンに合わせた処理を表示するため
                        imageInfo[j].iconType = FW.Equipments.EquipmentManager.Instance.GetInfo(cameraGroupData.EquipmentId, "IconType", null);
                    }
                    else
                    {
                        imageInfo[j].equipmentName = "";
                        imageInfo[j].equipmentType = 0;
                        imageInfo[j].iconType = "";
                    }

                    // getTarget is set only when the camera id is non-zero and GetCameraInfo
                    // returns 0; otherwise it keeps its initial value.
                    if (imageInfo[j].cameraID != 0)
                    {
                        Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraModel = null;
                        if (Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(imageInfo[j].cameraID, ref cameraModel) == 0)
                        {
                            imageInfo[j].getTarget = cameraModel.GetTarget;
                        }
                    }
                    // j advances in step with the foreach, so imageInfo[j] mirrors the entry's
                    // position in CameraGroupData.
                    j++;
                }
                // Keys run from 0 to Count-1, matching i. The Clear at the top means each rebuild
                // starts from an empty set.
                this.SeqImageInfoDictionary.Add(i, imageInfo);
            }
        }

        /// <summary>
        /// Clears the checking of GroupMnue.
        /// </summary>
        private void ClearsCheckingOfGroupMnue()
        {
            //反応しているグループを解除する
            APLog.Print("TRACE", APLog.LogLevel.Info, "LiveMainFormIP.ClearsCheckingOfGroupMnue()");
            // Separators are filtered out before the cast, because only menu items carry Checked.
            // Every remaining item, including the disabled placeholder, is unchecked.
            foreach (ToolStripItem gropMnue in this.mnuGroupChangToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Where(x => x.GetType() != typeof(ToolStripSeparator)))
            {
                ((ToolStripMenuItem)gropMnue).Checked = false;
            }
        }

        /// <summary>
        /// Clears the checking of GroupSequence.
        /// </summary>
        private void ClearsCheckingOfGroupSequence()
        {
            //反応しているGroupListを解除する
            APLog.Print("TRACE", APLog.LogLevel.Info, "LiveMainFormIP.ClearsCheckingOfGroupSequence()");
            // Cast<ToolStripMenuItem> needs every item in this drop-down to be a
            // ToolStripMenuItem; SetSequenceList adds no separators to this menu.
            foreach (ToolStripMenuItem gropMnue in this.mnuSequenceChangToolStripMenuItem.DropDownItems.Cast<ToolStripMenuItem>())
            {
                gropMnue.Checked = false;
            }
        }
    }
}

using System.Collections.ObjectModel;
using System.Linq;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Tests.ASDBService;
using Xunit;

namespace Lorvolin.Tests.LiveMonitorIP
{
    /// <summary>
    /// Group and sequence switching of the live monitor program: the groups and sequences registered in ASDB fill its
    /// menus, a menu choice reaches the main application, and the main application's answer switches the areas.
    /// </summary>
    public class GroupSequenceSwitchingTests
    {
        [Fact]
        public void GroupAndSequenceChosenFromTheMenusSwitchTheAreasByTheMainApplicationsNotices()
        {
            int pair = 0, rest = 0, sequence = 0;
            using (var session = new LiveMonitorSession(s =>
            {
                // The admin's limit of screens in the live monitor (groups with more are not offered).
                ASDBRemoteObjectManager.Instance.ASDB.UpdateMaxMonitorSetting(new MaxMonitorSettingModel { LiveMonitorMax = 16 });
                pair = AddGroup(s, "pair", s.CameraIds[0], s.CameraIds[1]);
                rest = AddGroup(s, "rest", s.CameraIds[2], s.CameraIds[3]);
                var added = new SequenceSettingModel { SequenceName = "seq" };
                added.ColSequenceSetting.Add(new SequenceSettingInfoModel { CameraGroupSeq = rest, OrderSeq = 1 });
                ASDBRemoteObjectManager.Instance.ASDB.AddSequenceInfo(added);
                var sequences = new Collection<SequenceSettingModel>();
                ASDBRemoteObjectManager.Instance.ASDB.GetSequenceListSetting(ref sequences);
                sequence = sequences.Single(q => q.SequenceName == "seq").SequenceSeq;
            }))
            {
                // The group menu's entry for "pair" (routed to the menu's own click handler) tells the main application.
                session.Server.SvSetStartGroupNty(new SvSetStartGroupNtyData { groupId = pair, callControl = ConstantManager.CallControls.Gui });
                Assert.NotNull(session.WaitForCallback("ClGroupChangeNtyEvent", a => ((ClGroupChangeNtyData)a[0]).GroupNo == pair));
                // The main application switches the group: its two cameras start, the others don't.
                session.Server.SvGroupChangeNty(new SvGroupChangeNtyData { groupSeq = pair });
                session.Server.SvImageInfoNty(session.ImageInfo(1, session.CameraIds[0], session.CameraIds[1]));
                Assert.True(AsdbServiceHost.WaitFor(() => session.LogOnsOfChannel(2) > 0, 30), "the group's second camera did not start");
                Assert.Equal(0, session.LogOnsOfChannel(3));

                // The sequence menu's entry starts the sequence at the main application, which shows its steps.
                session.Server.SvSetStartSequenceNty(new SvSetStartSequenceNtyData { sequenceId = sequence, callControl = ConstantManager.CallControls.Gui });
                Assert.NotNull(session.WaitForCallback("ClSequenceNtyEvent", a => ((ClSequenceNtyData)a[0]).SequenceSeq == sequence && (ClSequenceNtyData.SequenceType)a[1] == ClSequenceNtyData.SequenceType.Start));
                session.Server.SvSequenceNty(new SvSequenceNtyData { SequenceSeq = sequence }, SvSequenceNtyData.SequenceType.Started);
                SvImageInfoNtyData step = session.ImageInfo(1, session.CameraIds[2], session.CameraIds[3]);
                step.sequence = 1;
                session.Server.SvImageInfoNty(step);
                Assert.True(AsdbServiceHost.WaitFor(() => session.LogOnsOfChannel(3) > 0 && session.LogOnsOfChannel(4) > 0, 30), "the sequence step's cameras did not start");
                Assert.False(session.Monitor.HasExited, "the live monitor window closed");
            }
        }

        private static int AddGroup(LiveMonitorSession session, string name, params int[] cameraIds)
        {
            var group = new GroupSettingModel { GroupName = name, ScreenCount = 4 };
            for (int i = 0; i < cameraIds.Length; i++)
            {
                group.SettingInfoCollection.Add(new GroupSettingInfoModel { CameraId = cameraIds[i], AreaNo = i + 1, EquipmentId = session.EquipmentId });
            }
            ASDBRemoteObjectManager.Instance.ASDB.AddGroupSetting(group);
            var groups = new Collection<GroupSettingModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetGroupSetting(ref groups);
            return groups.Single(g => g.GroupName == name).CameraGroupSeq;
        }
    }
}

/*
 * Checks users stored by the service: their monitor maxima, the start values given by a log-on,
 * and the fish-eye channels in their enabled cameras. AddUser adds a user with a random id and
 * password "pw", optionally filled by the caller first, and then reads the stored model back from
 * the full list to get its UserSeq. Tests that change system-wide settings save those settings
 * first and write them back before returning.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Tests.ASDBService
{
    /// <summary>
    /// Users kept by the ASDB service run with mono-service: their monitor maxima, log-on start values and enabled cameras.
    /// </summary>
    public class AsdbUserTests : IClassFixture<AsdbServiceHost>
    {
        private ASDBRemoteObject Asdb => ASDBRemoteObjectManager.Instance.ASDB;

        public AsdbUserTests(AsdbServiceHost host)
        {
        }

        private UserSettingDataModel AddUser(Action<UserSettingDataModel> fill = null)
        {
            var user = new UserSettingDataModel { UserId = "u" + Guid.NewGuid().ToString("N").Substring(0, 8), Password = "pw" };
            // The caller's fill runs before the add, so whatever it sets is what the service
            // stores.
            fill?.Invoke(user);
            Assert.Equal(0, Asdb.AddUserInfo(user));
            var users = new Collection<UserSettingDataModel>();
            // int.MaxValue is passed as the second argument so that the list is read in full and
            // the new user can be found by id.
            Asdb.GetUserList(ref users, int.MaxValue);
            return users.Single(u => u.UserId == user.UserId);
        }

        [Fact]
        public void UsersMonitorMaximaAreReadBackAndThoseAboveTheSystemSettingAreBroughtDownToIt()
        {
            UserSettingDataModel user = AddUser(u => u.MaxMonitorInfo = new MaxMonitorSettingModel { OpeMonitorMax = 16, LiveMonitorMax = 9, Live1MonitorMax = 4 });
            UserDataModel read = null;
            Assert.Equal(0, Asdb.GetUserInfo(user.UserSeq, ref read));
            var all = new List<UserDataModel>();
            Asdb.GetAllUserInfo(ref all);
            // Both readers must report the stored maxima: 16, 9 and 4 for the single user, and 9
            // for live in the all-users list.
            Assert.Equal("16 9 4 9", $"{read.MaxMonitorInfo.OpeMonitorMax} {read.MaxMonitorInfo.LiveMonitorMax} {read.MaxMonitorInfo.Live1MonitorMax} {all.Single(u => u.UserSeq == user.UserSeq).MaxMonitorInfo.LiveMonitorMax}");

            var system = new MaxMonitorSettingModel();
            Asdb.GetMaxMonitorSetting(ref system);
            // With system maxima of 9, 16 and 1, compensation brings the user's 16 down to 9 and 4
            // down to 1, while live 9 stays because it is not above 16. The old system setting is
            // restored before reading, and the lowered values remain.
            Asdb.UpdateMaxMonitorSetting(new MaxMonitorSettingModel { OpeMonitorMax = 9, LiveMonitorMax = 16, Live1MonitorMax = 1 });
            Asdb.LiveMonitorMaxCompensation();
            Asdb.UpdateMaxMonitorSetting(system);
            Asdb.GetUserInfo(user.UserSeq, ref read);
            Assert.Equal("9 9 1", $"{read.MaxMonitorInfo.OpeMonitorMax} {read.MaxMonitorInfo.LiveMonitorMax} {read.MaxMonitorInfo.Live1MonitorMax}");
        }

        [Fact]
        public void AuthenticationGivesTheLiveMonitorSettingsStartOnlyOnSuccess()
        {
            UserSettingDataModel user = AddUser();
            var live = new LiveMonitorSettingModel();
            Asdb.GetLiveMonitorInfo(ref live);
            Asdb.UpdateLiveMonitorInfo(new LiveMonitorSettingModel { StartMonitorStatus = 2, StartGroupSeq = 5, StartSequenceSeq = 7 });
            int admin = -1, monitor = -1, group = -1, sequence = -1;
            // A wrong password answers 2 and leaves monitor, group and sequence at -1.
            Assert.Equal(2, Asdb.UserAuthentication(user.UserId, "wrong", ref admin, ref monitor, ref group, ref sequence));
            Assert.Equal(new[] { -1, -1, -1 }, new[] { monitor, group, sequence });
            Assert.Equal(1, Asdb.UserAuthentication(user.UserId, "pw", ref admin, ref monitor, ref group, ref sequence));
            // The saved live monitor setting is written back before the assertion; the ref values
            // were already filled by the successful log-on.
            Asdb.UpdateLiveMonitorInfo(live);
            // The correct password answers 1, with admin 0 and the start values 2, 5 and 7 set
            // just before.
            Assert.Equal(new[] { 0, 2, 5, 7 }, new[] { admin, monitor, group, sequence });
        }

        [Fact]
        public void FishEyeChannelsAreTakenFromAndAddedToTheEnabledCamerasOfUsersWhoMaySeeTheCamera()
        {
            var fishEye = new EquipmentModel { EquipmentName = "fisheye", EquipmentType = 1, IPAddress = "127.0.0.1", HttpPortNo = 40000 + new Random().Next(20000) };
            for (int channel = 1; channel <= 4; channel++) fishEye.CameraList[channel] = new CameraModel { CameraName = "ch" + channel, ChannelId = channel };
            Assert.Equal(0, Asdb.AddEquipmentInfo(ref fishEye));
            var cameras = new Collection<CameraModel>();
            // Camera ids are assigned on add, so they are read back. CameraList is then rebuilt by
            // channel, which lets the fish-eye calls see the stored ids.
            Asdb.GetCameraList(fishEye.EquipmentId, ref cameras);
            fishEye.CameraList = cameras.ToDictionary(c => c.ChannelId);
            // ids[0] to ids[3] are channels 1 to 4, so ids[2] is the third channel.
            int[] ids = cameras.OrderBy(c => c.ChannelId).Select(c => c.CameraId).ToArray();

            // Allowed the third channel of the fish-eye camera and a camera of other equipment.
            UserSettingDataModel user = AddUser(u => u.CameraPartInfo = new Collection<UserDataCameraPartition>
            {
                new UserDataCameraPartition { CameraPartEquip = fishEye.EquipmentId, CameraPartCameraID = new Collection<int> { ids[2] } },
                new UserDataCameraPartition { CameraPartEquip = 999999, CameraPartCameraID = new Collection<int> { ids[2] } },
            });
            Func<string> enabled = () =>
            {
                var users = new Collection<UserSettingDataModel>();
                Asdb.GetUserList(ref users, int.MaxValue);
                // Partitions are joined with " | ", with the fish-eye partition first and the
                // 999999 one second.
                return string.Join(" | ", users.Single(u => u.UserSeq == user.UserSeq).CameraPartInfo.Select(p => string.Join(",", p.CameraPartCameraID)));
            };
            // ids[2] is removed from the fish-eye partition only, leaving it empty. The copy under
            // equipment 999999 stays.
            Asdb.DeleteEnableFishEyeCameraFromTable(fishEye);
            Assert.Equal($" | {ids[2]}", enabled());
            // Channel 1's camera, ids[0], is added back to the emptied fish-eye partition.
            Asdb.AddFishEyeCameraChannelOne(fishEye);
            Assert.Equal($"{ids[0]} | {ids[2]}", enabled());
            // All four channel ids are added, in channel order, and the second partition is
            // unchanged.
            Asdb.AddFishEyeCameraChannelAll(fishEye);
            Assert.Equal($"{string.Join(",", ids)} | {ids[2]}", enabled());
            Asdb.DeleteEquipmentInfo(fishEye);
        }
    }
}

/*
 * Checks that the device-editor view models turn their fields into data models.
 * AdvancedSettingViewModel builds fresh equipment and camera records and an
 * AdvancedSettingDataModel, and ScheduleViewModel builds a ScheduleDataModel of ranges, days and
 * flags.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Xunit;

namespace Lorvolin.Tests.DataModel
{
    public class DeviceEditorDataModelTests
    {
        [Fact]
        public void AdvancedSettingsBuildTheRecorderAndCameraRecordsWithTheFourStreamMapping()
        {
            var vm = new AdvancedSettingViewModel { FourStreamMode = 5, InterNetMode = 1, SslFlagItem = 1, AutoTracking = 2, Authentication = 1, AsmCameraTitle = "Gate" };
            var recorder = new EquipmentModel { EquipmentId = 3, EquipmentType = (int)EquipmentTypeParam.RECORDER, EquipmentName = "NX", IPAddress = "127.0.0.1" };
            recorder.CameraList.Add(1, new CameraModel { CameraId = 10, ChannelId = 1 });

            EquipmentModel built = vm.CreateEquipmentInfo(recorder);
            // CreateEquipmentInfo returns a new record and copies each camera too, so neither the
            // record nor its cameras are shared with the input.
            Assert.NotSame(recorder, built);
            // The four-stream value is mapped when the record is built: 5 becomes 2 here, and 9
            // becomes 1 below.
            Assert.Equal(2, built.FourStreamMode);
            Assert.True(built.UseFtpFlag);
            Assert.True(built.SslFlag);
            // For a recorder the name comes out as "--" while the IP address is kept.
            Assert.Equal("--", built.EquipmentName);
            Assert.Equal("127.0.0.1", built.IPAddress);
            Assert.Equal(10, built.CameraList[1].CameraId);
            Assert.NotSame(recorder.CameraList[1], built.CameraList[1]);

            vm.FourStreamMode = 9;
            Assert.Equal(1, vm.CreateEquipmentInfo(recorder).FourStreamMode);
            CameraModel camera = vm.CreateCameraInfo(new CameraModel { CameraId = 10 }, (int)EquipmentTypeParam.RECORDER);
            Assert.Equal(1, camera.FourStreamMode);
            Assert.Equal("Gate", camera.CameraName);

            AdvancedSettingDataModel advanced = vm.GetAdvancedSetting();
            // The data model keeps the raw view-model value 9, unlike the built records.
            Assert.Equal(9, advanced.FourStreamMode);
            Assert.Equal("Gate", advanced.AsmCameraTitle);
        }

        [Fact]
        public void ScheduleViewModelBuildsTheScheduleDataModel()
        {
            var vm = new ScheduleViewModel { RecordingSunday = false, PreRecordingTime = 5, Table2EventRecFlag = 1 };
            vm.ScheduleRecordRange2StartHour = 8;

            ScheduleDataModel schedule = vm.GetScheduleDataModel();
            Assert.Equal(13, schedule.EventRecordingTime);
            Assert.Equal(5, schedule.PreRecordingTime);
            // Range 0 spans hours 0 to 24 unchanged, and range 1 starts at the hour set on
            // ScheduleRecordRange2StartHour, here 8.
            Assert.Equal(3, schedule.ScheduleRecordRange.Count);
            Assert.Equal(0, schedule.ScheduleRecordRange[0].StTime.Hour);
            Assert.Equal(24, schedule.ScheduleRecordRange[0].EdTime.Hour);
            Assert.Equal(8, schedule.ScheduleRecordRange[1].StTime.Hour);
            // End minute -1 is what the schedule holds for event range 2 with nothing set on it.
            Assert.Equal(-1, schedule.EventRecordRange[2].EdTime.Minute);
            Assert.True(schedule.RecordingDay[1]);
            // With RecordingSunday false, RecordingDay[7] is false while [1] stays true.
            Assert.False(schedule.RecordingDay[7]);
            Assert.Equal(1, schedule.EventRecordingFlag[1]);
            Assert.Equal(0, schedule.ScheduleRecordingFlag[5]);
        }
    }
}

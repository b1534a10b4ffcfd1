/*
 * Covers settings the service stores as lists: extraction audio, CAL servers, the external-device
 * setting and its linkages, PC-MOR masks, and presets beside aux settings. Each test writes
 * through the remote object and reads back through the matching getter. Rows are keyed on _unique,
 * a random number per test class instance, so rows left by other tests or earlier runs fall
 * outside what is checked. The Group and Linkages helpers build the group argument that the audio
 * calls take and filter the full linkage list to one category.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using ExDeviceSetting = Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel.ExDeviceSetting;
using Xunit;

namespace Lorvolin.Tests.ASDBService
{
    /// <summary>
    /// Settings the ASDB service keeps as lists (extraction audio, CAL servers, external-device linkages, PC-MOR masks),
    /// written and deleted through 029's remote object and read back where their readers look.
    /// </summary>
    public class AsdbSettingListTests : IClassFixture<AsdbServiceHost>
    {
        /// <summary>
        /// Next(100000, 900000) gives 100000 to 899999. The value is used as group sequence, port,
        /// category and camera id.
        /// </summary>
        private readonly int _unique = new Random().Next(100000, 900000);
        private ASDBRemoteObject Asdb => ASDBRemoteObjectManager.Instance.ASDB;

        /// <summary>
        /// Builds a collection holding one group with the given sequence and a single camera.
        /// </summary>
        private static Collection<GroupSettingModel> Group(int seq, int cameraId)
        {
            var group = new GroupSettingModel { CameraGroupSeq = seq };
            group.SettingInfoCollection.Add(new GroupSettingInfoModel { CameraId = cameraId });
            return new Collection<GroupSettingModel> { group };
        }

        [Fact]
        public void DeletingAGroupsExtractionAudioKeepsTheOtherGroups()
        {
            Asdb.SetExtractionAudioInfoAsDb(new Dictionary<int, Dictionary<int, ExtractionAudioModel>>
            {
                { _unique, new Dictionary<int, ExtractionAudioModel> { { 1, new ExtractionAudioModel { CameraId = 11 } } } },
                { _unique + 1, new Dictionary<int, ExtractionAudioModel> { { 1, new ExtractionAudioModel { CameraId = 12 } } } },
            });
            // A check of 1 means the group has stored audio info; after the delete, the same check
            // gives 0.
            Assert.Equal(1, Asdb.CheckExtractionAudioInfo(_unique, Group(_unique, 11)));
            Assert.Equal(0, Asdb.DeleteExtractionAudioInfo(Group(_unique, 11)));
            // Only the deleted group drops to 0. The group _unique + 1 still answers 1.
            Assert.Equal(new[] { 0, 1 }, new[] { Asdb.CheckExtractionAudioInfo(_unique, Group(_unique, 11)), Asdb.CheckExtractionAudioInfo(_unique + 1, Group(_unique + 1, 12)) });
        }

        [Fact]
        public void DeletingACalServerKeepsTheOthers()
        {
            Asdb.SetCalSetting(new List<CalServerSettingModel> { new CalServerSettingModel { CalServerID = 1, CalServerName = "a" }, new CalServerSettingModel { CalServerID = 2, CalServerName = "b" } });
            // The delete is matched by CalServerID alone, since the model passed has no name.
            Asdb.DeleteCalSetting(new List<CalServerSettingModel> { new CalServerSettingModel { CalServerID = 1 } });
            var servers = new List<CalServerSettingModel>();
            Asdb.GetCalSetting(ref servers);
            // Single requires server "b" to be the only stored server left.
            Assert.Equal("b", Assert.Single(servers).CalServerName);
        }

        private List<ExDeviceLinkageModel> Linkages(int category)
        {
            var linkages = new List<ExDeviceLinkageModel>();
            Asdb.GetExDeviceLinkageInfo(ref linkages);
            // Reads every linkage and keeps those of one category, so the counts below ignore
            // linkages of other categories.
            return linkages.FindAll(l => l.Category == category);
        }

        [Fact]
        public void ExternalDeviceSettingAndLinkagesAreReadWhereTheyAreWritten()
        {
            Assert.Equal(1, Asdb.SetExDeviceSetting(new ExDeviceSetting { ExDeviceUsed = true, IPAddress = "127.0.0.1", PortNo = _unique, ExDeviceType = 2 }));
            ExDeviceSetting device = null;
            Asdb.GetExDeviceSettingInfo(ref device);
            Assert.Equal(_unique, device.PortNo);

            // Each new linkage gets an id of its own; an update keeps it.
            int duplication = 9;
            var linkage = new ExDeviceLinkageModel { AlarmType = 1, Category = _unique, Action = ExDeviceLinkageModel.ActionType.PTZPreset, PTZPreset = 3 };
            // Adding passes false; the call further down that changes a stored linkage passes
            // true.
            Assert.Equal(1, Asdb.SetExDeviceLinkage(linkage, false, ref duplication));
            Assert.Equal(0, duplication);
            // Sending the same model again with a different AlarmType adds a second linkage rather
            // than changing the first.
            linkage.AlarmType = 2;
            Asdb.SetExDeviceLinkage(linkage, false, ref duplication);
            ExDeviceLinkageModel stored = Linkages(_unique).First(l => l.AlarmType == 1);
            stored.PTZPreset = 5;
            // The linkage read back carries its stored ExDeviceLinkageID, and the update keeps
            // that id while changing the preset from 3 to 5.
            Assert.Equal(1, Asdb.SetExDeviceLinkage(stored, true, ref duplication));
            // This gives "1:5" for the updated linkage and "2:3" for the one added second.
            Assert.Equal(new[] { "1:5", "2:3" }, Linkages(_unique).OrderBy(l => l.AlarmType).Select(l => l.AlarmType + ":" + l.PTZPreset));
            Assert.Equal(2, Linkages(_unique).Select(l => l.ExDeviceLinkageID).Distinct().Count());

            // The same rule again, or one of unregistered equipment, is refused.
            Assert.Equal(4, Asdb.SetExDeviceLinkage(linkage, false, ref duplication));
            Assert.Equal(-2, duplication);
            // EquipmentID int.MaxValue is taken as unregistered, which gives 4 with duplication
            // -1.
            Assert.Equal(4, Asdb.SetExDeviceLinkage(new ExDeviceLinkageModel { EquipmentID = int.MaxValue, Category = _unique }, false, ref duplication));
            Assert.Equal(-1, duplication);
            Assert.Equal(2, Linkages(_unique).Count);
        }

        [Fact]
        public void LinkagesGoWithTheirDeletedEquipmentOrCategory()
        {
            var recorder = new EquipmentModel { EquipmentName = "ex", EquipmentType = 3, IPAddress = "127.0.0.1", HttpPortNo = 40000 + new Random().Next(20000) };
            Asdb.AddEquipmentInfo(ref recorder);
            int duplication = 0;
            Asdb.SetExDeviceLinkage(new ExDeviceLinkageModel { EquipmentID = recorder.EquipmentId, Category = _unique }, false, ref duplication);
            Asdb.SetExDeviceLinkage(new ExDeviceLinkageModel { Category = _unique, AlarmType = 1 }, false, ref duplication);
            Asdb.SetExDeviceLinkage(new ExDeviceLinkageModel { Category = _unique + 1 }, false, ref duplication);

            // While the recorder still exists, this call removes none of the category's two
            // linkages.
            Asdb.DeleteExDeviceLinkageFromEquipment();
            Assert.Equal(2, Linkages(_unique).Count);
            Asdb.DeleteEquipmentInfo(recorder);
            // Once the equipment is deleted, its linkage goes, and only the AlarmType 1 linkage
            // without equipment remains.
            Asdb.DeleteExDeviceLinkageFromEquipment();
            Assert.Equal(1, Assert.Single(Linkages(_unique)).AlarmType);

            // Deleting by category id removes only _unique, and the _unique + 1 linkage stays.
            Asdb.DeleteExDeviceLinkageFromCategoryID(new Collection<int> { _unique });
            Assert.Empty(Linkages(_unique));
            Assert.Single(Linkages(_unique + 1));
        }

        [Fact]
        public void PcMorMasksAreListedWhereTheyAreWrittenAndReplacedPerCamera()
        {
            // mask(x) builds a vertical two-point polygon at X = x, so mask(2) reads back as "2,0
            // 2,20".
            Func<int, PCMORSettingModel> mask = x => new PCMORSettingModel { CameraID = _unique, MaskType = PCMORSettingModel.MaskCategoryType.Mask, ImageWidth = 640, Polygon = new List<Point> { new Point(x, 0), new Point(x, 20) } };
            Asdb.SetPCMORSettingData(new List<PCMORSettingModel> { mask(1), mask(2) });
            SortedList<int, List<PCMORSettingModel>> list = null;
            Asdb.GetPCMORInfoList(ref list);
            // The list is keyed by camera id, and both masks come back in the order they were
            // written.
            Assert.Equal(new[] { "1,0 1,20", "2,0 2,20" }, list[_unique].Select(m => string.Join(" ", m.Polygon.Select(p => p.X + "," + p.Y))));

            // Writing again for the same camera replaces both earlier masks, leaving only the X =
            // 3 mask.
            Asdb.SetPCMORSettingData(new List<PCMORSettingModel> { mask(3) });
            var masks = new List<PCMORSettingModel>();
            Asdb.GetPCMORSettingData(ref masks, _unique);
            Assert.Equal(3, Assert.Single(masks).Polygon[0].X);
            Asdb.DeletePCMORSettingData(_unique);
            Asdb.GetPCMORInfoList(ref list);
            // After the delete, the camera id is no longer a key in the list.
            Assert.False(list.ContainsKey(_unique));
        }

        [Fact]
        public void PresetsAreCheckedAndDeletedInThePresetListAndTheCamerasAuxSettingsStay()
        {
            Asdb.SetAuxInfoList(new List<AuxInfoModel> { new AuxInfoModel { CameraID = _unique, AuxNo = 2 } });
            Asdb.SetPresetInfoList(new List<PresetInfoModel> { new PresetInfoModel { CameraID = _unique, PresetID = 5 } });
            // Aux 2 exists for the camera, but CheckPresetInfo(_unique, 2) answers false because
            // the preset check looks only at presets.
            Assert.Equal(new[] { true, false }, new[] { Asdb.CheckPresetInfo(_unique, 5), Asdb.CheckPresetInfo(_unique, 2) });
            Assert.Equal(0, Asdb.DeletePresetInfo(_unique));
            Assert.False(Asdb.CheckPresetInfo(_unique, 5));
            // Deleting the camera's presets leaves its aux setting in place.
            Assert.True(Asdb.CheckAuxInfo(_unique, 2));
        }
    }
}

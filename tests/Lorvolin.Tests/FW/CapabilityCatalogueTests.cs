/*
 * Checks the capability catalogues loaded from the aplxml files: the camera manager's per-model
 * resolution, frame-rate, quality and bitrate answers, the recorder manager's version lookup and
 * recordable resolutions, the fish-eye, external-device and screen-layout lookups, and a registry
 * round trip of fish-eye crop positions. Every manager is reached through its Instance, so the
 * tests read the same loaded data, and the recorder catalogue needs Initialize before its Instance
 * is used. The expected values come from the catalogue files, so editing those files changes what
 * these assertions must hold.
 */
using System;
using System.Linq;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Xunit;

namespace Lorvolin.Tests.FW
{
    /// <summary>
    /// Capability catalogues of 040, read from the aplxml files that the build copies beside the library.
    /// </summary>
    public class CapabilityCatalogueTests
    {
        [Fact]
        public void CameraCatalogue_AnswersResolutionsRatesQualitiesAndBitrateOfAModel()
        {
            // A catalogue name with a prefix is matched by its suffix.
            var info = CameraSettingManager.Instance.GetCamInfo("XX-S1131", 2, 1920, 1080, 0);

            // The model resolves to the box category, and the lists below are compared in order,
            // so the catalogue's ordering is checked as well as its contents.
            Assert.Equal("box", info.camconfig.category.name);
            Assert.Equal(new[] { "1920x1080", "1280x720", "640x360", "1280x960", "640x480" }, info.resolution.resolutionlist.Select(r => r.name));
            Assert.Equal(1920, info.resolution.defresolution.width);
            // Rates are compared by value and qualities by id; the defaults are rate 30 and
            // quality id 2.
            Assert.Equal(new[] { 1, 5, 15, 30 }, info.rate.ratelist.Select(r => r.value));
            Assert.Equal(30, info.rate.defrate.value);
            Assert.Equal(new[] { 1, 2, 3 }, info.quality.qualitylist.Select(q => q.id));
            Assert.Equal(2, info.quality.defquality.id);
            // The bitrate for this model with these arguments is 4096.
            Assert.Equal(4096, info.bitrate.value);
        }

        [Fact]
        public void CameraCatalogue_UnknownModelTakesTheEtcCategory_H265IsComp5()
        {
            var cam = CameraSettingManager.Instance;

            // A model that no catalogue entry matches gets the etc category, whose default
            // resolution is 1280x960.
            Assert.Equal("1280x960", cam.GetResolutionList("XX-UNKNOWN1", 2, 0, 0).defresolution.name);
            // CheckH265Function takes the model without a prefix: S1131 supports H.265 and X4171
            // does not.
            Assert.True(cam.CheckH265Function("S1131"));
            Assert.False(cam.CheckH265Function("X4171"));
        }

        [Fact]
        public void RecorderCatalogue_SnapsTheVersionAndAnswersRecordableResolutions()
        {
            // The program initialises the recorder catalogue itself; Instance does not.
            RecorderSettingManager.Initialize();
            var rec = RecorderSettingManager.Instance;
            var cam = CameraSettingManager.Instance;

            // For NX400, the version 1.5 is expected to resolve to the catalogue version 1.00.
            Assert.Equal("1.00", rec.SearchRecorderLastVersion("NX400", "1.5"));
            int recsetId = 0;
            // recsetId starts at 0, so if the ref parameter were left unchanged the next assertion
            // would fail instead of passing by chance.
            Assert.True(rec.GetCameraInformation(1, "XX-S1131", "H.265", "2.5", ref recsetId));
            Assert.Equal(11, recsetId);
            // H.265 recording comes with recorder version 2.00.
            Assert.Equal(new[] { "1920x1080", "1280x720" }, cam.GetRecorderResolutionList(1, "S1131", 5, "2.00").resolutionlist.Select(r => r.name));
            // With the same model and compression but recorder version 1.00, the result is null
            // rather than an empty list.
            Assert.Null(cam.GetRecorderResolutionList(1, "S1131", 5, "1.00"));
            // A 1280x960 request at version 1.00 maps to recording parameter id 104.
            Assert.Equal(104, cam.GetRecParamByWidthAndHeight(1, 1280, 960, "1.00").recid);
        }

        [Fact]
        public void FishEyeExternalDeviceAndScreenLayoutManagers_LoadTheirXml()
        {
            var fish = FishEyeCameraManager.Instance;
            // GetAsInt reads a named integer from the fish-eye XML.
            Assert.Equal(90, fish.GetAsInt("FishEyeZoomControl_Numerator_Zoom2"));
            // The prefixed model names are passed as they are: X4171 is mic-linkable and S1131 is
            // not.
            Assert.True(fish.IsMicLinkableCamera("XX-X4171"));
            Assert.False(fish.IsMicLinkableCamera("XX-S1131"));

            // The CU980 entry maps to device type 2, and device info 1 is at level One.
            Assert.Equal(2, ExDeviceInfoManager.Instance.GetAsExDeviceType("CU980"));
            Assert.Equal(ExDeviceInfoManager.ExDeviceLevel.One, ExDeviceInfoManager.Instance.GetAsExDeviceInfo(1).Level);

            Assert.Equal("2x2", ScreenLayoutManager.Instance.GetAsStringList("Layout_4"));
        }

        [Fact]
        public void FishEyeCropPositions_RoundTripThroughTheCurrentUserRegistry()
        {
            var crop = FishEyeCropPosManager.Instance;
            var saveTime = new DateTime(2026, 1, 2, 3, 4, 5);
            // The first three position lists have one element each, the next three are zero-filled
            // four-element arrays, and DP is 0.75.
            var data = new FishEyeCropPosData(saveTime, 1, new[] { 0.5 }, new[] { -0.25 }, new[] { 2.0 }, new double[4], new double[4], new double[4], 0.75);
            try
            {
                // The position set is stored under the pair (0, 4242), and SetRegistry writes the
                // in-memory sets to the current-user registry.
                crop.SetCropPos(0, 4242, data);
                crop.SetRegistry();
                // Changed in memory only: GetRegistry must bring back what was stored.
                data.X1[0] = 9;
                crop.SetCropPos(0, 4242, data);
                // GetRegistry loads the stored set over the in-memory one, so X1[0] comes back as
                // 0.5 rather than 9.
                crop.GetRegistry();

                var back = crop.GetCropPos(0, 4242);
                Assert.Equal(0.5, back.X1[0]);
                Assert.Equal(-0.25, back.Y1[0]);
                Assert.Equal(0.75, back.DP);
                Assert.Equal(saveTime, back.SaveTime);
            }
            finally
            {
                // The stored positions are removed even when an assertion fails, so later runs
                // start without them.
                crop.DeleteRegistry();
            }
        }
    }
}

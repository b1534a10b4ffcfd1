/*
 * Exercises map settings and the camera icons stored with them, together with cropping type and
 * cropping list settings, all through the running service. StoredMap finds the single stored map
 * with a given name, which makes each GUID-suffixed name unique. Icon returns both the stored
 * bytes and the result code for an arrangement sequence. The icon test adds, updates and deletes
 * one map, checking after each step which arrangement sequences still resolve to icons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Xunit;

namespace Lorvolin.Tests.ASDBService
{
    /// <summary>
    /// Map icons and cropping settings through the running ASDB service.
    /// </summary>
    public class AsdbMapCroppingTests : IClassFixture<AsdbServiceHost>
    {
        private ASDBRemoteObject Asdb => ASDBRemoteObjectManager.Instance.ASDB;

        public AsdbMapCroppingTests(AsdbServiceHost host)
        {
        }

        private MapSettingModel StoredMap(string name)
        {
            var maps = new Collection<MapSettingModel>();
            Asdb.GetMapSetting(ref maps);
            // Single throws if the name matches no stored map or more than one.
            return maps.Single(m => m.MapName == name);
        }

        private byte[] Icon(int arrangeSeq, out int result)
        {
            byte[] icon = null;
            result = Asdb.GetIconImage(arrangeSeq, ref icon);
            return icon;
        }

        [Fact]
        public void PlacedCamerasIconsAreWrittenByAddAndUpdateAndGoWithTheMap()
        {
            string name = "icons " + Guid.NewGuid();
            var map = new MapSettingModel { MapName = name };
            map.CameraSettingInfoCollection.Add(new CameraSettingInfoModel { OriginCameraId = 11, CameraIconImage = new byte[] { 1, 2, 3 } });
            map.CameraSettingInfoCollection.Add(new CameraSettingInfoModel { OriginCameraId = 12, CameraIconImage = new byte[] { 4 } });
            Assert.Equal(0, Asdb.AddMapSetting(map));
            MapSettingModel stored = StoredMap(name);
            // Arrangement sequences are assigned by the service on add, so they are taken from the
            // stored map rather than from the model that was sent.
            int seq11 = stored.CameraSettingInfoCollection[0].CameraArrangeSeq, seq12 = stored.CameraSettingInfoCollection[1].CameraArrangeSeq;
            Assert.Equal(new byte[] { 1, 2, 3 }, Icon(seq11, out int result));
            Assert.Equal(0, result);
            byte[] icon = null;
            Assert.Equal(0, Asdb.GetIconImageSetting(stored.MapSeq, seq12, ref icon));
            Assert.Equal(new byte[] { 4 }, icon);
            // A map sequence 1000 above the stored one is expected to answer -1.
            Assert.Equal(-1, Asdb.GetIconImageSetting(stored.MapSeq + 1000, seq12, ref icon));

            // Update: camera 12 gets a new icon under its arrangement, camera 11 leaves, camera 13 is placed.
            stored.CameraSettingInfoCollection[1].CameraIconImage = new byte[] { 7 };
            stored.CameraSettingInfoCollection.RemoveAt(0);
            stored.CameraSettingInfoCollection.Add(new CameraSettingInfoModel { OriginCameraId = 13, CameraIconImage = new byte[] { 8, 8 } });
            Assert.Equal(0, Asdb.UpdateMapSetting(new List<MapSettingModel> { stored }));
            Assert.Equal(new byte[] { 7 }, Icon(seq12, out result));
            // Camera 11's arrangement was dropped by the update, so its icon lookup is expected to
            // give result 1.
            Icon(seq11, out result);
            Assert.Equal(1, result);
            // Camera 13's arrangement sequence exists only after the update, so the map is read
            // again to find it.
            int seq13 = StoredMap(name).CameraSettingInfoCollection.Single(c => c.OriginCameraId == 13).CameraArrangeSeq;
            Assert.Equal(new byte[] { 8, 8 }, Icon(seq13, out result));

            // Deleting the map also removes its icons, so the sequence that was just valid gives
            // result 1.
            Asdb.DeleteMapSetting(new Collection<int> { stored.MapSeq });
            Icon(seq13, out result);
            Assert.Equal(1, result);
        }

        [Fact]
        public void CroppingTypeIsReportedOnlyForAStoredCameraAndTheListIsFilteredByType()
        {
            Asdb.SetCroppingType(new CroppingResolutionModel { CameraID = 21, CroppingType = 2 });
            int type = 0;
            Assert.True(Asdb.JudgeAndGetCroppingType(21, ref type));
            Assert.Equal(2, type);
            type = 0;
            // An unstored camera answers false, and type keeps the 0 it held before the call.
            Assert.False(Asdb.JudgeAndGetCroppingType(999, ref type));
            Assert.Equal(0, type);

            Asdb.SetCroppingSettingInfoList(new List<CroppingInfoModel>
            {
                new CroppingInfoModel { CameraID = 21, CroppingType = 1, CroppingNo = 1 },
                new CroppingInfoModel { CameraID = 21, CroppingType = 2, CroppingNo = 1 },
                new CroppingInfoModel { CameraID = 22, CroppingType = 2, CroppingNo = 2 },
            });
            var list = new List<CroppingInfoModel>();
            // Only the entries of type 2 come back, camera 21 first and then camera 22. Camera
            // 21's type-1 entry is excluded.
            Asdb.GetCroppingSettingInfoList(ref list, 2);
            Assert.Equal(new[] { 21, 22 }, list.Select(c => c.CameraID));
            Assert.All(list, c => Assert.Equal(2, c.CroppingType));
            // The same list is reused through ref. With type 5, nothing matches and the list comes
            // back empty.
            Asdb.GetCroppingSettingInfoList(ref list, 5);
            Assert.Empty(list);
        }
    }
}

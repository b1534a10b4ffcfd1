using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace HDDSMARTInfoService
{
    /// <summary>
    /// 機器情報収集クラス
    /// </summary>
    public class EquipmentCollector
    {
        /// <summary>
        /// The constructor loads and logs on every recorder, which calls the database and the
        /// devices.
        /// </summary>
        public EquipmentCollector()
        {
            // 初期化
            this.Initialize();
        }

        /// <summary>
        /// HDDスマート情報取得対象機器情報を返す
        /// </summary>
        /// <returns></returns>
        public List<EquipmentModel> GetHDDSmartTargetEquipment()
        {
            List<EquipmentModel> listEquipment = new List<EquipmentModel>();
            EquipmentInfo equipmentInfo = new EquipmentInfo();
            Collection<EquipmentModel> equipments = null;

            // A nonzero return code skips everything, so an empty list means both "no targets" and
            // "lookup failed".
            if (equipmentInfo.GetEquipmentList(out equipments) == 0)
            {
                foreach (EquipmentModel tmpEquipmentModel in equipments)
                {

                    // An EquipmentId of zero is not a real recorder.
                    if(tmpEquipmentModel.EquipmentId != 0)
                    {
                        // Model family comes from the manager's IconType, not from CatalogName, so
                        // it needs Initialize to have loaded the manager first.
                        var catalogName = EquipmentManager.Instance.GetInfo(tmpEquipmentModel.EquipmentId, "IconType");

                        // NX100,NX200,NX300,NX400系以外は除外
                        if(catalogName != "NX100" &&
                           catalogName != "NX200" &&
                           catalogName != "NX300" &&
                           (catalogName != "NX400" && 
                            catalogName != "NX400ACT" && 
                            catalogName != "NX400STB"))
                        {
                            continue;
                        }

                        // Ver3.1以降が対象
                        double version = 0;
                        // A version that cannot be parsed is kept, not excluded. Invariant culture
                        // reads "3.1" the same on every locale.
                        if (double.TryParse(tmpEquipmentModel.VersionNo, NumberStyles.Any, CultureInfo.InvariantCulture, out version))
                        {
                            // Compared as a double: "3.10" parses as 3.1 and passes, and "3.09" is
                            // excluded.
                            if (version < 3.1)
                            {
                                continue;
                            }
                        }
                        listEquipment.Add(tmpEquipmentModel);
                    }
                }
            }
            return listEquipment;
        }

        /// <summary>
        /// 対象機器をクラスメンバに読み込む初期化処理
        /// </summary>
        private void Initialize()
        {
            // Clears old keys so a second collector does not register the same devices twice.
            EquipmentManager.ClearEquipmentKeyList();
            // 機器情報リスト
            Collection<EquipmentModel> equipments;

            // カメラ情報
            Collection<CameraModel> cameras;
            // 機器DB取得
            using (Lorvolin.Bus.Asx.Logic.AsDB.EquipmentInfo equipment =
                new Lorvolin.Bus.Asx.Logic.AsDB.EquipmentInfo())
            {
                // 機器情報取得
                if (equipment.GetEquipmentList(out equipments) == 0)
                {
                    // 機器情報数分に対し、機器情報をクラスメンバにセット
                    foreach (EquipmentModel equipmentModel in equipments)
                    {
                        // 機器情報セット
                        DateTime?[] summerOnDateTime = new DateTime?[10];
                        // TimeInfo takes ten daylight-saving start and end pairs, one per index.
                        DateTime?[] summerOffDateTime = new DateTime?[10];
                        summerOnDateTime[0] = equipmentModel.SummerOnDateTime1;
                        summerOnDateTime[1] = equipmentModel.SummerOnDateTime2;
                        summerOnDateTime[2] = equipmentModel.SummerOnDateTime3;
                        summerOnDateTime[3] = equipmentModel.SummerOnDateTime4;
                        summerOnDateTime[4] = equipmentModel.SummerOnDateTime5;
                        summerOnDateTime[5] = equipmentModel.SummerOnDateTime6;
                        summerOnDateTime[6] = equipmentModel.SummerOnDateTime7;
                        summerOnDateTime[7] = equipmentModel.SummerOnDateTime8;
                        summerOnDateTime[8] = equipmentModel.SummerOnDateTime9;
                        summerOnDateTime[9] = equipmentModel.SummerOnDateTime10;
                        summerOffDateTime[0] = equipmentModel.SummerOffDateTime1;
                        summerOffDateTime[1] = equipmentModel.SummerOffDateTime2;
                        summerOffDateTime[2] = equipmentModel.SummerOffDateTime3;
                        summerOffDateTime[3] = equipmentModel.SummerOffDateTime4;
                        summerOffDateTime[4] = equipmentModel.SummerOffDateTime5;
                        summerOffDateTime[5] = equipmentModel.SummerOffDateTime6;
                        summerOffDateTime[6] = equipmentModel.SummerOffDateTime7;
                        summerOffDateTime[7] = equipmentModel.SummerOffDateTime8;
                        summerOffDateTime[8] = equipmentModel.SummerOffDateTime9;
                        summerOffDateTime[9] = equipmentModel.SummerOffDateTime10;
                        // Convert.ToByte throws if TimeZoneType is outside 0..255.
                        TimeInfo timeInfo = new TimeInfo(equipmentModel.TimeZone,
                            Convert.ToByte(equipmentModel.TimeZoneType), summerOnDateTime, summerOffDateTime, equipmentModel.TimeZoneArea);

                        // カメラ情報セット
                        Collection<CameraKey> cameraKeys = new Collection<CameraKey>();
                        using (Lorvolin.Bus.Asx.Logic.AsDB.Camera camera =
                            new Lorvolin.Bus.Asx.Logic.AsDB.Camera())
                        {
                            if (camera.GetCameraList(equipmentModel.EquipmentId, out cameras) == 0)
                            {
                                foreach (CameraModel cameraModel in cameras)
                                {
                                    // In stream mode 0 or 1 every camera is registered. In any
                                    // other mode only cameras with EncChannelId 1 are kept.
                                    if (equipmentModel.FourStreamMode == 0 || // Main
                                        equipmentModel.FourStreamMode == 1 || // Sub
                                        cameraModel.EncChannelId == 1)        // EncChannelIdが1は無条件に追加
                                    {
                                        // GetTarget of 2 is passed as true.
                                        cameraKeys.Add(new CameraKey(cameraModel.CameraId,
                                            Convert.ToInt16(cameraModel.ChannelId),
                                            (cameraModel.GetTarget == 2),
                                            cameraModel.TimeZone));
                                    }
                                }
                            }
                        }

                        // Added even when the camera query fails, so a recorder can be registered
                        // with no cameras.
                        EquipmentManager.AddEquipmentKey(new EquipmentKey(equipmentModel.EquipmentId, equipmentModel.CatalogName,
                            equipmentModel.VersionNo, timeInfo, cameraKeys));
                    }
                }
            }

            ///機材情報ロード
            EquipmentManager.Instance.Load();

            // 機材をログオン
            foreach (var equipment in EquipmentManager.Instance.Equipments)
            {
                // Logon happens only after Load, which needs the keys added above.
                equipment.Value.AfterLogOn((int)SystemMode.MODE_LIVE);
            }
        }
    }
}

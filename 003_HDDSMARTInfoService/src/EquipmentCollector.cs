/*
 * Loads every piece of equipment from the equipment database into EquipmentManager, with its
 * camera list, and logs each one on in live mode. It also picks out the equipment whose HDD SMART
 * information should be collected. All of this setup runs in the constructor, so the manager is
 * populated before GetHDDSmartTargetEquipment looks up each device's IconType through it.
 */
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

            // A return value of 0 means the list was read; any other value leaves the result
            // empty.
            if (equipmentInfo.GetEquipmentList(out equipments) == 0)
            {
                foreach (EquipmentModel tmpEquipmentModel in equipments)
                {

                    // Entries with EquipmentId 0 are never returned.
                    if(tmpEquipmentModel.EquipmentId != 0)
                    {
                        // The IconType value selects the model family; only the six NX names
                        // tested below pass.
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
                        // Parsing uses the invariant culture, so "3.1" reads the same under any
                        // locale. A version that does not parse is not filtered out and the
                        // equipment is kept.
                        if (double.TryParse(tmpEquipmentModel.VersionNo, NumberStyles.Any, CultureInfo.InvariantCulture, out version))
                        {
                            // For example, "3.05" gives 3.05 and is skipped, while "3.10" gives
                            // 3.1 and is kept.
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
            // Clearing first means the registered keys come only from the list read in this pass.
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
                        // カメラ情報セット
                        using (Lorvolin.Bus.Asx.Logic.AsDB.Camera camera =
                            new Lorvolin.Bus.Asx.Logic.AsDB.Camera())
                        {
                            // If the camera lookup returns non-zero, an empty collection is used
                            // instead, so the equipment is still registered, with no cameras.
                            if (camera.GetCameraList(equipmentModel.EquipmentId, out cameras) != 0)
                            {
                                cameras = new Collection<CameraModel>();
                            }
                        }

                        EquipmentManager.AddEquipmentKey(equipmentModel.ToEquipmentKey(cameras));
                    }
                }
            }

            ///機材情報ロード
            EquipmentManager.Instance.Load();

            // 機材をログオン
            foreach (var equipment in EquipmentManager.Instance.Equipments)
            {
                // Logon runs only after Load, over the equipment that the manager now holds.
                equipment.Value.AfterLogOn((int)SystemMode.MODE_LIVE);
            }
        }
    }
}

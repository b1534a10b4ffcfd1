/*
 * Keeps a login table for equipment in a memory-mapped file that separate processes open by the
 * same path, so each sees what the others recorded. Every public call opens the map through Use,
 * runs one lambda on a view and disposes both, so nothing is cached between calls. The map holds
 * an area table (equipment ID and UID per display area) followed by an equipment table (ID, UID
 * and wait flag per record). EquipmentRecord finds or creates records in the second table, and
 * EquipmentIDSearch falls back from it to the first.
 */
using System.IO;
using System.IO.MemoryMappedFiles;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機器ログイン情報のプロセス間共有（エンドツーエンド用）。共有メモリ名毎に、表示エリア番号毎の
    /// （機器ID、UID）と、機器毎の（UID、処理待ちフラグ）を持つ。呼出し側が名前付きミューテックスで排他する。
    /// </summary>
    /// <remarks>
    /// The memory is a file-backed map in the temporary folder, so every process of this machine sees
    /// the same table under one name. SharedMemoryName.None shares nothing.
    /// </remarks>
    public static class SharedMemoryComponent
    {
        /// <summary>エリア数</summary>
        public const int AREA_COUNT = 256;
        /// <summary>機器数</summary>
        public const int EQUIPMENT_COUNT = 256;

        /// <summary>
        /// Area record: equipment ID at +0, UID at +4.
        /// </summary>
        private const int AREA_SIZE = 8;
        /// <summary>
        /// Equipment record: ID at +0, where 0 marks a free slot, UID at +4 and wait flag at +8.
        /// </summary>
        private const int EQUIPMENT_SIZE = 12;
        private const long EQUIPMENT_OFFSET = AREA_COUNT * AREA_SIZE;
        /// <summary>
        /// 2048 + 256 × 12 = 5120 bytes; CreateFromFile grows a new or shorter file to this size
        /// with zero bytes, so every slot starts free.
        /// </summary>
        private const long CAPACITY = EQUIPMENT_OFFSET + EQUIPMENT_COUNT * EQUIPMENT_SIZE;

        private delegate int Access(MemoryMappedViewAccessor view);

        private static int Use(SharedMemoryName name, Access access)
        {
            // Readers then return 0 and writers do nothing.
            if (name == SharedMemoryName.None)
            {
                return 0;
            }
            string path = Path.Combine(Path.GetTempPath(), "Lorvolin.SharedMemory." + name + ".dat");
            using (var file = MemoryMappedFile.CreateFromFile(path, FileMode.OpenOrCreate, null, CAPACITY, MemoryMappedFileAccess.ReadWrite))
            using (var view = file.CreateViewAccessor(0, CAPACITY))
            {
                return access(view);
            }
        }

        /// <summary>機器の記録の位置（なければ空きを作る、満杯は -1）</summary>
        private static long EquipmentRecord(MemoryMappedViewAccessor view, int equipmentId, bool create)
        {
            // The first free slot is only remembered while the scan goes on, so an existing record
            // that sits after a gap is found rather than duplicated.
            long free = -1;
            for (int i = 0; i < EQUIPMENT_COUNT; i++)
            {
                long position = EQUIPMENT_OFFSET + i * EQUIPMENT_SIZE;
                int id = view.ReadInt32(position);
                // An equipmentId of 0 matches the first free slot, because 0 is also the free
                // marker.
                if (id == equipmentId) return position;
                if (id == 0 && free < 0) free = position;
            }
            // With all 256 slots taken by other IDs, -1 comes back and the setters drop their
            // value without error.
            if (create && free >= 0)
            {
                // Example: slot 3 lies at 2048 + 3 × 12 = 2084, its UID at 2088 and its flag at
                // 2092.
                view.Write(free, equipmentId);
                view.Write(free + 4, 0);
                view.Write(free + 8, 0);
                return free;
            }
            return -1;
        }

        /// <summary>エリアの機器IDとUIDを設定する</summary>
        public static void EquipmentIDProcPartSet(SharedMemoryName name, int equipmentId, int areaNo, int uid)
        {
            Use(name, view =>
            {
                // Out-of-range area numbers are ignored. Area 5 writes the ID at 40 and the UID at
                // 44, replacing the earlier occupant.
                if (0 <= areaNo && areaNo < AREA_COUNT)
                {
                    view.Write(areaNo * AREA_SIZE, equipmentId);
                    view.Write(areaNo * AREA_SIZE + 4, uid);
                }
                return 0;
            });
        }

        /// <summary>機器のUIDを設定する</summary>
        public static void EquipmentIDProcPartSet(SharedMemoryName name, int equipmentId, int uid)
        {
            Use(name, view =>
            {
                long position = EquipmentRecord(view, equipmentId, true);
                if (position >= 0) view.Write(position + 4, uid);
                return 0;
            });
        }

        /// <summary>
        /// 機器のUIDを探す（機器の記録、なければその機器を表示中のエリア。ログインしていなければ0以下）
        /// </summary>
        public static int EquipmentIDSearch(SharedMemoryName name, int equipmentId)
        {
            return Use(name, view =>
            {
                long position = EquipmentRecord(view, equipmentId, false);
                // Only a positive UID counts; 0 or less falls through to the area scan.
                if (position >= 0 && view.ReadInt32(position + 4) > 0) return view.ReadInt32(position + 4);
                // Lowest area first: with a record UID of 0 and area 7 holding this ID with UID
                // 15, the result is 15.
                for (int area = 0; area < AREA_COUNT; area++)
                {
                    if (view.ReadInt32(area * AREA_SIZE) == equipmentId && view.ReadInt32(area * AREA_SIZE + 4) > 0)
                    {
                        return view.ReadInt32(area * AREA_SIZE + 4);
                    }
                }
                return 0;
            });
        }

        /// <summary>機器の処理待ちフラグを設定する</summary>
        public static void EquipmentIDProcWaitFlgSetInfoShare(SharedMemoryName name, int equipmentId, int state)
        {
            Use(name, view =>
            {
                long position = EquipmentRecord(view, equipmentId, true);
                if (position >= 0) view.Write(position + 8, state);
                return 0;
            });
        }

        /// <summary>機器の処理待ちフラグ（記録がなければ0）</summary>
        public static int EquipmentIDProcWaitFlgCheckInfoShare(SharedMemoryName name, int equipmentId)
        {
            return Use(name, view =>
            {
                long position = EquipmentRecord(view, equipmentId, false);
                return position >= 0 ? view.ReadInt32(position + 8) : 0;
            });
        }
    }
}

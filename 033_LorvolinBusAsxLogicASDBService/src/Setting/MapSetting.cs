/*
 * Keeps each map in two places. The T_MMAP row and the T_MMAP_CAMERA rows are written inside one
 * ExecTransCommand transaction, and the whole model is then saved in SettingStore under
 * Key(MapSeq). Add and update save the model only after the transaction, so it carries the map
 * number and arrangement numbers the tables assigned. GetMapSetting reads T_MMAP first, then loads
 * each stored model and overwrites its number, name, order and image with the table values, so the
 * table wins for those fields. UpdateMapOrder touches only T_MMAP.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// マップ設定。マップは T_MMAP（番号・名前・表示順・画像、MapMonitorInfo が読む）に、配置カメラのアイコンは
    /// T_MMAP_CAMERA に、説明やカメラ配置を含むモデル全体は設定保存（SettingStore）にマップ番号ごとに置く
    /// </summary>
    public class MapSetting
    {
        /// <summary>
        /// Gives one store key per map number. For example, map 7 gives "MapSetting.Map#7".
        /// </summary>
        private static string Key(int mapSeq)
        {
            return "MapSetting.Map#" + mapSeq;
        }

        /// <summary>マップを追加する（マップ番号を採番する。0:成功）</summary>
        public int AddMapSetting(MapSettingModel mapData)
        {
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                SQLiteCommand command = new SQLiteCommand("insert into T_MMAP (MAP_NAME, MAP_ORDER, MAP_IMAGE) values (@name, @order, @image)");
                command.Parameters.AddWithValue("@name", mapData.MapName);
                command.Parameters.AddWithValue("@order", mapData.MapOrder);
                command.Parameters.AddWithValue("@image", mapData.MapImage);
                conn.ExecCommand(command);
                // last_insert_rowid on the same connection returns the row just inserted. Its
                // value is taken as the new MapSeq.
                using (SQLiteDataReader reader = conn.ExecQuery(new SQLiteCommand("select last_insert_rowid()")))
                {
                    reader.Read();
                    mapData.MapSeq = reader.GetInt32(0);
                }
                // This runs after MapSeq is set, because WriteCameraIcons selects, deletes and
                // inserts by that number.
                WriteCameraIcons(conn, mapData);
            });
            // The model is saved outside the transaction and after WriteCameraIcons, so the stored
            // copy holds the new MapSeq and every camera's CameraArrangeSeq.
            SettingStore.Save(Key(mapData.MapSeq), mapData);
            return 0;
        }

        /// <summary>マップが（削除しない）ほかのマップに配置されていれば 1、いなければ 0</summary>
        public int ConfirmMapArangeUsage(Collection<int> mapSeq)
        {
            // GetMapSetting replaces maps with a new collection, so starting from null is fine.
            Collection<MapSettingModel> maps = null;
            GetMapSetting(ref maps);
            // Maps being checked are skipped as holders. For example, checking {2} while map 5
            // places map 2 gives 1, but checking {2, 5} gives 0.
            return maps.Any(m => !mapSeq.Contains(m.MapSeq) && m.MapSettingInfoCollection.Any(i => mapSeq.Contains(i.OriginMapSeq))) ? 1 : 0;
        }

        /// <summary>配置カメラのアイコン画像（T_MMAP_CAMERA）</summary>
        public int GetIconImage(int mapSeq, int arrangeSeq, ref byte[] image)
        {
            // found stays null both when no row matches and when ICON_IMAGE is NULL. Both cases
            // return -1 and leave image as passed.
            byte[] found = null;
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                SQLiteCommand command = new SQLiteCommand("select ICON_IMAGE from T_MMAP_CAMERA where MAP_SEQ = @map and CAMERA_ARRANGE_SEQ = @seq");
                command.Parameters.AddWithValue("@map", mapSeq);
                command.Parameters.AddWithValue("@seq", arrangeSeq);
                using (SQLiteDataReader reader = conn.ExecQuery(command))
                {
                    if (reader.Read() && !reader.IsDBNull(0)) found = (byte[])reader[0];
                }
            });
            if (found == null) return -1;
            image = found;
            return 0;
        }

        /// <summary>マップ画像（0:成功、-1:マップなし）</summary>
        public int GetMapImage(int mapSeq, ref byte[] image)
        {
            byte[] found = null;
            // exists separates a missing map, which returns -1, from a map whose MAP_IMAGE is
            // NULL. The second case returns 0 and sets image to null.
            bool exists = false;
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                SQLiteCommand command = new SQLiteCommand("select MAP_IMAGE from T_MMAP where MAP_SEQ = @seq");
                command.Parameters.AddWithValue("@seq", mapSeq);
                using (SQLiteDataReader reader = conn.ExecQuery(command))
                {
                    if (reader.Read())
                    {
                        exists = true;
                        if (!reader.IsDBNull(0)) found = (byte[])reader[0];
                    }
                }
            });
            if (!exists) return -1;
            image = found;
            return 0;
        }

        /// <summary>マップ一覧（表示順、番号順）</summary>
        public int GetMapSetting(ref Collection<MapSettingModel> mapData)
        {
            Collection<MapSettingModel> maps = new Collection<MapSettingModel>();
            // Each row is copied into an object array, so nothing from the reader is used once the
            // transaction closes.
            List<object[]> rows = new List<object[]>();
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                using (SQLiteDataReader reader = conn.ExecQuery(new SQLiteCommand("select MAP_SEQ, MAP_NAME, MAP_ORDER, MAP_IMAGE from T_MMAP order by MAP_ORDER, MAP_SEQ")))
                {
                    while (reader.Read())
                    {
                        object[] row = new object[4];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
            });
            // The stored models are read once the table's transaction is over: the store's connection can't open inside it.
            foreach (object[] row in rows)
            {
                int seq = Convert.ToInt32(row[0]);
                MapSettingModel map = new MapSettingModel();
                // The stored model supplies the fields the table lacks, such as the description
                // and camera placements. The next four lines overwrite the ones T_MMAP holds.
                SettingStore.Load(Key(seq), ref map);
                map.MapSeq = seq;
                map.MapName = Convert.ToString(row[1]);
                map.MapOrder = Convert.ToInt32(row[2]);
                // A NULL MAP_IMAGE comes back as DBNull, and "as byte[]" turns that into null
                // instead of throwing.
                map.MapImage = row[3] as byte[];
                maps.Add(map);
            }
            mapData = maps;
            return 0;
        }

        /// <summary>マップを更新する（0:成功）</summary>
        public int UpdateMapSetting(List<MapSettingModel> mapData)
        {
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // All maps are updated in one transaction, each rewriting its own camera rows.
                foreach (MapSettingModel map in mapData)
                {
                    SQLiteCommand command = new SQLiteCommand("update T_MMAP set MAP_NAME = @name, MAP_ORDER = @order, MAP_IMAGE = @image where MAP_SEQ = @seq");
                    command.Parameters.AddWithValue("@name", map.MapName);
                    command.Parameters.AddWithValue("@order", map.MapOrder);
                    command.Parameters.AddWithValue("@image", map.MapImage);
                    command.Parameters.AddWithValue("@seq", map.MapSeq);
                    conn.ExecCommand(command);
                    WriteCameraIcons(conn, map);
                }
            });
            // Each map's model is saved after the transaction commits, carrying the arrangement
            // numbers WriteCameraIcons set.
            foreach (MapSettingModel map in mapData) SettingStore.Save(Key(map.MapSeq), map);
            return 0;
        }

        /// <summary>
        /// マップの配置カメラ（カメラ ID とアイコン画像）を T_MMAP_CAMERA に書き直し、配置SEQ をモデルに入れる。
        /// このマップが既に持つ配置SEQ はそのまま、新しい配置はテーブルが採番する
        /// </summary>
        private static void WriteCameraIcons(SQLiteDBConnection conn, MapSettingModel map)
        {
            // held collects the arrangement numbers this map has before the rewrite. Only those
            // numbers are kept again; any other number on a camera is replaced by one the table
            // assigns.
            HashSet<int> held = new HashSet<int>();
            SQLiteCommand select = new SQLiteCommand("select CAMERA_ARRANGE_SEQ from T_MMAP_CAMERA where MAP_SEQ = @map");
            select.Parameters.AddWithValue("@map", map.MapSeq);
            using (SQLiteDataReader reader = conn.ExecQuery(select))
            {
                while (reader.Read()) held.Add(reader.GetInt32(0));
            }
            // All of the map's camera rows are deleted and then reinserted, so cameras dropped
            // from the model lose their rows and icons.
            SQLiteCommand delete = new SQLiteCommand("delete from T_MMAP_CAMERA where MAP_SEQ = @map");
            delete.Parameters.AddWithValue("@map", map.MapSeq);
            conn.ExecCommand(delete);
            foreach (CameraSettingInfoModel camera in map.CameraSettingInfoCollection)
            {
                SQLiteCommand command = new SQLiteCommand("insert into T_MMAP_CAMERA (CAMERA_ARRANGE_SEQ, MAP_SEQ, CAMERA_ID, ICON_IMAGE) values (@seq, @map, @camera, @icon)");
                // HashSet.Remove returns true only on the first match, so a held number is reused
                // once. For example, with held {3, 4} and cameras carrying 4, 4 and 9, the first 4
                // is kept, while the second 4 and the 9 are sent as NULL for the table to number.
                command.Parameters.AddWithValue("@seq", held.Remove(camera.CameraArrangeSeq) ? (object)camera.CameraArrangeSeq : DBNull.Value);
                command.Parameters.AddWithValue("@map", map.MapSeq);
                command.Parameters.AddWithValue("@camera", camera.OriginCameraId);
                command.Parameters.AddWithValue("@icon", camera.CameraIconImage);
                conn.ExecCommand(command);
                // The inserted row's id is written back into CameraArrangeSeq, whether it was kept
                // or newly assigned.
                using (SQLiteDataReader reader = conn.ExecQuery(new SQLiteCommand("select last_insert_rowid()")))
                {
                    reader.Read();
                    camera.CameraArrangeSeq = reader.GetInt32(0);
                }
            }
        }

        /// <summary>マップと配置カメラを削除する</summary>
        public void DeleteMapSetting(Collection<int> mapSeq)
        {
            // For each map, the camera rows are deleted before the map row, all in one
            // transaction.
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                foreach (int seq in mapSeq)
                {
                    foreach (string sql in new[] { "delete from T_MMAP_CAMERA where MAP_SEQ = @seq", "delete from T_MMAP where MAP_SEQ = @seq" })
                    {
                        SQLiteCommand command = new SQLiteCommand(sql);
                        command.Parameters.AddWithValue("@seq", seq);
                        conn.ExecCommand(command);
                    }
                }
            });
            // The store entries are removed only after the table rows are gone.
            foreach (int seq in mapSeq) SettingStore.Remove(Key(seq));
        }

        /// <summary>表示順を更新する</summary>
        public void UpdateMapOrder(List<MapSettingModel> mapData)
        {
            // Only MAP_ORDER changes. The stored models are not rewritten, and GetMapSetting
            // overlays the new order when it reads.
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                foreach (MapSettingModel map in mapData)
                {
                    SQLiteCommand command = new SQLiteCommand("update T_MMAP set MAP_ORDER = @order where MAP_SEQ = @seq");
                    command.Parameters.AddWithValue("@order", map.MapOrder);
                    command.Parameters.AddWithValue("@seq", map.MapSeq);
                    conn.ExecCommand(command);
                }
            });
        }
    }
}

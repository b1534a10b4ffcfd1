/*
 * Reads the map list, a map's image and a placed camera's icon image. For an image, the caller
 * sets DataMapMonitorInfo.MapSequence or DataMapMonitorInfoCamera.CameraArrangeSeq, calls the
 * matching method, then reads the image from the same object. The list call replaces
 * MapMonitorInfoModels with a new collection. Both image queries go through ReadBlob, which
 * returns null when no row exists or the value is not a byte array.
 */
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.IO;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// マップ（T_MMAP）とマップ配置カメラ（T_MMAP_CAMERA）のDBアクセス
    /// </summary>
    public class SqlMapMonitorInfo : System.ComponentModel.Component
    {
        /// <summary>マップ一覧（MapInfoExecTransの結果）</summary>
        public Collection<MapMonitorInfoModel> MapMonitorInfoModels { get; private set; } = new Collection<MapMonitorInfoModel>();

        /// <summary>画像を取得するマップ（MapSequence）と、その画像</summary>
        public MapMonitorInfoModel DataMapMonitorInfo { get; private set; } = new MapMonitorInfoModel();

        /// <summary>アイコン画像を取得する配置（CameraArrangeSeq）と、その画像</summary>
        public MapMonitorInfoCameraModel DataMapMonitorInfoCamera { get; private set; } = new MapMonitorInfoCameraModel();

        /// <summary>マップ一覧を表示順に取得する</summary>
        public void MapInfoExecTrans(SQLiteDBConnection connection)
        {
            Collection<MapMonitorInfoModel> maps = new Collection<MapMonitorInfoModel>();
            // MAP_SEQ breaks ties, so maps with the same MAP_ORDER always come back in one fixed
            // order.
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT MAP_SEQ, MAP_NAME, MAP_ORDER FROM T_MMAP ORDER BY MAP_ORDER, MAP_SEQ"))
            using (SQLiteDataReader reader = connection.ExecQuery(cmd))
            {
                while (reader.Read())
                {
                    maps.Add(new MapMonitorInfoModel
                    {
                        MapSequence = SqlLogInfo.ToInt(reader["MAP_SEQ"]),
                        MapName = reader["MAP_NAME"] as string,
                        MapOrder = SqlLogInfo.ToInt(reader["MAP_ORDER"]),
                    });
                }
            }
            MapMonitorInfoModels = maps;
        }

        /// <summary>マップ画像を取得する（なければ null）</summary>
        public void MapImageExecTrans(SQLiteDBConnection connection)
        {
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT MAP_IMAGE FROM T_MMAP WHERE MAP_SEQ = @seq"))
            {
                cmd.Parameters.AddWithValue("@seq", DataMapMonitorInfo.MapSequence);
                byte[] image = ReadBlob(connection, cmd);
                // The map image is wrapped in a MemoryStream starting at position 0, while the
                // icon image stays a byte array; a missing image sets MapImage to null rather than
                // keeping the old stream.
                DataMapMonitorInfo.MapImage = (image == null) ? null : new MemoryStream(image);
            }
        }

        /// <summary>マップ配置カメラのアイコン画像を取得する（なければ null）</summary>
        public void IconImageExecTrans(SQLiteDBConnection connection)
        {
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT ICON_IMAGE FROM T_MMAP_CAMERA WHERE CAMERA_ARRANGE_SEQ = @seq"))
            {
                cmd.Parameters.AddWithValue("@seq", DataMapMonitorInfoCamera.CameraArrangeSeq);
                // IconImage is overwritten on each call, including with null when nothing is
                // found.
                DataMapMonitorInfoCamera.IconImage = ReadBlob(connection, cmd);
            }
        }

        private static byte[] ReadBlob(SQLiteDBConnection connection, SQLiteCommand cmd)
        {
            using (SQLiteDataReader reader = connection.ExecQuery(cmd))
            {
                // Only the first column of the first row is read; a NULL or non-blob value gives
                // null through `as`.
                return reader.Read() ? reader[0] as byte[] : null;
            }
        }
    }
}

/*
 * Reads every row of T_MPCMOR_SETTING, turns each one into a PCMORSettingModel with its polygon
 * parsed from text, and groups the models by camera ID. The grouped list replaces PCMORSettingInfo
 * only after all rows have been read.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// PC-MORマスク設定（T_MPCMOR_SETTING）のDBアクセス
    /// </summary>
    public class SqlPCMORInfo : System.ComponentModel.Component
    {
        /// <summary>カメラIDごとのマスク設定（GetPCMORSettingInfoの結果）</summary>
        public SortedList<int, List<PCMORSettingModel>> PCMORSettingInfo { get; private set; } = new SortedList<int, List<PCMORSettingModel>>();

        /// <summary>全カメラのマスク設定を取得する。POLYGON は "x,y;x,y;..."</summary>
        public void GetPCMORSettingInfo(SQLiteDBConnection connection)
        {
            // If a read or a parse throws, this local list is dropped and PCMORSettingInfo keeps
            // whatever the previous call stored.
            SortedList<int, List<PCMORSettingModel>> result = new SortedList<int, List<PCMORSettingModel>>();
            // Rows are appended in the order they are read, so sorting by MASK_NO within each
            // camera gives each camera's list its mask order.
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT CAMERA_ID, MASK_TYPE, IMAGE_WIDTH, IMAGE_HEIGHT, POLYGON FROM T_MPCMOR_SETTING ORDER BY CAMERA_ID, MASK_NO"))
            using (SQLiteDataReader reader = connection.ExecQuery(cmd))
            {
                while (reader.Read())
                {
                    PCMORSettingModel model = new PCMORSettingModel();
                    model.CameraID = SqlLogInfo.ToInt(reader["CAMERA_ID"]);
                    model.MaskType = (PCMORSettingModel.MaskCategoryType)SqlLogInfo.ToInt(reader["MASK_TYPE"]);
                    model.ImageWidth = SqlLogInfo.ToInt(reader["IMAGE_WIDTH"]);
                    model.ImageHeight = SqlLogInfo.ToInt(reader["IMAGE_HEIGHT"]);
                    List<Point> polygon = new List<Point>();
                    // A NULL or non-text column gives an empty polygon. "10,20;30,40;" gives
                    // (10,20) and (30,40); the empty entry after the last ';' is dropped.
                    foreach (string pair in ((reader["POLYGON"] as string) ?? "").Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] xy = pair.Split(',');
                        // A pair without a comma, or with a part that is not a number, throws out
                        // of the method.
                        polygon.Add(new Point(int.Parse(xy[0], CultureInfo.InvariantCulture), int.Parse(xy[1], CultureInfo.InvariantCulture)));
                    }
                    model.Polygon = polygon;
                    if (!result.ContainsKey(model.CameraID)) result.Add(model.CameraID, new List<PCMORSettingModel>());
                    result[model.CameraID].Add(model);
                }
            }
            PCMORSettingInfo = result;
        }
    }
}

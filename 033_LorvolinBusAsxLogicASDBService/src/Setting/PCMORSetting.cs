/*
 * Manages the per-camera masks in T_MPCMOR_SETTING. Reads go through PCMORInfo.GetPCMORInfoList,
 * which returns lists keyed by camera id. Writes and deletes run SQL inside ExecTransCommand.
 * SetPCMORSettingData replaces the masks only for the cameras present in its input; the rows of
 * any other camera are left untouched.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// PCMORSetting: the PC-MOR masks of each camera, kept in T_MPCMOR_SETTING of asdb.db (which 002's PCMORInfo reads).
    /// </summary>
    public class PCMORSetting
    {
        public int DeletePCMORSettingData(int cameraId)
        {
            // This deletes every mask of the camera and returns 0 whether or not any rows existed.
            SQLiteDBConnection.ExecTransCommand(conn => DeleteCamera(conn, cameraId));
            return 0;
        }
        public int GetPCMORSettingData(ref List<SettingDataModel.PCMORSettingModel> pcMORsetting, int cameraID)
        {
            SortedList<int, List<SettingDataModel.PCMORSettingModel>> pcMorList = null;
            new PCMORInfo().GetPCMORInfoList(ref pcMorList);
            // A camera without masks gets an empty list, not null.
            if (!pcMorList.TryGetValue(cameraID, out pcMORsetting)) pcMORsetting = new List<SettingDataModel.PCMORSettingModel>();
            return 0;
        }
        /// <summary>一覧にあるカメラのマスクを一覧のもの（マスク番号は一覧の順）で置き換える</summary>
        public int SetPCMORSettingData(List<SettingDataModel.PCMORSettingModel> pcMORsetting)
        {
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // GroupBy keeps the cameras in first-appearance order and the masks in input order
                // within each camera.
                foreach (IGrouping<int, SettingDataModel.PCMORSettingModel> camera in pcMORsetting.GroupBy(m => m.CameraID))
                {
                    // The camera's old rows are deleted first, so the insert below fully replaces
                    // them.
                    DeleteCamera(conn, camera.Key);
                    // Numbering restarts at 0 for each camera. For example, a camera with three
                    // masks gets 0, 1 and 2, whatever MASK_NO the input held.
                    int maskNo = 0;
                    foreach (SettingDataModel.PCMORSettingModel mask in camera)
                    {
                        // The polygon is written as invariant-culture "x,y" pairs joined by ";".
                        // For example, points (10,20) and (30,40) give "10,20;30,40", and a null
                        // Polygon gives an empty string.
                        SQLiteCommand command = new SQLiteCommand("insert into T_MPCMOR_SETTING (CAMERA_ID, MASK_NO, MASK_TYPE, IMAGE_WIDTH, IMAGE_HEIGHT, POLYGON) values (@camera, @no, @type, @width, @height, @polygon)");
                        command.Parameters.AddWithValue("@camera", camera.Key);
                        command.Parameters.AddWithValue("@no", maskNo++);
                        // MaskType is stored as its integer value.
                        command.Parameters.AddWithValue("@type", (int)mask.MaskType);
                        command.Parameters.AddWithValue("@width", mask.ImageWidth);
                        command.Parameters.AddWithValue("@height", mask.ImageHeight);
                        // "x,y;x,y;..." as 002's SqlPCMORInfo reads it.
                        command.Parameters.AddWithValue("@polygon", string.Join(";", (mask.Polygon ?? new List<Point>()).Select(p => p.X.ToString(CultureInfo.InvariantCulture) + "," + p.Y.ToString(CultureInfo.InvariantCulture))));
                        conn.ExecCommand(command);
                    }
                }
            });
            return 0;
        }

        /// <summary>
        /// This runs on the caller's connection, so the delete joins that caller's transaction.
        /// </summary>
        private static void DeleteCamera(SQLiteDBConnection conn, int cameraId)
        {
            SQLiteCommand command = new SQLiteCommand("delete from T_MPCMOR_SETTING where CAMERA_ID = @camera");
            command.Parameters.AddWithValue("@camera", cameraId);
            conn.ExecCommand(command);
        }
    }
}

/*
 * Reads map-monitoring data through SqlMapMonitorInfo: the list of maps, a map's image and a
 * camera marker's icon image. When a key is needed, each Get method first writes it into the
 * helper's data model, then runs one helper transaction through
 * SQLiteDBConnection.ExecTransCommand and reads the result back from the same helper. Each method
 * returns 0 when data came back and 1 when it did not, and rethrows exceptions unchanged.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	/// <summary>
	/// マップ情報クラス
	/// </summary>
	public class MapMonitorInfo : IMapMonitor, ICommand, IDisposable
	{
		private SqlMapMonitorInfo sqlMap = new SqlMapMonitorInfo();

		/// <summary>マップ情報リスト</summary>
		public Collection<MapMonitorInfoModel> MapMonitorInfoModels
		{
			get
			{
				return this.sqlMap.MapMonitorInfoModels;
			}
		}

		#region IDisposable メンバ

		public void Dispose()
		{
            this.Dispose(true);
            GC.SuppressFinalize(this);
		}

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.sqlMap != null)
                {
                    this.sqlMap.Dispose();
                    this.sqlMap = null;
                }
            }
        }

		#endregion

		/// <summary>
		/// マップ一覧情報取得
		/// </summary>
		/// <param name="mapData">マップ情報</param>
		/// <returns>取得判定</returns>
		public int GetMapList(ref Collection<MapMonitorInfoModel> mapData)
		{
			APLog.Print("AsDB", APLog.LogLevel.TRACE, "MapMonitorInfo.GetMapList()");

			/***** 変数宣言部 *****/
            int ret = -9999;
			// mapData starts as an empty collection, so the caller gets a non-null value when
			// nothing is found and ret is 1.
			mapData = new Collection<MapMonitorInfoModel>();
			/***** 処理部 *****/
            try
            {
                // SQLiteサーバ通信
                SQLiteDBConnection.ExecTransCommand(this.sqlMap.MapInfoExecTrans, 0, 1000, false);

                // 取得状態判定
                if (this.sqlMap.MapMonitorInfoModels.Count > 0)
                {
                    ret = 0;
                    // 取得データ格納
                    mapData = this.sqlMap.MapMonitorInfoModels;
                }
                else
                {
                    ret = 1;
                }
            }
            catch
            {
                throw;
            }
            // ret can only be 0 or 1 here, because the try block sets one of them and the catch
            // rethrows; the -9999 start value is never returned.
            return ret;
		}

		/// <summary>
		/// マップ画像ファイル取得
		/// </summary>
		/// <param name="sequenceSeq">シーケンスSEQ</param>
		/// <param name="mapImage">マップ画像</param>
		/// <returns>取得判定</returns>
		public int GetMapImage(int sequenceSeq, out MemoryStream mapImage)
		{
			APLog.Print("AsDB", APLog.LogLevel.TRACE, "MapMonitorInfo.GetMapImage()");

			/***** 変数宣言部 *****/
            int ret = -9999;

            mapImage = new MemoryStream();

            // The sequence is stored in the helper's model before MapImageExecTrans runs, and this
            // is the only way the method passes the key to the transaction.
            this.sqlMap.DataMapMonitorInfo.MapSequence = sequenceSeq;

            /***** 処理部 *****/
            try
            {
                // SQLiteサーバ通信
                SQLiteDBConnection.ExecTransCommand(this.sqlMap.MapImageExecTrans, 0, 1000, false);

                // 取得状態判定
                if (this.sqlMap.DataMapMonitorInfo.MapImage != null)
                {
                    // 取得データ格納
                    mapImage = this.sqlMap.DataMapMonitorInfo.MapImage;

                    ret = 0;
                }
                else
                {
                    // With no image, the out stream stays the empty MemoryStream created above.
                    ret = 1;
                }
            }
            catch
            {
                throw;
            }
            return ret;
		}

		/// <summary>
		/// マーカー画像ファイル取得
		/// </summary>
		/// <param name="arrangeSeq">配置情報SEQ</param>
		/// <param name="iconImage">アイコン画像</param>
		/// <returns>取得判定</returns>
		public int GetIconImage(int arrangeSeq, out MemoryStream iconImage)
		{
			APLog.Print("AsDB", APLog.LogLevel.TRACE, "MapMonitorInfo.GetIconImage()");

			/***** 変数宣言部 *****/
            int ret = -9999;

            iconImage = new MemoryStream();

            // Same ordering as GetMapImage: the arrangement key goes into the helper's camera
            // model before IconImageExecTrans runs.
            this.sqlMap.DataMapMonitorInfoCamera.CameraArrangeSeq = arrangeSeq;

            /***** 処理部 *****/
            try
            {
                // SQLiteサーバ通信
                SQLiteDBConnection.ExecTransCommand(this.sqlMap.IconImageExecTrans, 0, 1000, false);

                // 取得状態判定
                if (this.sqlMap.DataMapMonitorInfoCamera.IconImage != null)
                {
                    // 取得データ格納
                    iconImage = new MemoryStream(this.sqlMap.DataMapMonitorInfoCamera.IconImage);

                    // The icon bytes are wrapped in a new MemoryStream, unlike GetMapImage, which
                    // returns the MapImage value as it is.
                    ret = 0;
                }
                else
                {
                    ret = 1;
                }
            }
            catch
            {
                throw;
            }
            return ret;
		}
	}
}

/*
 * Fetches POS server information from the transaction database, using the host and credentials of
 * the given connection, and returns it under a Success code.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
    /// <summary>
    /// 設備情報取得クラス
    /// </summary>
    public class GetInfoComponent : IGetInfo, ICommand
    {
        #region 設備情報取得

        /// <summary>
        /// 設備情報取得
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public GetInfoData GetInfo(HttpConnection connection)
        {
            APLog.Print("POS", APLog.LogLevel.Debug, "GetInfoComponent.GetInfo()");

            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }
            // The timeouts are fixed at 5 and 150. Nothing here catches exceptions from the query,
            // so they reach the caller.
            SqlPOSInfo posInfo = new SqlPOSInfo(connection.HostName, connection.UserId, connection.Password, 5, 150);

            return new GetInfoData(CatalogInfoCallCgiResult.Success, posInfo.GetPOSServerInfo());
        }
        #endregion
    }
}

/*
 * Loads the logged-on user's account data into an AccountDataSet held by a SqlLogOnUserInfo
 * helper. LoadDataRemote loads it through the ASDB remote object, and LoadData loads it by a local
 * SQLite transaction. UserId has to be set first, since LoadData throws without it and
 * LoadDataRemote passes it on. AccountData then exposes the helper's data set.
 */
using System;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	/// <summary>ログオンユーザ情報</summary>
	public class LogOnUserInfoProvider : IAccountDataProvider, IDisposable
	{
		private SqlLogOnUserInfo _sqlLogOnUserInfo;

		public LogOnUserInfoProvider()
		{
			this._sqlLogOnUserInfo = new SqlLogOnUserInfo();
		}
		
		/// <summary>ログインユーザID</summary>
		public string UserId
		{
			get
			{
				return this._sqlLogOnUserInfo.UserId;
			}
			set
			{
				this._sqlLogOnUserInfo.UserId = value;
			}
		}

		#region IAccountDataProvider メンバ

		public bool LoadDataRemote()
		{
			AccountDataSet accountDataSet = new AccountDataSet();
			bool result;
			// The helper's data set is replaced only when the remote load reports success; on
			// failure the previous data stays.
			if (result = ASDBRemoteObjectManager.Instance.ASDB.LoadData(this.UserId, ref accountDataSet))
			{
				this._sqlLogOnUserInfo.AccountData = accountDataSet;
			}
			return result;
		}

		public bool LoadData()
		{
			if (this.UserId == null)
			{
				throw new InvalidOperationException("'UserId' property is Null.");
			}

			SQLiteDBConnection.ExecTransCommand(this._sqlLogOnUserInfo.LoadLogOnUserInfoExecTrans, 0, 1000, true);

			// Each equipment log password in the loaded table is converted by
			// DBCommon.TDesToString and written back. A row that fails is only logged and keeps
			// its stored value. AcceptChanges afterwards marks the rewritten rows as unchanged, so
			// they do not show as pending edits.
			foreach (AccountDataSet.T_MEQUIP_ACC_LEVELRow t_mequip_acc_lavelRow in (AccountDataSet.T_MEQUIP_ACC_LEVELRow[])AccountData.T_MEQUIP_ACC_LEVEL.Select())
			{
				string equipment_log_pass;
				try
				{
					DBCommon.TDesToString(t_mequip_acc_lavelRow.EQUIPMENT_LOG_PASS, out equipment_log_pass);
					t_mequip_acc_lavelRow.EQUIPMENT_LOG_PASS = equipment_log_pass;
				}
				catch
				{
					APLog.Print("AsDB", APLog.LogLevel.TRACE, "LogOnUserInfoProvider.LoadData() : Password decorde error(T_MEQUIP_ACC_LEVELRow).");
				}
			}
            
			//commitしておく
			AccountData.T_MEQUIP_ACC_LEVEL.AcceptChanges();

			return true;
		}

		/// <summary>
		/// The error flag is true, so any call to SaveData fails at compile time.
		/// </summary>
		[Obsolete("This method is unsupported.", true)]
		public bool SaveData()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion

		public AccountDataSet AccountData
		{
			get
			{
				return this._sqlLogOnUserInfo.AccountData;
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
		    if (disposing == true)
		    {
		        this._sqlLogOnUserInfo.Dispose();
            }
        }

        #endregion

	}
}

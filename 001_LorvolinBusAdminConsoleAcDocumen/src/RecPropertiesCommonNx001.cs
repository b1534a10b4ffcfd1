/*
 * Keeps a handful of NX recorder settings in byte fields and per-user arrays and exposes them
 * through the base class key tables. Initialize derives the camera count from RecModel and
 * allocates the arrays. The base rebuild then calls the Create*Table overrides here, and each one
 * calls its base before adding its own keys. The start-monitor options are computed from the
 * current camera count at call time, so writing a new count changes which camera numbers those
 * keys accept.
 */
using System.Collections;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// NX 系（NX100～NX400）プロパティの共通ベース（第 1 世代）。
	/// 後の世代（CommonNx002～011）が Create*Table の override でキーを足していく。
	/// ここはその世代が読み替える基本のキーを持つ：
	/// 853 カメラ台数、533 イベント時メインモニタスポット、569 ライブ表示モード、
	/// 604 DDNS、669/674 始動監視（管理/運用ユーザ）、944 メインモニタシーケンス。
	/// </summary>
	public class RecPropertiesCommonNx001 : RecProperties
	{
		/// <summary>
		/// These are the array sizes used by Initialize: one admin slot, 32 user slots and 8 screen
		/// entries.
		/// </summary>
		public enum Nx4MaxValues
		{
			Dummy				= 0,
			RegCamera			= 128,
			Admin				= 1,
			Users				= 32,
			MainMoniScreenSel	= 8,
		}

		/// <summary>機種コード（RecModel の値）</summary>
		protected enum RecModelId
		{
			Dummy		= 0,
			NX100		= 100,
			NX200		= 200,
			NX300		= 300,
			NX400		= 400,
		}

		/// <summary>始動監視の設定（ユーザ 1 人分）</summary>
		protected struct UserStartMonitor
		{
			/// <summary>
			/// Holds the camera number chosen for start monitoring. Its options run from 1 to the
			/// camera count.
			/// </summary>
			public byte StartMonitor;
		}

		/// <summary>
		/// The byte fields keep what the setters pass after a byte cast. In the default unchecked
		/// context, 300 is stored as 44 and -1 as 255.
		/// </summary>
		protected byte					m_bCamMaxNumber;				//カメラ台数
		protected byte					m_bRECEvtEvntMainMoniSpot;		//イベント時メインモニタスポット
		protected byte					m_bDISPLiveMoniMode;			//ライブ表示モード
		protected byte					m_bNWNwDdnsMode;				//DDNS
		protected byte					m_bDISPMainMoniSeqMode;			//メインモニタシーケンス
		protected byte[]				m_bNx4DISPMainMoniScreenSel;	//メインモニタ画面選択
		protected UserStartMonitor[]	m_sNv3USSLAddAdmin;				//始動監視(管理ユーザ)
		protected UserStartMonitor[]	m_sNv3USSLAddUser;				//始動監視(運用ユーザ)

		public RecPropertiesCommonNx001()
		{
		}

		protected override void Initialize()
		{
			// NX100 gets 16 cameras and NX400 gets 128. Any other RecModel, including NX200, NX300
			// or an unset 0, gets 32, so RecModel must be set before this runs.
			m_bCamMaxNumber = (byte)((RecModel == (int)RecModelId.NX100) ? 16 : (RecModel == (int)RecModelId.NX400) ? 128 : 32);
			m_bNx4DISPMainMoniScreenSel = new byte[(int)Nx4MaxValues.MainMoniScreenSel];
			m_sNv3USSLAddAdmin = new UserStartMonitor[(int)Nx4MaxValues.Admin];
			m_sNv3USSLAddUser = new UserStartMonitor[(int)Nx4MaxValues.Users];
			// The base call runs InitFuncs(true), which fills the tables through the overrides
			// below after the camera count and arrays exist.
			base.Initialize();
		}

		protected override void CreateGetStringTable()
		{
			// The base builder runs first, so keys from lower classes are registered before these.
			// Hashtable.Add throws if the same key is registered twice.
			base.CreateGetStringTable();

			//Nx_Key:0533 イベント時メインモニタスポット
			Hashtable htSpot = new Hashtable();
			htSpot.Add(0, m_wordCtrl.GetWord(2000002));		//Disable
			htSpot.Add(1, m_wordCtrl.GetWord(2000001));		//Enable
			htSpot.Add(2, m_wordCtrl.GetWord(4200084));		//Only fix
			m_tblStrings.Add(533, htSpot);

			//Nx_Key:0604 DDNS
			Hashtable htDdns = new Hashtable();
			htDdns.Add(0, m_wordCtrl.GetWord(6000299));		//OFF
			// There is no text for value 1, matching the 0, 2 and 3 options returned for this key.
			htDdns.Add(2, m_wordCtrl.GetWord(6060062));		//DDNS
			htDdns.Add(3, m_wordCtrl.GetWord(6060075));		//WAN
			m_tblStrings.Add(604, htDdns);

			//Nx_Key:0669/0674 始動監視：カメラ番号
			Hashtable htStart = new Hashtable();
			// Texts exist for cameras 1 to 32 only. On a 128-camera model, GetString returns an
			// empty string for camera 33 and above even though the options include them.
			for (int cam = 1; cam <= 32; cam++)
			{
				htStart.Add(cam, cam.ToString());
			}
			m_tblStrings.Add(669, htStart);
			// Both start-monitor keys share one Hashtable object.
			m_tblStrings.Add(674, htStart);

			//Nx_Key:0944 メインモニタシーケンス
			m_tblStrings.Add(944, m_tblStrOnOff);
		}

		protected override void CreateSetValueTable()
		{
			base.CreateSetValueTable();
			// Key 853 has a setter and a getter but no options or checker, so CheckValue accepts
			// any number for it.
			m_fSetValue.Add(853, new RecProperties.SetValInt(SetValCamMaxNumberNx4));
			m_fSetValue.Add(533, new RecProperties.SetValInt(SetValRECEvtEvntMainMoniSpotNx4));
			m_fSetValue.Add(569, new RecProperties.SetValInt(SetValDISPLiveMoniModeNx4));
			m_fSetValue.Add(604, new RecProperties.SetValInt(SetValNWNwDdnsModeNx4));
			// The start-monitor keys take a user slot index: 669 has only slot 0, and 674 has
			// slots 0 to 31.
			m_fSetValue.Add(669, new RecProperties.SetValInt_Idx(SetValUSRAddAdminStartMoniNx1));
			m_fSetValue.Add(674, new RecProperties.SetValInt_Idx(SetValUSRAddUserStartMoniNx1));
			m_fSetValue.Add(944, new RecProperties.SetValInt(SetValDISPMainMoniSeqModeNx4));
		}

		protected override void CreateGetValueTable()
		{
			base.CreateGetValueTable();
			m_fGetValue.Add(853, new RecProperties.GetValInt(GetValCamMaxNumberNx4));
			m_fGetValue.Add(533, new RecProperties.GetValInt(GetValRECEvtEvntMainMoniSpotNx4));
			m_fGetValue.Add(569, new RecProperties.GetValInt(GetValDISPLiveMoniModeNx4));
			m_fGetValue.Add(604, new RecProperties.GetValInt(GetValNWNwDdnsModeNx4));
			m_fGetValue.Add(669, new RecProperties.GetValInt_Idx(GetValUSRAddAdminStartMoniNx1));
			m_fGetValue.Add(674, new RecProperties.GetValInt_Idx(GetValUSRAddUserStartMoniNx1));
			m_fGetValue.Add(944, new RecProperties.GetValInt(GetValDISPMainMoniSeqModeNx4));
		}

		protected override void CreateGetOptionTable()
		{
			base.CreateGetOptionTable();
			m_fGetOption.Add(533, new RecProperties.GetOptNone(GetOptRECEvtEvntMainMoniSpotNv3));
			m_fGetOption.Add(569, new RecProperties.GetOptNone(GetOptDISPLiveMoniModeNx4));
			m_fGetOption.Add(604, new RecProperties.GetOptNone(GetOptNWNwDdnsModeNx4));
			m_fGetOption.Add(669, new RecProperties.GetOptNone(GetOptUSRStartMoniNx1));
			m_fGetOption.Add(674, new RecProperties.GetOptNone(GetOptUSRStartMoniNx1));
			m_fGetOption.Add(944, new RecProperties.GetOptNone(GetOptDISPMainMoniSeqModeNx4));
		}

		protected override void CreateCheckValueTable()
		{
			base.CreateCheckValueTable();
			// Registering as ChkValIntEx makes CheckValue pass the key, so ChkValCommons tests
			// against that key's own list. For example, 569 accepts 0, 1 and 2.
			m_fChkValue.Add(533, new RecProperties.ChkValIntEx(ChkValCommons));
			m_fChkValue.Add(569, new RecProperties.ChkValIntEx(ChkValCommons));
			m_fChkValue.Add(604, new RecProperties.ChkValIntEx(ChkValCommons));
			m_fChkValue.Add(669, new RecProperties.ChkValIntEx(ChkValCommons));
			m_fChkValue.Add(674, new RecProperties.ChkValIntEx(ChkValCommons));
			m_fChkValue.Add(944, new RecProperties.ChkValIntEx(ChkValCommons));
		}

		//////////////////////
		protected virtual int SetValCamMaxNumberNx4(int value)
		{
			m_bCamMaxNumber = (byte)value;
			return AC.AC_OK;
		}
		protected virtual int SetValRECEvtEvntMainMoniSpotNx4(int value)
		{
			m_bRECEvtEvntMainMoniSpot = (byte)value;
			return AC.AC_OK;
		}
		protected virtual int SetValDISPLiveMoniModeNx4(int value)
		{
			m_bDISPLiveMoniMode = (byte)value;
			return AC.AC_OK;
		}
		protected virtual int SetValNWNwDdnsModeNx4(int value)
		{
			m_bNWNwDdnsMode = (byte)value;
			return AC.AC_OK;
		}
		protected virtual int SetValDISPMainMoniSeqModeNx4(int value)
		{
			m_bDISPMainMoniSeqMode = (byte)value;
			return AC.AC_OK;
		}
		protected virtual int SetValUSRAddAdminStartMoniNx1(int index, int value)
		{
			// There is no bounds check, so an index outside the array throws
			// IndexOutOfRangeException. Admin indexes must stay 0 and user indexes below 32.
			m_sNv3USSLAddAdmin[index].StartMonitor = (byte)value;
			return AC.AC_OK;
		}
		protected virtual int SetValUSRAddUserStartMoniNx1(int index, int value)
		{
			m_sNv3USSLAddUser[index].StartMonitor = (byte)value;
			return AC.AC_OK;
		}

		//////////////////////
		protected virtual int GetValCamMaxNumberNx4(ref int value)
		{
			value = m_bCamMaxNumber;
			return AC.AC_OK;
		}
		protected virtual int GetValRECEvtEvntMainMoniSpotNx4(ref int value)
		{
			value = m_bRECEvtEvntMainMoniSpot;
			return AC.AC_OK;
		}
		protected virtual int GetValDISPLiveMoniModeNx4(ref int value)
		{
			value = m_bDISPLiveMoniMode;
			return AC.AC_OK;
		}
		protected virtual int GetValNWNwDdnsModeNx4(ref int value)
		{
			value = m_bNWNwDdnsMode;
			return AC.AC_OK;
		}
		protected virtual int GetValDISPMainMoniSeqModeNx4(ref int value)
		{
			value = m_bDISPMainMoniSeqMode;
			return AC.AC_OK;
		}
		protected virtual int GetValUSRAddAdminStartMoniNx1(int index, ref int value)
		{
			value = m_sNv3USSLAddAdmin[index].StartMonitor;
			return AC.AC_OK;
		}
		protected virtual int GetValUSRAddUserStartMoniNx1(int index, ref int value)
		{
			value = m_sNv3USSLAddUser[index].StartMonitor;
			return AC.AC_OK;
		}

		//////////////////////
		protected virtual int GetOptRECEvtEvntMainMoniSpotNv3(ref int[] propOptions)
		{
			// A new array is created on each call, so the caller may keep or change it without
			// affecting later calls.
			int[] propOption = { 0, 1, 2 };
			propOptions = propOption;
			return AC.AC_OK;
		}
		protected virtual int GetOptDISPLiveMoniModeNx4(ref int[] propOptions)
		{
			int[] propOption = { 0, 1, 2 };
			propOptions = propOption;
			return AC.AC_OK;
		}
		protected virtual int GetOptNWNwDdnsModeNx4(ref int[] propOptions)
		{
			int[] propOption = { 0, 2, 3 };
			propOptions = propOption;
			return AC.AC_OK;
		}
		protected virtual int GetOptDISPMainMoniSeqModeNx4(ref int[] propOptions)
		{
			// This returns the shared base array, not a copy.
			propOptions = m_optOnOff;
			return AC.AC_OK;
		}
		/// <summary>始動監視の選択肢：カメラ 1～台数。</summary>
		protected virtual int GetOptUSRStartMoniNx1(ref int[] propOptions)
		{
			// Builds 1 to the camera count at call time. For NX100 that is 1 to 16, so
			// CheckValue(669, 20) gives RET_RANGE, and a count of 0 yields an empty list that
			// rejects every value.
			List<int> lstOpt = new List<int>();
			for (int i = 1; i <= m_bCamMaxNumber; i++)
			{
				lstOpt.Add(i);
			}
			propOptions = lstOpt.ToArray();
			return AC.AC_OK;
		}
	}
}

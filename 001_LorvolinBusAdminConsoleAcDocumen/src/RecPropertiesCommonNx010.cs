/*
 * Builds on the Nx009 settings with an SNMP subnet-only on/off flag and reworks the start-monitor
 * settings of the reference and operator users. As in the base, each Create*Table override calls
 * the base first and then registers its own entries. Parameter IDs 669 and 674 are assigned
 * through the indexer, replacing any entry an earlier level put there. The replacement setters
 * write the user's StartMonitor byte and then pass the same value to SetValDISPMainMoniScreenSel,
 * which turns on one main-monitor screen-selection flag per recognized value. The option builder
 * derives the allowed start-monitor values from the recorder's camera count.
 */
using System.Collections;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	public class RecPropertiesCommonNx010 : RecPropertiesCommonNx009
	{
		/// <summary>
		/// Re-declares the same four limit sets as RecPropertiesCommonNx009 with identical values,
		/// hiding them inside this class.
		/// </summary>
		public enum Nx1MaxValues				// NX1000
		{
			Dummy = 0,
			CamDetect = 192,
			Date = 7,
			TimeTable = 6,
			LayoutAllocate = 2,
			RegCamera = 32,
			CmdAlarm = 128,
			TermAlarm = 9,
			FullScreen = 40,
			NwPort = 3,
			SendMail = 4,
			SendPanp = 8,
			Levels = 4,
			Admin = 1,
			Users = 32,
			Hosts = 32,
			TimeScheduleTbl = 9,
			SpecialDay = 30,
			EventType = 4,
			Schedule = 16,
			FaceCam = 4,
			MacAddr = 6,
			NetPanaAlarmRetry = 8,
			DefFaceCamCh = 2,
			CamGroup = 8,
			CamSummerTime = 2,
			CamAudioHold = 64,
			NasDst = 2,
			NasScheduleNum = 2,
			FailDst = 5,
			StaticRotes = 20,
			ExtralmNum = 8,
			ExtralmMesID = 255,
		}

		public enum Nx2MaxValues				// NX1000 CE112対応
		{
			Dummy = 0,
			CamDetect = 192,
			Date = 7,
			TimeTable = 6,
			LayoutAllocate = 2,
			RegCamera = 32,
			CmdAlarm = 128,
			TermAlarm = 9,
			FullScreen = 40,
			NwPort = 3,
			SendMail = 4,
			SendPanp = 8,
			Levels = 4,
			Admin = 1,
			Users = 32,
			Hosts = 32,
			TimeScheduleTbl = 9,
			SpecialDay = 30,
			EventType = 4,
			Schedule = 16,
			FaceCam = 4,
			MacAddr = 6,
			NetPanaAlarmRetry = 8,
			DefFaceCamCh = 2,
			CamGroup = 8,
			CamSummerTime = 2,
			CamAudioHold = 64,
			NasDst = 2,
			NasScheduleNum = 2,
			FailDst = 5,
			StaticRotes = 20,
			ExtralmNum = 8,
		}

		public enum Nx3MaxValues				// NX1000 PoE端末障害監視 
		{
			Dummy = 0,
			CamDetect = 192,
			Date = 7,
			TimeTable = 6,
			LayoutAllocate = 2,
			RegCamera = 32,
			CmdAlarm = 128,
			TermAlarm = 9,
			FullScreen = 40,
			NwPort = 3,
			SendMail = 4,
			SendPanp = 8,
			Levels = 4,
			Admin = 1,
			Users = 32,
			Hosts = 32,
			TimeScheduleTbl = 9,
			SpecialDay = 30,
			EventType = 4,
			Schedule = 16,
			FaceCam = 4,
			MacAddr = 6,
			NetPanaAlarmRetry = 8,
			DefFaceCamCh = 2,
			CamGroup = 8,
			CamSummerTime = 2,
			CamAudioHold = 64,
			NasDst = 2,
			NasScheduleNum = 2,
			FailDst = 5,
			StaticRotes = 20,
			ExtralmNum = 8,
		}

		public enum Nx4MaxValues				// NX1000 セキュリティ強化対応(TLSセキュリティ設定,64台接続,作動拡張トリガ出力バイナリ)
		{
			Dummy = 0,
			CamDetect = 192,
			Date = 7,
			TimeTable = 6,
			LayoutAllocate = 2,
			RegCamera = 128,
			CmdAlarm = 128,
			TermAlarm = 32,
			FullScreen = 40,
			NwPort = 3,
			SendMail = 4,
			SendPanp = 8,
			Levels = 4,
			Admin = 1,
			Users = 32,
			Hosts = 32,
			TimeScheduleTbl = 9,
			SpecialDay = 30,
			EventType = 4,
			Schedule = 16,
			FaceCam = 4,
			MacAddr = 6,
			NetPanaAlarmRetry = 8,
			DefFaceCamCh = 2,
			CamGroup = 8,
			CamSummerTime = 2,
			CamAudioHold = 64,
			NasDst = 2,
			NasScheduleNum = 2,
			FailDst = 5,
			StaticRotes = 20,
			ExtralmNum = 8,
			ExtralmNameLen = 16,
			ExtralmMesID = 255,
			ExtralmMesIDLenMax = 3,
		}

		protected enum RecModelId					// 記録部モデル番号 
		{
			Dummy 	= 0,
			NX100 	= 100,							// NX100モデル
			NX200 	= 200,							// NX200モデル
			NX300	= 300,							// NX300モデル
			NX400	= 400,                          // NX400モデル
		}

		/// <summary>
		/// Zero from construction until SetValNWNwSnmpSubNetOnlyNx4 stores a value.
		/// </summary>
		protected byte m_bNWNwSnmpSubNetOnly;			// [NW]SNMPポートとサブネット接続装置のみ通信する 


		// コンストラクタ（自クラス用）
		public RecPropertiesCommonNx010() 
		{
		}

		protected override void Initialize() 
		{
			base.Initialize();

			// Replaces the 8-byte P-CTLS array that the base Initialize has just allocated with a
			// new zeroed array of the same size, so the valid index range stays 0..7.
			m_bSecPCTLSVer = new byte[8];
		}

		// プロパティ入出力用Hashtable項目作成関数群
		// 属性
		protected override void CreateGetStringTable() 
		{
			// Base strings go first; the SNMP entry labels OFF and ON with the same word IDs used
			// by the other on/off settings.
			base.CreateGetStringTable();

			// [NW]SNMPポートとサブネット接続装置のみ通信する 
			Hashtable hstbl = new Hashtable();
			hstbl.Add(C.IPRM_NW_SNMP_ONLY_SUBNET_USE_OFF,		m_wordCtrl.GetWord(6000299));			// OFF
			hstbl.Add(C.IPRM_NW_SNMP_ONLY_SUBNET_USE_ON,		m_wordCtrl.GetWord(6000300));			// ON
			m_tblStrings.Add( (int)AcCtrlRecConfig.PARAM_NX_NW_SNMP_ONLY_SUBNET,			hstbl);
		}

		// 設定値入力用Hashtable項目作成関数群
		// 属性
		protected override void CreateSetValueTable() 
		{
			// Runs the base first so that, after this method, keys 669 and 674 hold this level's
			// setters whatever the base registered for them.
			base.CreateSetValueTable();

			// [NW]SNMPポートとサブネット接続装置のみ通信する 
			m_fSetValue.Add((int)AcCtrlRecConfig.PARAM_NX_NW_SNMP_ONLY_SUBNET,			new RecProperties.SetValInt(SetValNWNwSnmpSubNetOnlyNx4));
			// [USR]始動監視(参照ユーザ)
			m_fSetValue[669]= new RecProperties.SetValInt_Idx(SetValUSRAddAdminStartMoniNx4);
			// [USR]始動監視(運用ユーザ)
			m_fSetValue[674]= new RecProperties.SetValInt_Idx(SetValUSRAddUserStartMoniNx4);
		}

		// 設定値取得用Hashtable項目作成関数群
		// 属性
		protected override void CreateGetValueTable() 
		{
			base.CreateGetValueTable();

			// [NW]SNMPポートとサブネット接続装置のみ通信する 
			m_fGetValue.Add((int)AcCtrlRecConfig.PARAM_NX_NW_SNMP_ONLY_SUBNET,			new RecProperties.GetValInt(GetValNWNwSnmpSubNetOnlyNx4));
		}

		// 選択肢取得用Hashtable項目作成関数群
		// 属性
		protected override void CreateGetOptionTable() 
		{
			// Keys 669 and 674 both use GetOptUSRAddUserStartMoniNx4_420, so reference and
			// operator users are offered the same start-monitor list. As with the setters, the
			// base must run first for these assignments to stick.
			base.CreateGetOptionTable();

			// [NW]SNMPポートとサブネット接続装置のみ通信する 
			m_fGetOption.Add( (int)AcCtrlRecConfig.PARAM_NX_NW_SNMP_ONLY_SUBNET,			new RecProperties.GetOptNone( GetOptNWNwSnmpSubNetOnlyNx4 ));
			// [USR]始動監視(参照ユーザ) 
			m_fGetOption[669]		= new RecProperties.GetOptNone( GetOptUSRAddUserStartMoniNx4_420 );
			// [USR]始動監視(運用ユーザ)
			m_fGetOption[674]		= new RecProperties.GetOptNone( GetOptUSRAddUserStartMoniNx4_420 );
		}

		// 入力値妥当性チェック用Hashtable項目作成関数群
		// 属性
		protected override void CreateCheckValueTable() 
		{
			// Only the SNMP flag gains a validator here; the start-monitor keys keep whatever
			// checks the base registered.
			base.CreateCheckValueTable();

			// [NW]SNMPポートとサブネット接続装置のみ通信する 
			m_fChkValue.Add( (int)AcCtrlRecConfig.PARAM_NX_NW_SNMP_ONLY_SUBNET,			new RecProperties.ChkValIntEx(ChkValCommons) );
		}

		// テキスト形式取得用Hashtable項目作成関数群
		// 属性
		protected override void CreateGetTextPropTable() 
		{
			base.CreateGetTextPropTable();
		}


		// 設定値入力メソッド
		// 属性

		// [NW]SNMPポートとサブネット接続装置のみ通信する 
		protected virtual int SetValNWNwSnmpSubNetOnlyNx4( int value )
		{
			// Stores the low byte of value with no range check.
			m_bNWNwSnmpSubNetOnly = (byte)value;
			return AC.AC_OK;
		}

		// [USR]始動監視(参照ユーザ)
		protected virtual int SetValUSRAddAdminStartMoniNx4( int index, int value )
		{
		 	// Writes the reference user's start monitor, then enables the matching main-monitor
		 	// screen selection, so choosing 186 also sets m_bNx4DISPMainMoniScreenSel[3] to 1.
		 	m_sNv3USSLAddAdmin[index].StartMonitor = (byte)value;
			SetValDISPMainMoniScreenSel(value);
			return AC.AC_OK;
		}	

		// [USR]始動監視(運用ユーザ)
		protected virtual int SetValUSRAddUserStartMoniNx4( int index, int value )
		{
			// Same two steps as the reference-user setter, applied to m_sNv3USSLAddUser.
			m_sNv3USSLAddUser[index].StartMonitor = (byte)value;
			SetValDISPMainMoniScreenSel(value);
			return AC.AC_OK;
		}

		// [USR]始動監視の値に依ってメインモニタ画面選択を有効にする
		protected int SetValDISPMainMoniScreenSel( int stMoniValue )
		{
			// Maps a start-monitor value to one slot of m_bNx4DISPMainMoniScreenSel and sets that
			// slot to 1: 185 to slot 1, 192 to 2, 186 to 3, 187 to 4, 191 to 5, 188 to 6 and 189
			// to 7. Values outside 185..192, and 190, leave the array untouched. No slot is
			// cleared here, so a flag set by an earlier choice stays on after a different value is
			// picked.
			switch ( stMoniValue )
			{
				case 185:
					m_bNx4DISPMainMoniScreenSel[1] = 1;
					break;
				case 186:
					m_bNx4DISPMainMoniScreenSel[3] = 1;
					break;
				case 187:
					m_bNx4DISPMainMoniScreenSel[4] = 1;
					break;
				case 188:
					m_bNx4DISPMainMoniScreenSel[6] = 1;
					break;
				case 189:
					m_bNx4DISPMainMoniScreenSel[7] = 1;
					break;
				case 190:
					// PcAdminは本来全モニタ表示選択肢を持っているので、
					// NX4系以前の記録部の設定の場合、96ch対応記録部では全モニタ表示が使用できない為、処理が不要
					break;
				case 191:
					m_bNx4DISPMainMoniScreenSel[5] = 1;
					break;
				case 192:
					m_bNx4DISPMainMoniScreenSel[2] = 1;
					break;
			}
			// Reports AC_OK even for values that matched no case.
			return AC.AC_OK;
		}

		// 設定値取得メソッド
		// 属性

		// [NW]SNMPポートとサブネット接続装置のみ通信する 
		protected virtual int GetValNWNwSnmpSubNetOnlyNx4( ref int value )
		{
			// Widens the stored byte, so the result is 0..255.
			value = m_bNWNwSnmpSubNetOnly;
			return AC.AC_OK;
		}

		// 選択肢取得メソッド
		// 属性
		// [NW]SNMPポートとサブネット接続装置のみ通信する 
		protected virtual int GetOptNWNwSnmpSubNetOnlyNx4( ref int[] propOptions ) 
		{	
			// Shares the m_optOnOff array reference, as the P-CTLS option provider does.
			propOptions = m_optOnOff;
			return AC.AC_OK;
		}

		protected virtual int GetOptUSRAddUserStartMoniNx4_420( ref int[] propOptions )
		{
			List<int> lstOpt = new List<int>();
			// modelコードではなく、カメラ台数
			byte camMax = m_bCamMaxNumber;
			// camMax is a byte, so this branch covers 0 through 4. It yields 1, 2, 3, 4, 129, 190,
			// 184, 185, eight entries in all.
			if ( camMax <= 0x04 )
			{
				for ( int i=1 ; i <= 4; i++ )
					lstOpt.Add(i);
				lstOpt.Add(129);
				lstOpt.Add(190);
				lstOpt.Add(184);
				lstOpt.Add(185);
				propOptions = lstOpt.ToArray();
				return AC.AC_OK;
			}

			// Counts 5 to 32 produce options only for exactly 9, 12, 16, 24 and 32. Any other
			// count in this range, for example 8, matches no case and returns an empty array.
			if ( camMax <= 0x20 )
			{
				switch( camMax )
				{
					case 0x09:
						for ( int i=1 ; i <= 9; i++ )
							lstOpt.Add(i);
						lstOpt.Add(129);
						lstOpt.Add(130);
						lstOpt.Add(131);
						lstOpt.Add(161);
						lstOpt.Add(176);
						lstOpt.Add(190);
						lstOpt.Add(184);
						lstOpt.Add(185);
						lstOpt.Add(192);
						lstOpt.Add(186);
						lstOpt.Add(187);
						lstOpt.Add(191);
						lstOpt.Add(188);
						break;
					case 0x0c:
						for ( int i=1 ; i <= 12; i++ )
							lstOpt.Add(i);
						lstOpt.Add(129);
						lstOpt.Add(130);
						lstOpt.Add(131);
						lstOpt.Add(161);
						lstOpt.Add(162);
						lstOpt.Add(176);
						lstOpt.Add(190);
						lstOpt.Add(184);
						lstOpt.Add(185);
						lstOpt.Add(192);
						lstOpt.Add(186);
						lstOpt.Add(187);
						lstOpt.Add(191);
						lstOpt.Add(188);
						break;
					case 0x10:
						for ( int i=1 ; i <= 16; i++ )
							lstOpt.Add(i);
						lstOpt.Add(129);
						lstOpt.Add(130);
						lstOpt.Add(131);
						lstOpt.Add(132);
						lstOpt.Add(161);
						lstOpt.Add(162);
						lstOpt.Add(176);
						lstOpt.Add(190);
						lstOpt.Add(184);
						lstOpt.Add(185);
						lstOpt.Add(192);
						lstOpt.Add(186);
						lstOpt.Add(187);
						lstOpt.Add(191);
						lstOpt.Add(188);
						break;
					// For 24 cameras the list is 1..24, 129..134, 161..163, 176, 177 and the eight
					// shared values 190, 184, 185, 192, 186, 187, 191, 188, which is 24+6+3+2+8 =
					// 43 entries.
					case 0x18:
						for ( int i=1 ; i <= 24; i++ )
							lstOpt.Add(i);
						for ( int i=129 ; i <= 134; i++ )
							lstOpt.Add(i);
						lstOpt.Add(161);
						lstOpt.Add(162);
						lstOpt.Add(163);
						lstOpt.Add(176);
						lstOpt.Add(177);
						lstOpt.Add(190);
						lstOpt.Add(184);
						lstOpt.Add(185);
						lstOpt.Add(192);
						lstOpt.Add(186);
						lstOpt.Add(187);
						lstOpt.Add(191);
						lstOpt.Add(188);
						break;
					case 0x20:
						for ( int i=1 ; i <= 32; i++ )
							lstOpt.Add(i);
						for ( int i=129 ; i <= 136; i++ )
							lstOpt.Add(i);
						for ( int i=161 ; i <= 164; i++ )
							lstOpt.Add(i);
						lstOpt.Add(176);
						lstOpt.Add(177);
						lstOpt.Add(190);
						lstOpt.Add(184);
						lstOpt.Add(185);
						lstOpt.Add(192);
						lstOpt.Add(186);
						lstOpt.Add(187);
						lstOpt.Add(191);
						lstOpt.Add(188);
						break;
				}
				// Returns early, so 189 and the extended 161..167 and 176..179 ranges appear only
				// for counts above 32.
				propOptions = lstOpt.ToArray();
				return AC.AC_OK;
			}

			// Above 32 only 64 and 96 are matched exactly; any other count, such as 48 or 128,
			// takes the 128-camera list.
			switch( camMax )
			{
				case 0x40:
					for ( int i=1 ; i <= 64; i++ )
						lstOpt.Add(i);
					for ( int i=129; i <= 144; i++ )
						lstOpt.Add(i);
					break;
				case 0x60:
					for ( int i=1 ; i <= 96; i++ )
						lstOpt.Add(i);
					for ( int i=129; i <= 152; i++ )
						lstOpt.Add(i);
					break;
				default:
					for ( int i=1 ; i <= 128; i++ )
						lstOpt.Add(i);
					for ( int i=129; i <= 160; i++ )
						lstOpt.Add(i);
					break;
			}
			
			// Shared tail for counts above 32. For 64 cameras the total is 64 + 16 + 7 + 4 + 9 =
			// 100 entries.
			for ( int i=161; i <= 167; i++ )
				lstOpt.Add(i);
			for ( int i=176; i <= 179; i++ )
				lstOpt.Add(i);
			lstOpt.Add(190);
			lstOpt.Add(184);
			lstOpt.Add(185);
			lstOpt.Add(192);
			lstOpt.Add(186);
			lstOpt.Add(187);
			lstOpt.Add(191);
			lstOpt.Add(188);
			lstOpt.Add(189);
			propOptions = lstOpt.ToArray();
			return AC.AC_OK;
		}
	}
}

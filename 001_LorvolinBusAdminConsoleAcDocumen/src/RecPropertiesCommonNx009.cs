/*
 * Extends the Nx008 recorder property set with two more settings: a control-board PoE terminal
 * fault-monitoring flag and a P-CTLS version byte array. Each Create*Table override first calls
 * its base version and then registers this level's entries in the shared lookup tables, all keyed
 * by AcCtrlRecConfig parameter IDs. Those tables are m_tblStrings for display strings, m_fSetValue
 * and m_fGetValue for setter and getter delegates, m_fGetOption for option providers and
 * m_fChkValue for validators. The registered delegates read and write the two fields, casting
 * incoming ints to byte. m_bSecPCTLSVer stays null until Initialize runs, so the P-CTLS delegates
 * depend on Initialize having been called first.
 */
using System;
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	public class RecPropertiesCommonNx009 : RecPropertiesCommonNx008
	{
		/// <summary>
		/// These nested limit enums hide the same-named enums of the base class inside this class.
		/// Nx1 differs from Nx2 and Nx3 only in also having ExtralmMesID.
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

		/// <summary>
		/// Compared with the other three sets, Nx4 raises RegCamera from 32 to 128 and TermAlarm
		/// from 9 to 32, and adds ExtralmNameLen and ExtralmMesIDLenMax.
		/// </summary>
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
		/// Zero from construction until SetValMAINTPoeSupErrDetectNx4 stores a value.
		/// </summary>
		protected byte m_bPoeSupErrDetect;			// [MAINT]PoE端末障害監視(制御ボード) 
		/// <summary>
		/// After Initialize this holds 8 zeroed bytes, so every index passed to the P-CTLS setter
		/// and getter must lie in 0..7.
		/// </summary>
		protected byte[] m_bSecPCTLSVer = null;     // [SEC]P-CTLS Version(0:Unused,1:V1.0)


		// コンストラクタ（自クラス用）
		public RecPropertiesCommonNx009() 
		{
		}

		protected override void Initialize() 
		{
			// Base initialization runs before the array is allocated.
			base.Initialize();

			m_bSecPCTLSVer = new byte[8];
		}

		// プロパティ入出力用Hashtable項目作成関数群
		// 属性
		protected override void CreateGetStringTable() 
		{
			// The base tables are filled first. Add rejects a key that is already present, so each
			// level registers only its own new parameter IDs.
			base.CreateGetStringTable();
			Hashtable hstbl;

			// [PCTLSver(属性：1/1)]
			Hashtable hstblSecPCTLSVer = new Hashtable();
			// UNUSED and V1.0 use the same two word IDs that the PoE table below labels OFF and
			// ON.
			hstblSecPCTLSVer.Add(C.IPRM_SECPCTLSVER_UNUSED,		m_wordCtrl.GetWord(6000299));
			hstblSecPCTLSVer.Add(C.IPRM_SECPCTLSVER_V1_0,		m_wordCtrl.GetWord(6000300));
			m_tblStrings.Add((int)AcCtrlRecConfig.PARAM_NX_SEC_P_CTLS_VERSION_1,			hstblSecPCTLSVer);	// [SEC]P-CTLS Version(1/3)

			// [MAINT]PoE端末障害監視(制御ボード) 
			hstbl = new Hashtable();
			hstbl.Add(C.IPRM_POE_ERR_DETECT_NO_USE,		m_wordCtrl.GetWord(6000299));			// OFF
			hstbl.Add(C.IPRM_POE_ERR_DETECT_USE,		m_wordCtrl.GetWord(6000300));			// ON
			m_tblStrings.Add( (int)AcCtrlRecConfig.PARAM_NX_MAINT_CTRLBOARD_POEERR, hstbl);
			
		}

		// 設定値入力用Hashtable項目作成関数群
		// 属性
		protected override void CreateSetValueTable() 
		{
			// The PoE flag gets a plain int setter, while P-CTLS gets an index-taking setter
			// because it is stored as an array; the getter table below uses the same pairing.
			base.CreateSetValueTable();

			// [MAINT]PoE端末障害監視(制御ボード) 
			m_fSetValue.Add((int)AcCtrlRecConfig.PARAM_NX_MAINT_CTRLBOARD_POEERR,		new RecProperties.SetValInt(SetValMAINTPoeSupErrDetectNx4));
			// [SEC]P-CTLS Version(1/3)
			m_fSetValue.Add((int)AcCtrlRecConfig.PARAM_NX_SEC_P_CTLS_VERSION_1,		new RecProperties.SetValInt_Idx(SetValSECPCTLSVersionNx4));
		}


		// 設定値取得用Hashtable項目作成関数群
		// 属性
		protected override void CreateGetValueTable() 
		{
			base.CreateGetValueTable();

			// [MAINT]PoE端末障害監視(制御ボード) 
			m_fGetValue.Add((int)AcCtrlRecConfig.PARAM_NX_MAINT_CTRLBOARD_POEERR,		new RecProperties.GetValInt(GetValMAINTPoeSupErrDetectNx4));
			// [SEC]P-CTLS Version(1/3)
			m_fGetValue.Add((int)AcCtrlRecConfig.PARAM_NX_SEC_P_CTLS_VERSION_1,			new RecProperties.GetValInt_Idx(GetValSECPCTLSVersionNx4));
		}


		// 選択肢取得用Hashtable項目作成関数群
		// 属性
		protected override void CreateGetOptionTable() 
		{
			// Only P-CTLS gets an option provider at this level.
			base.CreateGetOptionTable();

			// [SEC]P-CTLS Version(1/3)
			m_fGetOption.Add( (int)AcCtrlRecConfig.PARAM_NX_SEC_P_CTLS_VERSION_1,			new RecProperties.GetOptNone( GetOptSECPCTLSVersionNx4 ));
		}


		// 入力値妥当性チェック用Hashtable項目作成関数群
		// 属性
		protected override void CreateCheckValueTable() 
		{
			// Only the PoE flag gets a validator here, the shared ChkValCommons routine.
			base.CreateCheckValueTable();

			// [MAINT]PoE端末障害監視(制御ボード) 
			m_fChkValue.Add( (int)AcCtrlRecConfig.PARAM_NX_MAINT_CTRLBOARD_POEERR,		new RecProperties.ChkValIntEx(ChkValCommons) );
		}


		// テキスト形式取得用Hashtable項目作成関数群
		// 属性
		protected override void CreateGetTextPropTable() 
		{
			// Adds nothing at this level beyond the base text-property entries.
			base.CreateGetTextPropTable();
		}


		// 設定値入力メソッド
		// 属性

		// [MAINT]PoE端末障害監視(制御ボード) 
		protected virtual int SetValMAINTPoeSupErrDetectNx4( int value )
		{
			// No range check happens here: a value outside 0..255 keeps only its low byte, so 257
			// is stored as 1.
			m_bPoeSupErrDetect = (byte)value;
			return AC.AC_OK;
		}

		// [SEC]P-CTLS Version(1/3)
		protected virtual int SetValSECPCTLSVersionNx4( int index, int value )
		{
			// An index outside 0..7 makes the array access throw IndexOutOfRangeException; value
			// is cast to byte as in the PoE setter.
			m_bSecPCTLSVer[index] = (byte)value;
			return AC.AC_OK;
		}

		// 設定値取得メソッド
		// 属性

		// [MAINT]PoE端末障害監視(制御ボード) 
		protected virtual int GetValMAINTPoeSupErrDetectNx4( ref int value )
		{
			// Returns the stored byte widened to int, so the result is always 0..255.
			value = m_bPoeSupErrDetect;
			return AC.AC_OK;
		}

		// [SEC]P-CTLS Version(1/3)
		protected virtual int GetValSECPCTLSVersionNx4( int index, ref int value )
		{
			// Same 0..7 index rule as the setter.
			value = m_bSecPCTLSVer[index];
			return AC.AC_OK;
		}

		// 選択肢取得メソッド
		// 属性
		// [SEC]P-CTLS Version(1/3)
		protected virtual int GetOptSECPCTLSVersionNx4( ref int[] propOptions ) 
		{	
			// Hands back the m_optOnOff array reference itself, so a caller that writes into the
			// returned array changes the options seen by every parameter that returns m_optOnOff.
			propOptions = m_optOnOff;
			return AC.AC_OK;
		}
	}
}

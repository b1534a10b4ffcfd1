/*
 * Adds one on/off setting, the ONVIF event retrieval extension flag, to the Nx010 property set.
 * The table overrides follow the same order as the lower levels: call the base, then register
 * entries for PARAM_NX_EVENT_ONVIF_EVE_REC_EXTEND. Those entries are a string table, setter,
 * getter, option provider and validator, all backed by the byte field m_bEventOnvifEveRecExtend.
 * The text-property override also calls l_AddPageKeys once the base tables are built. Because Add
 * rejects an existing key, this parameter ID must not already be registered by a base level.
 */
using System.Collections;
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	public partial class RecPropertiesCommonNx011 : RecPropertiesCommonNx010
	{
		/// <summary>
		/// The same four limit sets as the two preceding levels, re-declared with identical values
		/// so they hide the base enums inside this class.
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
		/// Zero from construction until SetValEventOnvifEveRecExtendNX4 stores a value.
		/// </summary>
		protected byte m_bEventOnvifEveRecExtend;			// [EVENT]ONVIFのイベント取得方法の変更 


		// コンストラクタ（自クラス用）
		public RecPropertiesCommonNx011() 
		{
		}

		protected override void Initialize() 
		{
			// This level has no state of its own to allocate; the 8-byte P-CTLS array still comes
			// from the Nx010 override.
			base.Initialize();
		}

		// プロパティ入出力用Hashtable項目作成関数群
		// 属性
		protected override void CreateGetStringTable() 
		{
			// Labels OFF and ON with the same word IDs as the other on/off settings, keyed by the
			// IPRM constants for this flag.
			base.CreateGetStringTable();

			// [EVENT]ONVIFのイベント取得方法の変更 
			Hashtable hstbl = new Hashtable();
			hstbl.Add(C.IPRM_EVENT_ONVIF_EVE_REC_EXTEND_OFF,		m_wordCtrl.GetWord(6000299));			// OFF
			hstbl.Add(C.IPRM_EVENT_ONVIF_EVE_REC_EXTEND_ON,		m_wordCtrl.GetWord(6000300));			// ON
			m_tblStrings.Add( (int)AcCtrlRecConfig.PARAM_NX_EVENT_ONVIF_EVE_REC_EXTEND,			hstbl);
		}

		// 設定値入力用Hashtable項目作成関数群
		// 属性
		protected override void CreateSetValueTable() 
		{
			base.CreateSetValueTable();

			// [EVENT]ONVIFのイベント取得方法の変更 
			m_fSetValue.Add((int)AcCtrlRecConfig.PARAM_NX_EVENT_ONVIF_EVE_REC_EXTEND,			new RecProperties.SetValInt(SetValEventOnvifEveRecExtendNX4));
		}

		// 設定値取得用Hashtable項目作成関数群
		// 属性
		protected override void CreateGetValueTable() 
		{
			base.CreateGetValueTable();

			// [EVENT]ONVIFのイベント取得方法の変更 
			m_fGetValue.Add((int)AcCtrlRecConfig.PARAM_NX_EVENT_ONVIF_EVE_REC_EXTEND,			new RecProperties.GetValInt(GetValEventOnvifEveRecExtendNX4));
		}

		// 選択肢取得用Hashtable項目作成関数群
		// 属性
		protected override void CreateGetOptionTable() 
		{
			// Offers the on/off option list that matches the two keys of the string table above.
			base.CreateGetOptionTable();

			// [EVENT]ONVIFのイベント取得方法の変更 
			m_fGetOption.Add( (int)AcCtrlRecConfig.PARAM_NX_EVENT_ONVIF_EVE_REC_EXTEND,			new RecProperties.GetOptNone( GetOptEventOnvifEveRecExtendNX4 ));
		}

		// 入力値妥当性チェック用Hashtable項目作成関数群
		// 属性
		protected override void CreateCheckValueTable() 
		{
			// Validation reuses ChkValCommons, like the other on/off flags added by these levels.
			base.CreateCheckValueTable();

			// [EVENT]ONVIFのイベント取得方法の変更 
			m_fChkValue.Add( (int)AcCtrlRecConfig.PARAM_NX_EVENT_ONVIF_EVE_REC_EXTEND,			new RecProperties.ChkValIntEx(ChkValCommons) );
		}

		// テキスト形式取得用Hashtable項目作成関数群
		// 属性
		protected override void CreateGetTextPropTable() 
		{
			base.CreateGetTextPropTable();
			// Called after the base, so the base text-property entries already exist when
			// l_AddPageKeys runs.
			l_AddPageKeys();
		}


		// 設定値入力メソッド
		// 属性

		// [EVENT]ONVIFのイベント取得方法の変更 
		protected virtual int SetValEventOnvifEveRecExtendNX4( int value )
		{
			// Keeps only the low byte with no range check, so 256 is stored as 0.
			m_bEventOnvifEveRecExtend = (byte)value;
			return AC.AC_OK;
		}

		// 設定値取得メソッド
		// 属性

		// [EVENT]ONVIFのイベント取得方法の変更 
		protected virtual int GetValEventOnvifEveRecExtendNX4( ref int value )
		{
			// Widens the stored byte to int, so the result is 0..255.
			value = m_bEventOnvifEveRecExtend;
			return AC.AC_OK;
		}

		// 選択肢取得メソッド
		// 属性
		// [EVENT]ONVIFのイベント取得方法の変更 
		protected virtual int GetOptEventOnvifEveRecExtendNX4( ref int[] propOptions ) 
		{	
			// Hands out the m_optOnOff array reference rather than a copy, so writes into it reach
			// every parameter that returns m_optOnOff.
			propOptions = m_optOnOff;
			return AC.AC_OK;
		}
	}
}

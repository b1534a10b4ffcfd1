/*
 * Adds three single-byte settings to the NX property map: emergency recording, main-monitor aspect
 * and the extended high-image mode. It also rewrites the DDNS mode choices for key 604. These
 * fields are reached through keys 1012 to 1014 using the index-free delegate forms, so no arrays
 * are sized and Initialize only defers to its base. Each table override calls its base first, adds
 * new keys with Add, and replaces key 604 by indexer, so that key's string table and option list
 * keep the same value set. Every accessor returns 0.
 */
using System.Collections;
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	public class RecPropertiesCommonNx005 : RecPropertiesCommonNx004
	{
		/// <summary>
		/// Capacity limits with the same values as Nx2MaxValues. This class reads none of the four
		/// limits enums directly.
		/// </summary>
		public enum Nx1MaxValues
		{
			Dummy											= 0,
			CamDetect                                       = 192,
            Date                                            =   7,
			TimeTable                                       =   6,
			LayoutAllocate                                  =   2,
			RegCamera                                       =  32,
			CmdAlarm                                        = 128,
			TermAlarm                                       =   9,
			FullScreen                                      =  40,
            NwPort											=   3,
			SendMail                                        =   4,
			SendPanp                                        =   8,
			Levels                                          =   4,
            Admin                                           =   1,
			Users                                           =  32,
			Hosts                                           =  32,
			TimeScheduleTbl                                 =   9,
			SpecialDay                                      =  30,
			EventType                                       =   4,
			Schedule                                        =  16,
			FaceCam                                         =   4,
			MacAddr                                         =   6,
			NetPanaAlarmRetry                               =   8,
			DefFaceCamCh                                    =   2,
			CamGroup                                        =   8,
			CamSummerTime									=   2,
			CamAudioHold                                    =  64,
			NasDst                                          =   2,
			NasScheduleNum                                  =   2,
			FailDst                                         =   5,
			StaticRotes                                     =  20,
		}
		
		public enum Nx2MaxValues
		{
			Dummy											= 0,
			CamDetect                                       = 192,
            Date                                            =   7,
			TimeTable                                       =   6,
			LayoutAllocate                                  =   2,
			RegCamera                                       =  32,
			CmdAlarm                                        = 128,
			TermAlarm                                       =   9,
			FullScreen                                      =  40,
            NwPort											=   3,
			SendMail                                        =   4,
			SendPanp                                        =   8,
			Levels                                          =   4,
            Admin                                           =   1,
			Users                                           =  32,
			Hosts                                           =  32,
			TimeScheduleTbl                                 =   9,
			SpecialDay                                      =  30,
			EventType                                       =   4,
			Schedule                                        =  16,
			FaceCam                                         =   4,
			MacAddr                                         =   6,
			NetPanaAlarmRetry                               =   8,
			DefFaceCamCh                                    =   2,
			CamGroup                                        =   8,
			CamSummerTime									=   2,
			CamAudioHold                                    =  64,
			NasDst                                          =   2,
			NasScheduleNum                                  =   2,
			FailDst                                         =   5,
			StaticRotes                                     =  20,
		}
		
		public enum Nx3MaxValues
		{
			Dummy											= 0,
			CamDetect                                       = 192,
            Date                                            =   7,
			TimeTable                                       =   6,
			LayoutAllocate                                  =   2,
			RegCamera                                       =  32,
			CmdAlarm                                        = 128,
			TermAlarm                                       =   9,
			FullScreen                                      =  40,
            NwPort											=   3,
			SendMail                                        =   4,
			SendPanp                                        =   8,
			Levels                                          =   4,
            Admin                                           =   1,
			Users                                           =  32,
			Hosts                                           =  32,
			TimeScheduleTbl                                 =   9,
			SpecialDay                                      =  30,
			EventType                                       =   4,
			Schedule                                        =  16,
			FaceCam                                         =   4,
			MacAddr                                         =   6,
			NetPanaAlarmRetry                               =   8,
			DefFaceCamCh                                    =   2,
			CamGroup                                        =   8,
			CamSummerTime									=   2,
			CamAudioHold                                    =  64,
			NasDst                                          =   2,
			NasScheduleNum                                  =   2,
			FailDst                                         =   5,
			StaticRotes                                     =  20,
		}
		
		public enum Nx4MaxValues
		{
			Dummy											= 0,
			CamDetect                                       = 192,
            Date                                            =   7,
			TimeTable                                       =   6,
			LayoutAllocate                                  =   2,
			RegCamera                                       = 128,
			CmdAlarm                                        = 128,
			TermAlarm                                       =  32,
			FullScreen                                      =  40,
            NwPort											=   3,
			SendMail                                        =   4,
			SendPanp                                        =   8,
			Levels                                          =   4,
            Admin                                           =   1,
			Users                                           =  32,
			Hosts                                           =  32,
			TimeScheduleTbl                                 =   9,
			SpecialDay                                      =  30,
			EventType                                       =   4,
			Schedule                                        =  16,
			FaceCam                                         =   4,
			MacAddr                                         =   6,
			NetPanaAlarmRetry                               =   8,
			DefFaceCamCh                                    =   2,
			CamGroup                                        =   8,
			CamSummerTime									=   2,
			CamAudioHold                                    =  64,
			NasDst                                          =   2,
			NasScheduleNum                                  =   2,
			FailDst                                         =   5,
			StaticRotes                                     =  20,
		}
		
		/// <summary>
		/// Model identifiers as integer values 100 to 400. The code compares them against RecModel
		/// after an int cast.
		/// </summary>
		protected enum RecModelId
		{
			Dummy											= 0,
			NX100											= 100,
			NX200											= 200,
			NX300											= 300,
			NX400											= 400,
		}
		/// <summary>
		/// Emergency-recording mode for key 1012. Its option list offers 0, 1 and 3.
		/// </summary>
		protected byte                      m_bRECEvntEmgRecording;                       //通常緊急録画
		/// <summary>
		/// Set and read through key 1013, which has no string table, option list or checker here.
		/// </summary>
		protected byte                      m_bMainMoniMaintainAspect;                    //メインモニタ縦横比維持
		/// <summary>
		/// On/off value for key 1014, paired with the shared on/off strings and options.
		/// </summary>
		protected byte                      m_bExtBusiHighImageMode;					  //拡張機能 高画質再生


		/**
		 * @brief コンストラクタ
		 * @param	なし
		 * @return		なし
		 */
		public RecPropertiesCommonNx005()
		{
		}

		/**
		 * 初期化
		 * @param	なし
		 * @return		なし
		 */
		protected override void Initialize()
		{
			// Nothing is allocated here because the three new fields are single bytes, which stay
			// zero until set.
			base.Initialize();
		}

		/**
		 * 文字列取得テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateGetStringTable()
		{
			base.CreateGetStringTable();

			//Nx_Key:1012 (VMN_CAM_MENU_REC_2_EMERGENCYRECORD_SING) 通常緊急録画
			Hashtable htTbl			= new Hashtable();
			// Keys 0, 1 and 3, with no 2, match GetOptRECEvtEvntCommEmgRecordingNx4, so each
			// offered value has text.
			htTbl.Add(0,			m_wordCtrl.GetWord(6000299));		//OFF
			htTbl.Add(1,			m_wordCtrl.GetWord(6000300));		//緊急
			htTbl.Add(3,			m_wordCtrl.GetWord(6040220));		//Pre
			m_tblStrings.Add(1012, htTbl);

			//Nx_Key:0604 (VMN_CAM_MENU_MON_BASIC_INFO_123) DDNS情報
			Hashtable htTable		= new Hashtable();
			// Builds a table with entries at 0, 2, 3 and 4 and no entry for 1, in step with the
			// GetOptNWNwDdnsModeNx4 override below.
			htTable.Add(0,			m_wordCtrl.GetWord(6000299));		//OFF
			htTable.Add(2,			m_wordCtrl.GetWord(6060062));		//DDNS
			htTable.Add(3,			m_wordCtrl.GetWord(6060075));		//WAN(DDNS RECで大文字で固定)
			htTable.Add(4,			m_wordCtrl.GetWord(6060063));		//LAN(DDNS RECで大文字で固定)
			// Indexer assignment replaces any table an earlier class stored under key 604, where
			// Add is used only for the new keys.
			m_tblStrings[604] = htTable;

			//NR_Key:1014 拡張機能 高画質再生
			m_tblStrings.Add(1014, m_tblStrOnOff );
		}

		/**
		 * 値設定テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateSetValueTable()
		{
			base.CreateSetValueTable();

			//Nx_Key:1012 (VMN_CAM_MENU_REC_2_EMERGENCYRECORD_SING) 通常緊急録画
			m_fSetValue.Add(1012,				new RecProperties.SetValInt(this.SetValRECEvtEvntCommEmgRecordingNx4));
			//Nx_Key:1013 (VMN_CAM_MENU_MISC_BASIC_025) メインモニタ縦横比維持
			m_fSetValue.Add(1013,			new RecProperties.SetValInt(this.SetValDISPMainMoniMaintainAspectNx4));
			//Nx_Key:1014 (VMN_CAM_MENU_MISC_INFORMATION_026) 拡張機能 高画質再生
			m_fSetValue.Add(1014,			new RecProperties.SetValInt(this.SetValExtBusiHighImageModeNx4));
		}

		/**
		 * 値取得テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateGetValueTable()
		{
			base.CreateGetValueTable();

			//Nx_Key:1012 通常緊急録画
			m_fGetValue.Add(1012,				new RecProperties.GetValInt(GetValRECEvtEvntCommEmgRecordingNx4));
			//Nx_Key:1013 メインモニタ縦横比維持
			m_fGetValue.Add(1013,			new RecProperties.GetValInt(GetValDISPMainMoniMaintainAspectNx4));
			//Nx_Key:1014 拡張機能 高画質再生
			m_fGetValue.Add(1014,			new RecProperties.GetValInt(GetValExtBusiHighImageModeNx4));
		}

		/**
		 * 選択肢取得テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateGetOptionTable()
		{
			base.CreateGetOptionTable();

			//Nx_Key:1012 (VMN_CAM_MENU_REC_2_EMERGENCYRECORD_SING) 通常緊急録画
			m_fGetOption.Add(1012, new RecProperties.GetOptNone(GetOptRECEvtEvntCommEmgRecordingNx4));
			//Nx_Key:0604 (VMN_CAM_MENU_MON_BASIC_INFO_123) DDNS情報
			m_fGetOption[604] = new RecProperties.GetOptNone(GetOptNWNwDdnsModeNx4);
			//Nx_Key:1014 (VMN_CAM_MENU_MISC_INFORMATION_026) 拡張機能 高画質再生
			m_fGetOption.Add(1014,					new RecProperties.GetOptNone(this.GetOptExtBusiHighImageModeNx4));
		}
		
		/**
		 * 設定値確認テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateCheckValueTable()
		{
			base.CreateCheckValueTable();

			//Nx_Key:1012 (VMN_CAM_MENU_REC_2_EMERGENCYRECORD_SING) 通常緊急録画
			m_fChkValue.Add(1012,				new RecProperties.ChkValIntEx(ChkValCommons));		
			//Nx_Key:1014 (VMN_CAM_MENU_MISC_INFORMATION_026) 拡張機能 高画質再生
			m_fChkValue.Add(1014,			new RecProperties.ChkValIntEx(ChkValCommons));		
		}

		/**
		 * テキストプロパティ取得テーブル
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateGetTextPropTable()
		{
			base.CreateGetTextPropTable();
		}

		//////////////////////
		protected virtual int SetValRECEvtEvntCommEmgRecordingNx4(int value)
		{
			//VMN_CAM_MENU_REC_2_EMERGENCYRECORD_SING
			m_bRECEvntEmgRecording = (byte)value;
			// Stores the low 8 bits of value, so 259 would read back as 3.
			return 0;
		}
		protected virtual int SetValDISPMainMoniMaintainAspectNx4(int value)
		{
			//VMN_CAM_MENU_MISC_BASIC_025
			this.m_bMainMoniMaintainAspect = (byte)value;
			// Narrowed to a byte the same way. The value is read back through key 1013.
			return 0;
		}
		protected virtual int SetValExtBusiHighImageModeNx4(int value)
		{
			//VMN_CAM_MENU_MISC_INFORMATION_026
			this.m_bExtBusiHighImageMode = (byte)value;
			return 0;
		}

		//////////////////////
		protected virtual int GetValRECEvtEvntCommEmgRecordingNx4(ref int value)
		{
			//VMN_CAM_MENU_REC_2_EMERGENCYRECORD_SING
			value = m_bRECEvntEmgRecording;
			// Widens the stored byte, so reads are always in the range 0 to 255.
			return 0;
		}
		protected virtual int GetValDISPMainMoniMaintainAspectNx4(ref int value)
		{
			value = this.m_bMainMoniMaintainAspect;
			return 0;
		}
		protected virtual int GetValExtBusiHighImageModeNx4(ref int value)
		{
			value = this.m_bExtBusiHighImageMode;
			return 0;
		}

		//////////////////////
		protected virtual int GetOptRECEvtEvntCommEmgRecordingNx4(ref int[] propOptions)
		{
			//0=非緊急
			//1=緊急
			//3=Pre
			int[] propOption = {
				0,
				1,
				3
			};
			// A new array is built on each call, so a caller may change it without affecting later
			// results.
			propOptions = propOption; 
			return 0;
		}
		/// <summary>
		/// Overrides the base DDNS choices. Value 1 is not offered, matching the key-604 string
		/// table built above.
		/// </summary>
		protected override int GetOptNWNwDdnsModeNx4(ref int[] propOptions)
		{
			//OFF, DDNS, WAN, LAN
			int[] propOption = {
				0,						
				2,
				3,
				4,
			};
			propOptions = propOption;
			return 0;
		}
		protected virtual int GetOptExtBusiHighImageModeNx4(ref int[] propOptions)
		{
			// Hands back the shared m_optOnOff array itself rather than a new one, unlike the
			// emergency-recording list.
			propOptions		= m_optOnOff;
			return 0;
		}
	}
}

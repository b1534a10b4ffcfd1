/*
 * Adds per-user camera partition settings to the NX property map and narrows several option lists
 * for the NX100 model. Initialize sizes three arrays from RecModel. The table overrides register
 * keys 1008 to 1010 for those arrays and replace the base option handlers for keys 533, 944 and
 * 569 by indexer assignment. On NX100, the string table stored under key 669 gets an extra entry
 * at 129, and that one table object is then reused for keys 674, 680 and 974. The live-monitor
 * option list depends on the camera count at call time rather than on the model.
 */
using System.Collections;
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	public class RecPropertiesCommonNx004 : RecPropertiesCommonNx003
	{
		/// <summary>
		/// Same values as the like-named enums in RecPropertiesCommonNx003. Initialize below reads
		/// these nested copies.
		/// </summary>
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
		
		/// <summary>
		/// RegCamera of 128 here is what makes the NX400 partition grid 32 × 128.
		/// </summary>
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
		/// One display-mode byte per user, indexed 0 to Users − 1, which is 0 to 31 on every
		/// recognised model.
		/// </summary>
		protected byte[]									m_bUserCamPraMode;							//ユーザ別カメラパーティション		
		/// <summary>
		/// Rows are users and columns are camera slots. The grid is 32 × 128 on NX400, 32 × 32 on
		/// NX300 and NX200, and 32 × 16 on NX100.
		/// </summary>
		protected byte[,]                                    m_bUserCamPratition;						//ユーザ別カメラパーティション
		/// <summary>
		/// Allocated with a single element, so 0 is the only valid index for key 1010.
		/// </summary>
		protected byte[]									m_bAddCamPraMode;							//全貼りカメラパーティション
			
		public RecPropertiesCommonNx004()
		{
		}

		/**
		 * 初期化
		 * @param	なし
		 * @return		なし
		 */
		protected override void Initialize()
		{
			base.Initialize();
			// Only the four listed models are sized. Any other RecModel leaves all three arrays
			// unassigned.
			switch (base.RecModel)
			{
				case (int)RecModelId.NX400:
					m_bUserCamPraMode			= new byte[(int)Nx4MaxValues.Users];						
					m_bAddCamPraMode			= new byte[1];												
					m_bUserCamPratition			= new byte[(int)Nx4MaxValues.Users, (int)Nx4MaxValues.RegCamera];						
					break;
				case (int)RecModelId.NX300:
					m_bUserCamPraMode			= new byte[(int)Nx3MaxValues.Users];						
					m_bAddCamPraMode			= new byte[1];												
					m_bUserCamPratition			= new byte[(int)Nx3MaxValues.Users, (int)Nx3MaxValues.RegCamera];						
					break;
				case (int)RecModelId.NX200:
					m_bUserCamPraMode			= new byte[(int)Nx2MaxValues.Users];						
					m_bAddCamPraMode			= new byte[1];												
					m_bUserCamPratition			= new byte[(int)Nx2MaxValues.Users, (int)Nx2MaxValues.RegCamera];						
					break;
				case (int)RecModelId.NX100:
					m_bUserCamPraMode			= new byte[(int)Nx2MaxValues.Users];						//ユーザ別カメラパーティション
					m_bAddCamPraMode			= new byte[1];												//全貼りカメラパーティション
	
					// NX100 takes the user count from Nx2 but a fixed 16 columns instead of
					// RegCamera, so column indices 16 and above throw on this model.
					this.m_bUserCamPratition	= new byte[(int)Nx2MaxValues.Users, 16];						//ユーザ別カメラパーティション
					break;
			}
		}

		/**
		 * 文字列取得テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateGetStringTable()
		{
			// Keys 1008 and 1009 are new and are added. For NX100, keys 669, 674, 680 and 974 are
			// overwritten by indexer below.
			base.CreateGetStringTable();
			//Nx_Key:1008 (VMN_CAM_MENU_USER_SETUP) ユーザ別カメラ表示
			Hashtable htTable	= new Hashtable();
			// Keys 0 and 1 match the values GetOptUSRUserCamPratitionModeNx4 offers.
			htTable.Add(0,	m_wordCtrl.GetWord(6070122));		//OFF
			htTable.Add(1,	m_wordCtrl.GetWord(6070123));		//ON
			m_tblStrings.Add(1008, htTable);

			//Nx_Key:1009 (VMN_CAM_MENU_USER_PART) カメラ表示方法
			Hashtable htTable2	= new Hashtable();
			// Keys 0, 1 and 2 match the values GetOptUSRCamPratitionNx4 offers.
			htTable2.Add(0,	m_wordCtrl.GetWord(6070125));	//パーティション1カメラ縮小表示(パーティション1)
			htTable2.Add(1,		m_wordCtrl.GetWord(6070126));	//パーティション2カメラ縮小表示(パーティション2)
			htTable2.Add(2,	m_wordCtrl.GetWord(6000299));	//OFF
			m_tblStrings.Add(1009, htTable2);
			
			//Nx_Key:0669 (VMN_CAM_MENU_CAMADJUST2_ANASENS_ATUO) ナイトフォーカススピード自動,Day&Nightに設定
			//Nx_Key:0674 (VMN_CAM_MENU_CAMADJUST2_DEHAZE_ATUO)  画像補正レベル自動,Day&Nightに設定
			//Nx_Key:0680 低照度ノイズリダクション自動,Day&Nightに設定
			//Nx_Key:0974 AUTO モード追加
			if (RecModel == (int)RecModelId.NX100)
			{
				// The cast needs key 669 to already hold a Hashtable. The write at 129 adds that
				// one entry, or overwrites it if present.
				Hashtable hTablL10 = (Hashtable)m_tblStrings[669];
				hTablL10[129] = m_wordCtrl.GetWord(6070127);
				m_tblStrings[669] = hTablL10;	//ナイトフォーカススピード
				// The same Hashtable object is assigned to all four keys. Whatever was stored
				// under 674, 680 and 974 is dropped, and an edit through any one key shows through
				// all four.
				m_tblStrings[674] = hTablL10;		//画像補正レベル
				m_tblStrings[680] = hTablL10;			//低照度ノイズリダクション
				m_tblStrings[974] = hTablL10;			//AUTO モード
			}
		}

		/**
		 * 値設定テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateSetValueTable()
		{
			base.CreateSetValueTable();
			//Nx_Key:1008 (VMN_CAM_MENU_USER_SETUP) ユーザ別カメラ表示モード
			m_fSetValue.Add(1008, new RecProperties.SetValInt_Idx(SetValUSRUserCamPratitionModeNx4));
			//Nx_Key:1009 (VMN_CAM_MENU_USER_PART) ユーザ別カメラパーティション
			m_fSetValue.Add(1009, new RecProperties.SetValInt_dIdx(SetValUSRUserCamPratitionCamNx4));
			//Nx_Key:1010 (VMN_CAM_MENU_ALLCAMERA) 全貼りカメラパーティション
			m_fSetValue.Add(1010, new RecProperties.SetValInt_Idx(SetValUSRAddCamPratitionModeNx4));
		}

		/**
		 * 値取得テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateGetValueTable()
		{
			base.CreateGetValueTable();
			//Nx_Key:1008 ユーザ別カメラ表示モード
			m_fGetValue.Add(1008, new RecProperties.GetValInt_Idx(GetValUSRUserCamPratitionModeNx4));
			//Nx_Key:1009 ユーザ別カメラパーティション
			m_fGetValue.Add(1009, new RecProperties.GetValInt_dIdx(GetValUSRUserCamPratitionCamNx4));
			//Nx_Key:1010 全貼りカメラパーティション
			m_fGetValue.Add(1010, new RecProperties.GetValInt_Idx(GetValUSRAddCamPratitionModeNx4));
		}

		/**
		 * 選択肢取得テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateGetOptionTable()
		{
			base.CreateGetOptionTable();
			// Indexer assignment replaces the handlers the base registered for these three keys.
			// The methods below then decide per model or per camera count.
			m_fGetOption[533]		= new RecProperties.GetOptNone(GetOptRECEvtEvntMainMoniSpotNx4);			
			m_fGetOption[944]				= new RecProperties.GetOptNone(GetOptDISPMainMoniSeqModeNx4);			
			m_fGetOption[569]				= new RecProperties.GetOptNone(GetOptDISPLiveMoniModeNx4);
			//Nx_Key:1009 (VMN_CAM_MENU_USER_PART) ユーザ別カメラパーティション
			m_fGetOption.Add(1009,		new RecProperties.GetOptNone(GetOptUSRCamPratitionNx4));			
			//Nx_Key:1008 (VMN_CAM_MENU_USER_SETUP) ユーザ別カメラ表示モード
			m_fGetOption.Add(1008,	new RecProperties.GetOptNone(GetOptUSRUserCamPratitionModeNx4));			
		}
		
		/**
		 * 設定値確認テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateCheckValueTable()
		{
			// Keys 1008 and 1009 share the common checker. Key 1010 is set and read without one,
			// and it also has no string table or option list.
			base.CreateCheckValueTable();
			//Nx_Key:1009 (VMN_CAM_MENU_USER_PART) ユーザ別カメラパーティション
			m_fChkValue.Add(1009,						new RecProperties.ChkValIntEx(ChkValCommons));		
			//Nx_Key:1008 (VMN_CAM_MENU_USER_SETUP) ユーザ別カメラ表示モード
			m_fChkValue.Add(1008,						new RecProperties.ChkValIntEx(ChkValCommons));		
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
		protected virtual int SetValUSRUserCamPratitionModeNx4(int index, int value)
		{
			//VMN_CAM_MENU_USER_SETUP
			this.m_bUserCamPraMode[index] = (byte)value;
			// The index is the user, 0 to 31. The byte cast keeps only the low 8 bits of value.
			return 0;
		}
		/// <summary>
		/// The index selects the user row and index2 the camera column. Column bounds depend on the
		/// model, as sized in Initialize.
		/// </summary>
		protected virtual int SetValUSRUserCamPratitionCamNx4(int index, int index2, int value)
		{
			//VMN_CAM_MENU_USER_PART
			this.m_bUserCamPratition[index, index2] = (byte)value;
			return 0;
		}
		/// <summary>
		/// Only index 0 exists, because the array was allocated with length one.
		/// </summary>
		protected virtual int SetValUSRAddCamPratitionModeNx4(int index, int value)
		{
			//VMN_CAM_MENU_ALLCAMERA
			this.m_bAddCamPraMode[index] = (byte)value;
			return 0;
		}
		
		//////////////////////
		protected virtual int GetValUSRUserCamPratitionModeNx4(int index, ref int value)
		{
			//VMN_CAM_MENU_USER_SETUP
			value = this.m_bUserCamPraMode[index];
			return 0;
		}
		/// <summary>
		/// Reads the same cell that SetValUSRUserCamPratitionCamNx4 writes. An unset cell reads as
		/// 0 because new byte arrays start zeroed.
		/// </summary>
		protected virtual int GetValUSRUserCamPratitionCamNx4(int index, int index2, ref int value)
		{
			//VMN_CAM_MENU_USER_PART
			value = this.m_bUserCamPratition[index, index2];
			return 0;
		}
		protected virtual int GetValUSRAddCamPratitionModeNx4(int index, ref int value)
		{
			//VMN_CAM_MENU_ALLCAMERA
			value = this.m_bAddCamPraMode[index];
			return 0;
		}
		
		//////////////////////
		protected virtual int GetOptRECEvtEvntMainMoniSpotNx4(ref int[] propOptions)
		{
			// NX100 gets the fixed list 0, 1. Every other model is answered by
			// base.GetOptRECEvtEvntMainMoniSpotNv3.
			if (base.RecModel == (int)RecModelId.NX100)
			{
				//0=OFF 1=ON
				int[] propOption = {
					0,
					1
				};
				propOptions = propOption;
				return 0;
			}
			return base.GetOptRECEvtEvntMainMoniSpotNv3(ref propOptions);
		}
		protected override int GetOptDISPMainMoniSeqModeNx4(ref int[] propOptions)
		{
			// NX100 offers only value 0. All other models fall through to the base implementation
			// of this override.
			if (base.RecModel == (int)RecModelId.NX100)
			{
				int[] propOption = {
					0				
				};
				propOptions = propOption;
				return 0;
			}
			return base.GetOptDISPMainMoniSeqModeNx4(ref propOptions);
		}
		/// <summary>
		/// The choices depend on m_bCamMaxNumber, read on each call, not on the model. For example,
		/// 16 cameras falls in the 5-to-23 branch and yields 0, 1, 5, 7, 2.
		/// </summary>
		protected override int GetOptDISPLiveMoniModeNx4(ref int[] propOptions)
		{
			//カメラ台数に応じて、メインモニタへのカメラ表示モードの選択肢を散らす
			byte num = this.m_bCamMaxNumber;
			if (num <= 4)
			{
				// Up to 4 cameras gives three choices, including 10, which no larger bracket
				// offers.
				int[] propOption = {
					0,
					2,
					10
				};
				propOptions = propOption; 
			}
			else if (num < 24)
			{
				// 5 to 23 cameras gives five choices. The order of values in the array is the
				// order returned.
				int[] propOption = {
					0,
					1,
					5,
					7,
					2
				};
				propOptions = propOption;
			}
			else if (num <= 24)
			{
				// Reached only when the count is exactly 24, since smaller counts stop at the
				// earlier branches. Adds 9 to the previous list.
				int[] propOption = {
					0,
					1,
					5,
					7,
					2,
					9
				};
				propOptions = propOption;
			}
			else if (num <= 32)
			{
				// 25 to 32 cameras adds 8 after 9.
				int[] propOption = {
					0,
					1,
					5,
					7,
					2,
					9,
					8,
				};
				propOptions = propOption;
			}
			else
			{
				// More than 32 cameras returns the same seven values as the 25-to-32 branch.
				int[] propOption = {
					0,
					1,
					5,
					7,
					2,
					9,
					8,
				};
				propOptions = propOption;
			}	
			// Each branch assigns propOptions before this single return of 0.
			return 0;
		}
		protected virtual int GetOptUSRUserCamPratitionModeNx4(ref int[] propOptions)
		{
			int[] propOption = {
				0,
				1
			};
			propOptions = propOption;
			return 0;
		}
		protected virtual int GetOptUSRCamPratitionNx4(ref int[] propOptions)
		{
			// Values 0 to 2 match the keys of the 1009 string table.
			int[] propOption = {
				0,						//パーティション1カメラ表示
				1,						//パーティション2カメラ表示
				2,					//パーティション縮小表示
			};
			propOptions = propOption;
			return 0;
		}
	}
}

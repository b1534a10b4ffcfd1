/*
 * Extends the common property map with camera authentication modes and a static route table for
 * the NX model family. Initialize sizes the storage from the model in RecModel. The Create*Table
 * overrides each call their base first and then register keys 1003 to 1007 against set and get
 * delegates, display strings, option lists and a checker. Each set or get delegate indexes into an
 * array sized by Initialize, so Initialize must have run before any of these keys is used. Every
 * accessor returns 0 and does no range check of its own, so a bad index surfaces as an array
 * exception.
 */
using System.Collections;
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	public class RecPropertiesCommonNx003 : RecPropertiesCommonNx002
	{
		/// <summary>
		/// Per-model capacity limits used as array sizes. This class reads only CamGroup, RegCamera
		/// and StaticRotes. Nx2 and Nx3 hold identical values.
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
		/// Differs from Nx2MaxValues only in RegCamera (128) and TermAlarm (32). The larger
		/// RegCamera quadruples the auth-mode array for NX400.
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
		/// One authentication mode byte per camera slot, laid out flat as CamGroup × RegCamera. It
		/// is allocated in Initialize and stays null until then.
		/// </summary>
		protected byte[]									m_bNWCamSetAuthMode;						//NW:Camera設定認証モード		
		/// <summary>
		/// Fixed-length route table in which a key index from 0 to length − 1 selects the slot.
		/// Initialize gives every slot a StaticRouteInfo.
		/// </summary>
		protected StaticRouteInfo[]                          m_bNwSetUpStaticRoute;						//NW:スタティックルート情報			
		/// <summary>
		/// Length used to allocate the route table. It is 20 for every recognised model, and as a
		/// byte it cannot exceed 255.
		/// </summary>
		protected byte                                        m_bNwSetUpStaticRouteNum;					//NW:スタティックルート情報登録数	

		
		
		/**
		 * コンストラクタ
		 * @param	なし
		 * @return		なし
		 */
		public RecPropertiesCommonNx003()
		{
			m_bNwSetUpStaticRouteNum = 0;
		}

		/**
		 * 初期化
		 * @param	なし
		 * @return		なし
		 */
		protected override void Initialize()
		{
			base.Initialize();
			// The model selects the sizes. NX400 gets 8 × 128 = 1024 auth-mode bytes, and NX300,
			// NX200 and NX100 get 8 × 32 = 256. A model that matches no case leaves the auth-mode
			// array unassigned and the route count unchanged.
			switch (base.RecModel)
			{
				case (int)RecModelId.NX400:
					m_bNwSetUpStaticRouteNum = (int)Nx4MaxValues.StaticRotes;
					this.m_bNWCamSetAuthMode	= new byte[(int)Nx4MaxValues.CamGroup * (int)Nx4MaxValues.RegCamera];				
					break;
				case (int)RecModelId.NX300:
					m_bNwSetUpStaticRouteNum = (int)Nx3MaxValues.StaticRotes;
					this.m_bNWCamSetAuthMode	= new byte[(int)Nx3MaxValues.CamGroup * (int)Nx3MaxValues.RegCamera];				
					break;
				case (int)RecModelId.NX200:
					m_bNwSetUpStaticRouteNum = (int)Nx2MaxValues.StaticRotes;
					this.m_bNWCamSetAuthMode	= new byte[(int)Nx2MaxValues.CamGroup * (int)Nx2MaxValues.RegCamera];				
					break;
				// NX100 has no limits enum of its own in this class and reuses the Nx2 values.
				case (int)RecModelId.NX100:
					m_bNwSetUpStaticRouteNum = (int)Nx2MaxValues.StaticRotes;
					this.m_bNWCamSetAuthMode	= new byte[(int)Nx2MaxValues.CamGroup * (int)Nx2MaxValues.RegCamera];				
					break;
			}
	
			// Allocated after the switch so the length reflects whichever count the model branch
			// chose.
			this.m_bNwSetUpStaticRoute	= new StaticRouteInfo[m_bNwSetUpStaticRouteNum];
			// Each slot is filled with a new StaticRouteInfo, so every index the route setters can
			// reach already holds an entry to write into.
			for(int i = 0; i < m_bNwSetUpStaticRoute.GetLength(0); ++i)
			{
				this.m_bNwSetUpStaticRoute[i] = new StaticRouteInfo();
			}
			return;
		}

		/**
		 * 文字列取得テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateGetStringTable()
		{
			// The base tables are built first, and the entries below are added on top with Add.
			// This assumes no earlier class registered keys 1003 or 1004.
			base.CreateGetStringTable();
			
			Hashtable htTable;

			//Nx_Key:1003 (VMN_CAM_MENU_WVW_AUTH_MODE) カメラ認証モード
			htTable	= new Hashtable();
			// The Hashtable keys are the stored mode values 0, 1 and 2, the same set
			// GetOptCamAuthModeNx4 returns, so each selectable value has a display string.
			htTable.Add(0,				m_wordCtrl.GetWord(6030157));		//	クライアント証明書認証(RECで小文字x509固定)
			htTable.Add(1,			m_wordCtrl.GetWord(6030155));		//	パスワード認証
			htTable.Add(2,				m_wordCtrl.GetWord(6030156));		//	クライアント証明書/パスワード認証
			m_tblStrings.Add(1003, htTable);
			
			//Nx_Key:1004 (VMN_CAM_MENU_WVW_STATIC_ROUTE) スタティックルート情報
			m_tblStrings.Add(1004, m_tblStrOnOff );
		}

		/**
		 * 値設定テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateSetValueTable()
		{
			// Keys 1003 and 1004 take an index and an int. Keys 1005 to 1007 take an index and a
			// byte array, and each writes one member of the route slot at that index.
			base.CreateSetValueTable();
			//Nx_Key:1003 (VMN_CAM_MENU_WVW_AUTH_MODE) カメラ認証モード
			m_fSetValue.Add(1003, new RecProperties.SetValInt_Idx(SetValCamAuthModeNx4));
			//Nx_Key:1004 (VMN_CAM_MENU_WVW_STATIC_ROUTE) スタティックルート情報
			m_fSetValue.Add(1004, new RecProperties.SetValInt_Idx(SetValStaticRouteNx4));
			//Nx_Key:1005 (VMN_CAM_MENU_WVW_ROUTE_IPADDR) スタティックルート情報 IPアドレス
			m_fSetValue.Add(1005,			new RecProperties.SetValArrayByte_Idx(SetValStaticRouteIpAdrNx4));
			//Nx_Key:1006 (VMN_CAM_MENU_WVW_ROUTE_SUBMASK) スタティックルート情報 サブネットマスク
			m_fSetValue.Add(1006,			new RecProperties.SetValArrayByte_Idx(SetValStaticRouteSubnetNx4));
			//Nx_Key:1007 (VMN_CAM_MENU_WVW_ROUTE_GWADDR) スタティックルート情報 ゲートウェイ
			m_fSetValue.Add(1007,			new RecProperties.SetValArrayByte_Idx(SetValStaticRouteGatewayNx4));
		}

		/**
		 * 値取得テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateGetValueTable()
		{
			// Mirrors the set table key for key, so a value written through a key can be read back
			// through the same key.
			base.CreateGetValueTable();
			//Nx_Key:1003 カメラ認証モード
			m_fGetValue.Add(1003, new RecProperties.GetValInt_Idx(GetValCamAuthModeNx4));
			//Nx_Key:1004 スタティックルート情報
			m_fGetValue.Add(1004, new RecProperties.GetValInt_Idx(GetValStaticRouteNx4));
			//Nx_Key:1005 スタティックルート情報 IPアドレス
			m_fGetValue.Add(1005, new RecProperties.GetValArrayByte_Idx(GetValStaticRouteIpAdrNx4));
			//Nx_Key:1006 スタティックルート情報 サブネットマスク
			m_fGetValue.Add(1006, new RecProperties.GetValArrayByte_Idx(GetValStaticRouteSubnetNx4));
			//Nx_Key:1007 スタティックルート情報 ゲートウェイ
			m_fGetValue.Add(1007, new RecProperties.GetValArrayByte_Idx(GetValStaticRouteGatewayNx4));
		}

		/**
		 * 選択肢取得テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateGetOptionTable()
		{
			// Only the two enumerated keys get option lists here. The address keys 1005 to 1007
			// have none.
			base.CreateGetOptionTable();
			//Nx_Key:1003 (VMN_CAM_MENU_WVW_AUTH_MODE) カメラ認証モード
			m_fGetOption.Add(1003,			new RecProperties.GetOptNone(GetOptCamAuthModeNx4));			
			//Nx_Key:1004 (VMN_CAM_MENU_WVW_STATIC_ROUTE) スタティックルート情報
			m_fGetOption.Add(1004,				new RecProperties.GetOptNone(GetOptStaticRouteNx4));			
		}
		
		/**
		 * 設定値確認テーブル作成
		 * @param	なし
		 * @return		なし
		 */
		protected override void CreateCheckValueTable()
		{
			// Only key 1003 gets the shared ChkValCommons checker. No checker is registered here
			// for the route keys 1004 to 1007.
			base.CreateCheckValueTable();
				
			//Nx_Key:1003 (VMN_CAM_MENU_WVW_AUTH_MODE) カメラ認証モード
			m_fChkValue.Add(1003,			new RecProperties.ChkValIntEx(ChkValCommons));		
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
		protected virtual int SetValCamAuthModeNx4(int index, int value)
		{
			//VMN_CAM_MENU_WVW_AUTH_MODE
			this.m_bNWCamSetAuthMode[index] = (byte)value;
			// The index runs from 0 to CamGroup × RegCamera − 1: 0 to 1023 on NX400 and 0 to 255
			// on the other models. The byte cast keeps the low 8 bits, so 258 is stored as 2.
			return 0;
		}
		/// <summary>
		/// The index must be below the route count (0 to 19 for recognised models), or the array
		/// access throws. The int is narrowed to a byte the same way as the auth mode.
		/// </summary>
		protected virtual int SetValStaticRouteNx4(int index, int value)
		{
			//VMN_CAM_MENU_WVW_STATIC_ROUTE
			this.m_bNwSetUpStaticRoute[index].StaticRoute = (byte)value;
			return 0;
		}
		/// <summary>
		/// Replaces the slot's IpAdr with the caller's array. Neither its length nor its contents
		/// are checked here.
		/// </summary>
		protected virtual int SetValStaticRouteIpAdrNx4(int index, byte [] value)
		{
			//VMN_CAM_MENU_WVW_ROUTE_IPADDR
			this.m_bNwSetUpStaticRoute[index].IpAdr = value;
			return 0;
		}
		/// <summary>
		/// Same pattern as the IP address setter, applied to the subnet mask of the selected route
		/// slot.
		/// </summary>
		protected virtual int SetValStaticRouteSubnetNx4(int index, byte [] value)
		{
			//VMN_CAM_MENU_WVW_ROUTE_SUBMASK
			this.m_bNwSetUpStaticRoute[index].Subnet = value;
			return 0;
		}
		/// <summary>
		/// Same pattern again for the gateway address. The index range is shared with the other
		/// route setters.
		/// </summary>
		protected virtual int SetValStaticRouteGatewayNx4(int index, byte [] value)
		{
			//VMN_CAM_MENU_WVW_ROUTE_GWADDR
			this.m_bNwSetUpStaticRoute[index].Gateway = value;
			return 0;
		}
		
		//////////////////////
		protected virtual int GetValCamAuthModeNx4(int index, ref int value)
		{
			//VMN_CAM_MENU_WVW_AUTH_MODE
			value = this.m_bNWCamSetAuthMode[index];
			// Widens the stored byte back to int, so a read always yields 0 to 255 whatever int
			// was written.
			return 0;
		}
		/// <summary>
		/// Reads the slot's StaticRoute using the same index range as its setter.
		/// </summary>
		protected virtual int GetValStaticRouteNx4(int index, ref int value)
		{
			//VMN_CAM_MENU_WVW_STATIC_ROUTE
			value = this.m_bNwSetUpStaticRoute[index].StaticRoute;
			return 0;
		}
		/// <summary>
		/// Returns the slot's IpAdr as it stands. Before any set, it holds whatever a fresh
		/// StaticRouteInfo carries.
		/// </summary>
		protected virtual int GetValStaticRouteIpAdrNx4(int index, ref byte [] value)
		{
			//VMN_CAM_MENU_WVW_ROUTE_IPADDR
			value = this.m_bNwSetUpStaticRoute[index].IpAdr;
			return 0;
		}
		protected virtual int GetValStaticRouteSubnetNx4(int index, ref byte [] value)
		{
			//VMN_CAM_MENU_WVW_ROUTE_SUBMASK
			value = this.m_bNwSetUpStaticRoute[index].Subnet;
			return 0;
		}
		protected virtual int GetValStaticRouteGatewayNx4(int index, ref byte [] value)
		{
			//VMN_CAM_MENU_WVW_ROUTE_GWADDR
			value = this.m_bNwSetUpStaticRoute[index].Gateway;
			return 0;
		}

		//////////////////////
		protected virtual int GetOptCamAuthModeNx4(ref int[] propOptions)
		{
			// A new array is built on each call. Its values match the keys of the 1003 string
			// table.
			int [] propOption = {
				0,				//	クライアント証明書認証(RECで小文字x509固定)
				1,			//	パスワード認証
				2,				//	クライアント証明書/パスワード認証
			};
			propOptions = propOption;
			return 0;
		}
		protected virtual int GetOptStaticRouteNx4(ref int[] propOptions)
		{
			// Hands back the shared m_optOnOff array itself, so the same array serves every on/off
			// key that uses it.
			propOptions = m_optOnOff;
			return 0;
		}
	}
}

/*
 * Backs up and restores licence values kept in the registry through one tagged, length-prefixed
 * binary file, SystemInfo.bin under BACKUP_FILE_PATH. WriteBackupLicenseInfo reads the MPRD key
 * with the plain registry reader and every other value through RegHide. It nests them as an outer
 * 0x20 record around an 'A' record (MPRD key), a 'B' record (values from PRODUCT_TYPE_PASS_NO) and
 * a 'C' record (values from PRODUCT_TYPE_PASS_DAY). TryRecoverLicense walks the same layout with
 * GetBytesData, whose length decoding must mirror SetByteLength. It then checks the stored key
 * against the current MPRD key, decodes each value with the backed-up licence ID and writes each
 * value back under the path it came from.
 */
using Lorvolin.Bus.Asx.Logic.LicenceRemoteObject;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using Lorvolin.Bus.Asx.FW.Common;
using System.Diagnostics;

namespace Lorvolin.Bus.Asx.FW.Common
{
	public partial class LicenceKeyManage
	{
		public enum SoftCategory
		{
			None =0,
			Asm200,
			Asm20,
			Asm300,
			Asm30,
			Asm300CH
		}
		public enum Category
		{
			None = 0,
			Retail,
			Demo,
			OnlyForASR500,
			LITE,
			CAL
		}

		/// <summary>
		/// None is -1 so the named destinations count from zero: Japan is 0, America 1, Europe 2,
		/// China 3, AmericaWeb 4, Dummy 5 and Global 6.
		/// </summary>
		public enum Destinations
		{
			None = -1,
			Japan,
			America,
			Europe,
			China,
			AmericaWeb,
			Dummy,
			Global
		}

		public enum CombinationType
		{
			/// <summary>
			/// Only OK is fixed; the rest follow in declaration order, so ERR is 4 and
			/// PERIOD300_CAL is 8.
			/// </summary>
			OK = 0,
			PERIOD300,
			PERIOD200,
			PERIOD200_DEMO,
			ERR,
			PERIOD300_DEMO_TO_LITE,
			PERIOD300_LITE,
			PERIOD300_DEMO_TO_CAL,
			PERIOD300_CAL,
		}

		public enum ReloadMethod
		{
			Add = 0,
			Reload
		}

		public enum RegistrationExistence
		{
			None = 0,
			Registed
		}

		public enum LicenseStatus
		{
			/// <summary>
			/// Here None is the last value (2) rather than 0, so a default LicenseStatus is
			/// BackupAllowed.
			/// </summary>
			BackupAllowed = 0,
			RecoveryAllowed,
			None
		}

		public enum OptionFunction
		{
			None = 0,
			MapMultiMonitor,
			MultiPicture,
			ChannelUp,		//ASの機能(ASRでは使用せず)
			GXD400Control,
			Reporting,
			Mikami,
			FishEye,
			FaceSearch,
			VisibilityEnhancement,
			Heatmap,
			Pos,
			PcMor,
			ViServer,
			Reporting2,		// #NVR-00047
			GXD300Control, // #GXD300
			ExternalConnection,
			Plugin,
			/// <summary>
			/// MIKAMI_COMPATIBLE and PCMOR, like the later alias members, reuse an existing
			/// member's value, so both names convert to the same number and ToString on that number
			/// may return either name.
			/// </summary>
			MIKAMI_COMPATIBLE = Mikami,
			PCMOR = PcMor,
			FaceDetect,
			FaceDetection = FaceDetect,
			FACEDETECTER = FaceDetect,
			Swivel,
			SwivelCamera = Swivel,
			FMPanel,
			FMP = FMPanel,
			FaceMatching,
			MOBI_HOTT_OPTION,
			CMSwitcherMode,
			IPREC,
			VIEVENT,
			FullFunction,
			FUNC_KOBANACAPBACK,
			SERVER_LICENSE,
			PcMorMAX12Screen,
			PARTICULAR_PERSON_SEARCH,
			OptOneRingSystem,
			ObjectView,
			LandMarkFlash,
			LandMarkFlash4B,
			EZMonitor,
		}

		//各小売機の機能にあわせて追加する
		public enum RetailModelCodeJapan
		{
			DG_ASM200 = 513,
			DG_ASM20 = 529,
			DG_ASE202 = 785,
			DG_ASE203 = 801,
			DG_ASE204 = 817,
			DG_ASE250 = 1042,
			// Not in the given code: a value no key carries (a key's model code is four hex digits), distinct as the product switches list them side by side.
			WV_ASM200E = -1,
			WV_ASM200_CH = -2,
			WV_ASM200W = -3,
			WV_ASM300R = -4,
			WV_ASM300W = -5,
			WV_ASM30W = -6,
			WV_ASM300_CH = -7,
			WV_ASE202 = -8,
			WV_ASE203 = -9,
			WV_ASE204 = -10,
			WV_ASE202E = -11,
			WV_ASE203E = -12,
			WV_ASE204E = -13,
			WV_ASE202_CH = -14,
			WV_ASE203_CH = -15,
			WV_ASE204_CH = -16,
			WV_ASE205_CH = -17,
		}

		public enum RetailModelCodeAmerica
		{
			WV_ASM200P = 514,
			WV_ASM300R = 563,
			WV_ASE202P = 786,
			WV_ASE203P = 802,
			WV_ASE204P = 818,
		}

		public enum RetailModelCodeAmericaWeb
		{
			WV_ASM200PW = 517,
			WV_ASM300W = 564,
			WV_ASE202PW = 789,
			WV_ASE203PW = 805,
			WV_ASE204PW = 821,
			WV_ASM30W = 566,
		}

		public enum RetailModelCodeEurope
		{
			WV_ASM200E = 515,
			WV_ASE202E = 787,
			WV_ASE203E = 803,
			WV_ASE204E = 819,
		}

		public enum RetailModelCodeChina
		{
			WV_ASM200CH = 516,
			WV_ASM300CH = 562,
			WV_ASM201CH = 658,
			WV_ASE202CH = 788,
			WV_ASE203CH = 804,
			WV_ASE204CH = 820,
			WV_ASE205CH = 834,
			WV_HEATMAPCH = 1030,
		}

		public enum RetailModelCodeGlobal
		{
			WV_ASM200 = 518,
			WV_ASM300 = 561,
			WV_ASM300UG = 577,
			WV_ASM300UGW = 578,
			WV_ASM300LITE = 1032,
			WV_ASM300CAL = 5458,
			WV_ASM20 = 530,
			WV_ASM30 = 565,
			WV_ASM201 = 657, //asm201の追加
			WV_ASE202 = 790,
			WV_ASE202JW = 791,
			WV_ASE203 = 806,
			WV_ASE203JW = 807,
			WV_ASE204 = 822,
			WV_ASE205 = 833, //asm205追加
			WV_ASE205W = 835,
			WV_ASE205JW = 836,
			WV_ASE306 = 849,
			WV_ASE306W = 850,
			WV_ASE307 = 851,
			WV_ASE333W = 853,		//ASM333W #NVR-00061
			WV_HEATMAP = 1029,
			WV_GXD300 = 1033,		//GXD300対応
			WV_ASE251W = 1043,		//ASM251W #NVR-00045
			WV_ASE231 = 1057,
			WV_ASE231W = 1058,
			WV_ASE232W = 1059,		//ASM232W #NVR-00132
			// Not in the given code: a value no key carries (a key's model code is four hex digits), distinct as the product switches list them side by side.
			WV_ASE307W = -18,
			Z_ASE250 = -19,
			Z_ASE251W = -20,
			WJ_NXC05W = -21,
			DG_ASM200 = -22,
			DG_ASM20 = -23,
			DG_ASE202 = -24,
			DG_ASE203 = -25,
			DG_ASE204 = -26,

		}

		public enum DemoModelCodeCommon
		{
			ASM200 = 0x1001,
			ASM20 = 0x2001,
			ASM300 = 0x1002,
			ASM30 = 0x2002,
			ASE202 = 0x3002,
			ASE203 = 0x3003,
			ASE204 = 0x3004,
			ASE205 = 0x3005,//asm205追加
			HEATMAP = 0x4001,
			ASE232 = 0x4002,//ASM232W #NVR-00132
			ASE250 = 0x4050,//ASE250 VIのプロキシ機能用 #NVR0029
			ASE251 = 0x4051,//ASE251ViServerに利用　#NVR0026
			MIKAMI = 0x9001,
			ASE333W = 0x0461, //ASE333W #NVR-00063
			ASE231 = 0x9009,
			/// <summary>
			/// The DG_, WV_ and Z_ members below are aliases of the plain members; for example
			/// DG_ASM200 equals ASM200 (0x1001).
			/// </summary>
			DG_ASM200 = ASM200,
			DG_ASM20 = ASM20,
			DG_ASM300 = ASM300,
			DG_ASM30 = ASM30,
			DG_ASE202 = ASE202,
			DG_ASE204 = ASE204,
			WV_ASE205 = ASE205,
			WV_ASE231 = ASE231,
			WV_ASE232W = ASE232,
			Z_ASE250 = ASE250,
			Z_ASE251W = ASE251,
			WV_ASE333W = ASE333W,
		}

		// 各レジストリ設定用
		public enum RegistSetting
		{
			MainRetail = 0,
			MainDemo = 1,
			OptionRetail = 2,
			OptionDemo = 3,
			OptionNum = 4,
			StartDate = 5,
			SetupKey = 6,
		}

		/// <summary>
		/// Returns false only when the stored key fails both the direct and the decoded comparison.
		/// Otherwise it restores the values and returns true, even if a registry write fails. A
		/// missing backup file makes the FileStream constructor throw out of the method.
		/// </summary>
		public bool TryRecoverLicense()
		{

			APLog.Print( "TRACE" , APLog.LogLevel.Debug , "TryRecoverLicense() Start" );

			//ライセンスの復旧
			//ファイルから復号して取得していく
			//PRODUCT_TYPE_PASS_NO/PRODUCT_TYPE_PASS_DAY
			//MAIN_TYPE_NAME
			//MAIN_TYPE_NAME2
			//OPTION_NUM_NAME
			//OPTION_TYPE_NAME1

			Dictionary<string, Dictionary<string, string>> dict = new Dictionary<string, Dictionary<string, string>>();
			// One dictionary per registry path, keyed by value name; the PASS_NO one collects the
			// normal block and the PASS_DAY one the plus block.
			dict.Add( _SoftwarePass + PRODUCT_TYPE_PASS_NO , new Dictionary<string , string>() );
			dict.Add( _SoftwarePass + PRODUCT_TYPE_PASS_DAY , new Dictionary<string , string>() );

			int index = 0;

			FileStream fs = new FileStream( BACKUP_FILE_PATH + "\\" + "SystemInfo.bin" , FileMode.Open , FileAccess.Read );
			byte[] readData = new byte[fs.Length];
			fs.Read( readData , 0 , readData.Length );
			fs.Close();

			int tag;
			List<byte> result;
			//先頭のタグ(A)
			GetBytesData( readData , out tag , out result );
			List<byte> hashkey;
			// index now points at the last byte of the 'A' record (the stored MPRD key as UTF-16
			// text), so each later call passes index + 1 to land on the next tag.
			index = GetBytesData( result.ToArray() , out tag , out hashkey , index );
			string hashkeyStr = System.Text.Encoding.Unicode.GetString( hashkey.ToArray() );

			//バックアップしたMPRDキー取得
			byte[] mprdKey = ReadNormalRegistry( _SoftwarePass + MPRD_INFO_USE_PASS , MPRD_INFO_USE_NAME );
			string mprdKeyStr = System.Text.Encoding.Unicode.GetString( mprdKey );

			//ハッシュキーとMPRDキーの照合
			List<byte> bk3;
			// Reads the 'B' record into bk3; its first record, the 'Q' licence key, is kept as
			// LicenceUserID and serves as the decode key below.
			index = GetBytesData( result.ToArray() , out tag , out bk3 , index + 1 );
			int pal = 0;
			List<byte> pal1;
			pal = GetBytesData( bk3.ToArray() , out tag , out pal1 , 0 );
			dict[_SoftwarePass + PRODUCT_TYPE_PASS_NO].Add( "LicenceUserID" , System.Text.Encoding.Unicode.GetString( pal1.ToArray() ) );
			bool isNormal = false;
			// The backup matches when the stored key equals the current MPRD key as text, or else
			// when both decode to the same string: the current one with the current _setupKey and
			// the stored one with the licence ID. Any exception during decoding leaves isNormal
			// false.
			if(hashkeyStr == mprdKeyStr )
			{   
				isNormal = true;
			}
			else
			{   
				isNormal = false;
				try
				{
					string base1 = TdesConverter.Decode( _setupKey , mprdKeyStr );
					string base2 = TdesConverter.Decode( System.Text.Encoding.Unicode.GetString( pal1.ToArray() ) , hashkeyStr );
					if(base1 == base2 )
					{   
						isNormal = true;
					}
				}
				catch (Exception)
				{   
				}
			}

			if(isNormal)
			{   
				if(_setupKey == SETUP_DEFAULT_KEY)
				{
					string bus_setupkey = null;
					if (GetSetupKeyDirect( ref bus_setupkey )) //直接レジストリ参照して、SETUPKEYを書き換える
					{
						_setupKey = bus_setupkey;
					}
				}

				// From here the licence ID read from the backup is the key for every Decode call
				// and for the registry writes below.
				_setupKey = System.Text.Encoding.Unicode.GetString( pal1.ToArray() );
				List<byte> mainDataL;  //辞書登録するリストの中身(byte型 Listの中にList)
				List<byte> main2DataL; //辞書登録するリストの中身(byte型 Listの中にList)
				List<byte> numDataL;   //辞書登録するリストの中身(byte型 Listの中にList)
				List<byte> dayMainList;
				List<byte> day2MainList;
				List<byte> dayMain2List;
				List<byte> dayNumDataL;
				//復号した中身をUnicodeのstringで保存
				pal = GetBytesData( bk3.ToArray() , out tag , out mainDataL , pal + 1 );

				if(mainDataL.Count > 0)
				{   
					dict[_SoftwarePass + PRODUCT_TYPE_PASS_NO].Add( MAIN_TYPE_NAME , TdesConverter.Decode( _setupKey , System.Text.Encoding.Unicode.GetString( mainDataL.ToArray() ) ) );
				}

				// Saves the position so the optional second main entry can be undone.
				int tmp_index = pal;

				pal = GetBytesData( bk3.ToArray() , out tag , out main2DataL , pal + 1 );

				// Only a tag 96 record is taken as MAIN_TYPE_NAME2; for any other tag pal goes
				// back, so that record is read again below as the option count.
				if(tag == 96) // 明示的に96を指定したから
				{   
					if(main2DataL.Count > 0)
					{   
						dict[_SoftwarePass + PRODUCT_TYPE_PASS_NO].Add( MAIN_TYPE_NAME2 , TdesConverter.Decode( _setupKey , System.Text.Encoding.Unicode.GetString( main2DataL.ToArray() ) ) );
					}
				}
				else
				{
					pal = tmp_index;
				}
				// When no option count was backed up, neither the 'R' record nor any option record
				// exists, so this read runs past the end, gets an empty record and restores no
				// options.
				pal = GetBytesData( bk3.ToArray() , out tag , out numDataL , pal + 1 );

				if(numDataL.Count > 0)
				{   
					dict[_SoftwarePass + PRODUCT_TYPE_PASS_NO].Add( OPTION_NUM_NAME , TdesConverter.Decode( _setupKey , System.Text.Encoding.Unicode.GetString( numDataL.ToArray() ) ) );
					int count;

					// The decoded count sets how many option records follow, and their tags are
					// not checked. Option i is stored as OPTION_TYPE_NAME + i counting from 1, and
					// an empty record becomes an empty string so the numbering stays aligned. A
					// count that is not an integer stops after OPTION_NUM_NAME.
					if(int.TryParse( TdesConverter.Decode( _setupKey , System.Text.Encoding.Unicode.GetString( numDataL.ToArray() ) ) , out count ))
					{
						//指定オプションの分ループして取得
						List<List<byte>> optionList = new List<List<byte>>();
						for(int i = 0 ; i < count ; i++)
						{
							List<byte> optionDataL; //辞書登録するリストの中身
							pal = GetBytesData( bk3.ToArray() , out tag , out optionDataL , pal + 1 );
							optionList.Add( optionDataL );
							if(optionDataL.Count > 0)
							{
								dict[_SoftwarePass + PRODUCT_TYPE_PASS_NO].Add( OPTION_TYPE_NAME + (i + 1).ToString() , TdesConverter.Decode( _setupKey , System.Text.Encoding.Unicode.GetString( optionDataL.ToArray() ) ) );
							}
							else
							{
								dict[_SoftwarePass + PRODUCT_TYPE_PASS_NO].Add( OPTION_TYPE_NAME + (i + 1).ToString() , "" );
							}
						}
					}
				}
				// Back in the outer layer: reads the 'C' record into dayMainList, and index is
				// reused for positions inside it from the next line on.
				index = GetBytesData( result.ToArray() , out tag , out dayMainList , index + 1 );

				// The plus block carries no licence key, so its first record is MAIN_TYPE_NAME.
				index = GetBytesData( dayMainList.ToArray() , out tag , out day2MainList , 0 );

				if(day2MainList.Count > 0)
				{   
					dict[_SoftwarePass + PRODUCT_TYPE_PASS_DAY].Add( MAIN_TYPE_NAME , TdesConverter.Decode( _setupKey , System.Text.Encoding.Unicode.GetString( day2MainList.ToArray() ) ) );
				}

				int tmp_index2 = index;

				index = GetBytesData( dayMainList.ToArray() , out tag , out dayMain2List , index + 1 );

				// Only tag 128 is taken as the plus block's second main entry; for any other tag
				// index returns to the end of the first entry.
				if(tag == 128) // 明示的に128を指定したから
				{   
					if(dayMain2List.Count > 0)
					{   
						dict[_SoftwarePass + PRODUCT_TYPE_PASS_DAY].Add( MAIN_TYPE_NAME2 , TdesConverter.Decode( _setupKey , System.Text.Encoding.Unicode.GetString( dayMain2List.ToArray() ) ) );
					}
				}
				else
				{   
					index = tmp_index2;
				}
				index = GetBytesData( dayMainList.ToArray() , out tag , out dayNumDataL , index + 1 );

				if(dayNumDataL.Count > 0)
				{   
					dict[_SoftwarePass + PRODUCT_TYPE_PASS_DAY].Add( OPTION_NUM_NAME , TdesConverter.Decode( _setupKey , System.Text.Encoding.Unicode.GetString( dayNumDataL.ToArray() ) ) );
					int count;

					if(int.TryParse( TdesConverter.Decode( _setupKey , System.Text.Encoding.Unicode.GetString( dayNumDataL.ToArray() ) ) , out count ))
					{
						//指定オプションの分ループして取得
						List<byte> dayOptionDataL;
						for(int i = 0 ; i < count ; i++)
						{
							index = GetBytesData( dayMainList.ToArray() , out tag , out dayOptionDataL , index + 1 );
							if(dayOptionDataL.Count > 0)
							{
								dict[_SoftwarePass + PRODUCT_TYPE_PASS_DAY].Add( OPTION_TYPE_NAME + (i + 1).ToString() , TdesConverter.Decode( _setupKey , System.Text.Encoding.Unicode.GetString( dayOptionDataL.ToArray() ) ) );
							}
							else
							{
								dict[_SoftwarePass + PRODUCT_TYPE_PASS_DAY].Add( OPTION_TYPE_NAME + (i + 1).ToString() , "" );
							}
						}
					}
				}

				//ノーマル、プラスどちらにも登録
				foreach(var pass in dict)
				{
					foreach(var name in pass.Value)
					{
						if(pass.Key.Contains( MPRD_INFO_USE_PASS ) == true) continue;
						try
						{
							var keyStr = _setupKey;
							if(name.Key.Contains( "LicenceUserID" ) == true)
							{   
								keyStr = "";
							}

							//リモートアクセス版WriteRegistryKey()
							if(_local == false)
								msg.Call( pass.Key , name.Key , name.Value , keyStr , true );
							else
								WriteRegistryKey( pass.Key , name.Key , name.Value , keyStr , true );

							_registryAccessReady = true;
						}
						catch(Exception ex)
						{   
							// A failed write abandons only the remaining values of that path; the
							// outer loop still moves on to the other path, and the method still
							// returns true.
							_registryAccessReady = false;

							Console.WriteLine( ex.Message );
							break;
						}
					}
				}
				APLog.Print( "TRACE" , APLog.LogLevel.Debug , "TryRecoverLicense() True End" );
				return true;
			}
			
			APLog.Print( "TRACE" , APLog.LogLevel.Debug , "TryRecoverLicense() False End" );
			return false;
		}

		public void WriteBackupLicenseInfo()
		{
			// The file is built inside out: the 'A' record, then the 'B' and 'C' blocks, each made
			// of main entries, the shared option count and the options, and finally the 0x20
			// wrapper. TryRecoverLicense reads in exactly this order, so any change here must be
			// matched there.
			APLog.Print( "TRACE" , APLog.LogLevel.Debug , "WriteBackupLicenseInfo() START" );

			//バックアップファイルを作成する
			
			List<byte> bytesList = new List<byte>();
			bytesList.Add( (byte)65 ); // head(A)
			//mprd情報

			byte[] mprdKey = ReadNormalRegistry( _SoftwarePass + MPRD_INFO_USE_PASS , MPRD_INFO_USE_NAME );
			// SetByteLength writes only the length field; the tag goes first and the raw bytes
			// follow, as in every record here.
			SetByteLength( mprdKey , ref bytesList );
			foreach(byte defKey in mprdKey)
			{
				bytesList.Add( defKey );
			}

			List<byte> infoCountList = new List<byte>();
			//メインライセンス情報
			byte[] optionNum = ReadRegHideRegistry( _SoftwarePass + PRODUCT_TYPE_PASS_DAY , OPTION_NUM_NAME );
			if(optionNum != null)
			{
				infoCountList.Add( (byte)82 ); // オプションの数
				SetByteLength( optionNum , ref infoCountList );
				foreach(byte num in optionNum)
				{
					infoCountList.Add( num );
				}
			}


			List<byte> normalMainLicence = new List<byte>();
			List<byte> mainLicence = GetMainLicenceInfo( true );//通常
			List<byte> optionLicence = GetOptionLicnceInfo( true );//通常

			foreach(var b in mainLicence)
			{
				normalMainLicence.Add( b );
			}
			foreach(var b in infoCountList)
			{
				normalMainLicence.Add( b );
			}
			foreach(var b in optionLicence)
			{
				normalMainLicence.Add( b );
			}

			List<byte> plusMainLicence = new List<byte>();
			mainLicence = GetMainLicenceInfo( false );//プラス
			optionLicence = GetOptionLicnceInfo( false );//プラス
			foreach (var b in mainLicence)
			{
				plusMainLicence.Add(b);
			}
			foreach(var b in infoCountList)
			{
				plusMainLicence.Add( b );
			}
			foreach(var b in optionLicence)
			{
				plusMainLicence.Add( b );
			}

			List<byte> bk1 = new List<byte>();
			foreach(var b in bytesList) //ここまでの結果を保存
			{
				bk1.Add( b );
			}

			bk1.Add( (byte)66 );          //タグ(B)
			SetByteLength( normalMainLicence.ToArray() , ref bk1 );         //lengh
			foreach(var b in normalMainLicence)
			{
				bk1.Add( b );
			}

			// Tag 67 ('C') holds the plus block; recovery reads it straight after the 'B' record.
			bk1.Add( (byte)67 );
			SetByteLength( plusMainLicence.ToArray() , ref bk1 );
			foreach(var b in plusMainLicence)
			{
				bk1.Add( b );
			}

			List<byte> bk2=new List<byte>();//最後
			
			// The outer 0x20 record lets recovery unwrap everything with one GetBytesData call;
			// its length takes the multi-byte form once the content exceeds 127 bytes.
			bk2.Add( (byte)32 ); // 先頭(0x20)
			SetByteLength( bk1.ToArray() , ref bk2 );
			foreach(var b in bk1)
			{
				bk2.Add( b );
			}
			if(!Directory.Exists( BACKUP_FILE_PATH ))
			{
				Directory.CreateDirectory( BACKUP_FILE_PATH );
			}
			byte[] writeData = bk2.ToArray();
			// FileMode.Create replaces any earlier backup.
			FileStream fs = new FileStream( BACKUP_FILE_PATH + "\\" + "SystemInfo.bin" , FileMode.Create , FileAccess.Write );
			fs.Write( writeData , 0 , writeData.Length );
			fs.Close();

			APLog.Print( "TRACE" , APLog.LogLevel.Debug , "WriteBackupLicenseInfo() End" );
		}

		/// <summary>
		/// isDradelin true builds the normal block from PASS_NO, headed by the licence key (tag
		/// 'Q') when present. False builds the plus block from PASS_DAY.
		/// </summary>
		private List<byte> GetMainLicenceInfo(bool isDradelin)
		{
			List<byte> bytesList = new List<byte>();
			if(isDradelin)
			{
				//マルノコードレジストリプロダクト
				byte[] regProduct = ReadRegHideRegistry( _SoftwarePass + PRODUCT_TYPE_PASS_NO , LICENCE_KEY );
				if(regProduct != null)
				{
					bytesList.Add( (byte)81 ); //tag（Q)
					SetByteLength( regProduct , ref bytesList );
					foreach(var b in regProduct)
					{
						bytesList.Add( b );
					}
				}
			}
			GetMainLicenceInfo( isDradelin , MAIN_TYPE_NAME , ref bytesList );
			GetMainLicenceInfo( isDradelin , MAIN_TYPE_NAME2 , ref bytesList );
			return bytesList;
		}

		private void GetMainLicenceInfo(bool isDradelin , string typeName , ref List<byte> bytesList)
		{
			// Appends one record for typeName. Normal values are tagged 96 (0x60), and plus values
			// are tagged 128 (0x80). A missing value on either path is written as tag 96 with
			// length 0, so each block always holds two main entries.
			if(isDradelin)
			{
				//マルノコードレジストリプロダクト
				byte[] regProduct = ReadRegHideRegistry( _SoftwarePass + PRODUCT_TYPE_PASS_NO , typeName );
				if(regProduct != null)
				{
					bytesList.Add( (byte)96 ); //tag
					SetByteLength( regProduct , ref bytesList );
					foreach(var b in regProduct)
					{
						bytesList.Add( b );
					}
					return;
				}
				bytesList.Add( (byte)96 ); //tag
				bytesList.Add( (byte)0 ); //null
				return;
			}
			else
			{
				//レジストリプロダクトデイ
				byte[] regProductDay = ReadRegHideRegistry( _SoftwarePass + PRODUCT_TYPE_PASS_DAY , typeName );
				if(regProductDay != null)
				{
					bytesList.Add( (byte)128 ); //tag
					SetByteLength( regProductDay , ref bytesList );
					foreach(var b in regProductDay)
					{
						bytesList.Add( b );
					}
					return;
				}
				bytesList.Add( (byte)96 ); //tag
				bytesList.Add( (byte)0 ); //null
			}
		}

		private List<byte> GetOptionLicnceInfo(bool isDradelin)
		{
			// Reads the count from PASS_DAY, decodes it with the current _setupKey and emits that
			// many records. Tags start at 0x60 for normal and 0x80 for plus and rise by one per
			// option, so option 3 gets 0x62 or 0x82. A missing value still gets its tag, with
			// length 0. Nothing is emitted if the count is absent or not an integer.
			List<byte> bytesList = new List<byte>();
			//オプション数
			byte[] countByte = ReadRegHideRegistry( _SoftwarePass + PRODUCT_TYPE_PASS_DAY , OPTION_NUM_NAME );
			if(countByte != null)
			{
				int count = 0;
				if(int.TryParse( TdesConverter.Decode( _setupKey , Encoding.Unicode.GetString( countByte ) ) , out count ))
				{
					//指定オプションの分ループして取得
					byte tag = 0x60;
					byte tag2 = 0x80;
					for(int i = 1 ; i <= count ; i++)
					{
						if(isDradelin)
						{
							byte[] optionValue = ReadRegHideRegistry( _SoftwarePass + PRODUCT_TYPE_PASS_NO , OPTION_TYPE_NAME + i.ToString() );
							bytesList.Add( tag++ );
							if(optionValue != null)
							{
								SetByteLength( optionValue , ref bytesList );
								foreach(var b in optionValue)
								{
									bytesList.Add( b );
								}
							}
							else
							{
								bytesList.Add( (byte)0 );
							}

						}
						else
						{
							byte[] optionValue = ReadRegHideRegistry( _SoftwarePass + PRODUCT_TYPE_PASS_DAY , OPTION_TYPE_NAME + i.ToString() );
							bytesList.Add( tag2++ );
							if(optionValue != null)
							{
								SetByteLength( optionValue , ref bytesList );
								foreach(var b in optionValue)
								{
									bytesList.Add( b );
								}
							}
							else
							{
								bytesList.Add( (byte)0 );
							}
						}

					}
				}
			}
			return bytesList;
		}

		//文字通常アクセス版
		private byte[] ReadNormalRegistry(string pass , string name)
		{
			// Returns the UTF-16 bytes of HKLM\pass value name. A missing key, an empty string or
			// any exception yields null; a missing value also does, because ToString on the null
			// from GetValue throws into the empty catch.
			byte[] byteData = null;
			try
			{
				// 指定したキーを開く
				RegistryKey regKey = Registry.LocalMachine.OpenSubKey( pass );
				if(regKey != null)
				{
					//ここで「暗号化されて文字列化されたプロダクトキー」をゲット
					string productKey = regKey.GetValue( name ).ToString();
				if(!String.IsNullOrEmpty( productKey ))
					{
						byteData = Encoding.Unicode.GetBytes( productKey );
					}
					else
					{
						APLog.Print( "TRACE" , APLog.LogLevel.Debug , "ReadNormalRegistry() 値なし(通常)" );
					}
				}
			}
			catch
			{
			}
			return byteData;
		}
		//RegHideアクセス版
		private byte[] ReadRegHideRegistry(string pass , string name)
		{
			byte[] byteData = null;
			// For example, SOFTWARE\Wow6432Node\X\Y becomes X\Y before it reaches RegHideOpen.
			pass = pass.Replace( "SOFTWARE\\" , "" );
			pass = pass.Replace( "Wow6432Node\\" , "" );

			IntPtr handl = IntPtr.Zero;
			handl = LicenceKeyManage.RegHideOpen( pass ); // 指定したキーを開く
			if(handl != IntPtr.Zero)
			{
				APLog.Print( "TRACE" , APLog.LogLevel.Debug , "ReadRegHideRegistry()" );
				// RegHideQuery fills this StringBuilder; an empty result, like a zero handle,
				// makes the method return null.
				StringBuilder svalue = new StringBuilder( 128 ); // レジストリを格納する変数
				RegHideQuery( handl , name , svalue ); // RegHideリードを行う
				string productKey = svalue.ToString();
				if(!String.IsNullOrEmpty( productKey ))
				{
					byteData = Encoding.Unicode.GetBytes( productKey );
				}
			}
			return byteData;
		}

		// #NVR-00181
		// ライセンス情報バックアップの文字数調整バグ修正
		private int GetBytesData(byte[] readData , out int tag , out List<byte> data , int index=0)
		{
			// Reads one record at index: a tag byte, a length byte, then the data. A length byte
			// above 128 means the next (length - 128) bytes hold the real length in BitConverter
			// order; on a little-endian machine 0x81 0xC8 gives 200 and 0x82 0x2C 0x01 gives 300.
			// Returns the index of the last byte consumed, so callers add 1 to reach the next tag.
			// An index at or past the end yields tag 0 and empty data.
			if(index < readData.Length)
			{
			
				tag = readData[index];

				index++;
				int length = readData[index];
				//127以上の場合、長さ取得方法が異なるので、長さ取得方法の変更によるバグを修正
				if(length > 128){

					byte [] lengthArray = new byte[4];

					for(byte j=0;j<(byte)(length-128);j++){
						index++;
						lengthArray[j] = readData[index];
					}
					length = BitConverter.ToInt32(lengthArray,0);
				}

				data = new List<byte>(  );
				for(int i = 0 ; i < length ; i++)
				{
					index++;
					data.Add( readData[index] );
				}
			}
			else
			{
				tag = 0;
				data = new List<byte>();
			}
			return index;
		}
		// #NVR-00181
		// ライセンス情報バックアップの文字数調整バグ修正
		private void SetByteLength( byte[] bytes , ref List<byte> byteList)
		{
			// The length's BitConverter bytes are trimmed of high zero bytes, keeping at least
			// one. Up to 127 a single byte is written; above that a 0x80 + byte-count header comes
			// first. Examples: 5 gives 05, 200 gives 81 C8, 300 gives 82 2C 01. A length of 128 or
			// more always gets the header, so GetBytesData never reads a plain length byte as a
			// header.
			byte[] length = BitConverter.GetBytes( bytes.Length );

			int lengthCount = length.Length;
			while(lengthCount > 1 && length[lengthCount - 1] == 0)
			{
				lengthCount--;
			}

			List<byte> lengthList = new List<byte>();
			for(int i = 0 ; i < lengthCount ; i++)
			{
				lengthList.Add( length[i] );
			}
			// この部分で 127文字以上命令が動く処理を挿入
			if(bytes.Length > 127 ){
				byte header = (byte)( 0x80 + lengthList.Count); 
				byteList.Add( header ); 
			}

			foreach(var b in lengthList)
			{
				byteList.Add( b );
			}
		}

		private string GetStringRegistry( string keyName , string valueName )
		{
			var ret = string.Empty;
			try
			{
				// Any exception from the RegistryFolder lookup reaches the caller; the catch only
				// rethrows it.
				ret = RegistryFolder.Instance.GetKey( keyName ).GetStringValue( valueName );
			}
			catch(Exception)
			{
				throw;
			}
			return ret;
		}
	}
}

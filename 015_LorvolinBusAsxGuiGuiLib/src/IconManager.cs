/*
 * Maps device and camera descriptions to positions in shared Windows Forms image lists, and
 * switches those positions between a device's normal image and its X image. A single lazily
 * created instance, reached through Instance, owns seven ImageList objects that
 * InitializeComponent loads from the class resources; controls borrow them through the read-only
 * properties. The static methods never touch that instance: they turn an equipment id, a device
 * type string or a camera type code into an index of EquipmentImageList, turn an index back into a
 * type string, swap normal and X indices, and classify an index as normal or X. All of them are
 * correct only while the index constants below match the image order in the equipment list.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// アイコン用ImageList等を管理するクラス
    /// </summary>
    /// <remarks>
    /// このクラスはシングルトンに設計されています。
    /// 詳細は先頭にあるInstanceプロパティを参照してください。
    /// </remarks>
    public partial class IconManager : UserControl
    {
        #region 変数
        /// <summary>
        /// アイコンマネージャのインスタンス（静的変数）。
        /// </summary>
        /// <remarks>
        /// このフィールドを使用するには、必ずINSTANCEプロパティを使用してください。
        /// Instanceプロパティで初期化されていない場合は、nullとなるのでご注意ください。
        /// </remarks>
        private static IconManager _iconManager;

        /// <summary>
        /// 排他制御オブジェクト（静的変数）。
        /// </summary>
        private static Object _syncRoot = new Object();

        /// <summary>
        /// 機器アイコンタイプのキー
        /// </summary>
        public const string ICON_TYPE      = "IconType";
        #endregion 変数

        #region 定数
        //画像インデックス定数
        #region 機器ツリーの定数
        private const int HD300_IMAGE_INDEX = 0;
        /// <summary>
        /// Equipment tree indices come in pairs: the normal image sits at an even index and its X
        /// image directly after it, as HD300 at 0 with its X image at 1. Each value must equal the
        /// position of that image in imageListEquipmentTree as loaded from its resource stream, so
        /// inserting an image anywhere but at the end shifts every later constant. The methods
        /// below list every pair case by case instead of adding one to the index, so a new pair
        /// needs its own case in each switch.
        /// </summary>
        private const int HD300_X_IMAGE_INDEX = 1;
        private const int ND300_IMAGE_INDEX = 2;
        private const int ND300_X_IMAGE_INDEX = 3;
        private const int ND200_IMAGE_INDEX = 4;
        private const int ND200_X_IMAGE_INDEX = 5;
        /// <summary>
        /// The number in a camera constant's name does not follow image order: DOME_CAMERA_01_INDEX
        /// is 6, DOME_CAMERA_02_INDEX is 18 and DOME_CAMERA_05_INDEX is 24, so refer to the
        /// constant instead of counting positions.
        /// </summary>
        private const int DOME_CAMERA_01_INDEX = 6;
        private const int DOME_X_CAMERA_01_INDEX = 7;
        private const int BOX_CAMERA_01_INDEX = 8;
        private const int BOX_X_CAMERA_01_INDEX = 9;
        private const int NT304_IMAGE_INDEX = 10;
        /// <summary>
        /// NT304 uses 10 and 11; the device type search and all the state methods handle this pair,
        /// but SearchEquipmentImageIndex has no case for it and returns null.
        /// </summary>
        private const int NT304_X_IMAGE_INDEX = 11;
        private const int ND400_IMAGE_INDEX = 12;
        private const int ND400_X_IMAGE_INDEX = 13;
        private const int HD600_IMAGE_INDEX = 14;
        private const int HD600_X_IMAGE_INDEX = 15;
        private const int NV200_IMAGE_INDEX = 16;
        private const int NV200_X_IMAGE_INDEX = 17;
        private const int DOME_CAMERA_02_INDEX = 18;
        private const int DOME_X_CAMERA_02_INDEX = 19;
        private const int DOME_CAMERA_03_INDEX = 20;
        private const int DOME_X_CAMERA_03_INDEX = 21;
        private const int DOME_CAMERA_04_INDEX = 22;
        private const int DOME_X_CAMERA_04_INDEX = 23;
        private const int DOME_CAMERA_05_INDEX = 24;
        private const int DOME_X_CAMERA_05_INDEX = 25;
        private const int DOME_CAMERA_06_INDEX = 26;
        private const int DOME_X_CAMERA_06_INDEX = 27;
        private const int DOME_CAMERA_07_INDEX = 28;
        private const int DOME_X_CAMERA_07_INDEX = 29;
        private const int DOME_CAMERA_08_INDEX = 30;
        private const int DOME_X_CAMERA_08_INDEX = 31;
        private const int DOME_CAMERA_09_INDEX = 32;
        private const int DOME_X_CAMERA_09_INDEX = 33;
        private const int BOX_CAMERA_02_INDEX = 34;
        private const int BOX_X_CAMERA_02_INDEX = 35;
        private const int BOX_CAMERA_03_INDEX = 36;
        private const int BOX_X_CAMERA_03_INDEX = 37;
        /// <summary>
        /// GXD400 uses 38 and 39; like NT304 it is handled by the type search and state methods,
        /// while SearchEquipmentImageIndex gives null for both indices.
        /// </summary>
        private const int GXD400_IMAGE_INDEX = 38;
        private const int GXD400_X_IMAGE_INDEX = 39;
        private const int FISHEYE_CAMERA_01_INDEX = 40;
        private const int FISHEYE_X_CAMERA_01_INDEX = 41;
        private const int FISHEYE_CAMERA_02_INDEX = 42;
        private const int FISHEYE_X_CAMERA_02_INDEX = 43;
        private const int BOX_CAMERA_04_INDEX = 44;
        private const int BOX_X_CAMERA_04_INDEX = 45;
        private const int DOME_CAMERA_10_INDEX = 46;
        private const int DOME_X_CAMERA_10_INDEX = 47;
        private const int GXE100_IMAGE_INDEX = 48;
        private const int GXE100_X_IMAGE_INDEX = 49;
        /// <summary>
        /// The SANYODVR pair at 50 and 51 is reached from the device type string SANYODVR, and
        /// SearchEquipmentImageIndex maps both indices back to that string.
        /// </summary>
        private const int SANYODVR_IMAGE_INDEX = 50;
        private const int SANYODVR_X_IMAGE_INDEX = 51;
        private const int ASR500_IMAGE_INDEX = 52;
        private const int ASR500_X_IMAGE_INDEX = 53;
        private const int ASF900_IMAGE_INDEX = 54;
        private const int ASF900_X_IMAGE_INDEX = 55;
        private const int DOME_CAMERA_11_INDEX = 56;
        private const int DOME_X_CAMERA_11_INDEX = 57;
        private const int FISHEYE_CAMERA_03_INDEX = 58;
        private const int FISHEYE_X_CAMERA_03_INDEX = 59;
        /// <summary>
        /// The two hierarchy indices are public and appear in none of the switches below:
        /// ChangeIconOK and ChangeIconNG return them unchanged, SearchEquipmentImageIndex gives
        /// null for them and CheckIconStatus throws for them, so tree code that mixes folder and
        /// device nodes must not pass folder indices to CheckIconStatus.
        /// </summary>
        public const int HIERARCHY_CLOSED_ICON_INDEX = 60;
        public const int HIERARCHY_OPEN_ICON_INDEX = 61;

        /// <summary>
        /// VI_SERVER uses the pair 62 and 63 and is reached from the device type string VI.
        /// </summary>
        private const int VI_SERVER_IMAGE_INDEX = 62;
        private const int VI_SERVER_X_IMAGE_INDEX = 63;

        /// <summary>
        /// This camera pair, 64 and 65, is only reachable through camera type code 25 in
        /// SerchCameraIconType; no device type string maps to it.
        /// </summary>
        private const int AEROPTZ_CAMERA_INDEX = 64;
        private const int AEROPTZ_X_CAMERA_INDEX = 65;
        /// <summary>
        /// NX400, NX200, NX300 and the NX400 STB and ACT variants each have a separate pair between
        /// 66 and 75, so the device type string alone decides which of them a node shows.
        /// </summary>
        private const int NX400_IMAGE_INDEX = 66;
        private const int NX400_X_IMAGE_INDEX = 67;
        private const int NX200_IMAGE_INDEX = 68;
        private const int NX200_X_IMAGE_INDEX = 69;
        private const int NX300_IMAGE_INDEX = 70;
        private const int NX300_X_IMAGE_INDEX = 71;
        private const int NX400_STB_IMAGE_INDEX = 72;
        private const int NX400_STB_X_IMAGE_INDEX = 73;
        private const int NX400_ACT_IMAGE_INDEX = 74;
        private const int NX400_ACT_X_IMAGE_INDEX = 75;

        /// <summary>
        /// The multisensor camera has two pairs, FIX at 76 and 77 and PTZ at 78 and 79. The device
        /// type MultisensorCamera always maps to the FIX pair, while camera type codes 30 and 31
        /// choose between FIX and PTZ; the state methods keep each image within its own pair.
        /// </summary>
        private const int DOME_CAMERA_12_FIX_INDEX = 76;
        private const int DOME_X_CAMERA_12_FIX_INDEX = 77;
        private const int DOME_CAMERA_12_PTZ_INDEX = 78;
        private const int DOME_X_CAMERA_12_PTZ_INDEX = 79;

        /// <summary>
        /// GXD300 uses 80 and 81, reached from the device type string GXD300 and mapped back to it
        /// by SearchEquipmentImageIndex.
        /// </summary>
        private const int GXD300_IMAGE_INDEX = 80;
        private const int GXD300_X_IMAGE_INDEX = 81;

        /// <summary>
        /// NX100 uses 82 and 83; it appears in every switch below, so all methods treat it like the
        /// other NX devices.
        /// </summary>
        private const int NX100_IMAGE_INDEX = 82;
        private const int NX100_X_IMAGE_INDEX = 83;

        //NX300R
        private const int DOME_CAMERA_13_INDEX = 84; 
        /// <summary>
        /// 84 and 85 are the highest positions named by SetKeyName in InitializeComponent, so a
        /// pair added after this one would take 86 and 87 and needs matching images at those
        /// positions in the resource stream.
        /// </summary>
        private const int DOME_X_CAMERA_13_INDEX = 85;

        
        #endregion 機器ツリーの定数

        #region 機器種別用定数
        //機器種別
        public const string HD300         = "HD300";
        /// <summary>
        /// Device type strings are compared by the switch statements with ordinary case-sensitive
        /// string equality, so hd300, or HD300 with a trailing space, gives -1 from
        /// SerchEquipmentIconType. Most of these strings are also what SearchEquipmentImageIndex
        /// returns, which lets a caller go from an index to a type and back to the normal index of
        /// the same pair.
        /// </summary>
        public const string ND300         = "ND300";
        public const string ND200         = "ND200";
        public const string NT304         = "NT304";
        public const string ND400         = "ND400";
        public const string HD600         = "HD600";
        public const string NV200         = "NV200";
        public const string GXD400        = "GXD400";
        /// <summary>
        /// FishEyeCamera, Camera4K2K and MultisensorCamera have no device pair of their own; the
        /// type searches map them to camera images, 42, 8 and 76 respectively, and
        /// SearchEquipmentImageIndex returns none of these three strings.
        /// </summary>
        public const string FISHEYE_CAMERA = "FishEyeCamera";
        public const string CAMERA_4K2K = "Camera4K2K";
        public const string GXE100 = "GXE100";
        public const string SANYO_DVR = "SANYODVR";
        public const string ASR500 = "ASR500";
        public const string ASF900 = "ASF900";
        /// <summary>
        /// The stored type string for this device is the short value VI, which differs from the
        /// constant's name; equipment info must hold exactly VI for the match to succeed.
        /// </summary>
        public const string VI_SERVER = "VI";
        public const string NX400 = "NX400";
        public const string NX200 = "NX200";
        public const string NX300 = "NX300";
        public const string NX400_STB = "NX400STB";
        public const string NX400_ACT = "NX400ACT";
        public const string MULTISENSOR_CAMERA = "MultisensorCamera";

        public const string NX100 = "NX100";
        public const string GXD300 = "GXD300";

        #endregion 機器種別用定数

        #region カメラ種別用定数
        //カメラ種別
        private const int DOME_CAMERA_01 = 1;
        /// <summary>
        /// Camera type codes are unrelated to image positions and are not in name order:
        /// DOME_CAMERA_02 is 9 and maps to image 18, while DOME_CAMERA_05 is 6 and maps to image
        /// 24. Only codes that have a case in SerchCameraIconType produce an image; every other
        /// code gives -1.
        /// </summary>
        private const int DOME_CAMERA_02 = 9;
        private const int DOME_CAMERA_03 = 10;
        private const int DOME_CAMERA_04 = 11;
        private const int DOME_CAMERA_05 = 6;
        private const int DOME_CAMERA_06 = 8;
        private const int DOME_CAMERA_07 = 13;
        private const int DOME_CAMERA_08 = 12;
        private const int DOME_CAMERA_09 = 17;
        private const int DOME_CAMERA_10 = 18;
        private const int DOME_CAMERA_11 = 24;
        /// <summary>
        /// Code 25 maps to image 64, the only camera pair that no device type string reaches.
        /// </summary>
        private const int AEROPTZ_CAMERA = 25;
        private const int BOX_CAMERA_01 = 2;
        private const int BOX_CAMERA_02 = 4;
        private const int BOX_CAMERA_03 = 5;
        private const int BOX_CAMERA_04 = 19;
        /// <summary>
        /// The fish-eye codes are 20, 200 and 201; they are matched exactly like the rest, so 20
        /// gives image 40, 200 gives 42 and 201 gives 58.
        /// </summary>
        private const int FISHEYE_CAMERA_01 = 20;
        private const int FISHEYE_CAMERA_02 = 200;
        private const int FISHEYE_CAMERA_03 = 201;

        private const int NETWORK_MIC = 23;

        /// <summary>
        /// Codes 30 and 31 select the FIX image 76 and the PTZ image 78 of the multisensor camera;
        /// code 32 below selects 84.
        /// </summary>
        private const int DOME_CAMERA_12_FIX = 30;
        private const int DOME_CAMERA_12_PTZ = 31;

        private const int DOME_CAMERA_13 = 32;
        #endregion カメラ種別用定数

        #region グループ一覧用定数
        /// <summary>
        /// Group list indices are valid for both GroupImageList and GroupImageList4K, because both
        /// lists name the same fourteen layouts in the same order; a view can swap lists without
        /// changing the index it stores.
        /// </summary>
        public const int ONE_SCREEN_IMAGE_INDEX = 0;
        public const int FOUR_SCREEN_IMAGE_INDEX = 1;
        public const int NINE_SCREEN_IMAGE_INDEX = 2;
        public const int SIXTEEN_SCREEN_IMAGE_INDEX = 3;
        public const int TWENTYFIVE_SCREEN_IMAGE_INDEX = 4;
        public const int THRTYSIX_SCREEN_IMAGE_INDEX = 5;
        public const int FORTYNINE_SCREEN_IMAGE_INDEX = 6;
        public const int SIXTYFOUR_SCREEN_IMAGE_INDEX = 7;
        public const int SIX_SCREEN_IMAGE_INDEX = 8;
        public const int THREE_A_IMAGE_INDEX = 9;
        public const int THREE_B_IMAGE_INDEX = 10;
        public const int SEVEN_IMAGE_INDEX = 11;
        public const int TEN_IMAGE_INDEX = 12;
        public const int THIRTEEN_IMAGE_INDEX = 13;
        #endregion グループ一覧用定数

        #region アラート一覧用定数
        /// <summary>
        /// These two indices work for AlarmNoticeImageList, AlarmNoticeImageList4K and
        /// AlarmNoticeImageListReport, which each name a Play image at 0 and a Transparency image
        /// at 1.
        /// </summary>
        public const int REPLAY_IMAGE_INDEX = 0;
        public const int TRANSPARENT_IMAGE_INDEX = 1;
        #endregion アラート一覧用定数

        #region カメラ向き定数
        /// <summary>
        /// The direction values run from 0 to 7, one per side and diagonal; they are plain numbers
        /// and are not positions in any of the image lists here.
        /// </summary>
        public const int ICON_CAMERA_UP = 0;
        public const int ICON_CAMERA_DOWN = 1;
        public const int ICON_CAMERA_LEFT = 2;
        public const int ICON_CAMERA_RIGHT = 3;
        public const int ICON_CAMERA_UPPER_LEFT = 4;
        public const int ICON_CAMERA_UPPER_RIGHT = 5;
        public const int ICON_CAMERA_LOWER_LEFT = 6;
        public const int ICON_CAMERA_LOWER_RIGHT = 7;
        #endregion  カメラ向き定数
        #endregion 定数

        #region プロパティの定義変数
        #region Instance
        /// <summary>
        /// アイコンマネージャのインスタンスを取得します。
        /// </summary>
        /// <value>
        /// アイコンマネージャのインスタンス (read only)。
        /// </value>
        /// <remarks>
        /// このプロパティは排他制御されたシングルトンのプロパティです。
        /// 初期化されていない場合は初期化を行い、
        /// 排他ロック取得中に他のオブジェクトによる初期化が行われていないかを再度確認します。
        /// <code>
        /// IconManager manager = IconManager.Instance;
        /// </code>
        /// </remarks>
        public static IconManager Instance
        {
            // Double-checked locking: the getter creates the instance at most once even when
            // several threads arrive first at the same time, and skips the lock on every later
            // call.
            get
            {
                // Fast path without the lock; once the field is set, every call returns here
                // without waiting on _syncRoot.
                if (_iconManager == null)
                {
                    // Only one thread at a time can run the creation block; any other caller that
                    // saw null waits here.
                    lock (_syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance between the first check and acquiring the lock; without
                        // this a second IconManager with its own seven image lists could replace
                        // the first one some controls already hold.
                        if (_iconManager == null)
                        {
                            // The private constructor loads all seven image lists; this is the
                            // only place an IconManager is created.
                            _iconManager = new IconManager();
                        }
                    }
                }

                // Every caller receives the same object, so the ImageList instances returned by
                // the properties below are shared by all controls that use them.
                return _iconManager;
            }
        }
        #endregion Instance

        #region EquipmentImageList
        /// <summary>
        /// 機器アイコン用ImageListを取得します。
        /// </summary>
        /// <value>
        /// 機器アイコン用ImageListのインスタンス (read only)。
        /// </value>
        /// <remarks>
        /// このプロパティはインスタンス変数のプロパティです。
        /// <code>
        /// ImageList imageList = IconManager.Instance.EquipmentImageList;
        /// </code>
        /// </remarks>
        public ImageList EquipmentImageList
        {
            get
            {
                // Returns the one equipment tree list; every index produced by the static search
                // and change methods refers to a position in this list. Because the list is
                // shared, altering its images affects every control that displays it.
                return imageListEquipmentTree;
            }
        }
        #endregion EquipmentImageList

        #region AlarmNoticeImageList
        /// <summary>
        /// アラーム一覧用ImageListを取得します。
        /// </summary>
        /// <value>
        /// アラーム一覧用ImageListのインスタンス (read only)。
        /// </value>
        /// <remarks>
        /// このプロパティはインスタンス変数のプロパティです。
        /// <code>
        /// ImageList imageList = IconManager.Instance.AlarmNoticeImageList;
        /// </code>
        /// </remarks>
        public ImageList AlarmNoticeImageList
        {
            get
            {
                // Holds the Play image at REPLAY_IMAGE_INDEX and the Transparency image at
                // TRANSPARENT_IMAGE_INDEX.
                return imageListAlarmNotice;
            }
        }
        #endregion AlarmNoticeImageList

       
        #region AlarmNoticeImageList4K
        /// <summary>
        /// アラーム一覧(4k2k)用ImageListを取得します。
        /// </summary>
        /// <value>
        /// アラーム一覧(4k2k)用ImageListのインスタンス (read only)。
        /// </value>
        /// <remarks>
        /// このプロパティはインスタンス変数のプロパティです。
        /// <code>
        /// ImageList imageList = IconManager.Instance.AlarmNoticeImageList4K;
        /// </code>
        /// </remarks>
        public ImageList AlarmNoticeImageList4K
        {
            get
            {
                // The 4K alarm list uses the same two indices as AlarmNoticeImageList, so a caller
                // only swaps the list and keeps the index.
                return imageListAlarmNotice4K;
            }
        }
        #endregion AlarmNoticeImageList4K

        #region AlarmNoticeImageListReport
        /// <summary>
        /// レポートアラーム一覧用ImageListを取得します。
        /// </summary>
        /// <value>
        /// レポートアラーム一覧用ImageListのインスタンス (read only)。
        /// </value>
        /// <remarks>
        /// このプロパティはインスタンス変数のプロパティです。
        /// <code>
        /// ImageList imageList = IconManager.Instance.AlarmNoticeImageListReport;
        /// </code>
        /// </remarks>
        public ImageList AlarmNoticeImageListReport
        {
            get
            {
                // Names the same two keys as AlarmNoticeImageList but is a separate ImageList
                // object loaded from its own resource stream, so the two can hold different
                // pictures.
                return imageListAlarmNoticeReport;
            }
        }
        #endregion AlarmNoticeImageListReport

        #region GroupImageList
        /// <summary>
        /// グループ一覧用ImageListを取得します。
        /// </summary>
        /// <value>
        /// グループ一覧用ImageListのインスタンス (read only)。
        /// </value>
        /// <remarks>
        /// このプロパティはインスタンス変数のプロパティです。
        /// <code>
        /// ImageList imageList = IconManager.Instance.GroupImageList;
        /// </code>
        /// </remarks>
        public ImageList GroupImageList
        {
            get
            {
                // Indexed by the group list constants 0 to 13; the list names fourteen images.
                return imageListGroupList;
            }
        }
        #endregion GroupImageList

        #region GroupImageList4K
        /// <summary>
        /// グループ一覧(4k2k)用ImageListを取得します。
        /// </summary>
        /// <value>
        /// グループ一覧(4k2k)用ImageListのインスタンス (read only)。
        /// </value>
        /// <remarks>
        /// このプロパティはインスタンス変数のプロパティです。
        /// <code>
        /// ImageList imageList = IconManager.Instance.GroupImageList4K;
        /// </code>
        /// </remarks>
        public ImageList GroupImageList4K
        {
            get
            {
                // Uses the same indices as GroupImageList because its fourteen keys follow the
                // same order.
                return imageListGroupList4K;
            }
        }
        #endregion GroupImageList4K

        #region DecoderStateImageList
        /// <summary>
        /// デコーダー状態一覧用ImageListを取得します。
        /// </summary>
        /// <value>
        /// デコーダー状態一覧用ImageListのインスタンス (read only)。
        /// </value>
        /// <remarks>
        /// このプロパティはインスタンス変数のプロパティです。
        /// <code>
        /// ImageList imageList = IconManager.Instance.DecoderStateImageList;
        /// </code>
        /// </remarks>
        public ImageList DecoderStateImageList
        {
            get
            {
                // This list names a single image at index 0.
                return imageListDecoderState;
            }
        }
        #endregion DecoderStateImageList
        #endregion プロパティの定義変数


        #region コンストラクタ・デストラクタ
        /// <summary>
        /// プライベートコンストラクタ。
        /// </summary>
        /// <remarks>
        /// シングルトンパターンで実装されているため、プライベート宣言されています。
        /// </remarks>
        private IconManager()
        {
            // Loads all seven ImageList objects from the class resources and sets Fuchsia as the
            // transparent color in each; it runs once, when Instance first creates the object.
            InitializeComponent();
        }
        #endregion コンストラクタ・デストラクタ
        
        #region Publicメソッド
        /// <summary>
        /// カメラ機器アイコン検索
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>アイコンのインデックス</returns>
        public static int SerchEquipmentIconType( int equipmentId )
        {
            // 返却用インデックス値
            int iconIndex = -1;

            // 機器情報からアイコンタイプ取得
            string iconType = EquipmentManager.Instance.GetInfo(equipmentId, ICON_TYPE);

            // Gets the icon type string for equipmentId from EquipmentManager.Instance.GetInfo
            // with the ICON_TYPE key and maps it with the same cases as the string overload. Every
            // case yields a normal image, never an X image, so a caller that needs the X state
            // passes the result through ChangeIconNG. A type with no case, or a null string,
            // leaves the result at -1; for example an id whose type is NX300 gives 70.
            switch (iconType)
            {
                // Each case below assigns the even, normal half of a pair; the odd X half is never
                // returned by this method.
                case HD300:             // 機器アイコンHD300
                    iconIndex = HD300_IMAGE_INDEX;
                    break;

                case ND300:             // 機器アイコンND300
                    iconIndex = ND300_IMAGE_INDEX;
                    break;

                case ND200:             // 機器アイコンND200
                    iconIndex = ND200_IMAGE_INDEX;
                    break;

                case NT304:             // 機器アイコンNT304
                    iconIndex = NT304_IMAGE_INDEX;
                    break;

                case ND400:             // 機器アイコンND400
                    iconIndex = ND400_IMAGE_INDEX;
                    break;

                case HD600:             // 機器アイコンHD600
                    iconIndex = HD600_IMAGE_INDEX;
                    break;

                case NV200:             // 機器アイコンNV200
                    iconIndex = NV200_IMAGE_INDEX;
                    break;

                case GXD400:            // 機器アイコンGXD400
                    iconIndex = GXD400_IMAGE_INDEX;
                    break;

                // FishEyeCamera uses the second fish-eye image, 42, not the first at 40.
                case FISHEYE_CAMERA:    // 機器アイコンFISHEYE_CAMERA
                    iconIndex = FISHEYE_CAMERA_02_INDEX;
                    break;

                // Camera4K2K reuses the first box camera image at 8, the same image camera type
                // code 2 gives in SerchCameraIconType.
                case CAMERA_4K2K:       // 機器アイコンCAMERA_4K2K
                    iconIndex = BOX_CAMERA_01_INDEX;
                    break;

                case GXE100:            // 機器アイコンGXE100
                    iconIndex = GXE100_IMAGE_INDEX;
                    break;

                case SANYO_DVR:         // 機器アイコンSANYO_DVR
                    iconIndex = SANYODVR_IMAGE_INDEX;
                    break;

                case ASR500:        // 機器アイコンASR500
                    iconIndex = ASR500_IMAGE_INDEX;
                    break;

                case ASF900:        // 機器アイコンASF900
                    iconIndex = ASF900_IMAGE_INDEX;
                    break;

                case VI_SERVER:   // 機器アイコンVI_SERVER
                    iconIndex = VI_SERVER_IMAGE_INDEX;
                    break;

             
                case NX400:             // 機器アイコンNX400
                    iconIndex = NX400_IMAGE_INDEX;
                    break;

                case NX200:             // 機器アイコンNX200
                    iconIndex = NX200_IMAGE_INDEX;
                    break;

                case NX300:             // 機器アイコンNX300
                    iconIndex = NX300_IMAGE_INDEX;
                    break;

                case NX100:             // 機器アイコンNX100
                    iconIndex = NX100_IMAGE_INDEX;
                    break;

                case NX400_STB:             // 機器アイコンNX400_STB
                    iconIndex = NX400_STB_IMAGE_INDEX;
                    break;

                case NX400_ACT:             // 機器アイコンNX400_ACT
                    iconIndex = NX400_ACT_IMAGE_INDEX;
                    break;

                // A multisensor device always starts on the FIX image 76; the PTZ image at 78 is
                // only reachable through camera type code 31 in SerchCameraIconType.
                case MULTISENSOR_CAMERA: // 機器アイコンマルチセンサーカメラ
                    iconIndex = DOME_CAMERA_12_FIX_INDEX;
                    break;
                case GXD300:            // 機器アイコンGXD300
                    iconIndex = GXD300_IMAGE_INDEX;
                    break;
            }

            // -1 is not a valid ImageList index and CheckIconStatus throws for it, so callers must
            // test for it before using the result.
            return iconIndex;
        }
        
        /// <summary>
        /// カメラ機器アイコン検索
        /// </summary>
        /// <param name="iconType">アイコンタイプ</param>
        /// <returns>アイコンのインデックス</returns>
        public static int SerchEquipmentIconType(string iconType)
        {
            // 返却用インデックス値
            int iconIndex = -1;

            // Same 23 cases as the equipment id overload, for callers that already hold the type
            // string; for example NX100 gives 82 and VI gives 62.
            switch (iconType)
            {
                case HD300:             // 機器アイコンHD300
                    iconIndex = HD300_IMAGE_INDEX;
                    break;

                case ND300:             // 機器アイコンND300
                    iconIndex = ND300_IMAGE_INDEX;
                    break;

                case ND200:             // 機器アイコンND200
                    iconIndex = ND200_IMAGE_INDEX;
                    break;

                case NT304:             // 機器アイコンNT304
                    iconIndex = NT304_IMAGE_INDEX;
                    break;

                case ND400:             // 機器アイコンND400
                    iconIndex = ND400_IMAGE_INDEX;
                    break;

                case HD600:             // 機器アイコンHD600
                    iconIndex = HD600_IMAGE_INDEX;
                    break;

                case NV200:             // 機器アイコンNV200
                    iconIndex = NV200_IMAGE_INDEX;
                    break;

                case GXD400:            // 機器アイコンGXD400
                    iconIndex = GXD400_IMAGE_INDEX;
                    break;

                case FISHEYE_CAMERA:    // 機器アイコンFISHEYE_CAMERA
                    iconIndex = FISHEYE_CAMERA_02_INDEX;
                    break;

                case CAMERA_4K2K:       // 機器アイコンCAMERA_4K2K
                    iconIndex = BOX_CAMERA_01_INDEX;
                    break;

                case GXE100:            // 機器アイコンGXE100
                    iconIndex = GXE100_IMAGE_INDEX;
                    break;

                case SANYO_DVR:         // 機器アイコンSANYO_DVR
                    iconIndex = SANYODVR_IMAGE_INDEX;
                    break;

                case ASR500:        // 機器アイコンASR500
                    iconIndex = ASR500_IMAGE_INDEX;
                    break;

                case ASF900:        // 機器アイコンASF900
                    iconIndex = ASF900_IMAGE_INDEX;
                    break;

                case VI_SERVER:     // 機器アイコンVI_SERVER
                    iconIndex = VI_SERVER_IMAGE_INDEX;
                    break;
                
                case NX400:             // 機器アイコンNX400
                    iconIndex = NX400_IMAGE_INDEX;
                    break;

                case NX200:             // 機器アイコンNX200
                    iconIndex = NX200_IMAGE_INDEX;
                    break;

                case NX300:             // 機器アイコンNX300
                    iconIndex = NX300_IMAGE_INDEX;
                    break;

                case NX100:             // 機器アイコンNX100
                    iconIndex = NX100_IMAGE_INDEX;
                    break;

                case NX400_STB:             // 機器アイコンNX400_STB
                    iconIndex = NX400_STB_IMAGE_INDEX;
                    break;

                case NX400_ACT:             // 機器アイコンNX400_ACT
                    iconIndex = NX400_ACT_IMAGE_INDEX;
                    break;

                case MULTISENSOR_CAMERA:        // 機器アイコンマルチセンサー
                    iconIndex = DOME_CAMERA_12_FIX_INDEX;
                    break;

                case GXD300:            // 機器アイコンGXD300
                    iconIndex = GXD300_IMAGE_INDEX;
                    break;
            }

            // -1 when iconType is null or matches none of the cases.
            return iconIndex;
        }

        /// <summary>
        /// 機器アイコン画像番号検索
        /// </summary>
        /// <param name="imageIndex">検索機種情報番号</param>
        /// <returns>見つかった機種情報番号。見つからない場合はnull</returns>
        /// <remarks>
        ///     <para> 機器のアイコンからアイコンタイプを取得</para>
        /// </remarks>
        public static string SearchEquipmentImageIndex(int imageIndex)
        {
            // Null stays the result for any index without a case below, such as camera images, the
            // hierarchy images and the NT304, GXD400 and GXE100 pairs, so callers must handle
            // null.
            string equipmentType = null;
            // Both the normal and X index of a pair map to the same type string, so the result
            // does not depend on the device's state; for example 70 and 71 both give NX300.
            switch (imageIndex)
            {
                case HD300_IMAGE_INDEX:
                case HD300_X_IMAGE_INDEX:
                    equipmentType = HD300;
                    break;

                case ND300_IMAGE_INDEX:
                case ND300_X_IMAGE_INDEX:
                    equipmentType = ND300;
                    break;

                case ND200_IMAGE_INDEX:
                case ND200_X_IMAGE_INDEX:
                    equipmentType = ND200;
                    break;

                case ND400_IMAGE_INDEX:
                case ND400_X_IMAGE_INDEX:
                    equipmentType = ND400;
                    break;

                case HD600_IMAGE_INDEX:
                case HD600_X_IMAGE_INDEX:
                    equipmentType = HD600;
                    break;

                case NV200_IMAGE_INDEX:
                case NV200_X_IMAGE_INDEX:
                    equipmentType = NV200;
                    break;

                case SANYODVR_IMAGE_INDEX:
                case SANYODVR_X_IMAGE_INDEX:
                    equipmentType = SANYO_DVR;
                    break;

                case ASR500_IMAGE_INDEX:
                case ASR500_X_IMAGE_INDEX:
                    equipmentType = ASR500;
                    break;

                case ASF900_IMAGE_INDEX:
                case ASF900_X_IMAGE_INDEX:
                    equipmentType = ASF900;
                    break;

                case VI_SERVER_IMAGE_INDEX:
                case VI_SERVER_X_IMAGE_INDEX:
                    equipmentType = VI_SERVER;
                    break;
     
                case NX400_IMAGE_INDEX:
                case NX400_X_IMAGE_INDEX:
                    equipmentType = NX400;
                    break;

                case NX200_IMAGE_INDEX:
                case NX200_X_IMAGE_INDEX:
                    equipmentType = NX200;
                    break;

                case NX300_IMAGE_INDEX:
                case NX300_X_IMAGE_INDEX:
                    equipmentType = NX300;
                    break;

                case NX100_IMAGE_INDEX:
                case NX100_X_IMAGE_INDEX:
                    equipmentType = NX100;
                    break;

                case NX400_STB_IMAGE_INDEX:
                case NX400_STB_X_IMAGE_INDEX:
                    equipmentType = NX400_STB;
                    break;

                case NX400_ACT_IMAGE_INDEX:
                case NX400_ACT_X_IMAGE_INDEX:
                    equipmentType = NX400_ACT;
                    break;
                case GXD300_IMAGE_INDEX:
                case GXD300_X_IMAGE_INDEX:
                    equipmentType = GXD300;
                    break;
            }
            // A non-null result can be passed to the string overload of SerchEquipmentIconType to
            // recover the normal index of the same pair: 71 gives NX300, which gives 70.
            return equipmentType;
        }

        /// <summary>
        /// カメラアイコン検索
        /// </summary>
        /// <param name="panTiltType">カメラ種別</param>
        /// <returns>アイコンのインデックス。見つからない場合は-1</returns>
        public static int SerchCameraIconType(int panTiltType)
        {
            // 返却用インデックス値
            int iconIndex;

            // Maps a camera type code to its normal camera image; the code values are the camera
            // type constants, not image positions, so code 2 gives BOX_CAMERA_01_INDEX, which is
            // 8.
            switch (panTiltType)
            {
                // Code 1 gives image 6; codes 9, 10 and 11 below give 18, 20 and 22.
                case DOME_CAMERA_01:            // カメラアイコンDome01
                    iconIndex = DOME_CAMERA_01_INDEX;
                    break;

                case DOME_CAMERA_02:            // カメラアイコンDome02
                    iconIndex = DOME_CAMERA_02_INDEX;
                    break;

                case DOME_CAMERA_03:            // カメラアイコンDome03
                    iconIndex = DOME_CAMERA_03_INDEX;
                    break;

                case DOME_CAMERA_04:            // カメラアイコンDome04
                    iconIndex = DOME_CAMERA_04_INDEX;
                    break;

                case DOME_CAMERA_05:             // カメラアイコンDome05
                    iconIndex = DOME_CAMERA_05_INDEX;
                    break;

                case DOME_CAMERA_06:            // カメラアイコンDome06
                    iconIndex = DOME_CAMERA_06_INDEX;
                    break;

                case DOME_CAMERA_07:            // カメラアイコンDome07
                    iconIndex = DOME_CAMERA_07_INDEX;
                    break;

                case DOME_CAMERA_08:            // カメラアイコンDome08
                    iconIndex = DOME_CAMERA_08_INDEX;
                    break;

                case DOME_CAMERA_09:            // カメラアイコンDome09
                    iconIndex = DOME_CAMERA_09_INDEX;
                    break;

                // The box camera codes 2, 4, 5 and 19 give images 8, 34, 36 and 44.
                case BOX_CAMERA_01:             // カメラアイコンBOX01
                    iconIndex = BOX_CAMERA_01_INDEX;
                    break;

                case BOX_CAMERA_02:             // カメラアイコンBOX02
                    iconIndex = BOX_CAMERA_02_INDEX;
                    break;

                case BOX_CAMERA_03:             // カメラアイコンBOX03
                    iconIndex = BOX_CAMERA_03_INDEX;
                    break;

                case DOME_CAMERA_10:            // カメラアイコンDome10
                    iconIndex = DOME_CAMERA_10_INDEX;
                    break;

                case DOME_CAMERA_11:            // カメラアイコンDome11
                    iconIndex = DOME_CAMERA_11_INDEX;
                    break;

                case BOX_CAMERA_04:             // カメラアイコンBOX04
                    iconIndex = BOX_CAMERA_04_INDEX;
                    break;

                case FISHEYE_CAMERA_01:         // カメラアイコンFishEye_Camera_01
                    iconIndex = FISHEYE_CAMERA_01_INDEX;
                    break;

                // Code 200 selects image 42, the same image FishEyeCamera devices get from the
                // device type search.
                case FISHEYE_CAMERA_02:         // カメラアイコンFishEye_Camera_02
                    iconIndex = FISHEYE_CAMERA_02_INDEX;
                    break;

                case FISHEYE_CAMERA_03:         // カメラアイコンFishEye_Camera_03
                    iconIndex = FISHEYE_CAMERA_03_INDEX;
                    break;

                // Code 25 gives 64; its X image is 65.
                case AEROPTZ_CAMERA:            // カメラアイコン aeroPTZ
                    iconIndex = AEROPTZ_CAMERA_INDEX;
                    break;
                // The two multisensor codes keep separate images, 76 for 30 and 78 for 31, so the
                // X state later chosen by ChangeIconNG stays within the right pair.
                case DOME_CAMERA_12_FIX:            // カメラアイコンDome12
                    iconIndex = DOME_CAMERA_12_FIX_INDEX;
                    break;
                case DOME_CAMERA_12_PTZ:            // カメラアイコンDome12
                    iconIndex = DOME_CAMERA_12_PTZ_INDEX;
                    break;

                case DOME_CAMERA_13:            // カメラアイコンDome13
                    iconIndex = DOME_CAMERA_13_INDEX;
                    break;
                // Any other code, including 0 and negative values, gives -1, which ChangeIconNG
                // returns unchanged and CheckIconStatus rejects with an exception.
                default:                        // 取得エラー時
                    iconIndex = -1;
                    break;
            }

            // The result is always a normal camera image or -1; it never starts a camera in the X
            // state.
            return iconIndex;
        }

        /// <summary>
        /// アイコン画像変更（オン）
        /// </summary>
        /// <param name="ngImageIndex">OFF時画像番号</param>
        /// <returns>OK時画像番号</returns>
        public static int ChangeIconOK( int ngImageIndex )
        {
            // 返却用インデックス値
            int iconIndex;

            // Turns an X image index into its normal partner, the reverse of ChangeIconNG. Each of
            // the 42 X indices has its own case; for example ND400_X_IMAGE_INDEX, 13, gives 12 and
            // AEROPTZ_X_CAMERA_INDEX, 65, gives 64. Because normal indices come back unchanged,
            // calling it twice gives the same result as once.
            switch (ngImageIndex)
            {
                // HD300(異常状態)
                case HD300_X_IMAGE_INDEX:        
                    // Each case maps an odd index to the even index just before it, here 1 to 0.
                    iconIndex = HD300_IMAGE_INDEX;
                    break;

                // ND300(異常状態)
                case ND300_X_IMAGE_INDEX:        
                    iconIndex = ND300_IMAGE_INDEX;
                    break;

                // ND200(異常状態)
                case ND200_X_IMAGE_INDEX:        
                    iconIndex = ND200_IMAGE_INDEX;
                    break;

                // ND400(異常状態)
                case ND400_X_IMAGE_INDEX:        
                    iconIndex = ND400_IMAGE_INDEX;
                    break;
                // HD600(異常状態)
                case HD600_X_IMAGE_INDEX:        
                    iconIndex = HD600_IMAGE_INDEX;
                    break;
                // NV200(異常状態)
                case NV200_X_IMAGE_INDEX:        
                    iconIndex = NV200_IMAGE_INDEX;
                    break;
                // NT304(異常状態)
                case NT304_X_IMAGE_INDEX:       
                    iconIndex = NT304_IMAGE_INDEX;
                    break;
                // GXD400(異常状態)
                case GXD400_X_IMAGE_INDEX:        
                    iconIndex = GXD400_IMAGE_INDEX;
                    break;
                // Dome01(異常状態)
                case DOME_X_CAMERA_01_INDEX:        
                    iconIndex = DOME_CAMERA_01_INDEX;
                    break;
                // Dome02(異常状態)
                case DOME_X_CAMERA_02_INDEX:        
                    iconIndex = DOME_CAMERA_02_INDEX;
                    break;
                // Dome03(異常状態)	
                case DOME_X_CAMERA_03_INDEX:        
                    iconIndex = DOME_CAMERA_03_INDEX;
                    break;
                // Dome04(異常状態)
                case DOME_X_CAMERA_04_INDEX:      
                    iconIndex = DOME_CAMERA_04_INDEX;
                    break;
                // Dome05(異常状態)
                case DOME_X_CAMERA_05_INDEX:        
                    iconIndex = DOME_CAMERA_05_INDEX;
                    break;
                // Dome06(異常状態)
                case DOME_X_CAMERA_06_INDEX:        
                    iconIndex = DOME_CAMERA_06_INDEX;
                    break;
                // Dome07(異常状態)
                case DOME_X_CAMERA_07_INDEX:       
                    iconIndex = DOME_CAMERA_07_INDEX;
                    break;
                // Dome08(異常状態)
                case DOME_X_CAMERA_08_INDEX:       
                    iconIndex = DOME_CAMERA_08_INDEX;
                    break;
                // Dome09(異常状態)
                case DOME_X_CAMERA_09_INDEX:        
                    iconIndex = DOME_CAMERA_09_INDEX;
                    break;

                // Dome10(異常状態)
                case DOME_X_CAMERA_10_INDEX:        
                    iconIndex = DOME_CAMERA_10_INDEX;
                    break;

                // Dome11(異常状態)
                case DOME_X_CAMERA_11_INDEX:        
                    iconIndex = DOME_CAMERA_11_INDEX;
                    break;
                // The multisensor FIX and PTZ X images return to their own normal images, 76 and
                // 78, so a FIX image stays FIX and a PTZ image stays PTZ.
                case DOME_X_CAMERA_12_FIX_INDEX:        
                    iconIndex = DOME_CAMERA_12_FIX_INDEX;
                    break;
                case DOME_X_CAMERA_12_PTZ_INDEX:        
                    iconIndex = DOME_CAMERA_12_PTZ_INDEX;
                    break;
                case DOME_X_CAMERA_13_INDEX:        
                    iconIndex = DOME_CAMERA_13_INDEX;
                    break;

                // Dome(4K2K)(異常状態)
                case BOX_X_CAMERA_01_INDEX:       
                    // The box camera X images 9, 35, 37 and 45 return to 8, 34, 36 and 44.
                    iconIndex = BOX_CAMERA_01_INDEX;
                    break;
                // Dome(4K2K)02(異常状態)
                case BOX_X_CAMERA_02_INDEX: 
                    iconIndex = BOX_CAMERA_02_INDEX;
                    break;
                // Dome(4K2K)03(異常状態)
                case BOX_X_CAMERA_03_INDEX:  
                    iconIndex = BOX_CAMERA_03_INDEX;
                    break;
                // Dome(4K2K)04(異常状態)
                case BOX_X_CAMERA_04_INDEX:  
                    iconIndex = BOX_CAMERA_04_INDEX;
                    break;

                // FishEye01(異常状態)
                case FISHEYE_X_CAMERA_01_INDEX:     
                    iconIndex = FISHEYE_CAMERA_01_INDEX;
                    break;

                // FishEye02(異常状態)
                case FISHEYE_X_CAMERA_02_INDEX:     
                    iconIndex = FISHEYE_CAMERA_02_INDEX;
                    break;

                // FishEye03(異常状態)
                case FISHEYE_X_CAMERA_03_INDEX:    
                    iconIndex = FISHEYE_CAMERA_03_INDEX;
                    break;

                //GXE100(異常状態)
                case GXE100_X_IMAGE_INDEX:
                    iconIndex = GXE100_IMAGE_INDEX;
                    break;

                // SANYODVR(異常状態)
                case SANYODVR_X_IMAGE_INDEX:
                    iconIndex = SANYODVR_IMAGE_INDEX;
                    break;

                // ASR500(異常状態)
                case ASR500_X_IMAGE_INDEX:
                    iconIndex = ASR500_IMAGE_INDEX;
                    break;

                // ASF900(異常時)
                case ASF900_X_IMAGE_INDEX:
                    iconIndex = ASF900_IMAGE_INDEX;
                    break;

                // VIServer(異常時)
                case VI_SERVER_X_IMAGE_INDEX:
                    iconIndex = VI_SERVER_IMAGE_INDEX;
                    break;

                // AEROPTZ(異常状態)
                case AEROPTZ_X_CAMERA_INDEX:
                    iconIndex = AEROPTZ_CAMERA_INDEX;
                    break;

                // NX400(異常状態)
                case NX400_X_IMAGE_INDEX:
                    iconIndex = NX400_IMAGE_INDEX;
                    break;

                // NX200(異常状態)
                case NX200_X_IMAGE_INDEX:
                    iconIndex = NX200_IMAGE_INDEX;
                    break;

                // NX300(異常状態)
                case NX300_X_IMAGE_INDEX:
                    iconIndex = NX300_IMAGE_INDEX;
                    break;

                // NX100(異常状態)
                case NX100_X_IMAGE_INDEX:
                    iconIndex = NX100_IMAGE_INDEX;
                    break;

                // NX400_STB(異常状態)
                case NX400_STB_X_IMAGE_INDEX:
                    iconIndex = NX400_STB_IMAGE_INDEX;
                    break;

                // NX400_ACT(異常状態)
                case NX400_ACT_X_IMAGE_INDEX:
                    iconIndex = NX400_ACT_IMAGE_INDEX;
                    break;

                // GXD300(異常状態)
                case GXD300_X_IMAGE_INDEX:
                    iconIndex = GXD300_IMAGE_INDEX;
                    break;

                // ND300(正常状態)
                case ND300_IMAGE_INDEX:     	// ND300(正常状態)
                // Listing normal indices here only documents them; they share the default branch,
                // and normal indices not listed, such as HD300 at 0, end there too with the same
                // result.
                case NT304_IMAGE_INDEX:         // NT304(正常状態)
                case GXD400_IMAGE_INDEX:        // GXD400(正常状態)
                case GXE100_IMAGE_INDEX:
                case DOME_CAMERA_01_INDEX:		// Dome01(正常状態)
                case BOX_CAMERA_01_INDEX:		// Dome(4K2K)01(正常状態)
                case FISHEYE_CAMERA_02_INDEX:	// FishEyeCamera_02(正常状態)
                case SANYODVR_IMAGE_INDEX:		// SanyoDVR(正常状態)
                case ASR500_IMAGE_INDEX:        // ASR500(正常状態)
                case ASF900_IMAGE_INDEX:        // ASF900(正常状態)
                case VI_SERVER_IMAGE_INDEX:        // VI_SERVER(正常状態)
                case AEROPTZ_CAMERA_INDEX:      // AEROPTZ(正常状態)

                case NX400_IMAGE_INDEX:     	// NX400(正常状態)
                case NX200_IMAGE_INDEX:     	// NX200(正常状態)
                case NX300_IMAGE_INDEX:     	// NX300(正常状態)
                case NX100_IMAGE_INDEX:     	// NX100(正常状態)
                case NX400_STB_IMAGE_INDEX:     // NX400_STB(正常状態)
                case NX400_ACT_IMAGE_INDEX:     // NX400_ACT(正常状態)
                case GXD300_IMAGE_INDEX:    	// GXD300(正常状態)
                case DOME_CAMERA_12_FIX_INDEX:  // マルチセンサーカメラ(正常状態)
                case DOME_CAMERA_12_PTZ_INDEX:  // マルチセンサーカメラ(正常状態)
                case DOME_CAMERA_13_INDEX:      // カメラアイコンDome13(正常状態)
                // Normal indices, listed or not, and unknown values such as -1 or the hierarchy
                // indices fall through to here and come back unchanged, so a caller may pass any
                // index without checking its state first.
                default:
                    iconIndex = ngImageIndex;   // 取得エラー時
                    break;
            }

            // Whenever the input belonged to a pair, the result is the normal member of that pair.
            return iconIndex;
        }

        /// <summary>
        /// アイコン画像変更（オフ）
        /// </summary>
        /// <param name="okImageIndex">ON時画像番号</param>
        /// <returns>OFF時画像番号</returns>
        public static int ChangeIconNG(int okImageIndex )
        {
            // 返却用インデックス値
            int iconIndex;

            // Turns a normal image index into its X partner, the mirror of ChangeIconOK. Each of
            // the 42 normal indices has its own case; for example NX300_IMAGE_INDEX, 70, gives 71
            // and DOME_CAMERA_05_INDEX, 24, gives 25.
            switch (okImageIndex)
            {
                // HD300 公開
                case HD300_IMAGE_INDEX:
                    // Each case maps an even index to the odd index right after it, here 0 to 1.
                    iconIndex = HD300_X_IMAGE_INDEX;
                    break;

                // ND300 公開
                case ND300_IMAGE_INDEX:
                    iconIndex = ND300_X_IMAGE_INDEX;
                    break;

                // ND200 公開
                case ND200_IMAGE_INDEX:
                    iconIndex = ND200_X_IMAGE_INDEX;
                    break;

                // ND400 公開
                case ND400_IMAGE_INDEX:
                    iconIndex = ND400_X_IMAGE_INDEX;
                    break;
                // HD600 公開
                case HD600_IMAGE_INDEX: 
                    iconIndex = HD600_X_IMAGE_INDEX;       
                    break;
                // NV200 公開
                case NV200_IMAGE_INDEX: 
                    iconIndex = NV200_X_IMAGE_INDEX;        
                    break;

                // NT304 公開
                case NT304_IMAGE_INDEX: 
                    iconIndex = NT304_X_IMAGE_INDEX;        
                    break;

                // GXD400 公開
                case GXD400_IMAGE_INDEX:
                    iconIndex = GXD400_X_IMAGE_INDEX;        
                    break;

                // Dome01 公開
                case DOME_CAMERA_01_INDEX:
                    iconIndex = DOME_X_CAMERA_01_INDEX;        
                    break;

                // Dome02 公開
                case DOME_CAMERA_02_INDEX:
                    iconIndex = DOME_X_CAMERA_02_INDEX;        
                    break;

                // Dome03 公開
                case DOME_CAMERA_03_INDEX:
                    iconIndex = DOME_X_CAMERA_03_INDEX;        
                    break;

                // Dome04 公開
                case DOME_CAMERA_04_INDEX:
                    iconIndex = DOME_X_CAMERA_04_INDEX;        
                    break;

                // Dome05 公開
                case DOME_CAMERA_05_INDEX:
                    iconIndex = DOME_X_CAMERA_05_INDEX;        
                    break;

                // Dome06 公開
                case DOME_CAMERA_06_INDEX:
                    iconIndex = DOME_X_CAMERA_06_INDEX;        
                    break;

                // Dome07 公開
                case DOME_CAMERA_07_INDEX:
                    iconIndex = DOME_X_CAMERA_07_INDEX;        
                    break;

                // Dome08 公開
                case DOME_CAMERA_08_INDEX:
                    iconIndex = DOME_X_CAMERA_08_INDEX;        
                    break;

                // Dome09 公開
                case DOME_CAMERA_09_INDEX:
                    iconIndex = DOME_X_CAMERA_09_INDEX;        
                    break;

                // Dome10 公開
                case DOME_CAMERA_10_INDEX:
                    iconIndex = DOME_X_CAMERA_10_INDEX;        
                    break;

                // Dome11 公開
                case DOME_CAMERA_11_INDEX:
                    iconIndex = DOME_X_CAMERA_11_INDEX;        
                    break;

                // The two multisensor images and Dome13 keep their own X partners, 77, 79 and 85.
                case DOME_CAMERA_12_FIX_INDEX:
                    iconIndex = DOME_X_CAMERA_12_FIX_INDEX;
                    break;
                case DOME_CAMERA_12_PTZ_INDEX:
                    iconIndex = DOME_X_CAMERA_12_PTZ_INDEX;        
                    break;
                case DOME_CAMERA_13_INDEX:
                    iconIndex = DOME_X_CAMERA_13_INDEX;        
                    break;

                // Dome(4K2K)01 公開
                case BOX_CAMERA_01_INDEX:
                    iconIndex = BOX_X_CAMERA_01_INDEX;        
                    break;

                // Dome(4K2K)02 公開
                case BOX_CAMERA_02_INDEX:
                    iconIndex = BOX_X_CAMERA_02_INDEX;        
                    break;

                // Dome(4K2K)03 公開
                case BOX_CAMERA_03_INDEX:
                    iconIndex = BOX_X_CAMERA_03_INDEX;        
                    break;

                // Dome(4K2K)04 公開
                case BOX_CAMERA_04_INDEX:
                    iconIndex = BOX_X_CAMERA_04_INDEX;        
                    break;

                // FishEye01 公開
                case FISHEYE_CAMERA_01_INDEX:
                    iconIndex = FISHEYE_X_CAMERA_01_INDEX;        
                    break;

                // FishEye02 公開
                case FISHEYE_CAMERA_02_INDEX:
                    iconIndex = FISHEYE_X_CAMERA_02_INDEX;        
                    break;

                // FishEye03 公開
                case FISHEYE_CAMERA_03_INDEX:
                    iconIndex = FISHEYE_X_CAMERA_03_INDEX;        
                    break;

                //GXE100
                case GXE100_IMAGE_INDEX:
                    iconIndex = GXE100_X_IMAGE_INDEX;
                    break;

                // SANYODVR
                case SANYODVR_IMAGE_INDEX:
                    iconIndex = SANYODVR_X_IMAGE_INDEX;
                    break;

                // ASR500
                case ASR500_IMAGE_INDEX:
                    iconIndex = ASR500_X_IMAGE_INDEX;
                    break;

                // ASF900
                case ASF900_IMAGE_INDEX:
                    iconIndex = ASF900_X_IMAGE_INDEX;
                    break;

                // VIServer
                case VI_SERVER_IMAGE_INDEX:
                    iconIndex = VI_SERVER_X_IMAGE_INDEX;
                    break;

                // AEROPTZ
                case AEROPTZ_CAMERA_INDEX:
                    iconIndex = AEROPTZ_X_CAMERA_INDEX;
                    break;

                // NX400
                case NX400_IMAGE_INDEX:
                    iconIndex = NX400_X_IMAGE_INDEX;
                    break;

                // NX200
                case NX200_IMAGE_INDEX:
                    iconIndex = NX200_X_IMAGE_INDEX;
                    break;

                // NX300
                case NX300_IMAGE_INDEX:
                    iconIndex = NX300_X_IMAGE_INDEX;
                    break;

                // NX100
                case NX100_IMAGE_INDEX:
                    iconIndex = NX100_X_IMAGE_INDEX;
                    break;

                // NX400_STB
                case NX400_STB_IMAGE_INDEX:
                    iconIndex = NX400_STB_X_IMAGE_INDEX;
                    break;

                // NX400_ACT
                case NX400_ACT_IMAGE_INDEX:
                    iconIndex = NX400_ACT_X_IMAGE_INDEX;
                    break;

                // GXD300
                case GXD300_IMAGE_INDEX:
                    iconIndex = GXD300_X_IMAGE_INDEX;
                    break;

                // ND300(異常状態)
                case ND300_X_IMAGE_INDEX:		// ND300(異常状態)
                // Listing X indices here only documents them; they and every unlisted value share
                // the default branch.
                case ND200_X_IMAGE_INDEX:		// ND200(異常状態)
                case ND400_X_IMAGE_INDEX:		// ND400(異常状態)
                case HD600_X_IMAGE_INDEX:		// HD600(異常状態)
                case NV200_X_IMAGE_INDEX:		// NV200(異常状態)
                case NT304_X_IMAGE_INDEX:       // NT304(異常状態)
                case GXD400_X_IMAGE_INDEX:      // GXD400(異常状態)
                case DOME_X_CAMERA_01_INDEX:	// Dome01(異常状態)
                case DOME_X_CAMERA_02_INDEX:	// Dome02(異常状態)	
                case DOME_X_CAMERA_03_INDEX:	// Dome03(異常状態)
                case DOME_X_CAMERA_04_INDEX:    // Dome04(異常状態)
                case DOME_X_CAMERA_05_INDEX:	// Dome05(異常状態)
                case DOME_X_CAMERA_06_INDEX:	// Dome06(異常状態)
                case DOME_X_CAMERA_07_INDEX:	// Dome07(異常状態)
                case DOME_X_CAMERA_08_INDEX:	// Dome08(異常状態)
                case DOME_X_CAMERA_09_INDEX:	// Dome09(異常状態)
                case DOME_X_CAMERA_10_INDEX:	// Dome10(異常状態)
                case DOME_X_CAMERA_11_INDEX:	// Dome11(異常状態)
                case DOME_X_CAMERA_12_FIX_INDEX:// マルチセンサーカメラ(異常状態)
                case DOME_X_CAMERA_12_PTZ_INDEX:// マルチセンサーカメラ(異常状態)
                case DOME_X_CAMERA_13_INDEX:	// カメラアイコンDome13(異常状態)
                case BOX_X_CAMERA_01_INDEX:		// Dome(4K2K)01(異常状態)
                case BOX_X_CAMERA_02_INDEX:		// Dome(4K2K)02(異常状態)		
                case BOX_X_CAMERA_03_INDEX:		// Dome(4K2K)03(異常状態)		
                case BOX_X_CAMERA_04_INDEX:		// Dome(4K2K)04(異常状態)
                case FISHEYE_X_CAMERA_01_INDEX:	// FishEye01(異常状態)	
                case FISHEYE_X_CAMERA_02_INDEX:	// FishEye02(異常状態)
                case FISHEYE_X_CAMERA_03_INDEX:	// FishEye03(異常状態)
                case GXE100_X_IMAGE_INDEX:      // GXE100(異常状態)
                case SANYODVR_X_IMAGE_INDEX:    //SanyoDVR(異常状態)
                case ASR500_X_IMAGE_INDEX:      // ASR500(異常状態)
                case ASF900_X_IMAGE_INDEX:      // ASF900(異常状態)
                case VI_SERVER_X_IMAGE_INDEX:   // VI_SERVER(異常状態)
                case AEROPTZ_X_CAMERA_INDEX:    // AEROPTZ(異常状態)
                case NX400_X_IMAGE_INDEX:     	// NX400(異常状態)
                case NX200_X_IMAGE_INDEX:     	// NX200(異常状態)
                case NX300_X_IMAGE_INDEX:     	// NX300(異常状態)
                case NX100_X_IMAGE_INDEX:     	// NX100(異常状態)
                case NX400_STB_X_IMAGE_INDEX:   // NX400_STB(異常状態)
                case NX400_ACT_X_IMAGE_INDEX:   // NX400_ACT(異常状態)
                case GXD300_X_IMAGE_INDEX:    	// GXD300(異常状態)
                // X indices and anything unknown come back unchanged, so applying the method to an
                // image already in the X state leaves it there, and -1 stays -1.
                default:
                    iconIndex = okImageIndex;   // 取得エラー時
                    break;
            }

            // Passing the result to ChangeIconOK restores the original index for every member of a
            // pair.
            return iconIndex;
        }

        /// <summary>
        /// 機器アイコン状態を確認する。
        /// </summary>
        /// <param name="imageIndex">指定画像番号</param>
        /// <returns>判定結果
        /// true:正常 false:異常</returns>
        public static bool CheckIconStatus(int imageIndex)
        {
            // Classifies an equipment list index: the 42 normal indices give true and the 42 X
            // indices give false.
            bool result;
            // Within 0 to 85 only the hierarchy indices 60 and 61 reach the default; -1 from a
            // failed search and any value above 85 reach it too.
            switch (imageIndex)
            {
                // 正常の場合
                case HD300_IMAGE_INDEX:
                case ND300_IMAGE_INDEX:
                case ND200_IMAGE_INDEX:
                case ND400_IMAGE_INDEX:
                case HD600_IMAGE_INDEX:
                case NV200_IMAGE_INDEX:
                case NT304_IMAGE_INDEX:
                case GXD400_IMAGE_INDEX:
                // The dome indices are listed out of numeric order; the order of case labels does
                // not affect the result.
                case DOME_CAMERA_05_INDEX:
                case DOME_CAMERA_02_INDEX:
                case DOME_CAMERA_03_INDEX:
                case DOME_CAMERA_04_INDEX:
                case DOME_CAMERA_01_INDEX:
                case DOME_CAMERA_06_INDEX:
                case DOME_CAMERA_07_INDEX:
                case DOME_CAMERA_08_INDEX:
                case DOME_CAMERA_09_INDEX:
                case DOME_CAMERA_10_INDEX:
                case DOME_CAMERA_11_INDEX:
                case DOME_CAMERA_12_FIX_INDEX:
                case DOME_CAMERA_12_PTZ_INDEX:
                case DOME_CAMERA_13_INDEX:
                case BOX_CAMERA_01_INDEX:
                case BOX_CAMERA_02_INDEX:
                case BOX_CAMERA_03_INDEX:
                case BOX_CAMERA_04_INDEX:
                case FISHEYE_CAMERA_01_INDEX:
                case FISHEYE_CAMERA_02_INDEX:
                case FISHEYE_CAMERA_03_INDEX:
                case GXE100_IMAGE_INDEX:
                case SANYODVR_IMAGE_INDEX:
                case ASR500_IMAGE_INDEX:
                case ASF900_IMAGE_INDEX:
                case VI_SERVER_IMAGE_INDEX:
                case AEROPTZ_CAMERA_INDEX:
                case NX400_IMAGE_INDEX:
                case NX200_IMAGE_INDEX:
                case NX300_IMAGE_INDEX:
                case NX100_IMAGE_INDEX:
                case NX400_STB_IMAGE_INDEX:
                case NX400_ACT_IMAGE_INDEX:
                case GXD300_IMAGE_INDEX:
                    // Even indices of a pair land here, for example 0, 38 or 84.
                    result = true;
                    break;

                // 異常の場合
                case HD300_X_IMAGE_INDEX:
                case ND300_X_IMAGE_INDEX:
                case ND200_X_IMAGE_INDEX: 
                case ND400_X_IMAGE_INDEX: 
                case HD600_X_IMAGE_INDEX: 
                case NV200_X_IMAGE_INDEX: 
                case NT304_X_IMAGE_INDEX: 
                case GXD400_X_IMAGE_INDEX:
                case DOME_X_CAMERA_01_INDEX:
                case DOME_X_CAMERA_02_INDEX:
                case DOME_X_CAMERA_03_INDEX:
                case DOME_X_CAMERA_04_INDEX:
                case DOME_X_CAMERA_05_INDEX:
                case DOME_X_CAMERA_06_INDEX:
                case DOME_X_CAMERA_07_INDEX:
                case DOME_X_CAMERA_08_INDEX:
                case DOME_X_CAMERA_09_INDEX:
                case DOME_X_CAMERA_10_INDEX:
                case DOME_X_CAMERA_11_INDEX:
                case DOME_X_CAMERA_12_FIX_INDEX:
                case DOME_X_CAMERA_12_PTZ_INDEX:
                case DOME_X_CAMERA_13_INDEX:
                case BOX_X_CAMERA_01_INDEX:
                case BOX_X_CAMERA_02_INDEX:
                case BOX_X_CAMERA_03_INDEX:
                case BOX_X_CAMERA_04_INDEX:
                case FISHEYE_X_CAMERA_01_INDEX:
                case FISHEYE_X_CAMERA_02_INDEX:
                case FISHEYE_X_CAMERA_03_INDEX:
                case GXE100_X_IMAGE_INDEX:
                case SANYODVR_X_IMAGE_INDEX:
                case ASR500_X_IMAGE_INDEX:
                case ASF900_X_IMAGE_INDEX:
                case VI_SERVER_X_IMAGE_INDEX:
                case AEROPTZ_X_CAMERA_INDEX:
                case NX400_X_IMAGE_INDEX:
                case NX200_X_IMAGE_INDEX:
                case NX300_X_IMAGE_INDEX:
                case NX100_X_IMAGE_INDEX:
                case NX400_STB_X_IMAGE_INDEX:
                case NX400_ACT_X_IMAGE_INDEX:
                case GXD300_X_IMAGE_INDEX:
                    // Odd indices of a pair land here, for example 1, 39 or 85; ChangeIconOK gives
                    // the matching normal image.
                    result = false;
                    break;

                // 上記以外の場合は例外とする。
                default:
                    // Throws a plain System.Exception rather than returning a value, so callers
                    // holding an index they did not get from these methods need a try/catch or
                    // must first make sure it belongs to a pair.
                    throw new Exception("CheckIconStatus アイコンエラー");
            }
            // Reached only for the 84 pair indices; every other value has already thrown.
            return result;
        }
        #endregion Publicメソッド

    }
}

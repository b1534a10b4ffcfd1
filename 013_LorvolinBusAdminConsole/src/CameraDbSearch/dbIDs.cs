/*
 * Gathers the numeric ids and names used for database rows and fields: model ids and model
 * classes, settings item ids, attribute and choice codes, image attribute strings and CGI category
 * ids. The class holds only constants and nested types and cannot be created, so every use is a
 * static reference such as dbIDs.ItemID.IResolution. Many enums leave gaps or start above 0, and
 * an int cast to them is not checked, so a value read from the database may map to no named
 * member.
 */
namespace Lorvolin.Bus.AdminConsole.CameraDbSearch
{
    /// <summary>
    /// ＤＢ側テーブル、フィールドのキー参照名定義
    /// </summary>
    public class dbIDs
    {
        /// <summary>
        /// A private constructor stops code outside the class from creating instances, leaving only
        /// the constants and nested types for use.
        /// </summary>
        private dbIDs()
        {
        }

        //==================================//
        //    モデル情報                    //
        //==================================//
        public const int idModelUnknown = 59999;
        /// <summary>
        /// idModelUnknown and the two ids here are plain ints, not ModelId members; each equals a
        /// ModelId base plus 9999 (20000, 50000, 100000), but nothing here derives one from the
        /// other, so changing a base leaves them as they are.
        /// </summary>
        public const int idModelRecUnknown = 29999;
        public const int idModelSwitchAll = 109999;

        /// 共通パターンのモデルID（t_models の汎用行：機種ごとの版が合わないときの読み替え先）
        public enum ModelId
        {
            eMdlId_Recorder         = 20000,    ///< レコーダー共通
            eMdlId_Encoder          = 30000,    ///< エンコーダ共通
            eMdlId_Camera           = 50000,    ///< カメラ共通
            eMdlId_PoeSwitch_SS     = 100000    ///< PoEスイッチ
        }

        /// DB上の対応可否（t_models.supported）
        public enum ModelSupported
        {
            /// <summary>
            /// Matches a stored supported flag of 0 or 1; any other stored value has no name.
            /// </summary>
            eModelSupported_Non     = 0,        ///< 非対応
            eModelSupported_Sup     = 1         ///< 対応
        }

        /// 対象モデル
        public enum ModelCode
        {
            /// <summary>
            /// Values 1 to 10 are device and object classes and 100 to 102 are states; a loop from
            /// 0 to the highest member would pass 89 unnamed values, 11 to 99.
            /// </summary>
            eModelCode_Unknown      = 0,        ///< 未設定
            eModelCode_ASM          = 1,        ///< ASMサーバー
            eModelCode_RECORDER     = 2,        ///< レコーダー
            eModelCode_ENCODER      = 3,        ///< エンコーダ
            eModelCode_DECODER      = 4,        ///< デコーダ
            eModelCode_CAMERA       = 5,        ///< カメラ
            eModelCode_MICROPHONE   = 6,        ///< マイク
            eModelCode_USER         = 7,        ///< ユーザ
            eModelCode_GROUP        = 8,        ///< グループ
            eModelCode_SEQUENCE     = 9,        ///< シーケンス
            eModelCode_SWITCH       = 10,       ///< スイッチ

            eModelCode_SYSTEM       = 100,      ///< システム
            eModelCode_NOTCONNECT   = 101,      ///< 未接続
            eModelCode_NOSUPPORT    = 102       ///< 未対応機種
        }


        /// モデル特徴
        public enum ModelAttrib
        {
            /// <summary>
            /// Members 101 and 102 are 1 and 2 plus 100, and 103 and 104 repeat the pair for
            /// unsupported versions; nothing here converts between the supported and unsupported
            /// forms.
            /// </summary>
            eModelAttrib_Unknown            = 0,        ///< 未設定
            eModelAttrib_Normal             = 1,        ///< 通常
            eModelAttrib_OmniDirection      = 2,        ///< 全周囲(対応未定)

            eModelAttrib_NoSupNormal        = 101,      ///< 未対応機種(通常)
            eModelAttrib_NoSupOmniDir       = 102,      ///< 未対応機種(全周囲(対応未定))
            eModelAttrib_NoSupVersionNormal     = 103,  ///< 未対応バージョン機種(通常)
            eModelAttrib_NoSupVersionOmniDir    = 104   ///< 未対応バージョン機種(全周囲(対応未定))
        }


        /// カメラ種別   ///#

        public enum ModelCamType
        {
            /// <summary>
            /// 0 is the unused default that MdlSrchInfo starts with; 1 and 2 are the two camera
            /// types.
            /// </summary>
            eCamType_Dummy      = 0,            ///< (未使用)
            eCamType_iPRO       = 1,            ///< iPROカメラ
            eCamType_BB         = 2             ///< ネットワークカメラ
        }


        /// StramMode   //2014.02.26

        public enum StreamMode
        {
            /// <summary>
            /// Only 0 and 4 are named; the values 1 to 3 between them have no member.
            /// </summary>
            StMode_None         = 0,
            StMode_Stream       = 4
        }

        //==================================//
        //    データアイテム情報            //
        //==================================//

        /// データ種類
        public enum DataKind
        {
            /// <summary>
            /// eDataKind_Quality and eDataKind_Framerate are second names for 1 and 2, so a switch
            /// cannot list both names of one value, and converting 1 to text may give either name.
            /// </summary>
            eDataKind_Dummy     =   0,
            eDataKind_QUALITY   =   1,

            eDataKind_FRAMERATE =   2,

            eDataKind_Quality   = eDataKind_QUALITY,
            eDataKind_Framerate = eDataKind_FRAMERATE,
        }


        //==================================//
        //    データアイテム情報            //
        //==================================//
        public enum Stream
        {
            /// <summary>
            /// Stream numbers start MJPEG at 0 while CompressMode has MJPEG at 1, so eStream_MJPEG
            /// and eCompressMode_MJPEG differ and one enum cannot be cast to the other.
            /// </summary>
            eStream_MJPEG = 0, //MJPEG
            eStream_H264_1 = 1, //H.264(1)
            eStream_H264_2 = 2  //H.264(2)
        }
        public enum ItemID
        {
            /// <summary>
            /// Item ids have large gaps, for example 16 then 21; an int cast into a gap is kept but
            /// has no name.
            /// </summary>
            Dummy = 0,
            /// DB定義XLSデータ「1_common_機器検索条件設定(未対応デバイス除く)」(オフセット：3)
            MachineIPAdr                = 4,    ///< IPアドレス
            MachineModel                = 5,    ///< モデル
            MachineMacAdr               = 6,    ///< MacAdr
            MachineHttp                 = 11,   ///< Httpポート
            MachineUser                 = 12,   ///< ユーザ名
            MachinePassword             = 13,   ///< パスワード
            MachineVersion              = 14,   ///< バージョン

            BasicCameraTitle            = 16,   ///< カメラタイトル
            BasicCameraDisplay          = 21,   ///< カメラ表示
            BasicCameraID               = 22,   ///< カメラID
            BasicDisplayPlace           = 27,   ///< 表示場所
            BasicLanguageSelect         = 28,   ///< 言語設定

            H264TransmissionPriority1   = 58,   ///< H.264(1)転送優先モード
            H264Burst1                  = 60,   ///< H.264(1)バーストラインレート
            H264ControlTime1            = 61,   ///< H.264(1)ビットレート制御時間
            H264Bandwidth1              = 62,   ///< H.264(1)転送速度
            H264RefreshCycle1           = 65,   ///< H.264(1)リフレッシュ挿入周期

            H264TransmissionPriority2   = 88,   ///< H.264(2)転送優先モード
            H264Burst2                  = 90,   ///< H.264(2)バーストラインレート
            H264ControlTime2            = 91,   ///< H.264(2)ビットレート制御時間

            ImageSD_WDR                 = 136,  ///< SD/WDR
            ImageAdaptiveBlackStretch   = 138,  ///< アダプティブブラックストレッチ
            ImageBackLightCompensation  = 139,  ///< バックライト補正
            ImageLightControlMode       = 140,  ///< 採光モード
            ImageAutoSlowShutter        = 142,  ///< オートスローシャッター
            ImageDayNight               = 143,  ///< デイトナイト

            NoticeAlarm                 = 158,  ///< ビートアラーム通知
            NoticeAddr1                 = 161,  ///< 通知先アドレス1
            NoticeAlarm1                = 162,  ///< ビートアラーム通知1

            TimeDisplayFormat           = 243,  ///< 表示形式
            NTPTimeAdjustment           = 248,  ///< NTP時刻合わせ
            NTPServerAddressSetting     = 249,  ///< NTPサーバーアドレス設定
            NTPServerAddress            = 250,  ///< NTPサーバーアドレス
            NTPPort                     = 251,  ///< NTPポート
            NTPTimeAdjustmentInterval   = 252,  ///< NTP時刻合わせインターバル
            NTPTimeZone                 = 253,  ///< タイムゾーン

            MachineFtp                  = 264,  ///< FTPポート
            ICompressType               = 265,  ///< 圧縮モード
            IResolution                 = 266,  ///< 解像度
            IFramerate                  = 267,  ///< フレームレート
            IQuality                    = 268,  ///< 画質

            IInstallation               = 269,  ///< 取付け設定
            IPanTilt                    = 270,  ///< 360°パンチルト
            ILampDisp                   = 271,  ///< 状態ﾗﾝﾌﾟ制御
            IVMDAlarm                   = 272,  ///< VMD
            IVMDLevel                   = 273,  ///< VMD感度

            IMicLevel                   = 274,  ///< 入力レベル
            IResolutionMJPEG            = 275,  ///< MJPEG解像度
            IFramerateMJPEG             = 276,  ///< MJPEGフレームレート
            IQualityMJPEG               = 277,  ///< MJPEG画質

            IVMDULx1                    = 278,
            IVMDULy1                    = 279,
            IVMDBRx1                    = 280,
            IVMDBRy1                    = 281,

            // Audio
            IAudioRec                   = 282,  ///< オーディオ記録
            IMicCameraIP                = 283   ///< マイク付カメラIPアドレス
        }

        /// アイテムID（t_item_kind.id_item）：ItemID の別名で呼ばれるもの
        public enum ItemId
        {
            /// <summary>
            /// eItemID_COMPRESS_TYPE and ItemID.ICompressType both equal 265, but they belong to
            /// different enum types and compare only after a cast to int.
            /// </summary>
            eItemID_COMPRESS_TYPE   = ItemID.ICompressType     ///< 圧縮モード
        }

        /// 選択項目属性（ItemData.Attrib と比べる値）
        public static class Attribute
        {
            /// <summary>
            /// An int copy of eItemAttrib_Select (0), so it compares with ItemData.Attrib, an int,
            /// without a cast.
            /// </summary>
            public const int eAttribute_SEL  = (int)ItemAttrib.eItemAttrib_Select;     ///< セレクタ項目
        }

        public enum ItemAttrib
        {
            /// <summary>
            /// ResultSetdata starts its Attrib at eItemAttrib_Select, the 0 member.
            /// </summary>
            eItemAttrib_Select      = 0,        /// セレクタ項目
            eItemAttrib_NumInput    = 1,        /// 数値入力項目
            eItemAttrib_TextInput   = 2,        /// 文字列入力項目
            eItemAttrib_IPAddress   = 3,        /// IPアドレス
            eItemAttrib_MACAddress  = 4         /// MACアドレス
        }


        /// <summary>
        /// Held as strings; C# string equality is case-sensitive, and "4ST" is a prefix of "4ST1"
        /// to "4ST4", so a prefix test for IMGATTRIB_4ST also matches those four.
        /// </summary>
        public const string IMGATTRIB_PA   = "PA";
        public const string IMGATTRIB_DP   = "DP";
        public const string IMGATTRIB_FE   = "FE";
        public const string IMGATTRIB_4PTZ = "4PTZ";
        public const string IMGATTRIB_1PTZ = "1PTZ";
        public const string IMGATTRIB_4ST  = "4ST";
        public const string IMGATTRIB_4ST1 = "4ST1";
        public const string IMGATTRIB_4ST2 = "4ST2";
        public const string IMGATTRIB_4ST3 = "4ST3";
        public const string IMGATTRIB_4ST4 = "4ST4";



        /// アスペクト比
        public enum ResolAspect
        {
            /// <summary>
            /// Values 0, 1, 4 and 16 are not consecutive, so the members cannot be walked by adding
            /// 1.
            /// </summary>
            eResolAspect_Dummy  =  0,       ///< 未設定
            eResolAspect_1_1    =  1,       ///< 1:1
            eResolAspect_4_3    =  4,       ///< 4:3
            eResolAspect_16_9   = 16        ///< 16:9
        }

        /// 圧縮モード
        public enum CompressMode
        {
            /// <summary>
            /// 0 is unused; MJPEG here is 1, not the 0 it has in Stream.
            /// </summary>
            eCompressMode_Dummy     = 0,        ///< (未使用)
            eCompressMode_MJPEG     = 1,        ///< MJPEG圧縮
            eCompressMode_H264      = 2         ///< H.264圧縮
        }


        /// アイテム種別
        public enum ItemKindH264TransPri
        {
            /// <summary>
            /// 0 is unused and 1 to 5 are the five transfer priority modes.
            /// </summary>
            eItemKindTransPri_Dummy     = 0,        ///< (未使用)
            eItemKindTransPri_BitRate   = 1,        ///< ビットレート転送優先
            eItemKindTransPri_VBR       = 2,        ///< VBR転送優先
            eItemKindTransPri_FrameRate = 3,        ///< フレームレート転送優先
            eItemKindTransPri_BestEffort= 4,        ///< ベストエフォート転送優先
            eItemKindTransPri_AVBR      = 5         ///< AVBR転送優先
        }


        /// アイテム種別
        public enum ItemKindOnOff
        {
            /// <summary>
            /// Off is 1 and On is 2, not 0 and 1, so a boolean cannot be cast straight in: true as
            /// 1 would read as Off.
            /// </summary>
            eItemKind_Dummy = 0,                    ///< (未使用)
            eItemKind_Off = 1,                      ///< OFF
            eItemKind_On = 2                        ///< ON
        }


        /// アイテム種別
        public enum ItemKindH264Burst
        {
            /// <summary>
            /// Levels rise with the value, 1 low to 3 high, with 0 unused.
            /// </summary>
            eItemKindBurst_Dummy    = 0,            ///< (未使用)
            eItemKindBurst_LOW      = 1,            ///< 低
            eItemKindBurst_MIDDLE   = 2,            ///< 中
            eItemKindBurst_HIGH     = 3             ///< 高
        }


        /// タイムゾーン項目
        public enum TzField
        {
            eTzFld_Dummy    = 0,
            eTzFld_Camera   = 1,
            eTzFld_ND400    = 2,
            eTzFld_NV300    = 3
        }


        //==================================//
        // 参照ワード                       //
        //==================================//

        /// カテゴリー
        public enum CgiCateId
        {
            /// <summary>
            /// Category ids skip 1 to 2, 9 to 10, 15 to 16, 18 to 21 and 23, so only the listed
            /// numbers have names.
            /// </summary>
            iCate_Dummy                 = 0,        ///< (未使用)
            iCate_set_basic             = 3,        ///< BASIC
            iCate_change_langtxt        = 4,        ///< CHANGE LANGTEXT
            iCate_set_imgmode           = 5,        ///< SET IMGMODE
            iCate_set_jpeg              = 6,        ///< SET JPEG
            iCate_set_h264              = 7,        ///< SET H264
            iCate_set_h264_2            = 8,        ///< SET H264_2
            iCate_set_stream            = 11,       ///< SET STREAM
            iCate_jpeg_alarm            = 12,       ///< JPEG ALARM
            iCate_pana_alm              = 13,       ///< SET PANA ALM
            iCate_reg_addr              = 14,       ///< SET REG ADDR
            iCate_time                  = 17,       ///< SET TIME SET
            iCate_image_adjust          = 22,       ///< SET IMAGE ADJUST
            iCate_setdata               = 24,       ///< SET SETDATA
            iCate_set_vmdarea           = 25,       ///< SET VMDAREA
            iCate_set_camfunc           = 26,       ///< SET CAMFUNC
            iCate_set_audio             = 27,
            iCate_set_cam_reg           = 28,       ///< SET CAM REG
            iCate_set_vmdarea_ch2       = 29,       ///< SET VMDAREA Ch2  //201110
            iCate_set_vmdarea_ch3       = 30,       ///< SET VMDAREA Ch3
            iCate_set_vmdarea_ch4       = 31        ///< SET VMDAREA Ch4

        }
    }
}

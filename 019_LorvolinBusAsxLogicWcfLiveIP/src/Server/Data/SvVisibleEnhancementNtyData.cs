/*
 * Payload of IServer.SvVisibleEnhancementNty: one flat object shared by the six operations chosen
 * with EnhancementType. It holds the mode and setting flags, a mask rectangle given as start and
 * end ratios, the text display flag with its position and font size, and parameter sets for snow
 * noise removal, DTCC and frame synthesis. Each of those sets has an int use flag that counts as
 * on when nonzero, and ImageInfo holds the selection mode. Fields the sender leaves unset arrive
 * as false or 0.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 見やすさ向上要求データ
    /// </summary>
    [DataContract]
    public class SvVisibleEnhancementNtyData : BaseData
    {
        /// <summary>
        /// Members are sent by name, so a renamed member no longer matches on the other end of the
        /// call.
        /// </summary>
        public enum EnhancementType
        {
            AX_WINMSG_NTY_SHINEMODE,
            AX_WINMSG_NTY_CLEAR,
            AX_WINMSG_NTY_MASC_AREA,
            AX_WINMSG_NTY_MASC_CLEAR,
            AX_WINMSG_NTY_REVERSE_TEXT,
            AX_WINMSG_NTY_CAMERATEXT
        }

        /// <summary>
        /// Same parameters as IServer.SvVisibleEnhancementNty: the operation type first, then the
        /// whole settings object.
        /// </summary>
        public delegate void DelegateSvVisibleEnhancementNtyEvent(EnhancementType type, SvVisibleEnhancementNtyData data);

        /// <summary>見やすさ向上モード</summary>
        [DataMember]
        public bool settingMode;
        /// <summary>設定有無</summary>
        [DataMember]
        public bool setting;
        /// <summary>マスクエリア開始X</summary>
        [DataMember]
        public int startRatioX;
        /// <summary>マスクエリア開始Y</summary>
        [DataMember]
        public int startRatioY;
        /// <summary>マスクエリア終了X</summary>
        [DataMember]
        public int endRatioX;
        /// <summary>マスクエリア終了Y</summary>
        [DataMember]
        public int endRatioY;
        /// <summary>テキスト表示</summary>
        [DataMember]
        public bool textDisp;
        /// <summary>テキスト位置</summary>
        [DataMember]
        public int pos;
        /// <summary>文字サイズ</summary>
        [DataMember]
        public int fontSize;
        /// <summary>雪ノイズ除去 使用 (0以外:使用)</summary>
        [DataMember]
        public int snowIsUse;
        /// <summary>雪ノイズ除去 モード</summary>
        [DataMember]
        public int snowIsMode;
        /// <summary>雪ノイズ除去 レベル</summary>
        [DataMember]
        public int snowIsLevel;
        /// <summary>DTCC 使用 (0以外:使用)</summary>
        [DataMember]
        public int dtccIsUse;
        /// <summary>DTCC モード</summary>
        [DataMember]
        public int dtccMode;
        /// <summary>DTCC レベル</summary>
        [DataMember]
        public int dtccLevel;
        /// <summary>DTCC 明るさ</summary>
        [DataMember]
        public int dtccBrightness;
        /// <summary>DTCC 色レベル</summary>
        [DataMember]
        public int dtccColorLevel;
        /// <summary>DTCC サイズ</summary>
        [DataMember]
        public int dtccSize;
        /// <summary>フレーム合成 使用 (0以外:使用)</summary>
        [DataMember]
        public int frmsynIsUse;
        /// <summary>フレーム合成 タイプ</summary>
        [DataMember]
        public int frmsynType;
        /// <summary>フレーム合成 精度</summary>
        [DataMember]
        public int frmsynPrecision;
        /// <summary>フレーム合成 範囲</summary>
        [DataMember]
        public int frmsynRange;
        /// <summary>フレーム合成 検出モード</summary>
        [DataMember]
        public int frmsynDetectMode;
        /// <summary>フレーム合成 検出レベル</summary>
        [DataMember]
        public int frmsynDetectLevel;
        /// <summary>フレーム合成 ノイズレベル</summary>
        [DataMember]
        public int frmsynNoiseLevel;
        /// <summary>見やすさ向上選択モード</summary>
        [DataMember]
        public int ImageInfo;
    }
}

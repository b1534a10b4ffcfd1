/*
 * Keeps the in-memory camera model catalogue (model rows, selection-combo entries and groups) and
 * answers lookups against it by model ID, by combo position plus option and compression, and by
 * display name. Each lookup is a linear FirstOrDefault scan, so the first matching entry wins and
 * a miss yields null or 0 rather than an exception. It also turns the catalogue's text columns
 * into bit masks for compression modes and option IDs, and turns masks back into display words.
 * The lists start empty, so every search returns null or 0 until a caller fills them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// カメラ機種の一覧（DB の t_models から LoadCamData で読む）と、その検索・表示文言
    /// </summary>
    public class PropEditorCameraData
    {
        /// <summary>カメラ認証モードの選択肢</summary>
        public enum AuthList
        {
            DEFAULT_ONLY = 0,
            ON = 1,
            ON_WITH_PUBLIC = 2,
        }

        /// <summary>認証モードの文言 ID の基点</summary>
        private const int WORD_AUTH_BASE = 6105000;

        /// <summary>通常カメラと顔認証カメラの機種 ID の差</summary>
        private const int FACE_CAM_OFFSET = 10000;

        /// <summary>
        /// These are public mutable fields, and every search reads whatever they hold at call time.
        /// </summary>
        public List<CameraData> CamDataList = new List<CameraData>();
        public List<SupportCameraData> SupportCamDataList = new List<SupportCameraData>();
        public List<GroupingMultiCam> GroupList = new List<GroupingMultiCam>();

        /// <summary>機種 ID のカメラ（なければ null）</summary>
        public CameraData SearchCameraData(int modelID)
        {
            // Returns the first camera with this ID, so a later duplicate is never reached through
            // this method.
            return CamDataList.FirstOrDefault(cam => cam.ModelID == modelID);
        }

        /// <summary>表示名の位置・オプション・圧縮方式が合うカメラ（なければ null）</summary>
        public CameraData SearchCameraData(int supportIndex, int optionID, int compression)
        {
            // This is a two-step lookup. The combo position gives a display name, and the camera
            // must then match that name, equal the option bits exactly and contain every requested
            // compression bit. A compression of 0 matches any camera, because x & 0 == 0.
            SupportCameraData support = SearchSupportCam(supportIndex);
            if (support == null)
            {
                return null;
            }
            return CamDataList.FirstOrDefault(cam => cam.ModelNameDisp == support.ModelName
                && cam.OptionID == optionID && (cam.Compression & compression) == compression);
        }

        /// <summary>カメラ選択コンボの位置の項目（なければ null）</summary>
        public SupportCameraData SearchSupportCam(int index)
        {
            return SupportCamDataList.FirstOrDefault(data => data.Index == index);
        }

        /// <summary>表示名のカメラ選択コンボの位置（なければ 0）</summary>
        public int SearchSupportCamIndex(string modelNameDisp)
        {
            // Entries at Index 0 are skipped, so the returned 0 can mean "not found" without
            // clashing with a real entry.
            SupportCameraData data = SupportCamDataList.FirstOrDefault(d => d.Index != 0 && d.ModelName == modelNameDisp);
            return (data == null) ? 0 : data.Index;
        }

        /// <summary>通常カメラの機種 ID を顔認証カメラの機種 ID に（対応機種がなければ 0）</summary>
        public int Convert_NormalCamToFaceCam(int modelID)
        {
            // A face-recognition model is found by adding 10000 to the normal ID: 120 looks up
            // 10120. A miss returns 0, so callers must treat 0 as "no face model".
            CameraData face = SearchCameraData(modelID + FACE_CAM_OFFSET);
            return (face == null) ? 0 : face.ModelID;
        }

        /// <summary>マイク（映像のない音声のみの機種：どのレート列にも解像度がない）か</summary>
        public bool IsMicrophone_DispModelName(string modelNameDisp)
        {
            // Matches the first model with this display name. That model counts as a microphone
            // only if AudioIF is nonzero and its SupportResolution is empty or "-".
            CameraData cam = CamDataList.FirstOrDefault(c => c.ModelNameDisp == modelNameDisp);
            return cam != null && cam.AudioIF != 0
                && (string.IsNullOrEmpty(cam.SupportResolution) || cam.SupportResolution == RecordingSettingDataClass.UNSUPPORT_RESOLUTION);
        }

        public bool IsMicrophone_ModelID(int modelID)
        {
            CameraData cam = SearchCameraData(modelID);
            // The check goes through the display name, so if two models share a name, the first
            // one in the list decides, not necessarily the one with this ID.
            return cam != null && IsMicrophone_DispModelName(cam.ModelNameDisp);
        }

        /// <summary>マルチセンサーカメラ（機種名末尾のチャンネル "-1"～"-4"）か</summary>
        public bool IsMultiSenserCam_DispModelName(string modelName)
        {
            // A null or empty name returns false. Otherwise the name must end with one of the four
            // channel words.
            return !string.IsNullOrEmpty(modelName)
                && (modelName.EndsWith(Define.OptionWord.CH1) || modelName.EndsWith(Define.OptionWord.CH2)
                    || modelName.EndsWith(Define.OptionWord.CH3) || modelName.EndsWith(Define.OptionWord.CH4));
        }

        /// <summary>X8570 系の機種か</summary>
        public bool IsDispModelName_X8570(string modelName)
        {
            // This is an ordinal, case-sensitive substring match anywhere in the name.
            return !string.IsNullOrEmpty(modelName) && modelName.Contains("X8570");
        }

        /// <summary>t_models の圧縮方式の列（"MJPEG,H264,H265" など）をストリーム数の CompressMode ビットに</summary>
        public int GetCompressMode(string compression, int streamNo)
        {
            // Tokens are trimmed and upper-cased, and unknown tokens are ignored. For example,
            // "MJPEG, h264" with streamNo 3 gives MJPEG | H264_1 | H264_3. The argument must not
            // be null, because Split is called on it directly.
            int mode = 0;
            foreach (string part in compression.Split(','))
            {
                switch (part.Trim().ToUpperInvariant())
                {
                    case "MJPEG":
                        mode |= (int)Define.CompressMode.MJPEG;
                        break;
                    case "H264":
                        // A streamNo of 2 or less adds only the first-stream bit; 3 also adds the
                        // third-stream bit; 4 or more adds both extra bits.
                        mode |= (int)Define.CompressMode.H264_1 | (streamNo >= 3 ? (int)Define.CompressMode.H264_3 : 0) | (streamNo >= 4 ? (int)Define.CompressMode.H264_4 : 0);
                        break;
                    case "H265":
                        mode |= (int)Define.CompressMode.H265_1 | (streamNo >= 3 ? (int)Define.CompressMode.H265_3 : 0) | (streamNo >= 4 ? (int)Define.CompressMode.H265_4 : 0);
                        break;
                }
            }
            return mode;
        }

        /// <summary>t_models のオプション名（OptionWord の文字列）を OptionID ビットに</summary>
        public int ExtractionOptionID(string optionName)
        {
            // Every option word found in the name ORs in its bit, so one name can yield several
            // bits. If one option word contains another, both bits are set.
            int option = 0;
            foreach (var pair in OptionWords)
            {
                if (!string.IsNullOrEmpty(optionName) && optionName.Contains(pair.Value))
                {
                    option |= (int)pair.Key;
                }
            }
            return option;
        }

        /// <summary>
        /// This one table is used in both directions: name to bits in ExtractionOptionID, and exact
        /// ID to word in GetOptionWord.
        /// </summary>
        private static readonly Dictionary<Define.OptionID, string> OptionWords = new Dictionary<Define.OptionID, string>
        {
            { Define.OptionID.FEDP, Define.OptionWord.FEDP }, { Define.OptionID.FEP, Define.OptionWord.FEP },
            { Define.OptionID.FE4PTZ, Define.OptionWord.FE4PTZ }, { Define.OptionID.DP, Define.OptionWord.DP },
            { Define.OptionID.P, Define.OptionWord.P }, { Define.OptionID.FE, Define.OptionWord.FE },
            { Define.OptionID.PTZ4, Define.OptionWord.PTZ4 }, { Define.OptionID.PTZ1, Define.OptionWord.PTZ1 },
            { Define.OptionID.R48, Define.OptionWord.R48 }, { Define.OptionID.IPS30, Define.OptionWord.IPS30 },
            { Define.OptionID.OLD, Define.OptionWord.OLD }, { Define.OptionID.ST1ONLY, Define.OptionWord.ST1ONLY },
        };

        /// <summary>オプション ID の表示文字列</summary>
        public static string GetOptionWord(int option)
        {
            // Compares the whole value rather than testing bits, so a mask of two ORed options
            // falls through to EMPTY_DISP.
            foreach (var pair in OptionWords)
            {
                if ((int)pair.Key == option)
                {
                    return pair.Value;
                }
            }
            return Define.OptionWord.EMPTY_DISP;
        }

        /// <summary>圧縮方式ビットの表示文字列（最初に当たる方式）</summary>
        public static string GetCompressionWord(int compression)
        {
            // Priority is H.265, then H.264, then MJPEG, and only the first-stream bits are
            // tested. MJPEG|H264_1 gives the H264 word; a mask holding only H264_3 gives None.
            if ((compression & (int)Define.CompressMode.H265_1) != 0) return Define.CompressWord.H265;
            if ((compression & (int)Define.CompressMode.H264_1) != 0) return Define.CompressWord.H264;
            if ((compression & (int)Define.CompressMode.MJPEG) != 0) return Define.CompressWord.MJPEG;
            return Define.CompressWord.None;
        }

        public static int GetWordID_Auth(int auth)
        {
            // The word ID is 6105000 plus the AuthList value, so ON (1) gives 6105001.
            return WORD_AUTH_BASE + auth;
        }
    }
}

/*
 * Holds plain records for the property editor's camera lists: a camera model row as public fields,
 * a combo-box entry and a multi-sensor group entry. CameraData adds only an AI check on Bestshot
 * and a factory for a model the editor cannot identify.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// カメラ機種 1 件（t_models の 1 行）
    /// </summary>
    public class CameraData
    {
        public int ModelID;
        public string ModelUniqueID = string.Empty;
        public string ModelName = string.Empty;
        public string ModelNameDisp = string.Empty;
        public int StreamNo;
        public string Resolution_5 = string.Empty;
        public string Resolution_10 = string.Empty;
        public string Resolution_12 = string.Empty;
        public string Resolution_15 = string.Empty;
        public string Resolution_25 = string.Empty;
        public string Resolution_30 = string.Empty;
        public string Resolution_50 = string.Empty;
        public string Resolution_60 = string.Empty;
        public string SupportResolution = string.Empty;
        public int DefaultResol;
        public int AudioIF;
        public int Omni_mic;
        public int BrandID;
        public int FaceAlm;
        public int Compression;
        public int OptionID;
        public int SDMemBackupIF;
        public int Security;
        public int FrameInsertion;
        public int SupportAudio;
        public int Bestshot;
        public int AuthMode;
        /// <summary>AI カメラのペア（表示用の仮データ）</summary>
        public bool IsAIPair;

        /// <summary>AI 解析に対応した機種（t_models の face_bestshot が 0 でない）か</summary>
        public bool IsAICamera()
        {
            // Any nonzero value counts as AI-capable, negative values included.
            return Bestshot != 0;
        }

        /// <summary>機種不明のカメラ（表示名だけを持つ）</summary>
        public static CameraData GetUnknownData(string dispName)
        {
            // Every other field keeps its default, so the ints are 0 and the strings empty. With
            // Bestshot at 0, such a placeholder returns false from IsAICamera.
            CameraData data = new CameraData();
            // This is the same value as Define.CAMERA_TYPE_UNKNOWN_CAMERA, so callers can spot the
            // placeholder by comparing ModelID with that constant.
            data.ModelID = (int)Define.CameraID.Unknown;
            data.ModelName = dispName;
            data.ModelNameDisp = dispName;
            return data;
        }
    }

    /// <summary>カメラ選択コンボの 1 件（表示名と位置）</summary>
    public class SupportCameraData
    {
        public int Index;
        public string ModelName = string.Empty;
    }

    /// <summary>マルチセンサーカメラのグループ（チャンネルとグループ ID）</summary>
    public class GroupingMultiCam
    {
        public int Ch;
        public string GroupId = string.Empty;
    }
}

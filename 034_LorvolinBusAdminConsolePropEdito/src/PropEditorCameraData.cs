/*
 * Keeps the list of camera models and the list of models that can be picked for a registered
 * camera, and answers lookups between the two. A selectable entry is found by Index, whose range
 * marks its kind; it links to model rows through ModelName, and among rows with that name the
 * compression name and the FaceAlm flag pick one. Conversions between a face-recognition model and
 * its plain counterpart also match on the shared model name. Every lookup takes the first match in
 * list order and reports no match as null or 0. Both lists start empty; their setters are private,
 * so entries are added through the getters.
 */
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// カメラ機種の一覧（t_models から LoadCamData が作る）と、登録カメラ選択用の対応カメラ一覧。
    /// 対応カメラの Index は帯で分かれる：1～10000 エントリーカメラ、10001～20000 その他、
    /// 20001～30000 顔照合カメラ。
    /// </summary>
    public class PropEditorCameraData
    {
        /// <summary>マイク入力の機種 ID（取得値の表記がカメラと違う）</summary>
        private static readonly int[] MicrophoneFormModelIDs = { 801, 802, 803 };

        public PropEditorCameraData()
        {
            this.CamDataList = new List<CameraData>();
            this.SupportCamDataList = new List<SupportCameraData>();
        }

        public List<CameraData> CamDataList { get; private set; }
        public List<SupportCameraData> SupportCamDataList { get; private set; }

        /// <summary>機種 ID のカメラ。見つからなければ null。</summary>
        public CameraData SearchCameraData(int modelID)
        {
            return this.CamDataList.FirstOrDefault(c => c.ModelID == modelID);
        }

        /// <summary>対応カメラ一覧の Index と圧縮形式の名前からカメラを探す。見つからなければ null。</summary>
        public CameraData SearchCameraData(int index, string compression)
        {
            SupportCameraData support = this.SearchSupportCam(index);
            if (support == null)
            {
                return null;
            }
            // The face flag comes from the index band: index 20005 gives 1, index 15000 gives 0,
            // so the row must match the entry's name, the given compression name and that flag.
            int faceAlm = (20001 <= index && index <= 30000) ? 1 : 0;
            return this.CamDataList.FirstOrDefault(c => c.ModelName == support.ModelName && c.Compression == compression && c.FaceAlm == faceAlm);
        }

        /// <summary>Index の対応カメラ。見つからなければ null。</summary>
        public SupportCameraData SearchSupportCam(int index)
        {
            return this.SupportCamDataList.FirstOrDefault(s => s.Index == index);
        }

        /// <summary>機種名の対応カメラの Index（顔照合カメラは顔照合の帯から）。見つからなければ 0。</summary>
        public int SearchSupportCamIndex(string modelName, int faceAlm)
        {
            // Index > 0 skips entries with index 0 or below. The band test requires an index above
            // 20000 exactly when faceAlm is 1. For a model listed at 12 and 20012, faceAlm 1 gives
            // 20012 and faceAlm 0 gives 12; any faceAlm other than 1 is treated like 0.
            SupportCameraData support = this.SupportCamDataList.FirstOrDefault(s => s.Index > 0 && s.ModelName == modelName && ((s.Index > 20000) == (faceAlm == 1)));
            return support == null ? 0 : support.Index;
        }

        /// <summary>通常カメラの機種 ID を同じ機種の顔照合カメラの ID にする。顔照合の機種がなければ 0。</summary>
        public int Convert_NormalCamToFaceCam(int modelID)
        {
            return this.ConvertFaceAlm(modelID, 1);
        }

        /// <summary>顔照合カメラの機種 ID を同じ機種の通常カメラの ID にする。通常の機種がなければ 0。</summary>
        public int Convert_FaceCamToNormalCam(int modelID)
        {
            return this.ConvertFaceAlm(modelID, 0);
        }

        private int ConvertFaceAlm(int modelID, int faceAlm)
        {
            CameraData camera = this.SearchCameraData(modelID);
            if (camera == null)
            {
                return 0;
            }
            // A model that is already of the requested kind returns its own ID; an unknown ID gave
            // 0 above.
            if (camera.FaceAlm == faceAlm)
            {
                return camera.ModelID;
            }
            // The first row with the same name and the other flag is taken, whatever its
            // compression.
            CameraData other = this.CamDataList.FirstOrDefault(c => c.ModelName == camera.ModelName && c.FaceAlm == faceAlm);
            return other == null ? 0 : other.ModelID;
        }

        /// <summary>マイク入力の機種 ID か</summary>
        public bool IsMicrophoneFormModelID(int modelID)
        {
            return MicrophoneFormModelIDs.Contains(modelID);
        }

        /// <summary>対応カメラ一覧の Index がマイク入力の機種か</summary>
        public bool IsMicrophoneFormIndex(int index)
        {
            SupportCameraData support = this.SearchSupportCam(index);
            // An entry counts as a microphone when any model row sharing its name has one of the
            // microphone IDs; an unknown index gives false.
            return support != null && this.CamDataList.Any(c => c.ModelName == support.ModelName && this.IsMicrophoneFormModelID(c.ModelID));
        }
    }

    /// <summary>カメラ機種（t_models の 1 行）</summary>
    public class CameraData
    {
        public int ModelID { get; set; }
        public string ModelName { get; set; }
        /// <summary>圧縮形式の名前（Define.CompressString_*）</summary>
        public string Compression { get; set; }
        /// <summary>対応解像度（値のカンマ区切り）</summary>
        public string Resolution { get; set; }
        /// <summary>最大フレームレート（ips × 100）</summary>
        public int Rate { get; set; }
        public int Omni_mic { get; set; }
        public int Icon { get; set; }
        public int DefaultResol { get; set; }
        public int BrandID { get; set; }
        public int FaceAlm { get; set; }
        public int BestShot { get; set; }

        /// <summary>未知のカメラ（機種 ID は Define.CameraID.Unknown）</summary>
        public static CameraData GetUnknownData(string modelName)
        {
            // Fields that are not set here, such as Rate and FaceAlm, stay 0.
            return new CameraData
            {
                ModelID = (int)Define.CameraID.Unknown,
                ModelName = modelName,
                Compression = Define.CompressString_None,
                Resolution = string.Empty,
            };
        }
    }

    /// <summary>登録カメラで選べる機種。Compression は 1=M-JPEG、2=H.264 の和。</summary>
    public class SupportCameraData
    {
        public int Index { get; set; }
        public string ModelName { get; set; }
        /// <summary>
        /// A sum of the flags, so 3 means both M-JPEG and H.264 are supported.
        /// </summary>
        public int Compression { get; set; }
    }

    /// <summary>カメラ登録・録画設定の編集画面の 1 台分の入力</summary>
    public class RegistCameraData
    {
        public int Index { get; set; }
        public int ModelID { get; set; }
        public string ModelName { get; set; }
        public int Compression { get; set; }
        public string Address { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string PortNo { get; set; }
        public int Resolution { get; set; }
        public int Rate { get; set; }
        public int Quality { get; set; }
        public int Audio { get; set; }
        public int Schedule { get; set; }
    }
}

using System.Collections.Generic;

namespace DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 暗号化情報を入れるデータクラス
    /// </summary>
    public class CipherInfoData
    {
        /// <summary>
        /// 暗号化キープロパティ
        /// </summary>
        public string CipherKey { get; private set; }

        /// <summary>
        /// 暗号化チャンネルプロパティ
        /// </summary>
        public List<int> CipherCh { get; private set; }

        /// <summary>
        /// 暗号化情報データクラスのコンストラクタ
        /// </summary>
        /// <param name="cipherkey">暗号化キー</param>
        /// <param name="cipherCh">暗号化CHリスト</param>
        public CipherInfoData(string cipherkey, List<int> cipherCh)
        {
            // The setters are private, so neither value can be replaced after construction; the
            // list contents can still change through the reference passed in. Null is not
            // rejected.
            this.CipherKey = cipherkey;
            this.CipherCh = cipherCh;
        }
    }
}

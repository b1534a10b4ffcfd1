/*
 * Derives from RecPropertiesCommonNx004 and adds only a constructor. It sets RecModel to 100
 * before calling Initialize, so Initialize runs with that value in place.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcDocument {
    /********************************************************/
    /*	ストレージ プロパティ管理 入出力クラス ( NX1V1.0.0x ) */
    /********************************************************/
    public class RecPropertiesNx1V10x : RecPropertiesCommonNx004 {
        #region 初期化
        public RecPropertiesNx1V10x() {
            RecModel = 100;
            Initialize();
        }
        #endregion

    }
}

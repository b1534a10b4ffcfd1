/*
 * Derives from RecPropertiesCommonNx005 and adds only a constructor. It sets RecModel to 200
 * before calling Initialize, so Initialize runs with that value in place.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcDocument {
    /********************************************************/
    /*	ストレージ プロパティ管理 入出力クラス ( NX2V2.4.0x ) */
    /********************************************************/
    public class RecPropertiesNx2V24x : RecPropertiesCommonNx005 {
        public RecPropertiesNx2V24x()
            : base() {
            RecModel = 200;
            Initialize();
        }
    }
}

/*
 * Derives from RecPropertiesCommonNx006 and adds only a constructor. It sets RecModel to 100
 * before calling Initialize, so Initialize runs with that value in place.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcDocument {
    /********************************************************/
    /*	ストレージ プロパティ管理 入出力クラス ( NX1V3.0.0x ) */
    /********************************************************/
    public class RecPropertiesNx1V30x : RecPropertiesCommonNx006 {
        public RecPropertiesNx1V30x()
            : base() {
            RecModel = 100;
            Initialize();
        }
    }
}

/*
 * Derives from RecPropertiesCommonNx009 and adds only a constructor. It sets RecModel to 100
 * before calling Initialize, so Initialize runs with that value in place.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcDocument {
    /********************************************************/
    /*	ストレージ プロパティ管理 入出力クラス ( NX1V4.1.0x ) */
    /********************************************************/
    public class RecPropertiesNx1V41x : RecPropertiesCommonNx009 {
        public RecPropertiesNx1V41x()
            : base() {
            RecModel = 100;
            Initialize();
        }
    }
}

/*
 * Derives from RecPropertiesCommonNx009 and adds only a constructor. It sets RecModel to 300
 * before calling Initialize, so Initialize runs with that value in place.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcDocument {
    /********************************************************/
    /*	ストレージ プロパティ管理 入出力クラス ( NX3V4.1.0x ) */
    /********************************************************/
    public class RecPropertiesNx3V41x : RecPropertiesCommonNx009 {
        public RecPropertiesNx3V41x()
            : base() {
            RecModel = 300;
            Initialize();
        }
    }
}

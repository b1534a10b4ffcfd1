namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 基本パラメータ
    /// </summary>
    public class BasicParam
    {
        /// <summary>
        /// 列挙定義
        /// </summary>
        public class EnumInfo
        {
            /// <summary>
            /// モデルコード。値は LicenceKeyManage.CheckRegistKeyCombinationOption の同じ表(16進)に合わせる。
            /// </summary>
            public enum ModelCode
            {
                ModelASE200 = 0x201,
                ModelASE200V2 = 0x202,
                ModelASE200V3 = 0x203,
                ModelASE200V4 = 0x204,
                ModelASE200V5 = 0x205,
                ModelASE200V6 = 0x206,
                ModelASM200 = 0x231,
                ModelASM200V2 = 0x232,
                ModelASM200V3 = 0x233,
                ModelASM20 = 0x234,
                ModelASM300 = 0x241,
                ModelASM30 = 0x242,
                ModelASMViaReso = 0x291,
                ModelASE202 = 0x322,
                ModelASE203 = 0x323,
                ModelASE204 = 0x324,
                ModelASE205 = 0x325,
                ModelASE203B = 0x321,
                ModelASE205B = 0x326,
                ModelASE205BA = 0x327,
                // The WiseID option codes are not in the given code; values no option table lists.
                ModelWisIDECId1 = 0x501,
                ModelWisIDECId2 = 0x502,
            }
        }
    }
}

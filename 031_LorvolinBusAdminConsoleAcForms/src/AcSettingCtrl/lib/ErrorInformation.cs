namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl.lib
{
    /// <summary>
    /// 機器 1 台のエラー情報：IP アドレス（ConvertIp の int 形式）、処理（CmnDefine.TaskType）、エラーコードか
    /// エラーの対象、補足の文言。
    /// </summary>
    public class ErrorInformation
    {
        public int IPv4Address { get; set; }
        public int TaskCode { get; set; }
        public int ErrorCode { get; set; }
        public object ErrorObject { get; set; }
        public string ErrorText { get; set; }
    }
}

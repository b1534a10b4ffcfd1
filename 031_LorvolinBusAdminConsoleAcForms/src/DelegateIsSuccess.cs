namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>処理結果（集約エラーコード）が成功か</summary>
    public delegate bool DelegateIsSuccess(int result);
}

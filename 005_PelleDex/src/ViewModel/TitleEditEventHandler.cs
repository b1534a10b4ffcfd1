namespace PelleDex.ViewModel
{
    /// <summary>
    /// タイトル編集用イベントハンドラー
    /// </summary>
    public delegate void TitleEditEventHandler(object sender, TitleEditEventArgs e);
}

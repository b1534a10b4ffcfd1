/*
 * A main-screen controller that forwards its constructor arguments to the V10x controller and
 * keeps that menu table and page handling unchanged.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// バージョン 1.20 以降のメイン画面コントローラ。メニューは V10x と同じ；1.20 以降の項目
    /// （モニター詳細の 4K・再エンコード）はモデルが版で足す。
    /// </summary>
    public class PropEditorNVMainControllerV12x : PropEditorNVMainControllerV10x
    {
        public PropEditorNVMainControllerV12x(Define.NvRecType recType, Define.NvRecVersion recVersion, Define.ActionMode actionMode, int colorMode)
            : base(recType, recVersion, actionMode, colorMode)
        {
        }
    }
}

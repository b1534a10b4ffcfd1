namespace Lorvolin.Bus.Asx.FW.Services
{
    /// <summary>
    /// サービスホスト(AsService)で実行される処理のインタフェース
    /// </summary>
    /// <remarks>
    /// The implementing class has a constructor taking the service name (services.xml "name").
    /// The host calls Initialize, then Execute on a thread of its own; Execute blocks until Stop.
    /// </remarks>
    public interface IServiceExecutor
    {
        /// <summary>サービス名</summary>
        string Name { get; }

        /// <summary>初期化処理</summary>
        void Initialize(string[] executeArgs);

        /// <summary>サービス実行時の処理 (Stop まで戻らない)</summary>
        void Execute();

        /// <summary>サービス停止処理</summary>
        void Stop();

        /// <summary>終了しているか</summary>
        bool IsEnd();
    }
}

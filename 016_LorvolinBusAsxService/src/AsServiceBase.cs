using System;
using System.ServiceProcess;
using System.ComponentModel;
using System.Threading;

using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Service
{
	/// <summary>
	/// サービスアプリケーションのベースとなるクラス
	/// </summary>
	public class AsServiceBase : System.ServiceProcess.ServiceBase
	{
		/// <summary>
		/// デバッグ用変数
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// オーバライドされた処理を実行するスレッド
		/// </summary>
		private Thread _thread;

		/// <summary>
		/// オーバライドされた処理を実行するオブジェクト
		/// </summary>
		private IServiceExecutor _executor;

		/// <summary>
		/// まとめて起動・停止するサービス (mono-service 用)
		/// </summary>
		private AsServiceBase[] _services;

		/// <summary>
		/// サービスベースクラスのコンストラクタ
		/// </summary>
		/// <param name="serviceName">サービス名</param>
		public AsServiceBase(string serviceName)
		{
			// InitializeComponent sets a placeholder ServiceName, so the real name must be
			// assigned after it or every instance would report "AsServiceBase".
			InitializeComponent();
			this.ServiceName = serviceName;
		}

		/// <summary>
		/// 複数のサービスをまとめて起動・停止するサービスのコンストラクタ
		/// </summary>
		/// <param name="serviceName">サービス名</param>
		/// <param name="services">まとめるサービス</param>
		public AsServiceBase(string serviceName, AsServiceBase[] services) : this(serviceName)
		{
			_services = services;
		}

		/// <summary>
		/// デバッグ用変数の初期化
		/// </summary>
		private void InitializeComponent()
		{
			this.ServiceName = "AsServiceBase";
		}

		/// <summary>
		/// 使われているリソースを解放します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// オーバライドされた処理を実行するオブジェクトのプロパティ
		/// </summary>
		public IServiceExecutor ServiceExecutor
		{
			get { return _executor; }
			set { _executor = value; }
		}

		/// <summary>
		/// サービスが開始して時に呼び出されます。
		/// オーバライドされた処理を実行するスレッドを開始します。
		/// </summary>
		/// <param name="args">コマンド ライン引数</param>
		protected override void OnStart(string[] args)
		{
			// Trace entry is logged before anything can throw, so a failed start still leaves a
			// record.
			APLog.Print("TRACE", APLog.LogLevel.DEBUG3, "AsServiceBase.OnStart()");
			if (_services != null)
			{
				foreach (AsServiceBase service in _services)
				{
					// As under the service control manager, a service whose start fails (logged by it)
					// does not keep the others from starting.
					try
					{
						service.OnStart(args);
					}
					catch (Exception)
					{
					}
				}
				return;
			}

			try
			{
				try
				{
					// If the timeout constant is missing or not an integer, the error is logged
					// and startup continues without requesting extra time.
					int waitTime = ConstantManager.Instance.GetAsInt("ServiceStartCheck_TimeOut");
					// Extends the start deadline so that waiting for dependent services below does
					// not exceed the service control manager's limit.
					RequestAdditionalTime(waitTime);
				}
				catch (Exception ex)
				{
					APLog.Print("AsServiceBase", APLog.LogLevel.DEBUG3, ex.ToString());
				}

				// 依存関係のあるサービスの起動を待ち合わせます
				RemoteObjectManager.WaitUntilStartingDependedOnService(_executor.Name);

				// Initialize runs synchronously inside OnStart, after dependencies are up, so
				// Execute can assume it has completed.
				_executor.Initialize(args);

				_thread = new Thread(new ThreadStart(ThreadFunction));
				// A background thread cannot keep the process alive once all services have
				// stopped.
				_thread.IsBackground = true;
				_thread.Start();
			}
			catch (Exception ex)
			{
				// Any start failure is logged and rethrown, so the service is not reported as
				// started when no worker thread exists.
				APLog.Print("AsServiceBase", APLog.LogLevel.ERROR, ex.ToString());
				throw;
			}
		}

		/// <summary>
		/// オーバライドされた処理を実行する処理を呼ぶメソッドです。
		/// スレッドで呼ばれます。
		/// </summary>
		private void ThreadFunction()
		{
			try
			{
				// Execute is expected to block until Stop is called; returning early ends the
				// thread while the service still reports running.
				_executor.Execute();
			}
			catch (Exception ex)
			{
				APLog.Print("AsServiceBase", APLog.LogLevel.ERROR, ex.ToString());
			}
		}

		/// <summary>
		/// サービスが停止した時に呼び出されます。
		/// 実行中のスレッドが終了するまで待ち合わせます。
		/// </summary>
		protected override void OnStop()
		{
			APLog.Print("TRACE", APLog.LogLevel.DEBUG3, "AsServiceBase.OnStop()");
			if (_services != null)
			{
				foreach (AsServiceBase service in _services)
				{
					service.OnStop();
				}
				return;
			}

			try
			{
				// Stop must come before Join, otherwise Join waits on an Execute that was never
				// told to end.
				_executor.Stop();
				// If OnStart failed before creating the thread, _thread is null here and the
				// resulting exception is caught and logged.
				_thread.Join();
			}
			catch (Exception ex)
			{
				APLog.Print("AsServiceBase", APLog.LogLevel.ERROR, ex.ToString());
			}
		}

	}

}

/*
 * Reads services.xml once, on first access to Instance, and turns each service element into an
 * executor, a display name and a list of dependencies. All three are kept in dictionaries keyed by
 * the service name. Executors are created through InstanceCreator from the element's assembly and
 * class, with the service name as the single string constructor argument. Main wraps each executor
 * in an AsServiceBase and hands the array to ServiceBase.Run. The installer reads the same
 * singleton to register the services.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Threading;
using System.Xml;

using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Service
{
	/// <summary>
	/// サービス管理
	/// </summary>
	public class ServiceManager
	{
		/// <summary>
		/// サービス情報ファイル名
		/// </summary>
		private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\services.xml";

		/// <summary>
		/// XMLを取扱うリーダークラス
		/// </summary>
		private XmlDocument _reader;

		/// <summary>
		/// サービス管理クラス
		/// </summary>
		private static ServiceManager _serviceManager;

		/// <summary>
		/// シンクオブジェクト
		/// </summary>
		private static object _syncRoot = new object();

		/// <summary>
		/// サービスの実行者のディクショナリー
		/// </summary>
		private Dictionary<string, IServiceExecutor> _serviceExecutors;

		/// <summary>
		/// 登録名のディクショナリー
		/// </summary>
		private Dictionary<string, string> _displayNames;

		/// <summary>
		/// 依存順位のディクショナリー
		/// </summary>
		private Dictionary<string, string[]> _dependedOns;

		/// <summary>
		/// メインメソッド
		/// </summary>
		static void Main()
		{
			APLog.Print("TRACE", APLog.LogLevel.DEBUG3, "ServiceManager.Main()");

			// Any exception from setup or from Run is logged and swallowed, so Main returns
			// normally.
			try
			{
				// フォームのUIスレッドで起こった未処理の例外
				Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
				// フォームのUIスレッド以外で起こった未処理の例外
				Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);
				// The remote object is registered before the service list is built.
				RemoteObjectManager.Instance.RegisterRemoteObject("ServiceRemoteObject");
				// The first use of Instance loads services.xml here; a missing file or a bad entry
				// throws into the catch below.
				ServiceBase[] services = Instance.GetServicesToRun();
				// Type.GetType("Mono.Runtime") is non-null only when running on Mono.
				if (Type.GetType("Mono.Runtime") != null)
				{
					// mono-service starts only the first service of the array (or the one named by -n:): one that runs them all goes first.
					List<ServiceBase> list = new List<ServiceBase>(services);
					// The cast holds because GetServicesToRun creates only AsServiceBase objects;
					// for example [A, B] becomes [AsService(A, B), A, B].
					list.Insert(0, new AsServiceBase("AsService", Array.ConvertAll(services, service => (AsServiceBase)service)));
					services = list.ToArray();
				}
				// Blocks until the services stop.
				ServiceBase.Run(services);
			}
			catch ( Exception ex )
			{
				APLog.Print("ServiceManager.Main()", APLog.LogLevel.ERROR, ex.ToString());
			}
		}
		/// <summary>
		/// フォームのUIスレッドで起こった未処理の例外用
		/// 例外の内容をログに出力する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			Exception t = e.Exception;

			if (t != null)
			{
				APLog.Print("ServiceManager.Main() Application_ThreadException", APLog.LogLevel.ERROR, t.ToString());
			}
			else
			{
				APLog.Print("ServiceManager.Main() Application_ThreadException", APLog.LogLevel.ERROR, "");
			}
		}

		/// <summary>
		/// フォームのUIスレッド以外で起こった未処理の例外用
		/// 例外の内容をログに出力する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// ExceptionObject need not be an Exception; then the cast gives null and an empty
			// message is logged.
			Exception t = e.ExceptionObject as Exception;

			if (t != null)
			{
				APLog.Print("ServiceManager.Main() Application_UnhandledException", APLog.LogLevel.ERROR, t.ToString());
			}
			else
			{
				APLog.Print("ServiceManager.Main() Application_UnhandledException", APLog.LogLevel.ERROR, "");
			}


		}
		/// <summary>
		/// サービスの管理情報をXMLファイルから読み込むコンストラクタ
		/// </summary>
		private ServiceManager()
		{
			// Private, so only Instance constructs the manager and triggers the load.
			this.Load();
		}

		/// <summary>
		/// サービスの管理情報を読み込むメソッド
		/// </summary>
		public void Load()
		{
			// The dictionaries are recreated on each call, so a second Load replaces entries
			// rather than merging them; AsServiceBase objects already built keep the executors
			// they were given.
			_serviceExecutors = new Dictionary<string, IServiceExecutor>();
			_displayNames = new Dictionary<string, string>();
			_dependedOns = new Dictionary<string, string[]>();

			// リーダーからリーダーオブジェクトを生成する
			_reader = new XmlDocument();
			// The file is always read from the application XML path joined with a backslash.
			_reader.Load(_fileName);

			// リーダーオブジェクトのクローンを作成し、作成したクローンからサービス情報を取得する
			XmlDocument readerClone = (XmlDocument)_reader.Clone();
			// Service elements are found at any depth and returned in document order.
			XmlNodeList serviceNodes = readerClone.GetElementsByTagName( "service" );

			// サービス情報から、存在するサービスのプロパティを取得する
			for ( int i = 0; i < serviceNodes.Count; i++ )
			{
				// XMLノードからサービス毎のノード情報を取得する
				XmlElement service = (XmlElement)serviceNodes.Item( i );

				// サービス名
				string name = service.GetAttribute( "name" );

				// 実行されるアセンブリ名
				string assemblyFile = service.GetAttribute( "assembly" );

				// インスタンスを作成するクラス名
				string className = service.GetAttribute( "class" );

				// 表示名
				string displayName = service.GetAttribute( "display_name" );

				// サービス情報からデータを取得し、インスタンスを生成する
				IServiceExecutor serviceExecutor = (IServiceExecutor)InstanceCreator.FromName(ConstantManager.GetAssemblyPath() + @"\" + assemblyFile, className, new Type[] { typeof( string ) }, new Object[] { name } );
				// サービス情報に、生成したインスタンスを格納する
				_serviceExecutors.Add( name, serviceExecutor );
				// A duplicate name throws at the executor Add above and aborts Load, leaving only
				// the earlier entries in the dictionaries.
				_displayNames.Add( name, displayName );

				// 依存しているサービスについての情報を取得する
				XmlNodeList dependedOnNodes = service.GetElementsByTagName( "depended_on" );
				// A service with no depended_on elements gets an empty array, not null; the
				// installer relies on this when it checks Length.
				List<string> dependedOns = new List<string>();

				// ノード情報からサービス情報を取得する
				for ( int j = 0; j < dependedOnNodes.Count; j++ )
				{
					XmlElement dependedOn = (XmlElement)dependedOnNodes.Item( j );
					// Dependencies keep their document order.
					dependedOns.Add( dependedOn.GetAttribute( "value" ) );
				}
				// サービス情報に、依存サービスの情報を格納する
				_dependedOns.Add( name, dependedOns.ToArray() );
			}
		}

		/// <summary>
		/// 管理情報から、起動すべきサービスを取得するメソッド
		/// </summary>
		/// <returns>ベースのサービス</returns>
		public ServiceBase[] GetServicesToRun()
		{
			// Filled in dictionary enumeration order, which is also the order Main passes to Run.
			ServiceBase[] serviceCollection = new ServiceBase[_serviceExecutors.Count];

			Dictionary<string, IServiceExecutor>.Enumerator enu = _serviceExecutors.GetEnumerator();

			// 辞書のカウント分、取得したサービスのプロパティからベースのサービスを生成する
			int i = 0;
			while ( enu.MoveNext() )
			{
				// The executor is assigned after construction, and it must be set before OnStart
				// runs.
				AsServiceBase baseService = new AsServiceBase( enu.Current.Key );
				baseService.ServiceExecutor = enu.Current.Value;
				serviceCollection[i] = baseService;
				i++;
			}

			return serviceCollection;
		}

		/// <summary>
		/// サービスの実行者のディクショナリーを返すプロパティ
		/// </summary>
		public Dictionary<string, IServiceExecutor> ServiceExecutors
		{
			// Returns the live dictionary rather than a copy, so changes by callers alter the
			// manager's state.
			get { return _serviceExecutors; }
		}

		/// <summary>
		/// サービス名から表示名を取得するメソッド
		/// </summary>
		/// <param name="serviceName">サービス名</param>
		/// <returns>表示名</returns>
		public string GetDisplayName( string serviceName )
		{
		    // Null参照チェック
			if ( serviceName == null )
			{
				throw new ArgumentNullException( "serviceName" );
			}

		    // 管理表示名の中に対象表示名が存在しているかチェックする
			if ( !_displayNames.ContainsKey( serviceName ) )
			{
				throw new ArgumentException( "サービス名:" + serviceName + "は登録されていない" );
			}

			// 表示名を返す
			return _displayNames[serviceName];
		}

		/// <summary>
		/// サービス名から依存元のサービス名を取得するメソッド
		/// </summary>
		/// <param name="serviceName">サービス名</param>
		/// <returns>依存先のサービス名</returns>
		public string[] GetDependedOn( string serviceName )
		{
		    // Null参照チェック
			if ( serviceName == null )
			{
				throw new ArgumentNullException( "serviceName" );
			}

		    // 依存元名称管理のキーに、サービス名が含まれているか確認する
			if ( !_dependedOns.ContainsKey( serviceName ) )
			{
				// An unregistered name throws here rather than returning an empty array.
				throw new ArgumentException( "サービス名:" + serviceName + "は登録されていない" );
			}

	        // 依存元のサービス名を返す
			return _dependedOns[serviceName];
		}

		/// <summary>
		/// サービス管理クラスのインスタンス
		/// </summary>
		public static ServiceManager Instance
		{
			// Double-checked locking: the first caller constructs and loads under the lock. If the
			// constructor throws, _serviceManager stays null, so the next access retries the load.
			get
			{
				// ダブルチェック ロック
				if ( _serviceManager == null )
				{
					lock ( _syncRoot )
					{
						if ( _serviceManager == null )
						{
							_serviceManager = new ServiceManager();
						}
					}
				}
				return _serviceManager;
			}
		}

		/// <summary>
		/// サービス名からサービスの実行者を取得するメソッド
		/// </summary>
		/// <param name="serviceName">サービス名</param>
		/// <returns>サービスのインスタンス</returns>
		public IServiceExecutor GetServiceExecutor( string serviceName )
		{
		    // Null参照チェック
			if ( serviceName != null )
			{
		        // サービスの実行者名のキーにサービス名が存在するか確認する
				if ( _serviceExecutors.ContainsKey( serviceName ) )
				{
			        // 存在する場合は、管理値を返す。
					return _serviceExecutors[serviceName];
				}
				else
				{
					// As with the other lookups, an unknown name throws rather than returning
					// null.
					throw new ArgumentException( "サービス名:" + serviceName + "はサービス管理に登録されていない。" );
				}
			}
			else
			{
				throw new ArgumentNullException( "serviceName" );
			}
		}
	}

}

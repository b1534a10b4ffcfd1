/*
 * Builds the installers that register each configured service with the service control manager.
 * One ServiceInstaller is created per entry in ServiceManager.Instance.ServiceExecutors, each set
 * to start automatically and given the display name and dependencies from that same manager. A
 * single ServiceProcessInstaller then runs every one of them under the LocalSystem account.
 */
using System.ServiceProcess;
using System.ComponentModel;
using System.Configuration.Install;

using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Service
{
	/// <summary>
	/// サービスをインストールするときに用いられるクラス
	/// </summary>
	[RunInstaller( true )]
	public class AsServiceInstaller : System.Configuration.Install.Installer
	{
		/// <summary>
		/// サービスインストーラ
		/// </summary>
		private ServiceInstaller[] _serviceInstallers;

		/// <summary>
		/// サービスプロセスインストーラ
		/// </summary>
		private ServiceProcessInstaller _serviceProcessInstaller;

		/// <summary>
		/// サービスをインストールするためのクラスのコンストラクタ
		/// </summary>
		public AsServiceInstaller()
		{
			var item = ServiceManager.Instance.ServiceExecutors;

			// The array is sized to the executor count and filled in the dictionary's enumeration
			// order.
			_serviceInstallers = new ServiceInstaller[item.Count];

			int count = 0;

			// インストーラ生成
			foreach ( var kvp in item )
			{
				string name = kvp.Key;

				_serviceInstallers[count] = new ServiceInstaller();
				_serviceInstallers[count].StartType = ServiceStartMode.Automatic;
				_serviceInstallers[count].ServiceName = name;

				string[] dependedOns = ServiceManager.Instance.GetDependedOn( name );
				// The dependency list is assigned only when non-empty.
				if ( dependedOns.Length != 0 )
				{
					_serviceInstallers[count].ServicesDependedOn = dependedOns;
				}

				_serviceInstallers[count].DisplayName = ServiceManager.Instance.GetDisplayName( name );
				Installers.Add( _serviceInstallers[count] );

				count++;
			}

			_serviceProcessInstaller = new ServiceProcessInstaller();
			_serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
			Installers.Add( _serviceProcessInstaller );
		}

	}

}

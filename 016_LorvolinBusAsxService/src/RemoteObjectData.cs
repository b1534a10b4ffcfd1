using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Service
{
	/// <summary>
	/// リモートオブジェクトのデータを保持したクラス
	/// </summary>
	public class RemoteObjectData
	{
		/// <summary>
		/// リモートオブジェクト名
		/// </summary>
		private string _remoteObjectName;
		/// <summary>
		/// アセンブリ名
		/// </summary>
		private string _assemblyName;
		/// <summary>
		/// クラス名
		/// </summary>
		private string _className;
		/// <summary>
		/// ポート番号
		/// </summary>
		private int _portNo;

		/// <summary>
		/// リモートオブジェクトデータのコンストラクタ
		/// </summary>
		/// <param name="remoteObjectName">リモートオブジェクト名</param>
		/// <param name="assemblyName">アセンブリ名</param>
		/// <param name="className">クラス名</param>
		/// <param name="portNo">ポート番号</param>
		public RemoteObjectData( string remoteObjectName, string assemblyName, string className, int portNo )
		{
			// Immutable holder: values are fixed at construction and exposed through read-only
			// properties.
			_remoteObjectName = remoteObjectName;
			_assemblyName = assemblyName;
			_className = className;
			// The port number is stored as given; no range check is made.
			_portNo = portNo;
		}

		/// <summary>
		/// リモートオブジェクト名プロパティ
		/// </summary>
		public string RemoteObjectName
		{
			get { return _remoteObjectName; }
		}

		/// <summary>
		/// アセンブリ名プロパティ
		/// </summary>
		public string AssemblyName
		{
			get { return _assemblyName; }
		}

		/// <summary>
		/// クラス名プロパティ
		/// </summary>
		public string ClassName
		{
			get { return _className; }
		}

		/// <summary>
		/// ポート番号プロパティ
		/// </summary>
		public int PortNo
		{
			get { return _portNo; }
		}

	}

}

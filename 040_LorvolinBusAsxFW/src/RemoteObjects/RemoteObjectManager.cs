/*
 * Publishes and reaches .NET Remoting objects over IPC, using a name-keyed table that the
 * singleton fills once from the remoteobjects XML. A serving process calls RegisterRemoteObject to
 * expose a class as a singleton on a channel of its own. A client calls GetRemoteObjectClient,
 * which caches one proxy per name under a lock. CheckRemoteObjectClient turns that proxy into a
 * yes/no reachability test, and the static WaitUntilStartingDependedOnService waits for a Windows
 * service's dependencies, logging any failure instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.ServiceProcess;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Service;

namespace Lorvolin.Bus.Asx.FW.RemoteObjects
{
    /// <summary>
    /// リモートオブジェクト管理 (Singleton)
    /// </summary>
    /// <remarks>
    /// aplxml\remoteobjects.xml lists each remote object as
    /// &lt;remote_object name assembly class port/&gt;. An object is served over IPC at
    /// ipc://localhost:{port}/{name}.
    /// </remarks>
    public class RemoteObjectManager
    {
        /// <summary>リモートオブジェクト情報ファイル名</summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\remoteobjects.xml";

        private static RemoteObjectManager _object;

        private static object _syncRoot = new object();

        /// <summary>リモートオブジェクト名からその情報</summary>
        private Dictionary<string, RemoteObjectData> _remoteObjects = new Dictionary<string, RemoteObjectData>();

        /// <summary>取得済みのクライアント</summary>
        private Dictionary<string, object> _clients = new Dictionary<string, object>();

        /// <summary>
        /// リモートオブジェクト管理クラスのインスタンス
        /// </summary>
        public static RemoteObjectManager Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both saw null from each building a manager and loading the XML
                // twice.
                if (_object == null)
                {
                    lock (_syncRoot)
                    {
                        if (_object == null)
                        {
                            // If the constructor throws because of a missing file, a bad port or a
                            // repeated name, _object stays null and the next Instance call tries
                            // again.
                            _object = new RemoteObjectManager();
                        }
                    }
                }
                return _object;
            }
        }

        private RemoteObjectManager()
        {
            XmlDocument reader = new XmlDocument();
            reader.Load(_fileName);
            foreach (XmlElement node in reader.GetElementsByTagName("remote_object"))
            {
                RemoteObjectData data = new RemoteObjectData(node.GetAttribute("name"), node.GetAttribute("assembly"),
                    node.GetAttribute("class"), int.Parse(node.GetAttribute("port")));
                // Add throws on a repeated name, so each name in the file must be unique.
                _remoteObjects.Add(data.RemoteObjectName, data);
            }
        }

        /// <summary>
        /// リモートオブジェクトの URL
        /// </summary>
        private string GetUrl(RemoteObjectData data)
        {
            return "ipc://localhost:" + data.PortNo + "/" + data.RemoteObjectName;
        }

        /// <summary>
        /// リモートオブジェクトを公開する
        /// </summary>
        /// <param name="remoteObjectName">リモートオブジェクト名</param>
        public void RegisterRemoteObject(string remoteObjectName)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG3, "RemoteObjectManager.RegisterRemoteObject(" + remoteObjectName + ")");
            RemoteObjectData data = _remoteObjects[remoteObjectName];
            Type type = InstanceCreator.LoadAssembly(ConstantManager.GetAssemblyPath() + @"\" + data.AssemblyName).GetType(data.ClassName, true);

            Hashtable properties = new Hashtable();
            properties["name"] = remoteObjectName;
            // Naming the channel after the object gives each object served in one process a
            // channel of its own. Registering the same object a second time fails in
            // RegisterChannel, because a channel of that name is already registered.
            properties["portName"] = "localhost:" + data.PortNo;
            // Mono: a secured channel throws "Channel unix is not securable", so it is registered unsecured.
            ChannelServices.RegisterChannel(new IpcChannel(properties, null, null), false);
            RemotingConfiguration.RegisterWellKnownServiceType(type, remoteObjectName, WellKnownObjectMode.Singleton);
        }

        /// <summary>
        /// リモートオブジェクトのクライアントを取得する
        /// </summary>
        /// <param name="remoteObjectName">リモートオブジェクト名</param>
        public object GetRemoteObjectClient(string remoteObjectName)
        {
            lock (_clients)
            {
                object client;
                if (!_clients.TryGetValue(remoteObjectName, out client))
                {
                    RemoteObjectData data = _remoteObjects[remoteObjectName];
                    // An IpcChannel set up by RegisterRemoteObject can also send calls, so a
                    // separate client channel is added only when the process has no IPC channel
                    // yet, which keeps it to one.
                    if (!Array.Exists(ChannelServices.RegisteredChannels, c => c is IpcChannel || c is IpcClientChannel))
                    {
                        ChannelServices.RegisterChannel(new IpcClientChannel(), false);
                    }
                    Type type = InstanceCreator.LoadAssembly(ConstantManager.GetAssemblyPath() + @"\" + data.AssemblyName).GetType(data.ClassName, true);
                    // GetObject builds a proxy without contacting the server, so a URL that
                    // nothing serves only shows up on the first call made through the proxy.
                    client = Activator.GetObject(type, GetUrl(data));
                    _clients.Add(remoteObjectName, client);
                }
                return client;
            }
        }

        /// <summary>
        /// リモートオブジェクトが公開されていて接続できるかを確認する
        /// </summary>
        /// <param name="remoteObjectName">リモートオブジェクト名</param>
        /// <returns>接続できれば true</returns>
        public bool CheckRemoteObjectClient(string remoteObjectName)
        {
            try
            {
                // Unknown names return false here and never reach the dictionary lookup in
                // GetRemoteObjectClient.
                if (!_remoteObjects.ContainsKey(remoteObjectName))
                {
                    return false;
                }
                // A remoted call: it fails when nobody serves the object.
                return ((MarshalByRefObject)GetRemoteObjectClient(remoteObjectName)).GetLifetimeService() != null;
            }
            catch (Exception ex)
            {
                APLog.Print("RemoteObjectManager", APLog.LogLevel.DEBUG3, remoteObjectName + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 依存しているサービスが起動するまで待ち合わせる
        /// </summary>
        /// <param name="serviceName">サービス名</param>
        public static void WaitUntilStartingDependedOnService(string serviceName)
        {
            try
            {
                // The timeout is read in milliseconds and applies to each dependency separately,
                // so three dependencies can wait up to three times that value in all.
                int waitTime = ConstantManager.Instance.GetAsInt("ServiceStartCheck_TimeOut");
                using (ServiceController controller = new ServiceController(serviceName))
                {
                    foreach (ServiceController dependedOn in controller.ServicesDependedOn)
                    {
                        // On timeout WaitForStatus throws, which leaves the loop and lands in the
                        // catch, so the dependencies after it are not waited for.
                        dependedOn.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMilliseconds(waitTime));
                    }
                }
            }
            catch (Exception ex)
            {
                // Mono: ServiceController throws NotImplementedException, so the start goes on without waiting.
                APLog.Print("RemoteObjectManager", APLog.LogLevel.DEBUG3, "WaitUntilStartingDependedOnService(" + serviceName + "): " + ex.Message);
            }
        }
    }
}

using System.Collections.Generic;
using System.Collections;

using Lorvolin.Bus.AdminConsole.AcProtocol;            //ProtocolTcp
using Lorvolin.Bus.AdminConsole.AcCommon;              //UtilLogOutput
using Lorvolin.Bus.AdminConsole.AcDocument;            //DeviceStates
using System.Net;   //System.Net.IPAddress
using System.Text;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// IPアドレスに対してPingを実行する機能をまとめたクラス。
    /// </summary>
    public class PingControl
    {
        private const int RET_SUCCESS = 200;
        private const int RET_DETAIL_NONE = 0;
        private const int ERR_CLASS_PING = 18006;
        private const int ERR_CLASS_NORESPONSE = 18001;
        private const int ERR_CLASS_CONNECT = 2003;
        private const int ERR_INVALIDPARAM = 18002;
        private const int ERR_DETAIL_NORESPONSE = 18004;
        private const int ERR_DETAIL_TTL_NORESPONSE = 5059;
        private const int ERR_DETAIL_TTL_SUCCESS = 28027;

        private ProtocolIcmp m_Icmp = new ProtocolIcmp();

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        public PingControl()
        {
            if (!_initializedFlag)
            {
                //デバイスのMACアドレスが分からないためARPテーブルに情報が無い可能性がある
                //その回避手段としてダミーHTTPリクエストを実行させる。
                Init();
                _initializedFlag = true;
            }
        }

        public void Init()
        {
            int retCode;
            NetworkInterfaceInfo[] results = null;
            retCode = Network.GetNetworkCardInfo(ref results);
            if (RET_SUCCESS != retCode)
            {
                return;
            }
            if (0 >= results.Length)
            {
                return;
            }

            Thread thread = new Thread(new ParameterizedThreadStart(ThreadExecuteDummyHttpRequest));
            thread.Start(results[0]);

        }

        protected void ThreadExecuteDummyHttpRequest(object parm)
        {
            NetworkInterfaceInfo result = (NetworkInterfaceInfo)parm;
            ProtocolHttp httpClient = new ProtocolHttp(result.IPv4Address);
            httpClient.TimeoutSend = 100;
            int statusCode = -1;
            string responseContent = string.Empty;
            //http://localhostはinvalid URIでエラー
            httpClient.HttpGet("helloworld", ref statusCode, ref responseContent);
        }

        /// <summary>
        /// 指定されたデバイスの配列に対するPingを実行する．
        /// 結果はプロパティの配列を書き換えることによって取得されるようになっています。
        /// </summary>
        /// <param name="targetDevInfos">対象となるデバイスを示すプロパティの配列</param>
        public void PingDevices(TargetDeviceInfo[] targetDevInfos)
        {
            if (null == targetDevInfos)
            {
                return;
            }

            int nLength = targetDevInfos.Length;
            DeviceInform[] deviceList = new DeviceInform[targetDevInfos.Length];
            for (int i = 0; i < nLength; i++)
            {
                deviceList[i] = new DeviceInform();
                deviceList[i].DeviceType = targetDevInfos[i].DevType;
                deviceList[i].IpAddrInfo = new InfoIpAddr( ConvertIp.ToInt(targetDevInfos[i].IpAddress) );
                deviceList[i].IpAddrInfo.HttpPortNo = targetDevInfos[i].HttpPort;
                deviceList[i].UserName = targetDevInfos[i].UserName;
                deviceList[i].Password = targetDevInfos[i].Password;
            }
            PingDevices(deviceList);
            for (int i = 0; i < nLength; i++)
            {
                targetDevInfos[i].Result = deviceList[i].Result;
            }
        }

        /// <summary>
        /// 指定されたデバイスの配列に対するPingを実行する．
        /// 結果はプロパティを書き換えることによって取得されるようになっています。
        /// </summary>
        /// <param name="targetDevInfos">対象となるデバイスを示すプロパティの配列</param>
        public void PingDevices(TargetDeviceInfo targetDevInfos)
        {
            if (null == targetDevInfos)
            {
                return;
            }

            DeviceInform[] deviceList = new DeviceInform[1];
            deviceList[0] = new DeviceInform();
            deviceList[0].DeviceType = targetDevInfos.DevType;
            deviceList[0].IpAddrInfo = new InfoIpAddr(ConvertIp.ToInt(targetDevInfos.IpAddress));
            deviceList[0].IpAddrInfo.HttpPortNo = targetDevInfos.HttpPort;
            deviceList[0].UserName = targetDevInfos.UserName;
            deviceList[0].Password = targetDevInfos.Password;

            if (CheckParam.IpValid(deviceList[0].IpAddrInfo.IpAddr, 0, 0, 1) != 0)
            {
                //指定値エラー
                if (0 == deviceList[0].DeviceType)
                {
                    if (null != deviceList[0].UserSetupProperty)
                    {
                        deviceList[0].UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                    }
                }
                else
                {
                    if (null != deviceList[0].UserSetupProperty)
                    {
                        deviceList[0].UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                    }
                }
                deviceList[0].Result = MakeDllRetCode(ERR_INVALIDPARAM, ERR_INVALIDPARAM);
                targetDevInfos.Result = deviceList[0].Result;
            }
            else
            {
                IPAddress ipAddr = new IPAddress(Network.IntIPv4AddrToByteArry(deviceList[0].IpAddrInfo.IpAddr));
                deviceList[0].Result = m_Icmp.Ping(ipAddr, 3000);
                int errCodeTmp;
                if (deviceList[0].Result == RET_SUCCESS)
                {
                    errCodeTmp = MakeDllRetCode(RET_SUCCESS, RET_DETAIL_NONE);
                }
                else
                {
                    errCodeTmp = MakeDllRetCode(ERR_CLASS_CONNECT, ERR_DETAIL_NORESPONSE);
                }
                deviceList[0].Result = errCodeTmp;
                SADeviceProperty targetDevProperty = null;

                SADeviceProperty.DeviceStates state;
                if (IsSuccess(errCodeTmp))
                {
                    state = SADeviceProperty.DeviceStates.STATE_ONLINE;
                }
                else
                {
                    state = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                }
                if (null != deviceList[0].UserSetupProperty)
                {
                    targetDevProperty = deviceList[0].UserSetupProperty;
                    targetDevProperty.DeviceStatus = state;
                }
                targetDevInfos.Result = deviceList[0].Result;
            }

        }

        /// <summary>
        /// TTL実行時に通知するコールバック
        /// </summary>
        public event DelegateCallbackPingExecute m_callbackPingExecute;
        private static bool _initializedFlag = false;
        private Dictionary<int, TargetDeviceInfo> _devInfoDic;
        /// <summary>
        /// 指定されたデバイスの配列に対するPingTTLを実行する．
        /// </summary>
        /// <param name="targetDevInfos">対象となるデバイスを示すプロパティの配列</param>
        /// <param name="callback">TTL実行コールバック</param>
        public void PingDevicesTTL(TargetDeviceInfo[] targetDevInfos, int segmentHopLimit, DelegateCallbackPingExecute callback, CancellationTokenSource cancelTokenSrc)
        {
            if (null == targetDevInfos)
            {
                return;
            }
            m_callbackPingExecute = callback;
            _devInfoDic = new Dictionary<int, TargetDeviceInfo>();

            int nLength = targetDevInfos.Length;
            DeviceInform[] deviceList = new DeviceInform[targetDevInfos.Length];
            for (int i = 0; i < nLength; i++)
            {
                deviceList[i] = new DeviceInform();
                deviceList[i].DeviceType = targetDevInfos[i].DevType;
                int addr = ConvertIp.ToInt(targetDevInfos[i].IpAddress);
                deviceList[i].IpAddrInfo = new InfoIpAddr( addr );
                deviceList[i].IpAddrInfo.HttpPortNo = targetDevInfos[i].HttpPort;
                deviceList[i].UserName = targetDevInfos[i].UserName;
                deviceList[i].Password = targetDevInfos[i].Password;

                if (!_devInfoDic.ContainsKey(addr))
                {
                    _devInfoDic.Add(addr, targetDevInfos[i]);
                }
            }

            PingDevicesTTL(deviceList, segmentHopLimit, cancelTokenSrc);
            for (int i = 0; i < nLength; i++)
            {
                targetDevInfos[i].Result = deviceList[i].Result;
            }
        }

        /// <summary>
        /// Pingを実行。引数で指定された複数のデバイスに対して実行する。
        /// </summary>
        /// <param name="defInfos">デバイスを表すクラスの配列。IPアドレスの要素だけ設定済みの状態で引数渡しする</param>
        private void PingDevices(DeviceInform[] defInfos)
        {
            int arrayLen = defInfos.Length;
            Hashtable retList = new Hashtable();
            List<PingData> pingDtList = new List<PingData>();
            for (int i = 0; i < arrayLen; i++)
            {
                if (CheckParam.IpValid(defInfos[i].IpAddrInfo.IpAddr, 0, 0, 1) != 0)
                {
                    //指定値エラー
                    if (0 == defInfos[i].DeviceType)
                    {
                        if (null != defInfos[i].UserSetupProperty)
                        {
                            defInfos[i].UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                        }
                    }
                    else
                    {
                        if (null != defInfos[i].UserSetupProperty)
                        {
                            defInfos[i].UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                        }
                    }
                    defInfos[i].Result = MakeDllRetCode(ERR_CLASS_PING, ERR_INVALIDPARAM);
                }
                else
                {
                    if (retList.ContainsKey(defInfos[i].IpAddrInfo.IpAddr))
                    {
                        continue;
                    }
                    //変換処理含みリスト作成
                    PingData tmpPingDt = new PingData(defInfos[i].IpAddrInfo.IpAddr);
                    tmpPingDt.Param = defInfos[i];
                    pingDtList.Add(tmpPingDt);
                    retList.Add(defInfos[i].IpAddrInfo.IpAddr, defInfos[i]);
                }
            }

            PingData[] pingDataArray = pingDtList.ToArray();
            m_Icmp.Ping(ref pingDataArray, 3000);

            int errCodeTmp;
            Hashtable hashTmp = new Hashtable();
            foreach (PingData pingDt in pingDataArray)
            {
                if (pingDt.Result == RET_SUCCESS)
                {
                    errCodeTmp = MakeDllRetCode(RET_SUCCESS, RET_DETAIL_NONE);
                }
                else
                {
                    errCodeTmp = MakeDllRetCode(ERR_CLASS_PING, ERR_DETAIL_NORESPONSE);
                }
                hashTmp.Add(pingDt.IpAddr, errCodeTmp);
            }

            SADeviceProperty targetDevProperty = null;
            SADeviceProperty.DeviceStates state;
            foreach (DeviceInform defInfo in defInfos)
            {
                if (!hashTmp.ContainsKey(defInfo.IpAddrInfo.IpAddr))
                {
                    defInfo.Result = MakeDllRetCode(ERR_CLASS_PING, ERR_DETAIL_NORESPONSE);
                    state = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                }
                else
                {
                    defInfo.Result = (int)hashTmp[defInfo.IpAddrInfo.IpAddr];
                    if (IsSuccess(defInfo.Result))
                    {
                        state = SADeviceProperty.DeviceStates.STATE_ONLINE;
                    }
                    else
                    {
                        state = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                    }
                }
                if (null == defInfo.UserSetupProperty)
                {
                    continue;
                }
                targetDevProperty = defInfo.UserSetupProperty;
                targetDevProperty.DeviceStatus = state;
            }
        }
        /// <summary>
        /// Pingを実行。引数で指定されたデバイスに対して実行する。
        /// </summary>
        /// <param name="defInfos">デバイスを表すクラス。IPアドレスの要素だけ設定済みの状態で引数渡しする</param>
        private void PingDevices(DeviceInform defInfos)
        {
            if (CheckParam.IpValid(defInfos.IpAddrInfo.IpAddr, 0, 0, 1) != 0)
            {
                //指定値エラー
                if (0 == defInfos.DeviceType)
                {
                    if (null != defInfos.UserSetupProperty)
                    {
                        defInfos.UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                    }
                }
                else
                {
                    if (null != defInfos.UserSetupProperty)
                    {
                        defInfos.UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                    }
                }
                defInfos.Result = MakeDllRetCode(ERR_CLASS_PING, ERR_INVALIDPARAM);
            }
            else
            {
                //変換処理含みリスト作成
                IPAddress ipAddr = new IPAddress(Network.IntIPv4AddrToByteArry(defInfos.IpAddrInfo.IpAddr));
                defInfos.Result = m_Icmp.Ping(ipAddr, 3000);
                int errCodeTmp;
                if (defInfos.Result == RET_SUCCESS)
                {
                    errCodeTmp = MakeDllRetCode(RET_SUCCESS, RET_DETAIL_NONE);
                }
                else
                {
                    errCodeTmp = MakeDllRetCode(ERR_CLASS_PING, ERR_DETAIL_NORESPONSE);
                }

                SADeviceProperty targetDevProperty = null;

                SADeviceProperty.DeviceStates state;
                if (IsSuccess(errCodeTmp))
                {
                    state = SADeviceProperty.DeviceStates.STATE_ONLINE;
                }
                else
                {
                    state = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                }
                if (null != defInfos.UserSetupProperty)
                {
                    targetDevProperty = defInfos.UserSetupProperty;
                    targetDevProperty.DeviceStatus = state;
                }
            }
        }

        /// <summary>
        /// Pingを実行。引数で指定された複数のデバイスに対して実行する。
        /// </summary>
        /// <param name="defInfos">デバイスを表すクラスの配列。IPアドレスの要素だけ設定済みの状態で引数渡しする</param>
        private void PingDevicesTTL(DeviceInform[] defInfos, int segmentHopLimit, CancellationTokenSource cancelTokenSrc)
        {
            int arrayLen = defInfos.Length;
            Hashtable retList = new Hashtable();
            PingData tmpPingDt;
            List<PingData> pingDtList = new List<PingData>();
            for (int i = 0; i < arrayLen; i++)
            {
                if (CheckParam.IpValid(defInfos[i].IpAddrInfo.IpAddr, 0, 0, 1) != 0)
                {
                    //指定値エラー
                    if (0 == defInfos[i].DeviceType)
                    {
                        if (null != defInfos[i].UserSetupProperty)
                        {
                            defInfos[i].UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                        }
                    }
                    else
                    {
                        if (null != defInfos[i].UserSetupProperty)
                        {
                            defInfos[i].UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                        }
                    }
                    defInfos[i].Result = MakeDllRetCode(ERR_CLASS_PING, ERR_INVALIDPARAM);
                    tmpPingDt = new PingData(defInfos[i].IpAddrInfo.IpAddr);
                    tmpPingDt.Result = ERR_CLASS_PING;
                    CallbackPingExecute(tmpPingDt);
                }
                else
                {
                    if (retList.ContainsKey(defInfos[i].IpAddrInfo.IpAddr))
                    {
                        continue;
                    }
                    //変換処理含みリスト作成
                    tmpPingDt = new PingData(defInfos[i].IpAddrInfo.IpAddr);
                    tmpPingDt.Param = defInfos[i];
                    pingDtList.Add(tmpPingDt);
                    retList.Add(defInfos[i].IpAddrInfo.IpAddr, defInfos[i]);
                }
            }

            PingData[] pingDataArray = pingDtList.ToArray();

            m_Icmp.PingTTL(ref pingDataArray, 3000, segmentHopLimit, CallbackPingExecute, cancelTokenSrc);

            int errCodeTmp;
            Hashtable hashTmp = new Hashtable();
            foreach (PingData pingDt in pingDataArray)
            {
                if (pingDt.Result == RET_SUCCESS)
                {
                    errCodeTmp = MakeDllRetCode(RET_SUCCESS, RET_DETAIL_NONE);
                }
                else
                {
                    errCodeTmp = MakeDllRetCode(ERR_CLASS_PING, ERR_DETAIL_NORESPONSE);
                }
                hashTmp.Add(pingDt.IpAddr, errCodeTmp);
            }

            SADeviceProperty targetDevProperty = null;
            SADeviceProperty.DeviceStates state;
            foreach (DeviceInform defInfo in defInfos)
            {
                if (!hashTmp.ContainsKey(defInfo.IpAddrInfo.IpAddr))
                {
                    defInfo.Result = MakeDllRetCode(ERR_CLASS_PING, ERR_DETAIL_NORESPONSE);
                    state = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                }
                else
                {
                    defInfo.Result = (int)hashTmp[defInfo.IpAddrInfo.IpAddr];
                    if (IsSuccess(defInfo.Result))
                    {
                        state = SADeviceProperty.DeviceStates.STATE_ONLINE;
                    }
                    else
                    {
                        state = SADeviceProperty.DeviceStates.STATE_OFFLINE;
                    }
                }
                if (null == defInfo.UserSetupProperty)
                {
                    continue;
                }
                targetDevProperty = defInfo.UserSetupProperty;
                targetDevProperty.DeviceStatus = state;
            }
        }

        /// <summary>
        /// Ping結果を対象デバイスに反映し、コールバックに通知する。
        /// </summary>
        /// <param name="pingData"></param>
        private void CallbackPingExecute(PingData pingData)
        {
            if (!_devInfoDic.ContainsKey(pingData.IpAddr))
            {
                return;
            }
            else if (m_callbackPingExecute != null)
            {
                TargetDeviceInfo device = _devInfoDic[pingData.IpAddr];
                switch (pingData.Result)
                {
                    case RET_SUCCESS:
                        device.DeviceState = SystemAdmin.eProgressDeviceStates.STATE_ONLINE;
                        device.Result = MakeDllRetCode(RET_SUCCESS, ERR_DETAIL_TTL_SUCCESS);
                        break;
                    case ERR_CLASS_NORESPONSE:
                        device.DeviceState = SystemAdmin.eProgressDeviceStates.STATE_OFFLINE;
                        device.Result = MakeDllRetCode(ERR_CLASS_NORESPONSE, ERR_DETAIL_TTL_NORESPONSE);
                        break;
                    default:
                        device.DeviceState = SystemAdmin.eProgressDeviceStates.STATE_OFFLINE;
                        device.Result = MakeDllRetCode(ERR_CLASS_PING, ERR_DETAIL_NORESPONSE);
                        break;
                }
                m_callbackPingExecute(device);
            }
        }

        /// <summary>
        /// ICMPクラス独自のエラーコードからDLLで使用されている集約型のエラーコードに変換する。
        /// </summary>
        /// <param name="nRetClass">ICMPクラス独自のエラーコードのエラー分類</param>
        /// <param name="nRetDetail">ICMPクラス独自のエラーコードのエラー詳細</param>
        /// <returns>集約型のエラーコード</returns>
        private static int MakeDllRetCode(int nRetClass, int nRetDetail)
        {
            const int ERRORCODE_DLL_BASE = 16;
            return (nRetClass << ERRORCODE_DLL_BASE) | nRetDetail;
        }

        /// <summary>
        /// 集約型のエラーコードが通信成功かどうかを判定するメソッド。
        /// </summary>
        /// <param name="nRetCode">集約型エラーコード</param>
        /// <returns>通信成功の場合はtrue、通信エラーの場合はfalse</returns>
        public static bool IsSuccess(int nRetCode)
        {
            const int ERR_CLASS_SUCCEEDED = RET_SUCCESS;
            if (ERR_CLASS_SUCCEEDED == GetDllErrClass(nRetCode))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 集約型のエラーコードからエラー分類を取得するメソッド。
        /// </summary>
        /// <param name="nRetCode">集約型エラーコード</param>
        /// <returns>エラー分類</returns>
        private static int GetDllErrClass(int nRetCode)
        {
            const int ERRORCODE_DLL_BASE = 16;
            return (int)((0xFFFF0000 & nRetCode) >> ERRORCODE_DLL_BASE);
        }

#if !(_AC_LU_)

        /// <summary>
        /// PCのIPv4アドレス（文字列）を取得する。取得できなかった場合は空の文字列が戻る。
        /// </summary>
        /// <returns>PCのIPv4アドレス。取得できなかった場合は空。</returns>
        public static string GetPCIPv4AddrString()
        {
            int retCode;
            NetworkInterfaceInfo[] results = null;
            retCode = Network.GetNetworkCardInfo(ref results);
            if (RET_SUCCESS != retCode)
            {
                return string.Empty;
            }
            int count = results.Length;
            StringBuilder strBldOutput = new StringBuilder();
            if (1 <= count)
            {
                strBldOutput.Append(ConvertIp.ToString(results[0].IPv4Address));
            }
            for (int i = 1; i < count; i++)
            {
                strBldOutput.Append(" / " + ConvertIp.ToString(results[i].IPv4Address));
            }
            return strBldOutput.ToString();
        }
#endif
        /// <summary>
        /// Callback function delegate. A task is initiated in a callback.
        /// </summary>
        public delegate void DelegateCallbackPingExecute(TargetDeviceInfo devInfo);
    }

    /// <summary>
    /// デバイス情報を格納している構造体。
    /// </summary>
    public class DeviceInform
    {
        /// <summary>
        /// デバイスタイプ
        /// </summary>
        private int m_nDeviceType;

        /// <summary>
        /// デバイスのIPアドレス
        /// </summary>
        private InfoIpAddr m_InfoIpAddr = new InfoIpAddr();

        /// <summary>
        /// デバイスのユーザー名
        /// </summary>
        private string m_strUserName;

        /// <summary>
        /// デバイスのパスワード（平文）
        /// </summary>
        private string m_strPassword;

        /// <summary>
        /// 結果を格納するプロパティ。
        /// </summary>
        private int m_nResult = -1;

        /// <summary>
        /// 機器か送風機器の画面に表示されているデバイス情報のクラスのインスタンス。
        /// DBに状態を反映するために使用。
        /// </summary>
        private SADeviceProperty m_UserSetupProperty;

        /// <summary>
        /// デバイスタイプ
        /// </summary>
        public int DeviceType
        {
            set { m_nDeviceType = value; }
            get { return m_nDeviceType; }
        }

        /// <summary>
        /// アドレス情報
        /// </summary>
        public InfoIpAddr IpAddrInfo
        {
            set { m_InfoIpAddr = value; }
            get { return m_InfoIpAddr; }
        }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string UserName
        {
            set { m_strUserName = value; }
            get { return m_strUserName; }
        }

        /// <summary>
        /// 平文パスワード
        /// </summary>
        public string Password
        {
            set { m_strPassword = value; }
            get { return m_strPassword; }
        }

        /// <summary>
        /// PINGの検索結果がわかる時に使うプロパティ
        /// </summary>
        public int Result
        {
            set { m_nResult = value; }
            get { return m_nResult; }
        }

        /// <summary>
        /// 機器のクラスのインスタンス。DBに状態を反映するために使用。
        /// </summary>
        public SADeviceProperty UserSetupProperty
        {
            set { m_UserSetupProperty = value; }
            get { return m_UserSetupProperty; }
        }
    }
}

/*
 * Gives a plug-in one entry point to host services. Built with a name, it starts a PluginSDKClient
 * connection to the host's named-pipe service and relays the host's notifications into its own
 * public delegate fields. Built without one, it has no client, and the camera, command and option
 * queries go to ASDBPluginRemoteObjectManager instead. Equipment, system, service, image and
 * registry queries always use the remote-object managers, while Live, Play and display
 * magnification always use the client. Every method catches all exceptions and turns them into a
 * default result instead of throwing.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Timers;

namespace PelleDex
{
    public class PluginSDKAPI
    {
        /// <summary>
        /// Null when the parameterless constructor was used. Calls that need it then throw inside
        /// their try block and return their failure value.
        /// </summary>
        private PluginSDKClient _client = null;

        /// <summary>
        /// Handlers the plug-in assigns to receive host notifications. A notification that arrives
        /// while its field is null is dropped.
        /// </summary>
        public NotifyClientMsgExternalCGI ExternalControlCGI;

        public NotifyClientMsgDisplay Display;

        public NotifyClientMsgSettingChange SettingChange;

        public NotifyClientMsgScalingChange ScalingChange;

        public NotifyClientMsgTerminateProcess TerminateProcess;

        /// <summary>
        /// Also acts as the mode switch: null sends queries to the remote-object manager, and
        /// non-null sends them to the pipe client.
        /// </summary>
        public string _name = null;

        /// <summary>
        /// RegisterClient connects on a background task and returns at once, so early requests can
        /// find no connection yet. Queries then report failure, and Live or Play return -99. An
        /// empty or null name leaves this instance in no-client mode.
        /// </summary>
        public PluginSDKAPI(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                _client = new PluginSDKClient();
                _client.RegisterClient(name);
                _client.onMsgExternalCGI += _client_onMsgExternalControlCGI;
                _client.onMsgDisplay += _client_onMsgDisplay;
                _client.onMsgSettingChange += _client_onMsgSettingChange;
                _client.onMsgScalingChange += _client_onMsgScalingChange;
                _client.onTerminateProcess += _client_onTerminateProcess;
                _name = name;
            }
        }

        private void _client_onTerminateProcess()
        {
            if (TerminateProcess != null)
            {
                TerminateProcess();
            }
        }

        public PluginSDKAPI()
        {
            
        }

        /// <summary>
        /// With no ExternalControlCGI handler, the reply is 7 with a null error. PluginSDKClient,
        /// which calls this method, has the same fallback.
        /// </summary>
        public int  _client_onMsgExternalControlCGI(string msg, out string err)
        {
            if (ExternalControlCGI != null)
            {
                return ExternalControlCGI(msg, out err);
            }

            err = null;
            return 7;
        }

        private void _client_onMsgDisplay()
        {
            if (Display != null)
            {
                Display();
            }
        }

        private void _client_onMsgSettingChange()
        {
            if (SettingChange != null)
            {
                SettingChange();
            }
        }

        private void _client_onMsgScalingChange(double scale)
        {
            if(ScalingChange != null)
            {
                ScalingChange(scale);
            }
        }

        /// <summary>
        /// Fetches the equipment list, then asks for each entry's cameras and adds every camera to
        /// that entry's CameraList keyed by ChannelId. Entries whose camera query does not return 0
        /// are skipped. Any exception is swallowed and the code from the equipment query is
        /// returned, so a non-negative result can come with only part of the camera lists filled.
        /// -1 also comes back when the equipment query itself throws.
        /// </summary>
        public int GetEquipmentList(out Collection<PluginSDKEquipmentModel> equipmentData)
        {
            int ret = -1;
            equipmentData = null;
            try
            {
                ret = ASDBPluginRemoteObjectManager.Instance.ASDB.GetEquipmentList(out equipmentData);
                if (ret >= 0)
                {
                    if (equipmentData != null)
                    {
                        foreach (PluginSDKEquipmentModel equipment in equipmentData)
                        {
                            Collection<PluginSDKCameraModel> cameraData = null;
                            if (ASDBPluginRemoteObjectManager.Instance.ASDB.GetCameraList(equipment.EquipmentId, out cameraData) == 0)
                            {
                                if (cameraData != null)
                                {
                                    foreach (PluginSDKCameraModel camera in cameraData)
                                    {
                                        equipment.CameraList.Add(camera.ChannelId, camera);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return ret;
        }

        public bool GetSystemInfo(out BasicSettingModelSdk basicInfo)
        {
            bool ret = false;
            basicInfo = null;
            try
            {
                ret = ASDBPluginRemoteObjectManager.Instance.ASDB.GetSystemInfo(out basicInfo);
            }
            catch (Exception)
            {
            }

            return ret;
        }

        public bool StartService(string name)
        {
            bool ret = false;
            try
            {
                ret = ASMServiceManagerPluginRemoteObjectManager.Instance.ASMS.StartService(name);
            }
            catch (Exception)
            {
            }

            return ret;
        }

        public bool StopService(string name)
        {
            bool ret = false;
            try
            {
                ret = ASMServiceManagerPluginRemoteObjectManager.Instance.ASMS.StopService(name);
            }
            catch (Exception)
            {
            }

            return ret;
        }

        public bool GetServiceStatus(string name)
        {
            bool ret = false;
            try
            {
                ret = ASMServiceManagerPluginRemoteObjectManager.Instance.ASMS.GetServiceStatus(name);
            }
            catch (Exception)
            {
            }

            return ret;
        }

        /// <summary>
        /// -99 here covers any exception on the client side, including no client or no connection
        /// yet. The service also answers -99 when the host has no Live handler, so the caller
        /// cannot tell the two cases apart.
        /// </summary>
        public int Live(int cameraId, int monitor)
        {
            int ret = 0;
            try
            {
                ret = _client.Live(cameraId, monitor);
            }
            catch (Exception)
            {
                ret = -99;
            }

            return ret;
        }

        public int Play(int cameraId, DateTime playTime)
        {
            int ret = 0;
            try
            {
                ret = _client.Play(cameraId, playTime);
            }
            catch (Exception)
            {
                ret = -99;
            }

            return ret;
        }

        public bool GetImage(int cameraId, out Bitmap bitmapImage)
        {
            bool ret = false;
            bitmapImage = null;
            try
            {
                ret = ASDBPluginRemoteObjectManager.Instance.GetImage(cameraId, out bitmapImage);
            }
            catch (Exception)
            {
            }

            return ret;
        }

        /// <summary>
        /// Chooses the source by _name. On any failure, all stays false and cameras stays null.
        /// </summary>
        public bool GetAvailableCameras(out bool all, out Collection<int> cameras)
        {
            bool ret = false;
            all = false;
            cameras = null;
            try
            {
                if (_name == null)
                {
                    ret = ASDBPluginRemoteObjectManager.Instance.GetAvailableCameras(out all, out cameras);
                }
                else
                {
                    ret = _client.GetAvailableCameras(out all, out cameras);
                }
            }
            catch (Exception)
            {
            }

            return ret;
        }

        /// <summary>
        /// In client mode, success is reported as soon as the call returns, even when the host sent
        /// back null.
        /// </summary>
        public bool GetAvailableCommands(out Collection<string> commands)
        {
            bool ret = false;
            commands = null;
            try
            {
                if (_name == null)
                {
                    ret = ASDBPluginRemoteObjectManager.Instance.GetAvailableCommands(out commands);
                }
                else
                {
                    commands = _client.GetAvailableCommands();
                    ret = true;
                }
            }
            catch (Exception)
            {
            }

            return ret;
        }

        /// <summary>
        /// options is never null. It starts empty, and each integer the source returns is cast to
        /// Constants.OptionFunction and appended, so a failure before any values arrive yields an
        /// empty collection with false.
        /// </summary>
        public bool GetAvailableOptions(out Collection<Constants.OptionFunction> options)
        {
            bool ret = false;
            options = new Collection<Constants.OptionFunction>();
            Collection<int> destOptions = null;
            try
            {
                if (_name == null)
                {
                    ret = ASDBPluginRemoteObjectManager.Instance.GetAvailableOptions(out destOptions);
                }
                else
                {
                    destOptions = _client.GetAvailableOptions();
                    ret = true;
                }
                if (destOptions != null)
                {
                    foreach (int item in destOptions)
                    {
                        options.Add((Constants.OptionFunction)item);
                    }
                }
            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// Goes to the remote-object manager even when this instance has a client, and returns -1
        /// if the call throws.
        /// </summary>
        public int NotifySetting()
        {
            int ret = -1;
            try
            {
               ret = ASDBPluginRemoteObjectManager.Instance.NotifySettings();
            }
            catch (Exception)
            {
            }

            return ret;
        }

        /// <summary>
        /// scale stays 0 when the call throws.
        /// </summary>
        public bool GetDisplayMagnification(out double scale)
        {
            bool ret = false;
            scale = 0;
            try
            {
                scale = _client.GetDisplayMagnification();
                ret = true;
            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// Reads two integer settings from the ASM300_Setting registry section. The date value is
        /// cast straight to PluginSDKAsDateFormat without a range check, and
        /// PluginSDKAsDateFormatter produces an empty date part for any value outside its five
        /// members. If the second read throws, dateFormat has already been updated but false is
        /// returned.
        /// </summary>
        public bool GetDateFormat(out PluginSDKAsDateFormat dateFormat, out int timeFormat)
        {
            bool ret = false;
            dateFormat = PluginSDKAsDateFormat.Yyyymmdd;
            timeFormat = 0;
            try
            {
                dateFormat = (PluginSDKAsDateFormat)ASDBPluginRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "DateFormatSetting");
                timeFormat = ASDBPluginRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "TimeFormatSetting");
                ret = true;
            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// If the registry read throws, language stays null and false is returned.
        /// </summary>
        public bool GetLanguage(out string language)
        {
            bool ret = false;
            language = null;
            try
            {
                language = ASDBPluginRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageSetting");
                ret = true;
            }
            catch (Exception)
            {
            }
            return ret;
        }
    }
}

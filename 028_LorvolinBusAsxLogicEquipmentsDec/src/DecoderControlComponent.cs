/*
 * Sends control CGIs to one decoder, using the host, port, credentials, proxy, SSL and
 * authentication settings held by its DecoderComponent. Most methods map a 0-based area index to a
 * 1-based numbered CGI name and build a positional parameter array. Each then calls
 * ControlCgiSender.PostEquipmentCgiRet and casts its reply to DecoderControlData. Methods
 * returning bool succeed only when that reply is non-null and CGI_RESULT_OK. ChangeScreen and
 * GetStatus hand back the data itself, never null. The _error field is passed by ref to every
 * send, so it holds whatever the latest send left there.
 */
using System;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Decoder
{
    /// <summary>
    /// Dcoderの制御処理
    /// </summary>
    public class DecoderControlComponent : IDecoderControl, ICommand
    {
        // APIで使用する時間指定再生時のパラメータ追加定数
        private const string ADD_PARAM_TIMEF = "&TIMEF=";

        // 装置
        private DecoderComponent _equipment;

        // エラー情報
        private int _error;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">装置</param>
        public DecoderControlComponent(IEquipment equipment)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "DecoderControlComponent.DecoderControlComponent()");

            // The cast throws InvalidCastException for any other equipment type. A null argument
            // passes the cast but fails at the first HostName access.
            _equipment = (DecoderComponent)equipment;
        }

        /// <summary>
        /// 画面に表示されているタイトルの表示処理
        /// </summary>
        /// <param name="title">タイトル名</param>
        /// <returns>[true]正常終了 [false]異常終了</returns>
        public virtual bool DispTitle(string title)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "DecoderControlComponent.DispTitle() ip=" + _equipment.HostName);

            // The title is sent as the only CGI parameter.
            string[] param = { title };

            // Any reply type other than DecoderControlData makes this cast throw
            // InvalidCastException.
            DecoderControlData retValue = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Decoder_Disp_Title_Cgi", 
                param, _equipment.SslFlag, _equipment.Authentication, ref _error);

            // A null reply, CGI_RESULT_ERROR, or any other result counts as failure.
            if (null != retValue && DecoderControlResult.CGI_RESULT_OK == retValue.Result)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ライブ再生（エリア毎）の処理
        /// </summary>
        /// <param name="area">エリア(0-5)</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="port">ポート番号</param>
        /// <param name="codec">ビデオコーデック</param>
        /// <param name="user">ユーザ名</param>
        /// <param name="pass">パスワード</param>
        /// <param name="cameraTitle">カメラタイトル名</param>
        /// <returns>[true]正常終了 [false]異常終了</returns>
        public virtual bool Live(int area,
            string ipAddress,
            int port,
            string codec,
            string user,
            string pass,
            string cameraTitle)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "DecoderControlComponent.Live() ip=" + _equipment.HostName);

            string cgiName = null;

            // CGI名を指定
            switch (area)
            {
                // The 0-based area maps to a 1-based CGI name. For example, area 2 selects
                // Decoder_Live3_Cgi.
                case 0: cgiName = "Decoder_Live1_Cgi"; break;
                case 1: cgiName = "Decoder_Live2_Cgi"; break;
                case 2: cgiName = "Decoder_Live3_Cgi"; break;
                case 3: cgiName = "Decoder_Live4_Cgi"; break;
                case 4: cgiName = "Decoder_Live5_Cgi"; break;
                case 5: cgiName = "Decoder_Live6_Cgi"; break;
                // An area outside 0 to 5 throws before anything is sent.
                default: throw new Exception("CGI名変換エラー");
            }

            // The parameters are positional: IP address, port, codec, user, password, title. Their
            // order must match what the CGI expects.
            string[] param = { ipAddress, port.ToString(), codec, user, pass, cameraTitle };

            DecoderControlData retValue = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgiName, param, _equipment.SslFlag, _equipment.Authentication, ref _error);
            if (null != retValue && DecoderControlResult.CGI_RESULT_OK == retValue.Result)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 音声出力切り替え（エリア毎）の処理
        /// </summary>
        /// <param name="area">エリア(0-5)</param>
        /// <param name="mode">[0]: 停止 [1]: 開始</param>
        /// <returns>[true]正常終了 [false]異常終了</returns>
        public virtual bool Audio(int area, int mode)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "DecoderControlComponent.Audio() ip=" + _equipment.HostName);

            string cgiName = null;

            // CGI名を指定
            switch (area)
            {
                case 0: cgiName = "Decoder_Audio1_Cgi"; break;
                case 1: cgiName = "Decoder_Audio2_Cgi"; break;
                case 2: cgiName = "Decoder_Audio3_Cgi"; break;
                case 3: cgiName = "Decoder_Audio4_Cgi"; break;
                case 4: cgiName = "Decoder_Audio5_Cgi"; break;
                case 5: cgiName = "Decoder_Audio6_Cgi"; break;
                default: throw new Exception("CGI名変換エラー");
            }

            string[] param = new string[1];
            // Only mode 1 starts audio. Any other value, not just 0, sends stop.
            if (1 == mode)
            {
                // 音声ON（再生音声を出力します。）
                param[0] = "start";
            }
            else
            {
                // 音声OFF（再生音声の出力を停止します。）
                param[0] = "stop";
            }

            DecoderControlData retValue = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgiName, param, _equipment.SslFlag, _equipment.Authentication, ref _error);
            if (null != retValue && DecoderControlResult.CGI_RESULT_OK == retValue.Result)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 再生（エリア毎）の処理
        /// </summary>
        /// <param name="area">エリア(0-5)</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="port">ポート番号</param>
        /// <param name="user">ユーザ名</param>
        /// <param name="pass">パスワード</param>
        /// <param name="playCmd">再生コマンド生成処理No</param>
        /// <param name="playTime">再生時間</param>
        /// <param name="cameraTitle">カメラタイトル名</param>
        /// <returns>[true]正常終了 [false]異常終了</returns>
        public virtual bool Play(int area,
            string ipAddress,
            int port,
            string user,
            string pass,
            int playCmd,
            DateTime playTime,
            string cameraTitle)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "DecoderControlComponent.Play() ip=" + _equipment.HostName);

            string playCgiName = null;
            string playTitleCgiName = null;

            switch (area)
            {
                // Each area selects a pair of CGIs: one for the play command and one that sets the
                // shown title. Both carry the same 1-based number.
                case 0: 
                    playCgiName = "Decoder_Play1_Cgi";
                    playTitleCgiName = "Decoder_Name_Play1_Cgi";
                    break;
                case 1: 
                    playCgiName = "Decoder_Play2_Cgi";
                    playTitleCgiName = "Decoder_Name_Play2_Cgi";
                    break;
                case 2: 
                    playCgiName = "Decoder_Play3_Cgi";
                    playTitleCgiName = "Decoder_Name_Play3_Cgi";
                    break;
                case 3: 
                    playCgiName = "Decoder_Play4_Cgi";
                    playTitleCgiName = "Decoder_Name_Play4_Cgi";
                    break;
                case 4: 
                    playCgiName = "Decoder_Play5_Cgi";
                    playTitleCgiName = "Decoder_Name_Play5_Cgi";
                    break;
                case 5: 
                    playCgiName = "Decoder_Play6_Cgi";
                    playTitleCgiName = "Decoder_Name_Play6_Cgi";
                    break;
                default: throw new Exception("CGI名変換エラー");
            }

            // 再生コマンドにより再生パラメータを設定する
            string param_playCmd;
            // Codes 9 and 10 and anything above 13 are not mapped and throw before any request is
            // sent.
            switch (playCmd)
            {
                case 0: param_playCmd = "PLAY"; break;
                case 1: param_playCmd = "STOP"; break;
                case 2: param_playCmd = "BPLAY"; break;
                case 3: param_playCmd = "FF"; break;
                case 4: param_playCmd = "REW"; break;
                case 5: param_playCmd = "NEXTSKIP"; break;
                case 6: param_playCmd = "PREVSKIP"; break;
                case 7: param_playCmd = "NEXTFRAME"; break;
                case 8: param_playCmd = "PREVFRAME"; break;
                case 11: param_playCmd = "PAUSE"; break;
                case 12: param_playCmd = "GOTOLAST"; break;
                case 13:
                    // 時間指定再生処理
                    param_playCmd = "GOTODATE";
                    // For jump-to-time, the time travels as an extra &TIMEF= query part appended
                    // to the password field. It is two-digit year, month, day, hour, minute and
                    // second, plus a literal 00, giving 14 digits. Invariant culture keeps the
                    // digits independent of the machine's locale.
                    pass = pass + ADD_PARAM_TIMEF + playTime.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture) + "00";
                    break;
                default: throw new Exception("再生コマンド変換エラー");
            }

            // In GOTODATE mode the password element now also carries the TIMEF suffix.
            string[] paramPlay = { ipAddress, port.ToString(), param_playCmd, user, pass };

            DecoderControlData retValuePlay = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, playCgiName, paramPlay, _equipment.SslFlag, _equipment.Authentication, ref _error);
            // The title CGI is sent only after the play command succeeds, whatever the command,
            // STOP included. True requires both replies to be OK. A failed title step still leaves
            // the play command applied.
            if (null != retValuePlay && DecoderControlResult.CGI_RESULT_OK == retValuePlay.Result)
            {
                // 再生開始の場合
                string[] paramPlayTitle = { cameraTitle };

                // 再生タイトルCGIを送信する
                DecoderControlData retValuePlayTitle = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort,
                    _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, playTitleCgiName, paramPlayTitle, _equipment.SslFlag, _equipment.Authentication, ref _error);
                if (null != retValuePlayTitle && DecoderControlResult.CGI_RESULT_OK == retValuePlayTitle.Result)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 停止（エリア毎）の処理
        /// </summary>
        /// <param name="area">エリア(0-5)</param>
        /// <returns>[true]正常終了 [false]異常終了</returns>
        public virtual bool Stop(int area)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "DecoderControlComponent.Stop() ip=" + _equipment.HostName);

            string cgiName = null;

            // CGI名を指定
            switch (area)
            {
                // Area 0 to 5 maps to Decoder_Stop1_Cgi through Decoder_Stop6_Cgi.
                case 0: cgiName = "Decoder_Stop1_Cgi"; break;
                case 1: cgiName = "Decoder_Stop2_Cgi"; break;
                case 2: cgiName = "Decoder_Stop3_Cgi"; break;
                case 3: cgiName = "Decoder_Stop4_Cgi"; break;
                case 4: cgiName = "Decoder_Stop5_Cgi"; break;
                case 5: cgiName = "Decoder_Stop6_Cgi"; break;
                default: throw new Exception("CGI名変換エラー");
            }

            // This overload sends no parameter array, only the CGI name.
            DecoderControlData retValue = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgiName, _equipment.SslFlag, _equipment.Authentication, ref _error);
            if (null != retValue && DecoderControlResult.CGI_RESULT_OK == retValue.Result)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 画面切り替え処理
        /// </summary>
        /// <param name="state">ライブ/再生状態(0:ライブ、1:再生)</param>
        /// <param name="screen">表示エリア数(0/1/2/3/4/6)</param>
        /// <param name="param">表示エリア数に付加するパラメータ</param>
        /// <returns>デコーダ制御結果</returns>
        public virtual DecoderControlData ChangeScreen(int state, int screen, string param)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "DecoderControlComponent.ChangeScreen() ip=" + _equipment.HostName);

            string cgiName = null;
            // State 0 selects the live layout CGI and state 1 the playback layout CGI. Any other
            // value throws.
            switch (state)
            {
                case 0: cgiName = "Decoder_ChangeScreen_Live_Cgi"; break;
                case 1: cgiName = "Decoder_ChangeScreen_Play_Cgi"; break;
                default: throw new Exception("CGI名変換エラー");
            }

            // The screen count and param are joined into one string with no separator. For
            // example, screen 4 and param "x" give "4x".
            string[] cgiParams = { screen.ToString() + param };

            DecoderControlData retValue = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgiName, cgiParams, _equipment.SslFlag, _equipment.Authentication, ref _error);
            // A null reply is replaced with CGI_RESULT_CAM_ERROR, so callers never get null. A
            // non-null reply is returned unchanged, including an error with its ErrorNumberList.
            if (null == retValue)
            {
                retValue = new DecoderControlData();
                retValue.Result = DecoderControlResult.CGI_RESULT_CAM_ERROR;
            }

            return retValue;
        }

        /// <summary>
        /// ステータス取得処理
        /// </summary>
        /// <returns>デコーダステータス情報</returns>
        public virtual DecoderControlData GetStatus()
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "DecoderControlComponent.GetStatus() ip=" + _equipment.HostName);

            // This is the parameterless send overload. The reply carries the screen count and area
            // details when parsing succeeds.
            DecoderControlData retValue = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Decoder_Status_Cgi", _equipment.SslFlag, _equipment.Authentication, ref _error);
            // As in ChangeScreen, a null reply becomes CGI_RESULT_CAM_ERROR.
            if (null == retValue)
            {
                retValue = new DecoderControlData();
                retValue.Result = DecoderControlResult.CGI_RESULT_CAM_ERROR;
            }

            return retValue;
        }

    }
}

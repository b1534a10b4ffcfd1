/*
 * Owns the TCP side of the controller link: a listener with backlog 1 and at most one accepted
 * client, polled rather than awaited. CheckConnection accepts a pending client; in the CU980 modes
 * it admits only the configured address and derives the key and both IVs. Read and Write then
 * carry STX/ETX-framed messages. In CU950 mode bytes travel as plain text. In the CU980 modes each
 * frame holds a two-byte length, ciphertext and a 32-byte SHA-256 digest that must match before
 * any plaintext is queued. Parse state persists between reads, so a partial frame survives from
 * one tick to the next.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Security.Cryptography;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.AsEK;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// TCPのレイヤー
    /// </summary>
    internal class Cu950TcpTransport : IDisposable
    {
        #region 定数

        /// <summary>
        /// 開始
        /// </summary>
        public const byte STX = 0x02;

        /// <summary>
        /// 終了
        /// </summary>
        public const byte ETX = 0x03;

        #endregion

        #region メンバ変数

        /// <summary>
        /// 読み込みデータのリスト
        /// </summary>
        private List<byte> _readDataList = new List<byte>();

        /// <summary>
        /// 復号データのリスト
        /// </summary>
        private List<byte> _plainDataList = new List<byte>();

        /// <summary>
        /// 暗号化メッセージ解析の状態(受信をまたいで保持)
        /// </summary>
        private int _parseState = 0;
        /// <summary>
        /// Payload length declared by the current frame, and the number of payload bytes collected
        /// so far.
        /// </summary>
        private int _parseSize = 0;
        private int _parseSizeCount = 0;
        /// <summary>
        /// Payload bytes of the encrypted frame being assembled: the ciphertext followed by its
        /// 32-byte digest.
        /// </summary>
        private List<byte> _encryptList = new List<byte>();

        /// <summary>
        /// 受付TCP管理
        /// </summary>
        private TcpListener _listener;

        /// <summary>
        /// 送受信TCP管理
        /// </summary>
        private TcpClient _tcp;

        private byte[] STX_ARRAY = { 0x02 };
        private byte[] ETX_ARRAY = { 0x03 };

        private ControllerSettingData _settingData;

        /// <summary>
        /// Port for CU950 mode, read from the shared constants at construction.
        /// </summary>
        private int _portNumber = ConstantManager.Instance.GetAsInt("Cu950PortNumber");
        /// <summary>
        /// Fixed port used for both CU980 modes.
        /// </summary>
        private int _portNumberCu980 = 7401;

        //暗号化キー(暗号化経路と復号化経路で同じ)
        private byte[] _encryptionKey;

        //復号用IV(暗号化経路のときだけ利用する)
        private byte[] _ivRcv;

        //暗号用IV(暗号化経路のときだけ利用する)
        private byte[] _ivSnd;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// TCPを起動させる
        /// </summary>
        /// <returns>起動できたかどうか</returns>
        public TcpListenerStatus StartListener(ControllerSettingData settingData)
        {
            // A second start while already listening reports Listen and keeps the existing
            // listener and settings.
            if (_listener != null)
            {
                return TcpListenerStatus.Listen;
            }
            if (settingData == null)
            {
                return TcpListenerStatus.SettingDataError;
            }
            try
            {
                int portNumber;
                if (settingData.CommunicationMode == ControllerSettingData.Mode.CU950)
                {
                    portNumber = _portNumber;
                }
                else
                {
                    portNumber = _portNumberCu980;
                }

                _listener = new TcpListener(IPAddress.Any, portNumber);
                // Backlog 1: at most one connection waits to be accepted.
                _listener.Start(1);
                _settingData = settingData;
                return TcpListenerStatus.ListenStart;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                // Raised for a port outside the valid range; no listener is kept.
                _listener = null;
                return TcpListenerStatus.PortNumberError;
            }
            catch (SocketException)
            {
                // Raised when Start fails on the socket, for example when the port is already
                // bound; reported as PortRepeatError.
                _listener = null;
                return TcpListenerStatus.PortRepeatError;
            }
        }

        /// <summary>
        /// TCPを停止させる
        /// </summary>
        /// <returns>停止できたかどうか</returns>
        public bool StopListener()
        {
            if (_listener == null)
            {
                return false;
            }
            // The client is closed first, so stopping always drops the connection as well.
            CloseTcpClient();
            try
            {
                _listener.Stop();
                _listener = null;
                return true;
            }
            catch (SocketException)
            {
                // The reference is dropped even on failure, so a later StartListener creates a
                // fresh listener.
                _listener = null;
                return false;
            }
        }

        /// <summary>
        /// TCPを切る
        /// </summary>
        public void CloseTcpClient()
        {
            // Safe to call repeatedly; the deadline checks in the timer call it each time they
            // expire.
            if (_tcp != null)
            {
                _tcp.Close();
                _tcp = null;
            }
        }

        /// <summary>
        /// コネクションが開いているかどうか確認、開いていなければ開く
        /// </summary>
        /// <returns></returns>
        public TcpListenerStatus CheckConnection()
        {
            // Without Start there is nothing to poll.
            if (_listener == null)
            {
                return TcpListenerStatus.Closed;
            }


            // Accepts only while no client is held; as long as one is held, every call reports
            // Established.
            if (_tcp == null)
            {
                if (_listener.Pending())
                {
                    CloseTcpClient();
                    _tcp = _listener.AcceptTcpClient();
                    // A small receive buffer for short controller messages.
                    _tcp.ReceiveBufferSize = 128;
                    // Receive and decryption state from any earlier connection is discarded, so a
                    // partial frame cannot carry over to the new client.
                    _readDataList.Clear();
                    _plainDataList.Clear();
                    _parseState = 0;
                    _parseSize = 0;
                    _parseSizeCount = 0;
                    _encryptList.Clear();
                    if (_settingData.CommunicationMode == ControllerSettingData.Mode.CU950)
                    {
                        return TcpListenerStatus.EstablishedStart;
                    }
                    else
                    {
                        //AS-EKを用いて、暗号用のキー作成
                        if(((System.Net.IPEndPoint)_tcp.Client.RemoteEndPoint).Address.Equals( _settingData.Cu980IpAddress )) 
                        {
                            // Only the configured controller address gets a key; any other peer is
                            // closed and polling continues.
                            CU980KeyManager km = new CU980KeyManager();
                            // キー交換
                            _encryptionKey = km.MakeKey(_settingData.Cu980IpAddress, _settingData.CommunicationKey);
                            // Both IVs start from the same key-derived value and then evolve
                            // separately: _ivRcv from received ciphertext, _ivSnd from sent
                            // ciphertext.
                            _ivRcv = makeIV(_encryptionKey);
                            _ivSnd = makeIV(_encryptionKey);
                            return TcpListenerStatus.EstablishedStart;
                        }
                        else
                        {
                            // 許可されていないＩＰを閉じる
                            CloseTcpClient();
                            // Reports Listen, so the timer treats it as if no client had arrived.
                            return TcpListenerStatus.Listen;
                        }
                    }
                }
                else
                {
                    return TcpListenerStatus.Listen;
                }
            }
            else
            {
                return TcpListenerStatus.Established;
            }
        }

        /// <summary>
        /// メッセージを読み取り、上位層へ送る
        /// </summary>
        /// <returns>1文字ずつでメッセージ</returns>
        public string Read()
        {
            // Read returns empty until a listener and a client exist, which ends ReadMessage's
            // loop.
            if (_listener == null)
            {
                return string.Empty;
            }
            if (_tcp == null)
            {
                return string.Empty;
            }
            try
            {
                NetworkStream ns = _tcp.GetStream();
                bool readFlag = false;
                // Takes only bytes already buffered and stops at one plain ETX or one verified
                // encrypted frame; anything left waits in the socket or in _plainDataList for the
                // next call.
                while (ns.DataAvailable)
                {
                    byte byteData = (byte)ns.ReadByte();
                    // In the CU980 modes the bytes go through the frame parser, which appends
                    // verified plaintext to _plainDataList; in CU950 mode they are appended
                    // directly.
                    if ((_settingData.CommunicationMode == ControllerSettingData.Mode.CU980) ||
                         (_settingData.CommunicationMode == ControllerSettingData.Mode.CU980CH))
                    {
                        if(ParseEncryptedMessage(byteData, ref _parseState, ref _parseSize, ref _parseSizeCount, ref _encryptList))
                        {
                            break;
                        }
                    }
                    else
                    {
                        _plainDataList.Add(byteData);
                        if (byteData == ETX)
                        {
                            break;
                        }
                    }

                }

                // Scans all accumulated plaintext for STX…ETX. If no complete message is found,
                // nothing is removed and the whole list is scanned again next call; for example
                // the bytes STX "A5+" ETX return "A5+".
                for (int i = 0; i < _plainDataList.Count; i++)
                {
                    byte byteData = _plainDataList[i];

                    switch (byteData)
                    {
                        // Each STX restarts collection, so bytes before the last STX are
                        // discarded.
                        case STX:
                            readFlag = true;
                            _readDataList.Clear();
                            continue;
                        case ETX:
                            if (readFlag)
                            {
                                byte[] messageByte = new byte[_readDataList.Count];
                                for (int j = 0; j < _readDataList.Count; j++)
                                {
                                    messageByte[j] = _readDataList[j];
                                }
                                string message = Encoding.ASCII.GetString(messageByte);
                                //今回受信したメッセージと、それ以前に受信した前半のメッセージを取り除く

                                _plainDataList.RemoveRange(0, i + 1);
                                // Everything up to and including this ETX was removed just above,
                                // so the next call starts at the following message.
                                return message;
                            }
                            continue;
                        default:
                            break;
                    }

                    if (readFlag)
                    {
                        _readDataList.Add(byteData);
                    }
                }
                return string.Empty;
            }
            catch (ObjectDisposedException)
            {
                // A disposed stream drops the client; the next CheckConnection can then accept a
                // new one.
                CloseTcpClient();
                return string.Empty;
            }
        }

        /// <summary>
        /// 暗号化すべきメッセージを解析して、平文を復号する。
        /// </summary>
        /// <param name="byteData">所定の取得したbyte</param>
        /// <param name="state">状態</param>
        /// <param name="size">ペイロードサイズ</param>
        /// <param name="sizeCount">ペイロードデータのバイト数カウンタ</param>
        /// <param name="encryptList">暗号化されたメッセージ本体</param>
        /// <returns>true:平文確立　false:メッセージ未確立</returns>
        private bool ParseEncryptedMessage(byte byteData, ref int state, ref int size, ref int sizeCount, ref List<byte> encryptList)
        {
            bool ret = false;

            // State machine: 0 waits for STX, 1 and 2 read a big-endian length, 3 collects that
            // many payload bytes, 4 expects ETX. For example, length bytes 0x00 0x30 give 48
            // bytes, which is 16 bytes of ciphertext plus the 32-byte digest.
            switch (state)
            {
                //STXの確認
                case 0:
                    if (byteData == STX)
                    {
                        encryptList.Clear();
                        state++;
                        size = 0;
                        sizeCount = 0;
                    }
                    break;

                //長さ格納
                case 1:
                    // High byte of the length.
                    size = byteData << 8;
                    state++;
                    break;
                case 2:
                    size += byteData;
                    state++;
                    break;
                //bodyの格納
                case 3:
                    // Collects exactly size bytes, then moves on to the ETX check.
                    if (sizeCount < size)
                    {
                        encryptList.Add(byteData);
                        sizeCount++;
                    }
                    if (sizeCount >= size)
                    {
                        state++;
                    }
                    break;
                //ETX確認
                case 4:
                    // Parse state resets whatever this byte is, so the next byte is searched for a
                    // new STX.
                    state = 0;
                    size = 0;
                    sizeCount = 0;
                    // A byte other than ETX, or a payload shorter than the 32-byte digest,
                    // discards the frame.
                    if (byteData == ETX && encryptList.Count >= 32)
                    {
                        // The last 32 payload bytes are the digest; the rest is ciphertext.
                        byte[] receiveMessage = encryptList.GetRange(0, (encryptList.Count - 32)).ToArray();
                        byte[] receiveHash = encryptList.GetRange(encryptList.Count - 32, 32).ToArray();
                        // The digest is computed over the ciphertext, so it is checked before
                        // anything is decrypted.
                        byte[] calcHash = makeHash(_encryptionKey, receiveMessage);
                        // HASHの一致で改竄なしを確認する
                        if (receiveHash.SequenceEqual(calcHash))
                        {
                            List<byte> plainList;
                            if (_settingData.CommunicationMode == ControllerSettingData.Mode.CU980)
                            {
                                // 復号を行う(暗号と同じのキー、IVの場合すべて同一)
                                AesCryptgraphy cr = new AesCryptgraphy();
                                // After decryption, the next received frame uses the last 16 bytes
                                // of this ciphertext as its IV, so verified frames must be handled
                                // in arrival order; a frame that fails the check leaves the IV
                                // unchanged.
                                plainList = cr.Decrypt(receiveMessage, _ivRcv, _encryptionKey).ToList();
                                // IV値を今回受信した暗号文最終値に更新
                                _ivRcv = receiveMessage.Skip(receiveMessage.Length - 16).Take(FwDefine.AES_BLOCK_SIZE).ToArray();
                            }
                            else
                            {
                                // CU980CH mode uses the key only, with no IV chaining.
                                SimpleCryptgraphy cr = new SimpleCryptgraphy();
                                plainList = cr.Decode(receiveMessage, _encryptionKey).ToList();
                            }
                            //平文をリストに格納、平文仮確立
                            _plainDataList.AddRange(plainList);
                            // True makes Read stop pulling bytes from the socket and scan the
                            // queued plaintext.
                            ret = true;
                        }
                        else
                        {
                            // On a digest mismatch the frame is dropped silently and nothing is
                            // queued.
                            encryptList.Clear();
                        }
                    }
                    else
                    {
                        encryptList.Clear();
                    }
                    break;
            }
            return ret;

        }

        private byte[] makeIV(byte[] key)
        {
            // Maps the first 16 key bytes in reverse: iv[0] = key[15] and so on up to iv[15] =
            // key[0].
            byte[] iv = new byte[FwDefine.AES_BLOCK_SIZE];
            // キーを逆順に並べる
            for (int i = 0; i < FwDefine.AES_BLOCK_SIZE; i++)
            {
                iv[i] = key[15 - i];
            }
            return iv;
        }

        private byte[] makeHash(byte[] encryptionKey, byte[] cipher)
        {
            SHA256CryptoServiceProvider sha256 = new SHA256CryptoServiceProvider();
            // SHA-256 gives 32 bytes, which is why ParseEncryptedMessage splits the last 32
            // payload bytes off as the digest.
            byte[] hashValue = encryptionKey.Concat(encryptionKey).Concat(encryptionKey).Concat(encryptionKey).Concat(cipher).ToArray();

            return sha256.ComputeHash(hashValue);
        }

        /// <summary>
        /// メッセージを書き込む
        /// </summary>
        /// <param name="data">書き込むデータ</param>
        /// <returns>書き込みが成功したか</returns>
        public bool Write(byte[] data)
        {
            // Returns false without sending when there is no listener or client, so display
            // commands sent before a connection are lost.
            if (_listener == null)
            {
                return false;
            }
            if (_tcp == null)
            {
                return false;
            }
            try
            {
                NetworkStream ns = _tcp.GetStream();

                // 暗号化するかどうか
                if ((_settingData.CommunicationMode == ControllerSettingData.Mode.CU980) ||
                     (_settingData.CommunicationMode == ControllerSettingData.Mode.CU980CH))
                {
                    // パディングするブロック数を算出
                    int n = data.Length / FwDefine.AES_BLOCK_SIZE;
                    int m;
                    // Zero-pads to whole 16-byte AES blocks: a 29-byte command gives n=1, m=1,
                    // p=2, so 32 bytes are encrypted; a length that is an exact multiple adds no
                    // block.
                    if ((data.Length % FwDefine.AES_BLOCK_SIZE) == 0)
                    {
                        m = 0;
                    }
                    else
                    {
                        m = 1;
                    }
                    int p = n + m;
                    // 必要分をパディングする
                    byte[] paddingdata = Enumerable.Repeat(((byte)0), (FwDefine.AES_BLOCK_SIZE * p)).ToArray();
                    Array.Copy(data, paddingdata, data.Length);
                    // 暗号化を行う
                    byte[] cryptdata;
                    if (_settingData.CommunicationMode == ControllerSettingData.Mode.CU980)
                    {
                        // 暗号と同じのキー、IVの場合すべて同一
                        AesCryptgraphy cr = new AesCryptgraphy();
                        // After encryption, the last 16 bytes of this ciphertext become the IV for
                        // the next send, mirroring the receive side.
                        cryptdata = cr.Encrypt(paddingdata, _ivSnd, _encryptionKey);
                        // IV値を今回送信した暗号化データ最終値に更新
                        _ivSnd = cryptdata.Skip(cryptdata.Length - 16).Take(FwDefine.AES_BLOCK_SIZE).ToArray();
                    }
                    else
                    {
                        SimpleCryptgraphy cr = new SimpleCryptgraphy();
                        // CU980CH mode encodes with the key only, with no IV.
                        cryptdata = cr.Encode(paddingdata, _encryptionKey);

                    }
                    // ハッシュ生成(暗号化経路のときダイジェスト計算の対象は(暗号キー,暗号キー,暗号キー,暗号キー,message))      
                    byte[] makedHash = makeHash(_encryptionKey, cryptdata);

                    // 長さ計算（暗号アルゴリズム分+HASH長）
                    int cipherLengs = cryptdata.Length + makedHash.Length;
                    // メッセージ長
                    byte[] PAYLOAD_SIZE = { (byte)((cipherLengs >> 8) & 0xFF), (byte)(cipherLengs & 0xFF) };

                    byte[] sendBuffer;
                    // The length field is big-endian over ciphertext plus digest; for example 32 +
                    // 32 = 64 is sent as 0x00 0x40, which is what ParseEncryptedMessage reads
                    // back.
                    sendBuffer = STX_ARRAY.Concat(PAYLOAD_SIZE).Concat(cryptdata).Concat(makedHash).Concat(ETX_ARRAY).ToArray(); ;
                    ns.Write(sendBuffer, 0, sendBuffer.Length);
                    ns.Flush();
                }
                else
                {
                    // CU950 data is sent exactly as given; the caller has already framed it with
                    // STX and ETX.
                    ns.Write(data, 0, data.Length);
                    ns.Flush();
                }
                return true;
            }
            catch (System.ObjectDisposedException)
            {
                // A disposed stream drops the client and reports the write as failed.
                CloseTcpClient();
                return false;
            }
        }

        #endregion

        #region IDisposableメンバ

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 終了処理の実態
        /// </summary>
        /// <param name="disposing">trueの時は明示的に呼ばれている
        /// falseの時はデストラクタから呼ばれている</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The client is closed before the listener stops, the same order StopListener
                // uses.
                if (_tcp != null)
                {
                    _tcp.Close();
                    _tcp = null;
                }
                if (_listener != null)
                {
                    _listener.Stop();
                    _listener = null;
                }
            }
        }

        #endregion

        #region 表示

        /// <summary>
        /// 表示処理(送信するコマンドはない)
        /// </summary>
        public void Display()
        {
        }

        #endregion
    }
}

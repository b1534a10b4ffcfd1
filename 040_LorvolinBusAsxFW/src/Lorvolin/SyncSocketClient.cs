/*
 * Accepts TCP connections on a listener and reads from each accepted connection on background
 * workers, reporting accepts, received blocks and disconnects through events. AsyncTcpListener's
 * worker starts the listener and accepts one connection per run. It wraps that connection in an
 * AsyncSocketClient, stores it in a table keyed by the client's hash code and hands it to its
 * completion handler. That handler raises CompleteAccept, starts the client's receive loop and
 * reruns the worker unless the client limit is reached. Each AsyncSocketClient worker does one
 * read pass per run; its completion handler raises CompleteReceive and reruns it, or raises
 * SocketClosed once the connection has closed or failed. A client's close raises the internal
 * SocketClosing event, which the listener handles by dropping the client from the table, disposing
 * it and resuming listening.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin
{
	namespace Bus
	{
		namespace Asx
		{
			namespace FW
			{
				namespace SocketLib
				{
                    /// <summary>
                    /// 接続受け付け完了イベントのパラメータ
                    /// </summary>
					public class CompleteAcceptEventArgs : EventArgs
					{
						/// <summary>
						/// Client handed to CompleteAccept subscribers; the listener passes null
						/// here when listening has failed.
						/// </summary>
						private AsyncSocketClient _socketClient;

                        /// <summary>
                        /// コンストラクタ
                        /// </summary>
                        /// <param name="socketClient"></param>
						public CompleteAcceptEventArgs(AsyncSocketClient socketClient)
						{
							_socketClient = socketClient;
						}

                        /// <summary>
                        /// SocketClient(AsyncSocketClient)
                        /// </summary>
						public AsyncSocketClient SocketClient
						{
							get {return _socketClient;}
						}
					}

                    /// <summary>
                    /// 非同期操作ソケットクライアントクラス
                    /// </summary>
                    /// <remarks>
                    /// AsyncSocketClientはSocketServerComponentで接続要求が発生した際に、<br/>
                    /// SocketServerComponentが生成する。SoketServerComponent.CompleteAcceptイベントの<br/>
                    /// SocketClient引数を経るAsyncSocketClientを扱う方法についてはSocketServerComponent.CompleteAcceptを参照。
                    /// </remarks>
				    public class AsyncSocketClient : IDisposable
				    {
    					/// <summary>
	    				/// 完了受信イベント
		    			/// </summary>
                        /// <remarks>
                        /// 情報を受信完了時に発生する。情報は<see cref="ReceiveData"/>プロパティで取得できる。
                        /// </remarks>
                        public event EventHandler CompleteReceive;

                        /// <summary>
                        /// Socket 接続切断イベント
                        /// </summary>
                        /// <remarks>
                        /// 接続が切断された時に発生する。<br/>
                        /// 受信データがサイズ超過時は AsyncCompletedEventArgs.Errorプロパティ <br/>
                        /// MaxReceiveBytesプロパティ
                        /// 未満であれば AsyncCompletedEventArgs.Canceledプロパティで判断可能<br/>
                        /// </remarks>
                        public event AsyncCompletedEventHandler SocketClosed;

                        /// <summary>
                        /// Raised by Close and by a zero-byte read before the TcpClient is closed;
                        /// the listener subscribes to it when it creates the client in
                        /// listenWorker_DoWork, so every client built there has a handler.
                        /// </summary>
                        internal event EventHandler SocketClosing;

                        /// <summary>
                        /// Listener that created this client; supplies the default receive limit
                        /// and the IsClosing flag checked after each read.
                        /// </summary>
                        private AsyncTcpListener _parentListener;
                        /// <summary>
                        /// Runs one read pass per RunWorkerAsync call; its completion handler
                        /// starts the next pass, which forms the receive loop.
                        /// </summary>
                        private BackgroundWorker _receiveWorker;
                        /// <summary>
                        /// 0 means unlimited; otherwise the cap on bytes gathered into one
                        /// ReceiveData block.
                        /// </summary>
                        private int _maxReceiveBytes;
                        
                        /// <summary>
                        /// First-read buffer reused by every pass; its length is also the lower
                        /// bound for a nonzero MaxReceiveBytes.
                        /// </summary>
                        private byte[] _receiveBuffer = new byte[RECEIVE_BUFFER_SIZE];
                        /// <summary>
                        /// Replaced, not appended to, by each read pass that got data.
                        /// </summary>
                        private byte[] _receiveData;
                        
                        /// <summary>
                        /// Guards _receiveData and _maxReceiveBytes so a reader or setter never
                        /// sees a half-finished pass.
                        /// </summary>
                        private object _receiveDataLock = new object();
                        private object _tag;
                        private TcpClient _client;
                        private bool _isOpen;
                        /// <summary>
                        /// Set by the worker on a read or allocation failure; when non-null at
                        /// completion the client is closed and SocketClosed reports it as the
                        /// error.
                        /// </summary>
                        private Exception _asyncException; 

                        /// <summary>
                        /// Captured at construction, so it stays readable after the socket is
                        /// closed.
                        /// </summary>
                        private string _clientIpAddress;

                        /// <summary>
                        /// コンストラクタ
                        /// </summary>
                        /// <param name="parentListener"></param>
                        /// <param name="client"></param>
                        internal AsyncSocketClient(AsyncTcpListener parentListener ,TcpClient client)
                        {
                            // Cancellation support lets Close flag a pending read, so the failure
                            // caused by closing the socket is not treated as an error.
                            _receiveWorker = new BackgroundWorker();
                            _receiveWorker.WorkerReportsProgress = true;
                            _receiveWorker.WorkerSupportsCancellation = true;
                            _receiveWorker.DoWork += new DoWorkEventHandler(receiveWorker_DoWork);
                            _receiveWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(receiveWorker_RunWorkerCompleted);
                            
                            _parentListener = parentListener;
                            _client = client;
                            // Every client starts with the server's default limit; it can be
                            // changed per connection through MaxReceiveBytes.
                            _maxReceiveBytes = _parentListener.Server.DefaultMaxReceiveBytes;
                            _clientIpAddress = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();

                        }

                        /// <summary>
                        /// このオブジェクトが使用しているすべてのリソースを解放する
                        /// </summary>
                        /// <remarks>
                        /// アプリケーションの終了時に本メソッドが実行されなかった場合、<br/>
                        /// ソケットがタイムアウトするまで解放されないため、アプリケーションの終了時には明示的に本メソッドを実行して下さい。
                        /// </remarks>
                        public void Dispose()
						{
							// Only an open client is closed here, so disposing a client that was
							// never started, as the listener does after a failed table insert,
							// frees only the worker and leaves the TcpClient open.
							if(_isOpen)
							{
								Close();
								_isOpen = false;
							}

							_receiveWorker.Dispose();
						}

                        /// <summary>
                        /// 接続のハッシュ値を返す
                        /// </summary>
                        /// <returns></returns>
						public override string ToString()
						{
							// Appends the object's hash code, the same value the listener uses as
							// this client's table key.
							return base.ToString() + "_" + base.GetHashCode().ToString();
						}

                        /// <summary>
                        /// 受信データの受信上限サイズ(単位：byte)
                        /// </summary>
                        /// <remarks>
                        /// 上限サイズを超過した場合、受信データは受信途中のデータに限定されますので、接続の切断を実施して下さい。
                        /// </remarks>
						public int MaxReceiveBytes
						{
							get {return _maxReceiveBytes;}
							set 
							{
                                lock (_receiveDataLock) { 
								    // Accepts 0 (unlimited) or any value of at least
								    // RECEIVE_BUFFER_SIZE; with the buffer at 1024, 512 or -1
								    // throws, while 0 or 1024 is stored.
								    if(value != 0 && value < RECEIVE_BUFFER_SIZE)
								    {
									    string message = String.Format("指定できる範囲は0、または{0}から{1}の範囲です。", RECEIVE_BUFFER_SIZE, Int32.MaxValue);
									    throw new ArgumentOutOfRangeException("MaxReceiveBytes", value, message);
								    }

								    _maxReceiveBytes = value;
						        }
                            }
						}

                        /// <summary>
                        /// 受信データ
                        /// </summary>
						public byte[] ReceiveData
						{
							// Read it inside a CompleteReceive handler: the next read pass starts
							// only after that handler returns and then replaces this array.
							get {lock (_receiveDataLock) { return _receiveData; }}
						}

                        /// <summary>
                        /// タグ情報
                        /// </summary>
						public object Tag
						{
							get {return _tag;}
							set
							{
								_tag = value;
							}
						}

                        /// <summary>
                        /// このソケットのSocketServerComponent
                        /// </summary>
                        public SocketServerComponent Server
                        {
                            get { return _parentListener.Server; }
                        }

                        /// <summary>
                        /// クライアントIPアドレス(xxx.xxx.xxx.xxx)
                        /// </summary>
                        public string ClientIpAddress
                        {
                            get { return _clientIpAddress; }
                        }

                        /// <summary>
                        /// このソケットの接続状態がオープンの場合はtrue
                        /// </summary>
                        /// <remarks>
                        /// ソケットの接続状態が閉の場合はこのフラグはfalseとなる。
                        /// </remarks>
						public bool IsOpen
						{
							get {return _isOpen;}							
						}

                        /// <summary>
                        /// 接続のクローズを行う
                        /// </summary>
						public void Close()
						{
							// Clearing the flag first makes a running read pass stop after its
							// read, and makes the completion handler raise SocketClosed instead of
							// restarting the worker.
							_isOpen = false;
							// The listener's handler removes and disposes this client here unless
							// the listener is itself stopping.
							SocketClosing(this, new EventArgs());

							if(_receiveWorker.IsBusy)
							{
								// Marks cancellation so the read failure caused by closing the
								// socket below is not recorded as an error.
								_receiveWorker.CancelAsync();
							}
							// Closing the TcpClient ends a Read blocked in the worker by making it
							// throw.
							_client.Close();
						}

                        /// <summary>
                        /// 非同期受信の開始
                        /// </summary>
                        internal void StartAsyncReceive()
						{
                            APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncSocketClient.StartAsyncReceive()");
							// Must be set before the worker runs, since a read pass returns at
							// once when the client is not open.
							_isOpen = true;
							_receiveWorker.RunWorkerAsync();
						}

                        /// <summary>
                        /// 非同期受信(メイン処理)
                        /// </summary>
                        /// <param name="sender"></param>
                        /// <param name="e"></param>
						private void receiveWorker_DoWork(object sender, DoWorkEventArgs e)
						{
							APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncSocketClient.receiveWorker_DoWork()");

							if(_isOpen == false)
							{
								return;
							}

							NetworkStream stream = _client.GetStream();

							int received = 0;
							try
							{
								// Blocks until at least one byte arrives, takes at most
								// RECEIVE_BUFFER_SIZE bytes, and returns 0 when the peer has
								// closed the connection.
								received = stream.Read(_receiveBuffer, 0, RECEIVE_BUFFER_SIZE);
							}
							catch(Exception error)
							{
								//受信キャンセルによる例外を除く
								if(_receiveWorker.CancellationPending == false)
								{
									// An error during a requested close is dropped; any other
									// makes the completion handler close the client and report it
									// through SocketClosed.
									_asyncException = error;
								}
								return;
							}

							if(_parentListener.IsClosing)
							{
								// クローズ要求に対する待ち受け停止要求を受けず、リソース解放処理が止まってしまうため、
								// この場でクライアント側の接続をクローズする
								_client.Close();
								return;
							}

							// Close may have run on another thread while Read was blocked;
							// returning here discards the bytes just read, and the completion
							// handler reports SocketClosed.
							if(_isOpen == false)
							{
								return;
							}

							if(received > 0)
							{
								// 受信データ領域を確保する
								try
								{
									lock(_receiveDataLock)
									{
										byte[] receiveData;
										try
										{
											// Sized to exactly the bytes read; for example, a
											// 300-byte first read yields a 300-byte block.
											receiveData = new byte[received];
										}
										catch (Exception error)
										{
											throw new ReceiveBufferAllocateFailedException(received, "受信データ格納領域の確保に失敗しました。", error);
										}
										Array.Copy(_receiveBuffer, receiveData, received);

										// Bytes the socket has already buffered are drained into
										// the same block, limited so the total never passes the
										// maximum.
										int remained = _client.Available;
										if(_maxReceiveBytes != 0 && received + remained > _maxReceiveBytes)
										{
											// Example: with a maximum of 1500, a first read of
											// 1024 and Available at 800, remained becomes 476, so
											// the block grows to 1500 bytes and the rest waits for
											// the next pass.
											remained = _maxReceiveBytes - received;
										}

										while(remained > 0)
										{
											try
											{
												// Grows the block to fit the next chunk; a failed
												// allocation is wrapped so that the outer catch
												// closes the client.
												Array.Resize(ref receiveData, received + remained);
											}
											catch(Exception error)
											{
												throw new ReceiveBufferAllocateFailedException(received + remained, "受信データ格納領域の確保に失敗しました。", error);
											}
											// Reads into the tail, after the bytes already held.
											stream.Read(receiveData, received, remained);
											received += remained;

											// Checks again for data that arrived meanwhile; the
											// loop ends when nothing is buffered or the cap leaves
											// remained at 0.
											remained = _client.Available;
											if(_maxReceiveBytes != 0 && received + remained > _maxReceiveBytes)
											{
												remained = _maxReceiveBytes - received;
											}
										}
										// Published only once the pass is complete, under the
										// lock, so readers see either the old block or the whole
										// new one.
										_receiveData = receiveData;
									}
								}
									// 受信データ領域確保に失敗したら
								catch(Exception error)
								{
									// Closes before recording the error; the completion handler
									// then sees _asyncException and raises SocketClosed with it.
									if(IsOpen)
									{
										Close();
									}
									
									_asyncException = error;
								}
							}
							else
							{
								// A zero-byte read means the peer closed; this mirrors Close so
								// the listener frees the slot, and completion raises SocketClosed
								// with no error and Cancelled false.
								_isOpen = false;
								SocketClosing(this, new EventArgs());
								_client.Close();
							}

						}

                        /// <summary>
                        /// 非同期受信完了(DoWork正常終了、DoWorkエラー終了に因らず呼ばれる)
                        /// </summary>
                        /// <param name="sender"></param>
                        /// <param name="e"></param>
						private void receiveWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
						{
							APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncSocketClient.receiveWorker_RunWorkerCompleted()");

							// 完了受信
							if(_asyncException == null)
							{
								// A clean pass on a still-open client is reported through
								// CompleteReceive, whose handlers read ReceiveData, and the next
								// pass starts only after they return.
								if(_isOpen == true)
								{
									if(this.CompleteReceive != null)
									{
										EventArgs args = new EventArgs();
										this.CompleteReceive(this, args);
									}

									// Restarting from the completion handler keeps the reads of
									// one client sequential.
									_receiveWorker.RunWorkerAsync();

								}
								// 切断
								else
								{
									// Reached after Close or a zero-byte read; a null Error with
									// Cancelled false marks an orderly disconnect.
									if(this.SocketClosed != null)
									{
										this.SocketClosed(this, new AsyncCompletedEventArgs(null,
																							false,
																							null));
									}
								}
							}
							// ProgressChangedまたはDoWork内でExceptionを起こした場合
							else
							{
								string message = string.Format("AsyncSocketClient.receiveWorker_RunWorkerCompleted() - Catch a {0} ({1}) in DoWork event handler.", _asyncException.GetType().Name, _asyncException.Message);
								APLog.Print("TRACE", APLog.LogLevel.Debug, message);

								// Closes the connection and lets the listener release it before
								// subscribers learn of the failure.
								Close();

								if(this.SocketClosed != null)
								{
									// Cancelled true with the stored exception tells subscribers
									// the connection ended on an error, for example a
									// ReceiveBufferAllocateFailedException.
									this.SocketClosed(this, new AsyncCompletedEventArgs(_asyncException,
																						true,
																						null));
								}

							}

						}

						/// <summary>
						/// Shared by all clients: it sets the size of each first read and the lower
						/// bound for a nonzero MaxReceiveBytes.
						/// </summary>
						internal static int RECEIVE_BUFFER_SIZE = 1024;

					}

                    /// <summary>
                    /// 非同期操作TcpListenerクラス
                    /// </summary>
					internal class AsyncTcpListener : IDisposable
					{
						/// <summary>
						/// 完了接続受入イベント
						/// </summary>
                        /// <remarks>
                        /// 新規接続要求に対する受入処理が完了した際に発生する。
                        /// 受入要求ソケットは<see cref="CompleteAcceptEventArgs.SocketClient"/>プロパティで取得できる。
                        /// </remarks>
						internal event EventHandler<CompleteAcceptEventArgs> CompleteAccept;

                        /// <summary>
                        /// Runs one listen-and-accept pass per start; it is restarted by its own
                        /// completion handler and by SocketClient_Closing.
                        /// </summary>
                        private BackgroundWorker _listenWorker;
                        private SocketServerComponent _server;
                        
                        /// <summary>
                        /// Open clients keyed by their hash code; guarded by _threadLock.
                        /// </summary>
                        private System.Collections.Generic.Dictionary<int, AsyncSocketClient> _socketTable 
										= new System.Collections.Generic.Dictionary<int, AsyncSocketClient>();

                        /// <summary>
                        /// Guards the table and the _isOpen and _isClosing flags between callers
                        /// and the worker threads.
                        /// </summary>
                        private object _threadLock = new object();

                        private TcpListener _listener;
                        /// <summary>
                        /// True only while Stop disposes the clients; it tells SocketClient_Closing
                        /// and the receive workers to leave the table to Stop.
                        /// </summary>
                        private bool _isClosing;
                        private bool _isOpen;

                        private Exception _listenError;
                        //フォームのCloseで、スレッド処理が停止する時に発生するExceptionの処理スキップ用の共通フラグ（初期値はfalse）
                        private static bool _isSocketError = false;

                        /// <summary>
                        /// コンストラクタ
                        /// </summary>
                        /// <param name="server"></param>
                        /// <param name="listener"></param>
						internal AsyncTcpListener(SocketServerComponent server, TcpListener listener)
						{
							_listenWorker = new BackgroundWorker();
							_listenWorker.WorkerReportsProgress = true;
							_listenWorker.WorkerSupportsCancellation = true;
							_listenWorker.DoWork += new DoWorkEventHandler(listenWorker_DoWork);
							_listenWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(listenWorker_RunWorkerCompleted);

							_server = server;
							_listener = listener;
						}

                        /// <summary>
                        /// このSocketが使用しているすべてのリソースの開放
                        /// </summary>
                        /// <remarks>
                        /// 本メソッドをクローズ時に呼ばないと、Socket解放ができずに wait コネクション 
                        ///   が発生して、フォームを開く度にポートを割り当てなければならない。
                        /// </remarks>
						public void Dispose()
						{
							if(_isOpen)
							{
								this.Stop();
							}

							_listenWorker.Dispose();
						}

                        /// <summary>
                        /// 受入処理で発生したエラー情報
                        /// </summary>
                        public Exception ListenError
						{
							get
							{
								return this._listenError;
							}
						}

                        /// <summary>
                        /// このState.ObjectにあるSocketServerComponentIn
                        /// </summary>
						internal SocketServerComponent Server
						{
							get {return _server;}
						}

                        /// <summary>
                        /// 現在の接続数
                        /// </summary>
						internal System.Collections.Generic.Dictionary<int, AsyncSocketClient> SocketTable
						{
							get {return _socketTable;}
						}

                        /// <summary>
                        /// 本オブジェクト配下の接続数を返す。
                        /// </summary>
						internal int SocketCount
						{
							get
							{
                                int count=0;
                                lock (_threadLock) { 
                                    count = _socketTable.Count;
                                }
                                return count;
							}
						}

                        /// <summary>
                        /// 本オブジェクトクローズ動作中フラグ
                        /// </summary>
                        internal bool IsClosing
                        {
                            get { return _isClosing; }
                        }

                        /// <summary>
                        /// Max接続数(SocketServerComponentから引用)
                        /// </summary>
						internal int MaxClient
						{
							get {return _server.MaxClient;}
						}

                        /// <summary>
                        /// 待ち受け開始
                        /// </summary>
                        internal void Start()
						{
							APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.Start()");

							lock (_threadLock)
                            {
                                // Only a closed listener starts the worker; a second call just
                                // logs.
                                if (_isOpen == false)
							    {
                                    // The worker's first step waits on this same lock, so it sees
                                    // _isOpen already true once Start releases it.
                                    _listenWorker.RunWorkerAsync();
							        _isOpen = true;
                                    return;
							    }
                            }
							APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.Start() - Listener was already started.");
						}

                        /// <summary>
                        /// 待ち受け停止
                        /// </summary>
                        internal void Stop()
						{
							APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.Stop()");

							if(_isOpen)
							{
								lock (_threadLock)
								{
									// Set before disposing, so each client's SocketClosing
									// callback skips removing itself and the table stays unchanged
									// while it is enumerated.
									_isClosing = true;

									try
									{
		                                // Dispose closes each open client, which also cancels its
		                                // read worker.
		                                foreach (AsyncSocketClient c in _socketTable.Values)
										{
											c.Dispose();
										}
									}
									catch
									{
										throw;
									}
									finally
									{
										// Runs even if a Dispose throws: the table is emptied, the
										// listen worker is flagged for cancellation, and the
										// TcpListener is stopped, which makes a blocked
										// AcceptTcpClient throw.
										_socketTable.Clear();
										_listenWorker.CancelAsync();
										_listener.Stop();

										_isOpen = false;
										_isClosing = false;
									}

								}
							}
							else
							{
								APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.Stop() - Listener was already stopped.");
							}
						}

                        /// <summary>
                        /// クライアントソケットクローズ時のイベントハンドラ
                        /// </summary>
                        /// <param name="sender"></param>
                        /// <param name="e"></param>
						private void SocketClient_Closing(Object sender,EventArgs e)
						{
							APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.SocketClient_Closing()");

							// During Stop the table is cleared there, so nothing is done here.
							if(_isClosing == false)
							{
								lock (_threadLock)
								{
									// Removing a key that is not present does nothing.
									_socketTable.Remove(sender.GetHashCode());
								}
								

								((AsyncSocketClient)sender).Dispose();

								// Uses the same lock as listenWorker_RunWorkerCompleted, so only
								// one of them can restart the idle worker; this restart also
								// resumes listening after the client limit stopped it.
								lock (_listenWorker)
								{
									if (_listenWorker.IsBusy == false)
									{
										APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.SocketClient_Closing() - Listener restart.");
										_listenWorker.RunWorkerAsync();
									}
								}
							}
							return;
						}

                        /// <summary>
                        /// 待ち受け(メイン処理)
                        /// </summary>
                        /// <param name="sender"></param>
                        /// <param name="e"></param>
						private void listenWorker_DoWork(object sender, DoWorkEventArgs e)
						{
							APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.listenWorker_DoWork()");

							lock (_threadLock)
							{
								// A pass that starts after or during Stop ends without accepting.
								if(_isOpen == false || _isClosing == true)
								{
									return;
								}
							}

							bool isListining = false;
							// Retries starting the listener until it succeeds, cancellation is
							// requested, or an error that is not retried occurs.
							while(!isListining && !e.Cancel)
							{
								try
								{
									
									if (_listenWorker.CancellationPending)
									{
										e.Cancel = true;
										return;
									}
									// Called on every pass, including after the limit branch
									// stopped the listener.
									_listener.Start();
									isListining = true;
									
								}
									// [Windows サービス化対応] SocketErrorCode.AddressNotAvailableであれば待機する。
								catch(SocketException socketError)
								{
									// Only the address-not-available error is waited out, once per
									// second, for example while the bound address is not yet up;
									// any other error stops the listener.
									if( (socketError.NativeErrorCode == 10049) &&
										(socketError.SocketErrorCode == SocketError.AddressNotAvailable) )
									{
										Thread.Sleep(1000);
									}
									else
									{
										// Stop called from inside the worker only requests
										// cancellation, so the pass ends normally and the
										// completion handler reports _listenError.
										this.Stop();
										this._listenError = socketError;
										return;
									}
								}
								catch(Exception error)
								{
									this.Stop();
									this._listenError = error;
									return;
								}
							}

							try
							{
                                // Blocks until a client connects or the listener is stopped.
                                TcpClient client = _listener.AcceptTcpClient();

                                lock(_threadLock)
								{
									int count = 0;
									// Up to 10 attempts; each wraps the same TcpClient in a new
									// object with its own hash code.
									while(count < 10)
									{
										AsyncSocketClient createClient = new AsyncSocketClient(this, client);
										createClient.SocketClosing += new EventHandler(SocketClient_Closing);
										try
										{
											// Add throws when the hash code is already a key in
											// the table.
											SocketTable.Add(createClient.GetHashCode(), createClient);
										}
											// [Windows サービス化対応] [例外対応] Dictionary追加時の例外（値重複エラー）に対し、リトライ(10回)する
										catch (Exception error)
										{
											//Add失敗の場合、作成したsocketを解放する
											APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.listenWorker_DoWork() " +
												"Exception in Dictionary.Add (" + error.Message + ") " + 
												"/GetHashCode=" + createClient.GetHashCode() + 
												" /SocketTable.Count=" + SocketTable.Count.ToString());
											// The wrapper was never started, so Dispose frees only
											// its worker and the TcpClient remains usable for the
											// next attempt.
											createClient.Dispose();
											count++;
											continue;
										}
                                        // Handed to the completion handler, which starts it; after
                                        // 10 failures Result stays null and nothing is announced.
                                        e.Result = createClient;
                                        break;
									}
									if (count == 10)
									{
										APLog.Print("Lorvolin.Bus.Asx.FW.SocketLib.AsyncTcpListener.listenWorker_DoWork", APLog.LogLevel.Error, "SocketTable.Add Error");
									}
								}
							}
							catch(Exception error)
							{
									lock (_threadLock)
									{
										// Stop makes AcceptTcpClient throw; in that case the
										// listener is already closed or closing and the pass ends
										// quietly, otherwise the failure stops the listener and is
										// recorded.
										if (_isOpen == true && _isClosing == false)
										{
											//フォームのCloseで強制切断が発生すると、何Exceptionが発生する恐れがあるので、以下で処理する
											Stop();
											this._listenError = error;
									}
										else
										{
										return;
                                    }
                                }
							}
						}

                        /// <summary>
                        /// 待ち受け完了(DoWork正常終了、DoWorkエラー終了に因らず呼ばれる)
                        /// </summary>
                        /// <param name="sender"></param>
                        /// <param name="e"></param>
						private void listenWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
						{
							APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.listenWorker_RunWorkerCompleted()");

							// キャンセルの場合は終了
							if(e.Cancelled)
							{
								// Cancelled is set only when the start loop saw a pending
								// cancellation.
								return;
							}

							// Shares this lock with SocketClient_Closing so the IsBusy check and
							// the restart happen together.
							lock (_listenWorker)
							{
								// リスナーエラー発生なし
								if(_listenError == null)
								{
									try
									{
										if (_isOpen == true && _isClosing == false)
										{
											if(e.Result != null)
											{
												// 接続受け付けの成功を通知する
												AsyncSocketClient client = (AsyncSocketClient)e.Result;
												// Subscribers get the client before its receive loop
												// starts, so they can attach CompleteReceive and
												// SocketClosed without missing data.
												CompleteAccept(this, new CompleteAcceptEventArgs(client));

												client.StartAsyncReceive();

												// 接続数がMAXに達したら待ち受けをやめる
												if(this.MaxClient != 0)
												{
													int connectedClientCount = 0;
													lock (_threadLock)
													{
														connectedClientCount = SocketTable.Count;
													}	
													if(connectedClientCount >= MaxClient)
													{
														_listener.Stop();
                                                        return;
													}
												}
											}
                                            //待ち受けを再開する 且つ listenWorkerのBusy チェック追加
											if (_listenWorker.IsBusy == false)
											{
												// Loops back to accept the next client.
												_listenWorker.RunWorkerAsync();
											}
											else
											{
												APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.listenWorker_RunWorkerCompleted() - listenWorker was started.");
											}
										}
									}
									catch(Exception error)
									{
										string message = string.Format("AsyncTcpListener.listenWorker_RunWorkerCompleted() - Catch a {0} ({1}) in this method..", error.GetType().Name, error.Message);
										APLog.Print("TRACE", APLog.LogLevel.Debug, message);
										_listenError = error;
										// A failure here is reported like a listener error: the
										// error is stored and subscribers receive a null client.
										CompleteAccept(this, new CompleteAcceptEventArgs(null));
									}
								}
									// リスナーが発生した場合はnullの接続受け付け成功を通知する
								else
								{
									//一度異常があった場合は情報を何度も出力しない
									if (AsyncTcpListener._isSocketError == false)
									{
										string message = string.Format("AsyncTcpListener.listenWorker_RunWorkerCompleted() - Catch a {0} ({1}) in DoWork event handler.", _listenError.GetType().Name, _listenError.Message);
										APLog.Print("TRACE", APLog.LogLevel.Error, message);
										// Matches the exact type name, so only a plain
										// SocketException sets the flag; because the flag is
										// static, it then silences this log line for every
										// listener in the process.
										if (_listenError.GetType().Name.Equals("SocketException"))
										{
											//SocketExceptionの場合は、フラグをたてて、以降の出力を防止
											//フォームのクローズならフラグは立たない。
											_isSocketError = true;
										}
									}
									
									// Subscribers must treat a null SocketClient as a failed
									// listener; ListenError holds the cause, and as nothing here
									// clears it, later completions keep taking this branch.
									CompleteAccept(this, new CompleteAcceptEventArgs(null));
								}
							}
						}
					}
				}
			}
		}
	}
}

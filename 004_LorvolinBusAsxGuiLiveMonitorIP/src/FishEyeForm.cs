/*
 * Shows a square fisheye image with a numbered marker drawn at each crop center, and lets the user
 * drag a marker with the left mouse button. The caller sets Image and the crop entries, then calls
 * UpdateImage, which redraws the markers on a copy of the image. A press picks the marker under
 * the cursor and selects it. Each move shifts the selected center by the distance since the last
 * mouse position and raises CropAreaMoving; releasing the button raises CropAreaMoved. WndProc
 * rewrites the WM_SIZING drag rectangle so the picture area stays square, and the move, resize and
 * close handlers store the location and picture height in MaintenanceData.Instance.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
	/// <summary>
	/// フィッシュアイカメラ切り出し状況を表示し
	/// 切り出し位置を設定するフォーム
	/// </summary>
	public partial class FishEyeForm : Form
	{
		#region constant
		/// <summary> フォーム最大サイズ(色が消えるので余りは小さく) </summary>
		private const int CONST_PICTURE_SIZE_MAX = 720;
		/// <summary> フォーム最小サイズ </summary>
		private const int CONST_PICTURE_SIZE_MIN = 180;
		/// <summary> 番号表示領域サイズ </summary>
		private const int CONST_NUMBER_SIZE = 36;
		/// <summary> フォント調整値 </summary>
		private const int CONST_NUMBER_SIZE_ADJUST = 8;
		#endregion

		#region variable
		/// <summary> 画像表示領域サイズ(XML) </summary>
		private int _imageAreaSizeXML;
		/// <summary> 画像表示領域サイズMax(XML) </summary>
		private int _imageAreaSizeMaxXML;
		/// <summary> 画像表示領域サイズMin(XML) </summary>
		private int _imageAreaSizeMinXML;
		/// <summary> バックアップ：表示イメージ </summary>
		private Image _imageBackup;
		/// <summary> 表示選択カメラ番号(1～4) </summary>
		private int _selectedCropNumber;
		/// <summary> 表示切替インデックス </summary>
		private int _selectPositon;
		/// <summary> 切り出しエリア番号情報 </summary>
		private List<FishEyeCropInfo> _cropNumberList = new List<FishEyeCropInfo>();
		/// <summary> 切り出し中心位置(MouseDown時) </summary>
		private Point _mouseDownPoint = Point.Empty;
		/// <summary> 切り出し中心位置(MouseMove時) </summary>
		private Point _mouseMovePoint = Point.Empty;
		/// <summary> 選択切り出し番号(赤色) </summary>
		private Color _selectedFontColor;
		/// <summary> 非選択切り出し番号(青色) </summary>
		private Color _unSelectedFontColor;
		/// <summary> 移動切り出し番号 </summary>
		private int _movingCropNumber;
		/// <summary> 最後のコントロール位置 </summary>
		private System.Drawing.Point _lastControlPoint = System.Drawing.Point.Empty;
		/// <summary> 最後のコントロールサイズ </summary>
		private int _lastControlSize;
		/// <summary> 表示フォームサイズ(計算用) </summary>
		private int PICTURE_SIZE_MAX_CURRENT;
		#endregion

		#region 計算用変数
		/// <summary> 表示フォームサイズ </summary>
		private int PICTURE_SIZE_MAX = CONST_PICTURE_SIZE_MAX;
		/// <summary> 表示フォームサイズ </summary>
		private int PICTURE_SIZE_MIN = CONST_PICTURE_SIZE_MIN;
        /// <summary> 番号表示領域サイズ </summary>
		private int NUMBER_SIZE = CONST_NUMBER_SIZE;
		/// <summary> フォント調整値 </summary>
		private int NUMBER_SIZE_ADJUST = CONST_NUMBER_SIZE_ADJUST;
		#endregion

		#region WM_SIZING
		/// <summary> 	画面上で左辺より外にウィンドウ サイズを変更。</summary>
		const Int32 WMSZ_LEFT  	= 1;
		/// <summary> 画面上で右辺より外にウィンドウ サイズを変更。 </summary>
		const Int32 WMSZ_RIGHT  	= 2;
		/// <summary> 画面上で上の辺より上にウィンドウ サイズを変更。 </summary>
		const Int32 WMSZ_TOP  		= 3;
		/// <summary> 画面上でウィンドウの左上隅を変更。 </summary>
		const Int32 WMSZ_TOPLEFT  	= 4;
        /// <summary> 画面上で右上隅の外にウィンドウ サイズを変更。 </summary>
		const Int32 WMSZ_TOPRIGHT 	= 5;
		/// <summary> 画面上でサイズ ボックスの下端でウィンドウのサイズを変更。</summary>
		const Int32 WMSZ_BOTTOM  	= 6;
		/// <summary> 画面上でウィンドウの左下隅を変更。 </summary>
		const Int32 WMSZ_BOTTOMLEFT	= 7;
		/// <summary> 画面上でウィンドウの右下隅を変更。 </summary>
		const Int32 WMSZ_BOTTOMRIGHT = 8;
		/// <summary> WM_SIZING </summary>
		const int WM_SIZING = 		532;	//  0x214
		#endregion
   
		#region constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="scale">画像拡大率</param>

		public FishEyeForm(double scale)
		{
			InitializeComponent();
			// Scales the size limits and the marker size before Load runs, so InitializeImageSize
			// and ChangeImageSize check against the scaled values.
			this.ChangeImageScale(scale);
		}
		#endregion

		#region public function
		/// <summary>
		/// 画像表示領域サイズ(XML)
		/// </summary>
		public int ImageAreaSizeXML
		{
			get { return this._imageAreaSizeXML; }
			set { this._imageAreaSizeXML = value; }
		}

		/// <summary>
		/// 画像表示領域サイズMax(XML)
		/// </summary>
		public int ImageAreaSizeMaxXML
		{
			get { return this._imageAreaSizeMaxXML; }
			set { this._imageAreaSizeMaxXML = value; }
		}

		/// <summary>
		/// 画像表示領域サイズMin(XML)
		/// </summary>
		public int ImageAreaSizeMinXML
		{
			get { return this._imageAreaSizeMinXML; }
			set { this._imageAreaSizeMinXML = value; }
		}

		/// <summary>
		/// 画像表示領域サイズ(現在値)
		/// </summary>
		public int ImageAreaSizeCurrent
		{
			// Width of the picture box. ChangeImageSize and WndProc keep the box square, so this
			// normally equals its height.
			get { return this.picImage.Width; }
		}

		/// <summary>
		/// 画像
		/// </summary>
		public Image Image
		{
			get { return this._imageBackup; }
			set { this._imageBackup = value; }
		}

		/// <summary>
		/// 表示選択カメラ番号(1～4)
		/// </summary>
		public int SelectedCropNumber
		{
			get { return this._selectedCropNumber; }
			set { this._selectedCropNumber = value;}
		}

		/// <summary>
		/// 画像表示領域サイズ
		/// </summary>
		public Size ImageAreaSize
		{
			get { return this.picImage.Size; }
		}

		/// <summary>
		/// 表示切替インデックス
		/// </summary>
		public int SelectPositon
		{
			get { return this._selectPositon; }
			set { this._selectPositon = value; }
		}

		/// <summary>
		/// 移動切り出し番号
		/// </summary>
		public int MovingCropNumber { get { return this._movingCropNumber; } }

		/// <summary>
		/// 最後のコントロール位置
		/// </summary>
		public Point LastControlPoint { set { this._lastControlPoint = value;}}

		/// <summary>
		/// 最後のコントロールサイズ
		/// </summary>
		public int LastControlSize { set { this._lastControlSize = value; } }

		#region variable
		/// <summary>
		/// 切り出し位置のズレ対応
		/// </summary>
		public class FishEyeControlEventArgs : EventArgs
		{
			/// <summary> X座標 </summary>
			public int X;
			/// <summary> Y座標 </summary>
			public int Y;
		}
		#endregion

		/// <summary>カーソル移動時（MouseMove）</summary>
		public delegate void CropAreaMovingEventHandler(object sender, FishEyeControlEventArgs e);
		/// <summary>カーソル移動終了時（MouseUp/MouseDown）</summary>
		public delegate void CropAreaMovedEventHandler(object sender, FishEyeControlEventArgs e);
		/// <summary>切り出し位置選択時（画面表示位置ずれ）</summary>
		public delegate void SelectAreaChangedEventHandler(object sender, FishEyeControlEventArgs e);

		/// <summary>カーソル移動時（MouseMove）</summary>
		public event CropAreaMovingEventHandler CropAreaMoving;
		/// <summary>カーソル移動終了時（MouseUp/MouseDown）</summary>
		public event CropAreaMovedEventHandler CropAreaMoved;
		/// <summary>切り出し位置選択時（画面表示位置ずれ）</summary>
		public event SelectAreaChangedEventHandler SelectAreaChanged;
		#endregion

		#region eventhandler
		/// <summary>
		/// フォームロード時の処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントハンドラ</param>
		private void FishEyeForm_Load(object sender, EventArgs e)
		{
			// Size is set before location because ChangeLocation's default placement subtracts
			// Size.Height from the bottom of the working area.
			APLog.Print(MethodBase.GetCurrentMethod().DeclaringType.Name, APLog.LogLevel.HighDebug, "★★★FishEyeForm_Load()");
			// 表示領域サイズを初期化
			InitializeImageSize();
			// コントロールの位置を変更
			ChangeLocation();
		}

		/// <summary>
		/// 画面上をマウスが通過時の処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントハンドラ</param>
		private void picImage_MouseDown(object sender, MouseEventArgs e)
		{
			APLog.Print(MethodBase.GetCurrentMethod().DeclaringType.Name, APLog.LogLevel.HighDebug, "★★★picImage_MouseDown() X=" + e.X + ", Y=" + e.Y);
			//利便性の向上のため、押されているボタン左のみとする
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				//切り出しエリアで開始位置を判断
				int cropNumber = this.FindCropNumber(e.X, e.Y);
				// FindCropNumber returns 0 when no marker box contains the point. The drag points
				// are then set to Empty, so MouseMove and MouseUp take no action for this press.
				if (cropNumber != 0)
				{
					//切り出し位置選択開始
					this.ChangeSelectArea(cropNumber);
					// Both points start at the press position. MouseMove and MoveSelectArea
					// measure deltas from _mouseMovePoint, while MouseUp compares against
					// _mouseDownPoint to decide whether anything moved.
					this._mouseDownPoint = new Point(e.X, e.Y);
					this._mouseMovePoint = new Point(e.X, e.Y);
					this._movingCropNumber = cropNumber;
				}
				else
				{
					this._mouseDownPoint = Point.Empty;
					this._mouseMovePoint = Point.Empty;
				}
			}
			else
			{
				this._mouseDownPoint = Point.Empty;
				this._mouseMovePoint = Point.Empty;
			}
			// Raised on every press, whether or not a marker was hit and whatever the button, and
			// always with X and Y set to 0.
			if (SelectAreaChanged != null)
			{
				FishEyeControlEventArgs arg = new FishEyeControlEventArgs();
				arg.X = 0;
				arg.Y = 0;
				SelectAreaChanged(this, arg);
			}
		}

		/// <summary>
		/// 画面上をマウスが移動してる時の処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントハンドラ</param>
		private void picImage_MouseMove(object sender, MouseEventArgs e)
		{
			//利便性の向上のため、押されているボタン左のみとする
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left && this._mouseMovePoint != Point.Empty)
			{
				// Skips MouseMove messages that arrive without a change of position, so no
				// zero-delta move or event is produced.
				if (e.X != this._mouseMovePoint.X || e.Y != this._mouseMovePoint.Y)
				{
					// MoveSelectArea must run while _mouseMovePoint still holds the previous
					// position, because it adds the difference from that point; the point is
					// updated only afterwards.
					int centerX = 0;
					int centerY = 0;
					//今回値分を反映
					this.MoveSelectArea(e.X, e.Y, out centerX, out centerY);
					//切り出し位置移動開始
					this._mouseMovePoint = new Point(e.X, e.Y);
					// カメラ切り出し位置再設定
					if (CropAreaMoving != null)
					{
						// The event carries the selected marker's new center, already clamped into
						// the picture area.
						FishEyeControlEventArgs arg = new FishEyeControlEventArgs();
						arg.X = centerX;
						arg.Y = centerY;
						CropAreaMoving(this, arg);
					}
				}
			}
		}

		/// <summary>
		/// 画面上でマウスボタンを離された時の処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントハンドラ</param>
		private void picImage_MouseUp(object sender, MouseEventArgs e)
		{
			APLog.Print(MethodBase.GetCurrentMethod().DeclaringType.Name, APLog.LogLevel.HighDebug, "★★★picImage_MouseUp() X=" + e.X + ", Y=" + e.Y);
			// Empty here means the press did not start on a marker, so the release is ignored
			// apart from the reset below.
			if (this._mouseDownPoint != Point.Empty)
			{
				// The release is compared with the press point, but MoveSelectArea adds only the
				// delta since the last MouseMove. For example, with a press at (50,50), a last
				// move at (70,60) and a release at (72,61), the marker shifts by (2,1) and
				// CropAreaMoved is still raised.
				if (e.X != this._mouseDownPoint.X || e.Y != this._mouseDownPoint.Y)
				{
					int centerX = 0;
					int centerY = 0;
					//今回値分を反映
					this.MoveSelectArea(e.X, e.Y, out centerX, out centerY);
					// カメラ切り出し位置再設定
					if (CropAreaMoved != null)
					{
						FishEyeControlEventArgs arg = new FishEyeControlEventArgs();
						arg.X = centerX;
						arg.Y = centerY;
						CropAreaMoved(this, arg);
					}
				}
			}
            // The reset always runs, so the next drag has to start again with a press on a marker.
            this._mouseDownPoint = Point.Empty;
			this._mouseMovePoint = Point.Empty;
			this._movingCropNumber = 0;
		}

		/// <summary>
		/// フォームクローズ時の処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントハンドラ</param>
		private void FishEyeForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			APLog.Print(MethodBase.GetCurrentMethod().DeclaringType.Name, APLog.LogLevel.HighDebug, "★★★FishEyeForm_FormClosed()");
			// The stored size is the picture height, not the form height, so the frame is
			// excluded.
			MaintenanceData.Instance.FishEyeFormWindowPoint = this.Location;
			MaintenanceData.Instance.FishEyeFormImageSize = this.ImageAreaSize.Height;
		}
		#endregion

		#region public method
		/// <summary>
		/// 切出し番号情報追加
		/// </summary>
		/// <param name="cutNumber">切り出しカメラ番号 (1～4)</param>
		/// <param name="centerPoint">中心位置</param>
		public void AddCropInfo(int cutNumber, Point centerPoint)
		{
			FishEyeCropInfo cropData = new FishEyeCropInfo();
			cropData.CropNumber = cutNumber;
			cropData.CenterPoint = centerPoint;
			// Duplicate numbers are not checked. MoveSelectArea moves every entry that matches the
			// selected number, and UpdateImage draws each of them.
			this._cropNumberList.Add(cropData);
		}

		/// <summary>
		/// 切り出し情報全クリア
		/// </summary>
		public void ClearCropInfo()
		{
			this._cropNumberList.Clear();
		}

		/// <summary>
		/// 切り出し情報の個別クリア
		/// </summary>
		/// <param name="cropNumber">切り出し情報カメラ番号 (1～4)</param>
		public void ClearCropInfo(int cropNumber)
		{
			// Removes only the first matching entry. The break is needed because a List<T>
			// enumerator throws if the loop continues after the list has been modified.
			foreach (FishEyeCropInfo cropInfo in this._cropNumberList)
			{
				if (cropNumber == cropInfo.CropNumber)
				{
					this._cropNumberList.Remove(cropInfo);
					break;
				}
			}
		}

		/// <summary>
		/// 表示画像を更新する。
		/// </summary>
		public void UpdateImage()
		{
			// Disposes the previously shown copy before it is replaced, so each redraw does not
			// leave an earlier bitmap undisposed.
			if (picImage.Image != null)
			{
				picImage.Image.Dispose();
				picImage.Image = null;
			}
			if (_imageBackup != null)
			{
				// Draws on a clone, so the stored image stays unmarked and every redraw starts
				// from the clean picture.
				picImage.Image = (Image)_imageBackup.Clone();
			    Graphics graphic = Graphics.FromImage(picImage.Image);
				// Colors are chosen before the loop because they depend on how many crop entries
				// exist.
				this.SetColor();

				//1ｶﾒﾗは「赤」、2ｶﾒﾗは「赤(選択)青(非選択)」
				foreach (FishEyeCropInfo cropInfo in this._cropNumberList)
				{
					Color fontColor;
					//表示情報更新
					int centerX = cropInfo.CenterPoint.X;
					int centerY = cropInfo.CenterPoint.Y;
					if (this._selectedCropNumber == cropInfo.CropNumber)
					{
						//選択されているもの
						fontColor = this._selectedFontColor;
					}
					else
					{
						//選択されていないもの
						fontColor = this._unSelectedFontColor;
					}

                    // 表示位置を再チェック
					CheckCenterPoint(ref centerX, ref centerY);
					// The clamped center is written back to the entry. After the window shrinks,
					// markers therefore stay inside the new area, and FindCropNumber hit-tests at
					// the drawn position.
					cropInfo.CenterPoint = new Point(centerX, centerY);

					//カメラ番号を書く座標
					int rectLeft = centerX - NUMBER_SIZE / 2;
					int rectTop = centerY - NUMBER_SIZE / 2;
					Rectangle rect = new Rectangle(rectLeft, rectTop, NUMBER_SIZE, NUMBER_SIZE);
					graphic.FillRectangle(Brushes.Transparent, rect);
					//表示文字列
					Font font = new Font("MS UI Gothic", NUMBER_SIZE - NUMBER_SIZE_ADJUST);
					TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
					TextRenderer.DrawText(graphic, cropInfo.CropNumber.ToString(), font, rect, fontColor, flags);
					APLog.Print(MethodBase.GetCurrentMethod().DeclaringType.Name, APLog.LogLevel.HighDebug, "Update() cropNo=" + cropInfo.CropNumber + ", X=" + centerX + ", Y=" + centerY);
				}
				graphic.Dispose();
			}
			// Refresh repaints immediately, so the new copy appears before the method returns.
			this.Refresh();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public void Initialize()
		{
			//バックアップ画像をクリア
			this._imageBackup.Dispose();
			//位置を示す情報をクリア
			this._mouseDownPoint = Point.Empty;
			// The selected number and the stored positions and sizes are kept; only the image, the
			// drag state and the crop entries are cleared.
			this._mouseMovePoint = Point.Empty;
			//切出し番号情報を全クリア
			this._cropNumberList.Clear();
		}

		/// <summary>
		/// 画像拡大率を変更[表示用定数の変更]
		/// </summary>
		/// <param name="scale">画像拡大率</param>
		public void ChangeImageScale(double scale)
		{
			// Every limit scales together. At scale 1.5 the maximum becomes 1080, the minimum 270,
			// the marker 54 and the font adjustment 12.
			PICTURE_SIZE_MAX = (int)(FishEyeForm.CONST_PICTURE_SIZE_MAX * scale);
			PICTURE_SIZE_MIN = (int)(FishEyeForm.CONST_PICTURE_SIZE_MIN * scale);
			NUMBER_SIZE = (int)(CONST_NUMBER_SIZE * scale);
			NUMBER_SIZE_ADJUST = (int)(CONST_NUMBER_SIZE_ADJUST * scale);
		}
		#endregion

		#region private method
		/// <summary>
		/// 表示領域サイズを初期化
		/// </summary>
		private void InitializeImageSize()
		{
			// The resize happens only if the XML size lies within the scaled PICTURE_SIZE limits.
			// Otherwise the form keeps its designer size and no maximum or minimum is set.
			APLog.Print(MethodBase.GetCurrentMethod().DeclaringType.Name, APLog.LogLevel.HighDebug, "★★★InitializeImageSize() : Enter");
			// 表示領域サイズチェック
			if (this._imageAreaSizeXML >= PICTURE_SIZE_MIN && this._imageAreaSizeXML <= PICTURE_SIZE_MAX)
			{
				// フォームサイズと表示領域サイズの差を取得し、フォームサイズを決定
				string str = string.Format("SizeXML:{0}, SetSize:{1}, {2}",
                                           this._imageAreaSizeXML,
											Size.Width -  picImage.Size.Width + this._imageAreaSizeXML,
											Size.Height - picImage.Size.Height + this._imageAreaSizeXML);
				APLog.Print(MethodBase.GetCurrentMethod().DeclaringType.Name, APLog.LogLevel.HighDebug, "★★★InitializeImageSize() : " + str);

				// 最終設定値
				int lastSize = _lastControlSize;
				// Uses the last saved size, or the XML size when none was saved (0), then clamps
				// it to the XML min/max. With last 0, XML 300, min 200 and max 600, the result is
				// 300.
				if(lastSize == 0)
				{
					lastSize = this._imageAreaSizeXML;
				}

				if (lastSize < _imageAreaSizeMinXML)
				{
					lastSize = _imageAreaSizeMinXML;
				}
				else if(_imageAreaSizeMaxXML < lastSize)
				{
					lastSize = _imageAreaSizeMaxXML;
				}

				// The form size is the frame thickness plus the target square. With a form of
				// 400×430 and a picture of 360×360, the frame adds 40×70, so a target of 300 gives
				// a form of 340×370.
				Size = new Size( Size.Width - picImage.Size.Width + lastSize,
								Size.Height - picImage.Size.Height + lastSize);

            	this.PICTURE_SIZE_MAX_CURRENT = PICTURE_SIZE_MAX;
				// The limits are derived from the same frame difference, so they bound the picture
				// area to the XML min/max rather than the whole form.
				this.MaximumSize = new Size(Size.Width - picImage.Size.Width + this._imageAreaSizeMaxXML,
											Size.Height - picImage.Size.Height + this._imageAreaSizeMaxXML);
				this.MinimumSize = new Size(Size.Width - picImage.Size.Width + this._imageAreaSizeMinXML,
											Size.Height - picImage.Size.Height + this._imageAreaSizeMinXML);
			}
		}

		/// <summary>
		/// 表示領域サイズを変更
		/// </summary>
		public void ChangeImageSize()
		{
			APLog.Print(MethodBase.GetCurrentMethod().DeclaringType.Name, APLog.LogLevel.HighDebug, "★★★ChangeImageSize() : Enter");
			// 表示領域サイズチェック
			if (this._imageAreaSizeXML >= PICTURE_SIZE_MIN && this._imageAreaSizeXML <= PICTURE_SIZE_MAX)
			{
				// 表示領域サイズを取得
				int currentSizeX = picImage.Size.Width;
				int currentSizeY = picImage.Size.Height;
				// Starting from the current picture size, each side is clamped to the scaled
				// limits and then both sides are made equal to the larger one.
				int nextSizeX = currentSizeX;
				int nextSizeY = currentSizeY;

				string strDebug = string.Format("PICTURE_SIZE_MAX_CURRENT:{0}, PICTURE_SIZE_MAX:{1}",
                                                this.PICTURE_SIZE_MAX_CURRENT, PICTURE_SIZE_MAX);
				APLog.Print(MethodBase.GetCurrentMethod().DeclaringType.Name, APLog.LogLevel.HighDebug, "★★★ChangeImageSize() : " + strDebug);

				//最大サイズを超えてたら最大サイズにしとく（拡張は、正方形になったらPICTURE_SIZE_MAX）
				if (nextSizeX > PICTURE_SIZE_MAX)
				{
					nextSizeX = PICTURE_SIZE_MAX;
				}
				if (nextSizeX < PICTURE_SIZE_MIN)
				{
					nextSizeX = PICTURE_SIZE_MIN;
				}
				if (nextSizeY > PICTURE_SIZE_MAX)
				{
					nextSizeY = PICTURE_SIZE_MAX;
				}
				if (nextSizeY < PICTURE_SIZE_MIN)
				{
					nextSizeY = PICTURE_SIZE_MIN;
				}
			
				// For example, with a picture of 500×300, minimum 180 and maximum 720, nothing is
				// clamped, and the height is raised to 500, giving a 500×500 square.
				if(nextSizeX>nextSizeY)
				{
					nextSizeY = nextSizeX;
				}
				else if(nextSizeY>nextSizeX)
				{
					nextSizeX = nextSizeY;
				}
				// 現在値確認
				strDebug = string.Format("SizeXML:{0}, CurSize:{1}, {2}, NextSize:{3}, {4} , SetSize:{5}, {6}",
					this._imageAreaSizeXML,
					currentSizeX,
					currentSizeY,
					nextSizeX,
					nextSizeY,
					Size.Width -  picImage.Size.Width + nextSizeX,
					Size.Height - picImage.Size.Height + nextSizeY);
				APLog.Print(MethodBase.GetCurrentMethod().DeclaringType.Name, APLog.LogLevel.HighDebug, "★★★ChangeImageSize() : " + strDebug);

				// フォームサイズと表示領域サイズの差を取得し、フォームサイズを決定
				Size = new Size(Size.Width - picImage.Size.Width + nextSizeX,
								Size.Height - picImage.Size.Height + nextSizeY);
				
				// The maximum and minimum sizes are recomputed after the resize, using the frame
				// difference measured now.
				this.PICTURE_SIZE_MAX_CURRENT = PICTURE_SIZE_MAX;
				this.MaximumSize = new Size(Size.Width - picImage.Size.Width + this._imageAreaSizeMaxXML,
											Size.Height - picImage.Size.Height + this._imageAreaSizeMaxXML);
				this.MinimumSize = new Size(Size.Width - picImage.Size.Width + this._imageAreaSizeMinXML,
											Size.Height - picImage.Size.Height + this._imageAreaSizeMinXML);
			}
		}

		/// <summary>
		/// 画面配置をチェック
		/// </summary>
        private void ChangeLocation()
		{
			// 最終座標を設定
			Location = this._lastControlPoint;

			// 初期化フラグ：今回　初回設定時は初期申請
            bool initFlg = false;

			// A position of (0,0) with size 0 is taken to mean nothing was saved, so the default
			// placement is used.
			if (_lastControlPoint.X == 0 && _lastControlPoint.Y == 0 && _lastControlSize == 0)
			{
				initFlg = true;
			}
			
			if (!initFlg)
			{
				// ワーキングエリアチェックフラグ
				bool workFlg = false;
				// Only the top-left corner is tested, against each screen's bounds origin extended
				// by its working-area size. If no screen contains it, the default placement is
				// used.
				foreach (Screen dsp in Screen.AllScreens)
				{
					if (dsp.Bounds.X <= Location.X)
					{
						if (Location.X <= dsp.Bounds.X + dsp.WorkingArea.Width)
						{
							if (dsp.Bounds.Y <= Location.Y)
							{
								if (Location.Y <= dsp.Bounds.Y + dsp.WorkingArea.Height)
								{
									// ワーキングエリア内であれば
									workFlg = true;
									break;
								}
							}
						}
					}
				}

				// 画面内に位置しているか確認
				if (!workFlg)
				{
					initFlg = true;
				}
			}

			if (initFlg)
			{
				// プライマリ画面
				Screen screen = Screen.PrimaryScreen;
				// The default placement is the bottom-left of the primary working area. With a
				// working area of (0,0,1920,1040) and a form height of 430, the form goes to
				// (0,610).
				Location = new Point(screen.WorkingArea.X, screen.WorkingArea.Y + screen.WorkingArea.Height - Size.Height);
			}
		}

		/// <summary>
		/// マウス指定位置の切り出し番号を検索
		/// </summary>
		/// <param name="x">X座標</param>
		/// <param name="y">Y座標</param>
		/// <returns>切り出し番号 (選択されていない場合は0を返却)</returns>
		private int FindCropNumber(int x, int y)
		{
			//最小距離 : [x] + [y]
			int minDistance = int.MaxValue;
			//該当切り出し情報
			int cropNumber = 0;

			// Box edges are exclusive. When boxes overlap, the marker whose center has the
			// smallest |dx|+|dy| wins. With NUMBER_SIZE 36 and a center at (100,100), a click at
			// (110,95) is inside and has distance 15.
			foreach (FishEyeCropInfo cropInfo in _cropNumberList)
			{
				//切り出し位置情報
				int l = cropInfo.CenterPoint.X - NUMBER_SIZE / 2 ;
				int t = cropInfo.CenterPoint.Y - NUMBER_SIZE / 2;
				int r = cropInfo.CenterPoint.X + NUMBER_SIZE / 2;
				int b = cropInfo.CenterPoint.Y + NUMBER_SIZE / 2;
                //指定位置がこの四角の中に含まれているかを確認
				if ((l < x && x < r) && (t < y && y < b))
				{
					int distance = Math.Abs(x - cropInfo.CenterPoint.X) + Math.Abs(y - cropInfo.CenterPoint.Y);
					if (distance < minDistance)
					{
						//指定位置に最も近い切り出しを記憶
						minDistance = distance;
						cropNumber = cropInfo.CropNumber;
					}
				}
			}
			// Returns 0 when the list is empty or when no box contains the point.
			return cropNumber;
		}

		/// <summary>
		/// 表示カメラ番号を変更
		/// </summary>
		/// <param name="cropNumber">切り出し番号 (1～4)</param>
		private void ChangeSelectArea(int cropNumber)
		{
			// Only the field changes. The new colors appear at the next UpdateImage.
			this._selectedCropNumber = cropNumber;
		}

		/// <summary>
		/// 切り出し位置を移動
		/// </summary>
		/// <param name="mousePointX">X座標</param>
		/// <param name="mousePointY">Y座標</param>
		/// <param name="centerX">中心位置X座標</param>
		/// <param name="centerY">中心位置Y座標</param>
		private void MoveSelectArea(int mousePointX, int mousePointY, out int centerX, out int centerY)
		{
			// The outputs stay (0,0) if no entry matches the selected number, and the event
			// handlers then receive those zeros.
			centerX = 0;
			centerY = 0;

			foreach (FishEyeCropInfo cropInfo in _cropNumberList)
			{
				if (this._selectedCropNumber == cropInfo.CropNumber)
				{
					// The delta is measured from the previous mouse point. With a center of
					// (100,100), a last point of (50,50) and a mouse at (60,45), the new center is
					// (110,95) before clamping.
					centerX = cropInfo.CenterPoint.X + (mousePointX - this._mouseMovePoint.X);
					centerY = cropInfo.CenterPoint.Y + (mousePointY - this._mouseMovePoint.Y);
                    CheckCenterPoint(ref centerX, ref centerY);

					// 位置情報を更新
					cropInfo.CenterPoint = new Point(centerX, centerY);
				}
			}
		}

		/// <summary>
		/// 中心位置を表示エリア内に収める
		/// </summary>
		/// <param name="centerX">リセット座標X</param>
		/// <param name="centerY">リセット座標Y</param>
		private void CheckCenterPoint(ref int centerX, ref int centerY)
		{
			// 中心位置を表示エリア内に収める。
			if (centerX < NUMBER_SIZE/2)
			{
				// The center is kept at least half a marker from each edge. With a width of 360
				// and NUMBER_SIZE 36, X is limited to 18..342, so 5 becomes 18 and 350 becomes
				// 342.
				centerX = NUMBER_SIZE/2;
			}
			else if (centerX > picImage.Width - NUMBER_SIZE / 2)
			{
				centerX = picImage.Width - NUMBER_SIZE / 2;
			}
			if (centerY < NUMBER_SIZE/2)
			{
				centerY = NUMBER_SIZE/2;
			}
			else if (centerY > picImage.Height - NUMBER_SIZE / 2)
			{
				centerY = picImage.Height - NUMBER_SIZE / 2;
			}
        }

		/// <summary>
		/// 文字色を設定
		/// </summary>
		private void SetColor()
		{
			// With a single crop entry every number is red; otherwise the selected number is red
			// and the rest are blue.
			if (this._cropNumberList.Count == 1)
			{
				//カメラが一つの場合はカメラ番号の色は常に赤色
				this._selectedFontColor = Color.Red;
				this._unSelectedFontColor = Color.Red;
			}
			else
			{
				//2つ以上カメラが存在する場合はカメラ番号の色は選択された赤色
				this._selectedFontColor = Color.Red;
				this._unSelectedFontColor = Color.Blue;
			}
        }

        /// <summary>
        /// フォーム描画メッセージ監視
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_SIZING)
			{
				// For WM_SIZING, lParam points to the proposed window rectangle. Editing it and
				// writing it back before base.WndProc makes Windows use the adjusted bounds.
				RECT rectSel = (RECT)Marshal.PtrToStructure(m.LParam, typeof(RECT));
				int currentSizeX = rectSel.right - rectSel.left;
				int currentSizeY = rectSel.bottom - rectSel.top;
				// The frame thickness is the form size minus the picture size. Subtracting it
				// gives the proposed picture area, which becomes 0 if the rectangle is smaller
				// than the frame.
				int diffX = Size.Width - picImage.Size.Width;
				int diffY = Size.Height - picImage.Size.Height;

				//  マウスで動かした時に発生する差分を取得
				if(currentSizeX > diffX)
				{
					currentSizeX -= diffX; 
				}
				else
				{
					currentSizeX = 0; 
				}
				if(currentSizeY > diffY)
				{
					currentSizeY -= diffY;
				}
				else
				{
					currentSizeY = 0; 
				}
				string str = string.Format("rect:l={0},t={1},r={2},b={3} csize: w={4},h={5} sz: {6}",
										   rectSel.left, 
										   rectSel.top, 
										   rectSel.right, 
										   rectSel.bottom,
										   currentSizeX,
										   currentSizeY,
										    m.WParam.ToInt32());
				APLog.Print(MethodBase.GetCurrentMethod().DeclaringType.Name, APLog.LogLevel.HighDebug, "★★★WndProc() : WM_SIZING : " + str);

				// A positive value means the proposed picture is taller than it is wide. Corner
				// drags use the sign to decide which side follows the other.
				Int32 currentXY = currentSizeY - currentSizeX;

				// フレームのドラック画面指定箇所により、表示領域確定を行う。　フレーム最大値は確認済み
				switch(m.WParam.ToInt32())
				{
					// Edge drags set the other dimension to match. For example, with a frame of
					// 40×70, dragging the right edge to a picture width of 360 sets bottom to top
					// + 360 + 70.
					case WMSZ_TOP:
					case WMSZ_BOTTOM:
						rectSel.right = rectSel.left + currentSizeY + diffX; 
						break;
					case WMSZ_LEFT:
					case WMSZ_RIGHT:
						rectSel.bottom = rectSel.top + currentSizeX + diffY; 
						break;
					case WMSZ_TOPLEFT:
                        // At a corner the larger picture dimension wins. For width 360 and height
                        // 310, currentXY is −50, so the height is raised to 360 by moving the edge
                        // opposite the fixed one.
                        if (currentXY > 0)
						{
							rectSel.left = rectSel.right - currentSizeY - diffX;
						}
						else
						{
							rectSel.top = rectSel.bottom - currentSizeX - diffY;
						}
						break;
					case WMSZ_TOPRIGHT:
						if (currentXY > 0)
						{
							rectSel.right = rectSel.left + currentSizeY + diffX;
						}
						else
						{
							rectSel.top = rectSel.bottom - currentSizeX - diffY; 
						}
						break;
					case WMSZ_BOTTOMLEFT:
						if (currentXY > 0)
						{
							rectSel.left = rectSel.right - currentSizeY - diffX;
						}
						else
						{
							rectSel.bottom = rectSel.top + currentSizeX + diffY; 
						}
						break;
					case WMSZ_BOTTOMRIGHT:
						if (currentXY > 0)
						{
							rectSel.right = rectSel.left + currentSizeY + diffX;
						}
						else
						{
							rectSel.bottom = rectSel.top + currentSizeX + diffY; 
						}
						break;
				}

				str = string.Format("set_rect:l={0},t={1},r={2},b={3}", rectSel.left, rectSel.top, rectSel.right, rectSel.bottom);
				APLog.Print(MethodBase.GetCurrentMethod().DeclaringType.Name, APLog.LogLevel.HighDebug, "★★★WndProc() : WM_SIZING : " + str);

				// The edited rectangle is copied back into the buffer Windows supplied; it must be
				// written back before the base call for the change to take effect.
				Marshal.StructureToPtr(rectSel, m.LParam, false);
			}
			base.WndProc(ref m);  
		}
		
		/// <summary>
		/// サイズが変わった時の処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントハンドラ</param>
		private void FishEyeForm_SizeChanged(object sender, EventArgs e)
		{
			// The markers are redrawn on every resize, so they are clamped into the new picture
			// area.
			this.UpdateImage();

			MaintenanceData.Instance.FishEyeFormWindowPoint = this.Location;
			MaintenanceData.Instance.FishEyeFormImageSize = this.ImageAreaSize.Height;
		}

		/// <summary>
		/// 移動した時の処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントハンドラ</param>
		private void FishEyeForm_Move(object sender, EventArgs e)
		{
			// Storing the location on every move keeps the saved position current even if the form
			// is not closed normally.
			MaintenanceData.Instance.FishEyeFormWindowPoint = this.Location;
			MaintenanceData.Instance.FishEyeFormImageSize = this.ImageAreaSize.Height;
		}
		#endregion

		#region private class
		/// <summary>
		/// カメラ番号情報
		/// </summary>
		private class FishEyeCropInfo
		{
			/// <summary>切り出しカメラ番号 (1～4)</summary>
			int _cropNumber;
			/// <summary>切り出し中心位置</summary>
			private Point _centerPoint = Point.Empty;

			/// <summary>切り出しカメラ番号 (1～4) プロパティ</summary>
			public int CropNumber
			{
				get { return _cropNumber; }
				set { _cropNumber = value; }
			}
			/// <summary>切り出し中心位置 プロパティ</summary>
			public Point CenterPoint
			{
				// The property is settable because UpdateImage and MoveSelectArea replace each
				// entry's center in place inside the list.
				get { return _centerPoint; }
				set { _centerPoint = value; }
			}
		}
		#endregion

		#region WinAPI(C++)の設定
		/// <summary>
		/// Sequential layout of four Int32 values matches the Win32 RECT, so PtrToStructure and
		/// StructureToPtr can exchange it through the WM_SIZING lParam.
		/// </summary>
		[ StructLayout( LayoutKind.Sequential )]
		private struct RECT
		{
			internal Int32 left;
			internal Int32 top;
			internal Int32 right;
			internal Int32 bottom;
		}
		#endregion

	}
}

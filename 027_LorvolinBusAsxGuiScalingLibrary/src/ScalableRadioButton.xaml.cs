/*
 * WPF radio button whose ScalingX and ScalingY factors are applied together as one render-time
 * ScaleTransform.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    /// <summary>
    /// ScalableRadioButton.xaml の相互作用ロジック
    /// </summary>
    public partial class ScalableRadioButton : RadioButton
    {
        /// <summary>
        /// Both factors start at 1.0. Each setter builds a new transform from both, e.g. ScalingX 2
        /// then ScalingY 0.5 gives ScaleTransform(2, 0.5).
        /// </summary>
        private double _scaleX = 1.0;
        private double _scaleY = 1.0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScalableRadioButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 幅の伸縮
        /// </summary>
        public double ScalingX
        {
            set
            {
                _scaleX = value;
                // RenderTransform changes only how the button is drawn, not the space layout gives
                // it, and by default scales from the top-left corner.
                this.RenderTransform = new ScaleTransform(_scaleX, _scaleY);
            }
            get
            {
                return _scaleX;
            }

        }

        /// <summary>
        /// 長さの伸縮
        /// </summary>
        public double ScalingY
        {
            set
            {
                _scaleY = value;
                this.RenderTransform = new ScaleTransform(_scaleX, _scaleY);
            }
            get
            {
                return _scaleY;
            }

        }


    }
}

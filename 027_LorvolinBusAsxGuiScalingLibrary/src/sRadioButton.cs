/*
 * Windows Forms control that shows a ScalableRadioButton through an ElementHost filling the
 * control. It forwards text, scale factors, group name, check state, font, size and colour to that
 * button. Check changes on the WPF button come back through SRB_Checked and SRB_Unchecked, which
 * raise CheckedChanged. Checking one button unchecks the other sRadioButtons under the same
 * Windows Forms parent that have an equal GroupName, so grouping works across separate hosts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Integration;
using System.Windows.Controls;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    public class sRadioButton : System.Windows.Forms.UserControl
    {
        private IContainer components;

        private ElementHost eHost;
        /// <summary>
        /// SRB is created in InitializeComponent. Every forwarding property below reads or writes
        /// it, so none may run before that call.
        /// </summary>
        private ScalableRadioButton SRB;

        /// <summary>
        /// Text's getter returns this cached value, which is null until Text is first set, rather
        /// than reading the button's Content.
        /// </summary>
        private string _text = null;
        /// <summary>
        /// チェックボックスのテキストを設定する
        /// </summary>
        [
        Browsable(true),
        DescriptionAttribute("チェックボックスのテキストを設定します"),
        Localizable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public override string Text
        {
            get
            {
                return _text;
            }
            set
            {
                SRB.Content = value;
                _text = value;
            }
        }

        /// <summary>
        /// 拡縮の倍率（高）を設定する
        /// </summary>
        [
        Browsable(true),
        Description("拡縮の倍率（高）を設定します")
        ]
        public double ScaleX
        {
            // ScaleX feeds ScalingX, the horizontal factor, and ScaleY below feeds ScalingY, the
            // vertical one.
            get
            {
                return SRB.ScalingX;
            }
            set
            {
                SRB.ScalingX = value;
            }
        }

        /// <summary>
        /// 拡縮の倍率（幅）を設定する
        /// </summary>
        [
        Browsable(true),
        Description("拡縮の倍率（幅）を設定します")
        ]
        public double ScaleY
        {
            get
            {
                return SRB.ScalingY;
            }
            set
            {
                SRB.ScalingY = value;
            }
        }

        /// <summary>
        /// 排他処理するグループの名称を設定する
        /// </summary>
        [
        Browsable(true),
        Description("排他処理するグループの名称を設定します")		
        ]
        public string GroupName
        {
            get
            {
                // The name goes to the WPF button and is also what SRB_Checked compares to find
                // sibling buttons to clear.
                return SRB.GroupName;
            }
            set
            {
                SRB.GroupName = value;
            }
        }


        /// <summary>
        /// チェック状態が変更されるときに発生するイベント
        /// </summary>
        [
        Browsable(true),
        Description("チェック状態が変更されるときに発生するイベントです")
        ]
        public event EventHandler CheckedChanged;

        /// <summary>
        /// OnCheckedChangedのイベントハンドラー
        /// </summary>
        [
        Browsable(true),
        Description("チェック状態が変更されるときに発生するイベントです")
        ]
        protected virtual void OnCheckedChanged(EventArgs e)
        {
            // The local copy keeps the null test and the call on the same delegate. With no
            // subscribers, nothing happens.
            var handle = this.CheckedChanged;
            if (handle != null)
            {
                handle(this, e);
            }
        }

        /// <summary>
        /// チェック状態
        /// </summary>
        [
        Browsable(true),
        Description("チェック状態を設定します")
        ]
        public new bool Checked
        {
            get
            {
                // A null IsChecked counts as unchecked, so the getter reports true only for an
                // explicit true.
                bool? isCheck = SRB.IsChecked;
                if (isCheck.GetValueOrDefault() == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // Setting true raises the WPF Checked event, which through SRB_Checked clears
                // same-group siblings and raises CheckedChanged. Setting false on a checked button
                // raises CheckedChanged through SRB_Unchecked.
                SRB.IsChecked = value;
            }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        [
        Browsable(true),
        Description("背景色")
        ]
        public new bool UseVisualStyleBackColor
        {
            get;
            set;
        }

        /// <summary>
        /// フォント
        /// </summary>
        [
        Browsable(true),
        Description("フォント"),
        Localizable(true)
        ]
        public new Font Font
        {
            get
            {
                return base.Font;
            }
            // value.Size is in the Font's Unit, points by default, while WPF FontSize counts
            // 1/96-inch units. The size in points is converted to those units. A null value
            // throws before base.Font changes.
            set
            {
                // FontSizeはfloat受付
                this.SRB.FontSize = value.SizeInPoints * 96.0 / 72.0;
                // Only size and family name reach the WPF button; e.g. a 9 pt font gives FontSize
                // 12. Bold, italic and underline stay on base.Font alone.
                this.SRB.FontFamily = new System.Windows.Media.FontFamily(value.FontFamily.Name);
                base.Font = value;
            }
        }

        /// <summary>
        /// Size
        /// </summary>
        [
        Browsable(true),
        Description("Size"),
        Localizable(true)
        ]
        public new Size Size
        {
            get
            {
                // The WPF Width and Height are turned back into ints through their text, so they
                // must hold whole numbers, as the setter below writes, e.g. 150 gives "150" and
                // then 150.
                return new Size(int.Parse(this.SRB.Width.ToString())
                    , int.Parse(this.SRB.Height.ToString()));
            }
            set
            {
                // Pixel sizes are copied one to one as WPF units, e.g. 150 x 17 becomes Width 150
                // and Height 17, before base.Size resizes the host control.
                this.SRB.Height = value.Height;
                this.SRB.Width = value.Width;
                base.Size = value;
            }
        }

        /// <summary>
        /// 文字色
        /// </summary>
        [
        Browsable(true),
        Description("文字色"),
        Localizable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public new System.Drawing.Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                //このクラスではSystem.Drawing.Color、使っているWPFではMediaのColorなので変換が必要
                base.ForeColor = value;

                // Each channel is copied unchanged, so alpha is kept; ARGB 255, 0, 128, 0 gives
                // the same Media colour.
                System.Windows.Media.Color convertColor = System.Windows.Media.Color.FromArgb
                    (value.A, value.R, value.G, value.B);

                this.SRB.Foreground = new System.Windows.Media.SolidColorBrush(convertColor);
            }
        }


        /// <summary>
        /// sRadioButton
        /// </summary>
        public sRadioButton()
        {
            InitializeComponent();
            // Both events are hooked so CheckedChanged fires on checking and on unchecking.
            SRB.Checked += SRB_Checked;
            SRB.Unchecked += SRB_Unchecked;
        }

        /// <summary>
        /// チェック状態変化通知(解除通知)
        /// </summary>
        private void SRB_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // When another button in the same group is checked, this one's CheckedChanged fires
            // here first, then the newly checked button's own.
            OnCheckedChanged(EventArgs.Empty);
        }

        /// <summary>
        /// チェック状態変化通知(選択通知)	
        /// </summary>
        private void SRB_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.Parent != null)
            {
                // This clears the other sRadioButtons in the same parent container that share this
                // GroupName. Their Unchecked handlers then raise their own CheckedChanged. Without
                // a parent, only this button's event fires.
                foreach (System.Windows.Forms.Control control in this.Parent.Controls)
                {
                    // GroupName is compared with ==, so two buttons whose GroupName was never set
                    // hold the same default and also clear each other.
                    if (control is sRadioButton && control != this
                        && ((sRadioButton)control).GroupName == this.GroupName)
                    {
                        // そのコントロールがsRadioButtonかつ、このsRadioButtonじゃない場合
                        ((sRadioButton)control).Checked = false;
                    }
                }
            }
            // The button's own CheckedChanged comes after those of the siblings it cleared.
            OnCheckedChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it exists; base.Dispose runs
            // in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.eHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // eHost
            // 
            this.eHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eHost.Location = new System.Drawing.Point(0, 0);
            this.eHost.Name = "eHost";
            this.eHost.Size = new System.Drawing.Size(150, 17);
            this.eHost.TabIndex = 0;
            SRB = new ScalableRadioButton();
            this.eHost.Child = SRB;

            // 
            // sRadioButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.eHost);
            this.Name = "sRadioButton";
            this.Size = new System.Drawing.Size(150, 17);
            this.ResumeLayout(false);

        }

        #endregion

    }

}

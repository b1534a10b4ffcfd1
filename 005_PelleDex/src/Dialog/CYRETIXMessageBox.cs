/*
 * A themed replacement for the standard message box, built on a MetroWindow. A constructor stores
 * the message, caption, button set and starting result, then builds the buttons for that set and
 * shows the matching icon. Every button click records its choice in Result and sets DialogResult
 * to true, which closes a window opened with ShowDialog. OnClosed then fills in a default Result
 * if none was chosen. Callers therefore read Result, not DialogResult, to learn the answer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Interop;
using PelleDex.ViewModel;
using PelleDex.Properties;
using System.Runtime.CompilerServices;

namespace PelleDex.Dialog
{
    /// <summary>
    /// CYRETIXMessageBox.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class CYRETIXMessageBox : MetroWindow
    {        
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message", typeof(string), typeof(CYRETIXMessageBox), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ButtonTypeProperty = DependencyProperty.Register("ButtonType", typeof(MessageBoxButton), typeof(CYRETIXMessageBox), new PropertyMetadata(MessageBoxButton.OK));
        /// <summary>
        /// Result starts as the value passed to the constructor, so a caller passing anything other
        /// than None skips the defaulting in OnClosed when the window is closed without a click.
        /// </summary>
        public static readonly DependencyProperty ResultProperty = DependencyProperty.Register("Result", typeof(MessageBoxResult), typeof(CYRETIXMessageBox), new PropertyMetadata(MessageBoxResult.None));

        #region Custom
        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }
        public MessageBoxButton ButtonType
        {
            get { return (MessageBoxButton)GetValue(ButtonTypeProperty); }
            set { SetValue(ButtonTypeProperty, value); }
        }
        public MessageBoxResult Result
        {
            get { return (MessageBoxResult)GetValue(ResultProperty); }
            // The setter is protected, so outside code can only read the outcome.
            protected set { SetValue(ResultProperty, value); }
        }
        #endregion

        #region Delegate
        public delegate void DelegateCYRETIXMessageBoxCancelButtonClick();
        #endregion

        #region Constructor
        /// <summary>
        /// Builds a box with no owner; apart from not setting Owner or DataContext and not scaling,
        /// it follows the same steps as the owned constructor below.
        /// </summary>
        public CYRETIXMessageBox(string message, string caption, MessageBoxButton btn, MessageBoxImage icon, MessageBoxResult result)
        {
            InitializeComponent();

            this.Title = caption;
            Message = message;
            ButtonType = btn;
            Result = result;         

            // CreateBtn reads ButtonType, so it must run after ButtonType is assigned above.
            CreateBtn();

            // Exclamation and Asterisk share values with Warning and Information and so pick those
            // marks; Error, Hand, Stop and None change no visibility here.
            if (icon == MessageBoxImage.Question) { QuestionMark.Visibility = Visibility.Visible; WarningMark.Visibility = Visibility.Collapsed; InfomationMark.Visibility = Visibility.Collapsed; }
            if (icon == MessageBoxImage.Warning) { QuestionMark.Visibility = Visibility.Collapsed; WarningMark.Visibility = Visibility.Visible; InfomationMark.Visibility = Visibility.Collapsed; }
            if (icon == MessageBoxImage.Information) { QuestionMark.Visibility = Visibility.Collapsed; WarningMark.Visibility = Visibility.Collapsed; InfomationMark.Visibility = Visibility.Visible; }

            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.ShowActivated = true;

            // The Loaded handler switches rendering to software once the window has a native
            // handle.
            this.Loaded += CYRETIXMessageBox_Loaded;                     
        }

        /// <summary>
        /// owner must not be null: its DataContext is read unconditionally, so a null owner throws
        /// a NullReferenceException.
        /// </summary>
        public CYRETIXMessageBox(string message, string caption, MessageBoxButton btn, MessageBoxImage icon, MessageBoxResult result, Window owner)
        {
            InitializeComponent();

            this.Title = caption;
            Message = message;
            ButtonType = btn;
            Result = result;

            CreateBtn();

            if (icon == MessageBoxImage.Question) { QuestionMark.Visibility = Visibility.Visible; WarningMark.Visibility = Visibility.Collapsed; InfomationMark.Visibility = Visibility.Collapsed; }
            if (icon == MessageBoxImage.Warning) { QuestionMark.Visibility = Visibility.Collapsed; WarningMark.Visibility = Visibility.Visible; InfomationMark.Visibility = Visibility.Collapsed; }
            if (icon == MessageBoxImage.Information) { QuestionMark.Visibility = Visibility.Collapsed; WarningMark.Visibility = Visibility.Collapsed; InfomationMark.Visibility = Visibility.Visible; }

            // Owner is set before the startup location so that CenterOwner centers over this
            // window, and OnClosed uses it to return focus.
            this.Owner = owner;

            // Sharing the owner's DataContext lets bindings in the box, and the scale lookup
            // below, use the owner's view model.
            this.DataContext = owner.DataContext;

            // When the owner's view model is an AsmWindowViewModel, the 400x180 base size is
            // multiplied by its scale factors, e.g. ScaleX 1.5 and ScaleY 1.25 give 600x225.
            AsmWindowViewModel viewModel = owner.DataContext as AsmWindowViewModel;
            if (viewModel != null)
            {
                this.Width *= viewModel.ScaleX;
                this.Height *= viewModel.ScaleY;
            }

            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.ShowActivated = true;

            this.Loaded += CYRETIXMessageBox_Loaded;
        }
        #endregion

        #region Method
        /// <summary>
        /// Detaches the Closing handler and then closes. This matters only if
        /// CYRETIXMessageBox_Closing has been subscribed, since that handler cancels every close.
        /// </summary>
        public void ForcedClose()
        {            
            this.Closing -= CYRETIXMessageBox_Closing;
            this.Close();
        }
        #endregion

        #region Event       
        private void CYRETIXMessageBox_Closing(object sender, CancelEventArgs e) { e.Cancel = true; }
        private void CYRETIXMessageBox_Loaded(object sender, RoutedEventArgs e)
        {
            Window window = sender as Window;
            if (window != null)
            {
                HwndSource windowViewModel = PresentationSource.FromVisual(window) as HwndSource;
                HwndTarget windowComs = windowViewModel.CompositionTarget;
                // The change applies to this window's render target only; SoftwareOnly draws it
                // without hardware acceleration, and the check avoids a write when the mode is
                // already set.
                if (windowComs.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly)
                {
                    windowComs.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
                }
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // OriginalSource is the clicked Button, whose Name, set in CreateBtn, identifies the
            // choice; a source that is not a Button is ignored.
            Button button = e.OriginalSource as Button;
            if (button == null) return;

            string tag = button.Name;
            switch (tag)
            {
                case "OkButtonPart":
                    Result = MessageBoxResult.OK;
                    break;

                case "YesButtonPart":
                    Result = MessageBoxResult.Yes;
                    break;

                case "NoButtonPart":
                    Result = MessageBoxResult.No;
                    break;

                case "CancelButtonPart":
                    Result = MessageBoxResult.Cancel;
                    break;

                // A Button with an unknown name records None, which OnClosed later replaces with
                // the default for ButtonType.
                default:
                    Result = MessageBoxResult.None;
                    break;
            }

            // Assigning DialogResult works only on a window shown with ShowDialog; with Show it
            // throws InvalidOperationException.
            this.DialogResult = true;
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Runs only when no button set a result, such as when the box is closed from the title
            // bar: an OKCancel box closed that way reports Cancel, and an OK box reports OK.
            if(Result == MessageBoxResult.None)
            {
                switch (ButtonType)
                {
                    case MessageBoxButton.OK:
                        Result = MessageBoxResult.OK;
                        break;

                    case MessageBoxButton.OKCancel:
                        Result = MessageBoxResult.Cancel;
                        break;

                    // With YesNo there is no neutral choice, so closing without an answer leaves
                    // Result as None.
                    case MessageBoxButton.YesNo:
                        Result = MessageBoxResult.None;
                        break;

                    case MessageBoxButton.YesNoCancel:
                        Result = MessageBoxResult.Cancel;
                        break;
                }
            }

            // Focus goes back to the owner after closing; the unowned constructor leaves Owner
            // null, so this step is skipped.
            if (this.Owner != null)
                this.Owner.Focus();
        }
        #endregion

        #region Private
        private void CreateBtn()
        {
            // OK and Cancel take their captions from resources, while Yes and No use literal text;
            // each button's Name is what Button_Click switches on.
            Button OkButton = new Button { Height = 25, Width = 70, Margin = new Thickness(5, 0, 5, 0), Content = Properties.Resources.COMMON_0001, Name = "OkButtonPart",  HorizontalAlignment = System.Windows.HorizontalAlignment.Right };
            Button CancelButton = new Button { Height = 25, Width = 70, Margin = new Thickness(5, 0, 5, 0), Content = Properties.Resources.COMMON_0002, Name = "CancelButtonPart", HorizontalAlignment = System.Windows.HorizontalAlignment.Left };

            Button YesButton = new Button { Height = 25, Width = 70, Margin = new Thickness(5, 0, 5, 0), Content = "Yes", Name = "YesButtonPart", HorizontalAlignment = System.Windows.HorizontalAlignment.Right };
            Button NoButton = new Button { Height = 25, Width = 70, Margin = new Thickness(5, 0, 5, 0), Content = "No", Name = "NoButtonPart", HorizontalAlignment = System.Windows.HorizontalAlignment.Left };

            OkButton.Click += Button_Click;
            CancelButton.Click += Button_Click;
            YesButton.Click += Button_Click;
            NoButton.Click += Button_Click;

            // Only the buttons for the chosen set are added to BtnArea; the others are never
            // shown.
            switch (ButtonType)
            {
                case MessageBoxButton.OK:
                    // A single OK button needs no columns and sits centered in the grid.
                    OkButton.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    BtnArea.Children.Add(OkButton);
                    break;

                case MessageBoxButton.OKCancel:
                    // Two equal star columns, with the left button right-aligned and the right one
                    // left-aligned, make the pair meet at the middle.
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                    Grid.SetColumn(OkButton, 0);
                    Grid.SetColumn(CancelButton, 1);

                    BtnArea.Children.Add(OkButton);
                    BtnArea.Children.Add(CancelButton);
                    break;

                case MessageBoxButton.YesNo:
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                    Grid.SetColumn(YesButton, 0);
                    Grid.SetColumn(NoButton, 1);

                    BtnArea.Children.Add(YesButton);
                    BtnArea.Children.Add(NoButton);
                    break;

                case MessageBoxButton.YesNoCancel:
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    // An Auto middle column sized to the centered No button sits between two equal
                    // star columns, which keeps Yes and Cancel against it on either side.
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                    Grid.SetColumn(YesButton, 0);
                    Grid.SetColumn(NoButton, 1);
                    Grid.SetColumn(CancelButton, 2);
                    NoButton.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;

                    BtnArea.Children.Add(YesButton);
                    BtnArea.Children.Add(NoButton);
                    BtnArea.Children.Add(CancelButton);                    
                    break;
            }  
        }
        #endregion
    }
}

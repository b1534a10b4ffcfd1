/*
 * Raises a Search routed event once typing pauses. Every text change restarts a DispatcherTimer,
 * and when DetectInterval milliseconds pass without a change, the tick raises Search with the
 * current text in SearchButtonClickEventArgs.InputString. Search bubbles, so handlers may sit on
 * any ancestor. A left button press clears the box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace PelleDex.CustomControl
{
    /// <summary>
    /// SearchTextBox.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SearchTextBox : TextBox
    {
        public static readonly RoutedEvent SearchEvent = EventManager.RegisterRoutedEvent("Search", RoutingStrategy.Bubble, typeof(SearchButtonClickEventHandler), typeof(SearchTextBox));
        public event SearchButtonClickEventHandler Search
        {
            add { this.AddHandler(SearchEvent, value); }
            remove { this.RemoveHandler(SearchEvent, value); }
        }

        public static readonly DependencyProperty WaterMarkProperty = DependencyProperty.Register("WaterMark", typeof(string), typeof(SearchTextBox), new PropertyMetadata(null));
        public string WaterMark
        {
            get { return (string)this.GetValue(WaterMarkProperty); }
            set { this.SetValue(WaterMarkProperty, value); }
        }

        public static readonly DependencyProperty DetectIntervalProperty = DependencyProperty.Register("DetectInterval", typeof(int), typeof(SearchTextBox), new PropertyMetadata(0));
        public int DetectInterval
        {
            get { return (int)this.GetValue(DetectIntervalProperty); }
            set { this.SetValue(DetectIntervalProperty, value); }
        }

        private DispatcherTimer _onSearchTextInputTimer;

        public SearchTextBox()
        {
            InitializeComponent();

            // Replaces the registered default of 0 with a 500 ms debounce; this local value stays
            // in force until something assigns DetectInterval again.
            DetectInterval = 500;

            _onSearchTextInputTimer = new DispatcherTimer();
            _onSearchTextInputTimer.Tick += OnTextInputTimer_Tick;
        }

        protected virtual void OnSearchTextInput(string text)
        {
            SearchButtonClickEventArgs newEventArgs = new SearchButtonClickEventArgs(SearchEvent, this, text);
            RaiseEvent(newEventArgs);
        }

        private void SearchTextBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Clear();
        }

        private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox sb = sender as TextBox;
            Text = sb.Text;

            // Restarting the timer on each change means only the last change of a burst counts:
            // with 500 ms, typing "abc" at 0, 200 and 400 ms fires once, at about 900 ms.
            _onSearchTextInputTimer.Stop();
            _onSearchTextInputTimer.Interval = new TimeSpan(0, 0, 0, 0, DetectInterval);
            _onSearchTextInputTimer.Start();
        }
        private void OnTextInputTimer_Tick(object sender, EventArgs e)
        {
            // Without this stop the timer would keep ticking every interval and raise Search
            // repeatedly for the same text.
            _onSearchTextInputTimer.Stop();

            // BeginInvoke defers the raise to a later dispatcher turn; the Text passed in is
            // whatever the box holds at that moment.
            this.Dispatcher.BeginInvoke(new Action(
            delegate ()
            {
                OnSearchTextInput(Text);
            }
            ));
        }
    }

    public class SearchButtonClickEventArgs : RoutedEventArgs
    {
        private string _inputString = string.Empty;
        public string InputString
        {
            get { return this._inputString; }
        }

        public SearchButtonClickEventArgs(RoutedEvent e, object sender, string inputString) : base(e, sender)
        {
            this._inputString = inputString;
        }
    }
}

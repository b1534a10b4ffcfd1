/*
 * Turns typing in a text box into a delayed Filter routed event. Each text change restarts a
 * DispatcherTimer, and only when the text stays unchanged for DetectInterval milliseconds does the
 * tick raise Filter with the current text. The event bubbles up the element tree, so any ancestor
 * can handle it. A left button press empties the box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace PelleDex.CustomControl
{
    /// <summary>
    /// FilterTextBox.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FilterTextBox : TextBox
    {
        public static readonly RoutedEvent FilterEvent = EventManager.RegisterRoutedEvent("Filter", RoutingStrategy.Bubble, typeof(FilterButtonClickEventHandler), typeof(FilterTextBox));
        public event FilterButtonClickEventHandler Filter
        {
            add { this.AddHandler(FilterEvent, value); }
            remove { this.RemoveHandler(FilterEvent, value); }
        }

        public static readonly DependencyProperty WaterMarkProperty = DependencyProperty.Register("WaterMark", typeof(string), typeof(FilterTextBox), new PropertyMetadata(null));
        public string WaterMark
        {
            get { return (string)this.GetValue(WaterMarkProperty); }
            set { this.SetValue(WaterMarkProperty, value); }
        }

        public static readonly DependencyProperty DetectIntervalProperty = DependencyProperty.Register("DetectInterval", typeof(int), typeof(FilterTextBox), new PropertyMetadata(0));
        public int DetectInterval
        {
            get { return (int)this.GetValue(DetectIntervalProperty); }
            set { this.SetValue(DetectIntervalProperty, value); }
        }

        private DispatcherTimer _onSearchTextInputTimer;
        public FilterTextBox()
        {
            InitializeComponent();  
            
            // Overrides the registered default of 0, so the delay is 500 ms unless a later
            // assignment replaces this local value.
            DetectInterval = 500;

            _onSearchTextInputTimer = new DispatcherTimer();
            _onSearchTextInputTimer.Tick += OnTextInputTimer_Tick;
        }

        protected virtual void OnFilterTextInput(string text)
        {
            FilterButtonClickEventArgs newEventArgs = new FilterButtonClickEventArgs(FilterEvent, this, text);
            RaiseEvent(newEventArgs);
        }

        private void FilterTextBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Clear();
        }

        private void FilterTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox sb = sender as TextBox;
            Text = sb.Text;

            // Stopping and restarting on each change resets the countdown: keystrokes 100 ms apart
            // with a 500 ms interval raise one event, 500 ms after the last key.
            _onSearchTextInputTimer.Stop();
            // The interval is read on every change, so a new DetectInterval takes effect from the
            // next keystroke.
            _onSearchTextInputTimer.Interval = new TimeSpan(0, 0, 0, 0, DetectInterval);
            _onSearchTextInputTimer.Start();
        }
        private void OnTextInputTimer_Tick(object sender, EventArgs e)
        {
            // Stopping here makes the timer one-shot, so a pause raises a single event rather than
            // one per interval.
            _onSearchTextInputTimer.Stop();

            // The raise is queued on the dispatcher, and Text is read when the delegate runs, not
            // when the timer ticked.
            this.Dispatcher.BeginInvoke(new Action(
            delegate ()
            {
                OnFilterTextInput(Text);
            }
            ));
        }
    }

    public class FilterButtonClickEventArgs : RoutedEventArgs
    {
        private string _inputString = string.Empty;
        public string InputString
        {
            get { return this._inputString; }
        }

        public FilterButtonClickEventArgs(RoutedEvent e, object sender, string inputString) : base(e, sender)
        {
            this._inputString = inputString;
        }
    }
}

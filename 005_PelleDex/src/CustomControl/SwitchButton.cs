/*
 * A user control that exposes its toggle state and labels as dependency properties and republishes
 * its inner toggle's changes as three bubbling routed events. When the toggle turns on, Checked is
 * raised and then CheckChanged; when it turns off, Unchecked is raised and then CheckChanged, so
 * one CheckChanged handler can serve both directions. The protected virtual On methods are the
 * only places the events are raised, so a subclass can add behaviour, or drop an event by
 * overriding without calling base.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace PelleDex.CustomControl
{
    /// <summary>
    /// SwitchButton.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SwitchButton : UserControl
    {
        #region Dependency

        public static readonly DependencyProperty TextDockProperty = DependencyProperty.Register("TextDock", typeof(Dock), typeof(SwitchButton), new PropertyMetadata(Dock.Left));
        public Dock TextDock
        {
            get { return (Dock)GetValue(TextDockProperty); }
            set { SetValue(TextDockProperty, value); }
        }

        /// <summary>
        /// It has no change callback here; the routed events are raised only from the
        /// ToggleSwitch_Checked and ToggleSwitch_Unchecked handlers.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(SwitchButton), new PropertyMetadata(false));
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// Both labels default to null, so neither state has text until one is assigned.
        /// </summary>
        public static readonly DependencyProperty CheckOnTextProperty = DependencyProperty.Register("CheckOnText", typeof(string), typeof(SwitchButton), new PropertyMetadata(null));
        public string CheckOnText
        {
            get { return (string)GetValue(CheckOnTextProperty); }
            set { SetValue(CheckOnTextProperty, value); }
        }

        public static readonly DependencyProperty CheckOffTextProperty = DependencyProperty.Register("CheckOffText", typeof(string), typeof(SwitchButton), new PropertyMetadata(null));
        public string CheckOffText
        {
            get { return (string)GetValue(CheckOffTextProperty); }
            set { SetValue(CheckOffTextProperty, value); }
        }

        #region RoutedEvent
        /// <summary>
        /// All three events bubble and use the plain RoutedEventHandler, so handlers receive a
        /// RoutedEventArgs whose Source is this SwitchButton.
        /// </summary>
        public static readonly RoutedEvent CheckChangedEvent = EventManager.RegisterRoutedEvent("CheckChanged",
                                 RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SwitchButton));
        public static readonly RoutedEvent CheckedEvent = EventManager.RegisterRoutedEvent("Checked",
                                 RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SwitchButton));
        public static readonly RoutedEvent UncheckedEvent = EventManager.RegisterRoutedEvent("Unchecked",
                                 RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SwitchButton));

        public event RoutedEventHandler CheckChanged
        {
            add { this.AddHandler(CheckChangedEvent, value); }
            remove { this.RemoveHandler(CheckChangedEvent, value); }
        }

        public event RoutedEventHandler Checked
        {
            add { this.AddHandler(CheckedEvent, value); }
            remove { this.RemoveHandler(CheckedEvent, value); }
        }

        public event RoutedEventHandler Unchecked
        {
            add { this.AddHandler(UncheckedEvent, value); }
            remove { this.RemoveHandler(UncheckedEvent, value); }
        }
        #endregion

        #endregion

        #region Constructor
        public SwitchButton()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Virtual

        protected virtual void OnCheckChange()
        {
            // The args name this control as source, so an ancestor handling a bubbled CheckChanged
            // can tell which switch fired.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SwitchButton.CheckChangedEvent, this);
            this.RaiseEvent(newEventArgs);
        }

        protected virtual void OnChecked()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SwitchButton.CheckedEvent, this);
            this.RaiseEvent(newEventArgs);
        }

        protected virtual void OnUnchecked()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SwitchButton.UncheckedEvent, this);
            this.RaiseEvent(newEventArgs);
        }

        #endregion

        #region Event

        private void ToggleSwitch_Checked(object sender, RoutedEventArgs e)
        {
            // The specific event comes first and CheckChanged second; handlers that depend on both
            // should expect this order.
            this.OnChecked();
            this.OnCheckChange();
        }

        private void ToggleSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            this.OnUnchecked();
            this.OnCheckChange();
        }
        #endregion
    }
}

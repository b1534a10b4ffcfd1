/*
 * Event data for the timeline control's routed events. It holds the camera's timeline row, a date,
 * a time zone in minutes, a summer-time flag and a recording event type. Every value is set once
 * by the constructor, and the setters are private.
 */
namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl
{
    using System;
    using System.Windows;

    /// <summary>
    /// タイムラインコントロールのイベントハンドラー
    /// </summary>
    public delegate void TimeLineControlEventHandler(object sender, TimeLineControlEventArgs e);

    /// <summary>
    /// タイムラインコントロールのイベントデータ
    /// </summary>
    public class TimeLineControlEventArgs : RoutedEventArgs
    {
        /// <summary>対象カメラのタイムラインデータ</summary>
        public TimeLineDataModel TimeLineData { get; private set; }

        /// <summary>対象日時</summary>
        public DateTime Date { get; private set; }

        /// <summary>タイムゾーン（分）</summary>
        public int TimeZone { get; private set; }

        /// <summary>サマータイム</summary>
        public bool SummerTime { get; private set; }

        /// <summary>録画イベント種別（-1：指定なし）</summary>
        public int EventType { get; private set; }

        /// <summary>
        /// Passing routedEvent to the base constructor sets RoutedEvent, which WPF needs to route
        /// these args. Every other value is copied unchanged.
        /// </summary>
        public TimeLineControlEventArgs(RoutedEvent routedEvent, TimeLineDataModel timeLineData, DateTime date, int timeZone, bool summerTime, int eventType)
            : base(routedEvent)
        {
            TimeLineData = timeLineData;
            Date = date;
            TimeZone = timeZone;
            SummerTime = summerTime;
            EventType = eventType;
        }
    }
}

/*
 * Wraps a WPF MediaElement with a play/pause toggle, a seek slider and a position readout. A
 * DispatcherTimer, started when media opens, copies the playback position into the slider every
 * 100 ms. The slider's change handler refreshes the "m:ss / m:ss" text and seeks the media only
 * while the user drags the slider. The toggle's checked state means paused, so the public Play,
 * Pause and Stop methods set the toggle as well as calling the media element.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlMediaPlayer : UserControl
    {
        public event EventHandler MediaOpened;
        public event EventHandler MediaEnded;

        #region Data Members

        /// <summary>
        /// Polls the position ten times a second and starts ticking only when MediaOpened fires.
        /// </summary>
        private DispatcherTimer m_timer;
        /// <summary>
        /// True while the mouse is over the slider; together with a pressed left button, it tells a
        /// user drag apart from a timer update.
        /// </summary>
        private bool m_hasMouse;

        #endregion Data Members

        #region Constructor

        public ControlMediaPlayer()
        {
            InitializeComponent();

            m_timer = new DispatcherTimer();
            m_timer.Interval = TimeSpan.FromMilliseconds(100);
            m_timer.Tick += new EventHandler(timer_Tick);

            TextBlockCurrentPosition.Text = "";
        }

        #endregion Constructor

        #region Private Methods

        void timer_Tick(object sender, EventArgs e)
        {
            Slider.Value = MediaElement.Position.TotalSeconds;
        }

        private void MediaElement_MediaOpened(object sender, RoutedEventArgs e)
        {
            if(MediaElement.NaturalDuration.HasTimeSpan)
            {
                TimeSpan ts = MediaElement.NaturalDuration.TimeSpan;
                Slider.Maximum = ts.TotalSeconds;
                Slider.SmallChange = 0.5;
                // Uses the seconds component, not total seconds, with integer division: a 2:35
                // clip gives 35 / 10 = 3, so LargeChange is 3.
                Slider.LargeChange = Math.Min(10, ts.Seconds / 10);
                Slider.Value = 0;
            }

            m_timer.Start();

            if (MediaOpened != null)
                MediaOpened(this, null);
        }

        private void MediaElement_MediaEnded(object sender, RoutedEventArgs e)
        {
            // Rewinds to the start without stopping, then passes the end on to listeners with null
            // event args.
            MediaElement.Position = new TimeSpan(0, 0, 0);
            if (MediaEnded != null)
                MediaEnded(this, null);
        }

        #endregion Private Methods

        #region Controls Code
        
        public void Play()
        {
            // Unchecked means playing, and changing the toggle here also fires its Unchecked
            // handler.
            PlayButton.IsChecked = false;
            MediaElement.Play();
        }
        public void Pause()
        {
            PlayButton.IsChecked = true;
            MediaElement.Pause();
        }
        public void Stop()
        {
            PlayButton.IsChecked = true;
            MediaElement.Stop();
        }

        private void PlayButton_Checked(object sender, RoutedEventArgs e)
        {
            MediaElement.Pause();
        }

        private void PlayButton_Unchecked(object sender, RoutedEventArgs e)
        {
            MediaElement.Play();
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Timer ticks also set Slider.Value, so seeking only during a mouse-held drag keeps
            // those ticks from feeding the position back into the media.
            if (m_hasMouse && System.Windows.Input.Mouse.LeftButton == MouseButtonState.Pressed)
                MediaElement.Position = TimeSpan.FromSeconds(Slider.Value);

            if (MediaElement.NaturalDuration.HasTimeSpan)
            {
                TimeSpan curPlayPosition = MediaElement.Position;
                TimeSpan length = MediaElement.NaturalDuration.TimeSpan;
                // Minutes come from truncated TotalMinutes and seconds from the Seconds component,
                // so 75.4 seconds shows as 1:15.
                TextBlockCurrentPosition.Text = String.Format("{0}:{1:00} / {2}:{3:00}", (int)curPlayPosition.TotalMinutes, curPlayPosition.Seconds, (int)length.TotalMinutes, length.Seconds);
            }
        }

        private void Slider_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            m_hasMouse = true;
        }

        private void Slider_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            m_hasMouse = false;
        }

        #endregion Controls Code
    }
}

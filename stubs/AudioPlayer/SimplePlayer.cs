// Stand-in for the AudioPlayer library's SimplePlayer (AudioPlayer.dll): a player control with no sound device, no drawing.
using System.Windows;
using System.Windows.Controls;

namespace AudioPlayer
{
    public class SimplePlayer : Control
    {
        public static readonly DependencyProperty UrlProperty = DependencyProperty.Register("Url", typeof(string), typeof(SimplePlayer), null);
        public static readonly DependencyProperty TrackNameTextBlockNameProperty = DependencyProperty.Register("TrackNameTextBlockName", typeof(string), typeof(SimplePlayer), null);
        public static readonly DependencyProperty BaseVolumeProperty = DependencyProperty.Register("BaseVolume", typeof(double), typeof(SimplePlayer), new PropertyMetadata(1.0));

        /// <summary>The address of the track.</summary>
        public string Url { get { return (string)GetValue(UrlProperty); } set { SetValue(UrlProperty, value); } }

        /// <summary>The track name that the player shows.</summary>
        public string TrackNameTextBlockName { get { return (string)GetValue(TrackNameTextBlockNameProperty); } set { SetValue(TrackNameTextBlockNameProperty, value); } }

        /// <summary>The volume the track plays at (0 to 1).</summary>
        public double BaseVolume { get { return (double)GetValue(BaseVolumeProperty); } set { SetValue(BaseVolumeProperty, value); } }

        /// <summary>True from Play until the track is changed; no sound device is here to play it.</summary>
        internal bool IsPlaying { get; private set; }

        public void Play()
        {
            if (string.IsNullOrEmpty(Url)) return;
            IsPlaying = true;
        }

        internal override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == UrlProperty) IsPlaying = false;
        }
    }
}

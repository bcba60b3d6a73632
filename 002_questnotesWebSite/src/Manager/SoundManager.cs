/*
 * Plays background music and sound effects through MediaElements, kept in a dictionary keyed by an
 * integer slot id and attached to the page's layout root. Ids -1, 0 and 1 are BGM slots, scaled by
 * BaseVolume; every other id is a sound effect, scaled by BaseSoundVolume. Play with a file name
 * creates a slot's element on first use and reuses it after that. Stop and Pause keep the element,
 * while Clear, ClearAll or the end of a non-repeating track remove it. The media handlers finish a
 * load by applying the slot's last requested operation, then notify an optional EventInvoker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Manager
{
	public class SoundManager
	{
		/// <summary>
		/// IsBGM does not accept this id, so a preview slot is scaled by BaseSoundVolume.
		/// </summary>
		public const int ResourcePreviewBGMId = -2;
		public const int SystemBGMId = -1;
		public const int DefaultBGMId = 0;
		public const int ActiveBGMId = 1;

        static Panel RootVisual
        {
            get
            {
                return MainPage.GetLayoutRoot();
            }
        }

		double baseVolume = 0.7;

		/// <summary>
		/// The element's volume is the item's own volume times this value; with an item volume of
		/// 1, setting 0.5 changes the element from 0.7 to 0.5. Only elements already in the
		/// dictionary are updated, and later ones take the value in Play.
		/// </summary>
		public double BaseVolume
		{
			get { return this.baseVolume; }
			set 
			{ 
				this.baseVolume = value;
				foreach (var item in this.activeMediaElements.Where(p => p.Key == ActiveBGMId || p.Key == DefaultBGMId || p.Key == SystemBGMId).Select(p => p.Value))
				{
					item.MediaElement.Volume = item.BaseVolume * value;
				}
			}
		}

		double baseSoundVolume = 0.7;

		public double BaseSoundVolume
		{
			get { return this.baseSoundVolume; }
			set
			{
				this.baseSoundVolume = value;
				foreach (var item in this.activeMediaElements.Where(p => p.Key != ActiveBGMId && p.Key != DefaultBGMId && p.Key != SystemBGMId).Select(p => p.Value))
				{
					item.MediaElement.Volume = item.BaseVolume * value;
				}
			}
		}

		Dictionary<int, MediaItem> activeMediaElements = new Dictionary<int, MediaItem>();

		public SoundManager()
		{
		}

		public void StopBGM()
		{
			this.Stop(ActiveBGMId);
			this.Stop(DefaultBGMId);
			this.Stop(SystemBGMId);
		}

		/// <summary>
		/// On game over only the system slot is resumed, and only if it was loaded earlier, since
		/// Play(int) ignores an unknown id.
		/// </summary>
		public void PlayBGM()
		{
            if (UserDataManager.IsGameOver)
            {
                Play(SystemBGMId);
                Stop(DefaultBGMId);
                Stop(ActiveBGMId);
            }
            else if (MainPage.GetMainViewControl() != null && UserDataManager.BoardData != null)
            {
                var isAct = MainPage.GetMainViewControl().TacticsWindow.Round > 0;
                // The character's board settings take precedence; an empty name falls back to the
                // shared board data.
                var activeBgm = UserDataManager.UsingCharacter.Board.ActiveSound;
                if (string.IsNullOrEmpty(activeBgm))
                {
                    activeBgm = UserDataManager.BoardData.ActiveSound;
                }
                var bgm = UserDataManager.UsingCharacter.Board.Sound;
                if (string.IsNullOrEmpty(bgm))
                {
                    bgm = UserDataManager.BoardData.Sound;
                }

                // When both names are equal, the default slot plays regardless of the round, so
                // one track is never loaded into two slots.
                if (activeBgm != bgm)
                {
                    if (isAct)
                    {
                        this.Stop(SystemBGMId);
                        this.Stop(DefaultBGMId);
                        this.Play(activeBgm, true, ActiveBGMId, 1);
                    }
                    else
                    {
                        this.Stop(SystemBGMId);
                        this.Play(bgm, true, DefaultBGMId, 1);
                        this.Stop(ActiveBGMId);
                    }
                }
                else
                {
                    this.Stop(SystemBGMId);
                    this.Play(bgm, true, DefaultBGMId, 1);
                    this.Stop(ActiveBGMId);
                }
            }
        }

		public bool IsBGM(int id)
		{
			return id == ActiveBGMId || id == DefaultBGMId || id == SystemBGMId;
		}

		/// <summary>
		/// Restarts an element already loaded for this id without changing its source or volume; an
		/// unknown id is ignored.
		/// </summary>
		public void Play(int _mediaId)
		{
			// 再生を試みる
			if (this.activeMediaElements.ContainsKey(_mediaId))
			{
				var item = this.activeMediaElements[_mediaId];
				item.MediaElement.Play();
				item.MediaElement.Tag = item;
			}
		}

		public void Play(string fileName, bool repeat, int _mediaId, double volume = 1, bool isRelative = false, EventInvoker invoker = null)
		{
			// The default and active BGM slots exclude each other, so starting either one stops
			// the other first.
			if (_mediaId == DefaultBGMId)
			{
				this.Stop(ActiveBGMId);
			}
			if (_mediaId == ActiveBGMId)
			{
				this.Stop(DefaultBGMId);
			}
			// 再生を試みる
			if (this.activeMediaElements.ContainsKey(_mediaId))
			{
				var item = this.activeMediaElements[_mediaId];
				item.IsRepeat = repeat;
				item.BaseVolume = volume;
				item.CurrentOperation = SoundOperation.Play;
				item.Invoker = invoker;
				// Changing Source reloads the media, and MediaOpened then starts playback because
				// CurrentOperation was set to Play above.
				// A local stream leaves Source null.
				if (item.MediaElement.Source == null || item.MediaElement.Source.ToString() != fileName)
				{
					// The volume is set before the new source loads, so playback starts at the
					// right level.
					if (this.IsBGM(_mediaId))
					{
						item.MediaElement.Volume = volume * this.BaseVolume;
					}
					else
					{
						item.MediaElement.Volume = volume * this.BaseSoundVolume;
					}
					try
					{
						if (isRelative)
						{
							item.MediaElement.Source = new Uri(fileName, UriKind.Relative);
						}
						else
						{
							if (IsolatedStorageUtility.IsLocalResource(fileName))
							{
								IsolatedStorageUtility.SetLocalStream(item.MediaElement, fileName);
							}
							else
							{
								item.MediaElement.Source = new Uri(fileName);
							}
						}
					}
					catch
					{
						if (invoker != null)
						{
							// If setting the source throws, the invoker's current task is
							// completed here with true, as the media handlers would do, so
							// whatever waits on it is not left pending.
							invoker.TrySetResultCurrentTask(true);
						}
					}
				}
				else
				{
					// The same file is already loaded, so only the volume is refreshed and
					// playback starts at once without a reload.
					if (this.IsBGM(_mediaId))
					{
						item.MediaElement.Volume = volume * this.BaseVolume;
					}
					else
					{
						item.MediaElement.Volume = volume * this.BaseSoundVolume;
					}
					item.MediaElement.Play();
					item.MediaElement.Tag = item;
				}
			}
			else
			{
				int mediaId = _mediaId;

				var media = new MediaElement();
				if (this.IsBGM(_mediaId))
				{
					media.Volume = volume * this.BaseVolume;
				}
				else
				{
					media.Volume = volume * this.BaseSoundVolume;
				}
				try
				{
					// The handlers are attached before Source is set so that the open, end or
					// failure of this first load is seen.
					media.MediaOpened += new System.Windows.RoutedEventHandler(media_MediaOpened);
					media.MediaEnded += new System.Windows.RoutedEventHandler(media_MediaEnded);
					media.MediaFailed += new EventHandler<System.Windows.ExceptionRoutedEventArgs>(media_MediaFailed);
					if (isRelative)
					{
						media.Source = new Uri(fileName, UriKind.Relative);
					}
					else
					{
						// As in the reuse path, local isolated-storage resources are read from a
						// stream; any other name must be a valid absolute URI.
						if (IsolatedStorageUtility.IsLocalResource(fileName))
						{
							IsolatedStorageUtility.SetLocalStream(media, fileName);
						}
						else
						{
							media.Source = new Uri(fileName);
						}
					}
					RootVisual.Children.Add(media);
					var item = new MediaItem();
					item.BaseVolume = volume;
					item.IsRepeat = repeat;
					item.MediaElement = media;
					item.Invoker = invoker;
					// If an exception occurs before this line, nothing is registered for the id,
					// and the next call for it takes this creation path again.
					this.activeMediaElements.Add(mediaId, item);
					// The handlers find the item through Tag; MediaOpened, for example, reads its
					// CurrentOperation and Invoker from it.
					media.Tag = item;
				}
				catch
				{
					if (invoker != null)
					{
						invoker.TrySetResultCurrentTask(true);
					}
				}
			}
		}

		/// <summary>
		/// Keeps the element and its source so a later Play or Resume can restart it; recording
		/// Stop also makes a pending MediaOpened stop rather than play.
		/// </summary>
		public void Stop(int mediaId)
		{
			if (this.activeMediaElements.ContainsKey(mediaId))
			{
				var item = this.activeMediaElements[mediaId];
				item.MediaElement.Stop();
				item.CurrentOperation = SoundOperation.Stop;
			}
		}

		/// <summary>
		/// Unlike Stop, this drops the slot entirely, so the next Play with a file name builds a
		/// new element.
		/// </summary>
		public void Clear(int mediaId)
		{
			if (this.activeMediaElements.ContainsKey(mediaId))
			{
				var item = this.activeMediaElements[mediaId];
				item.MediaElement.Stop();
				this.activeMediaElements.Remove(mediaId);
				if (RootVisual.Children.Contains(item.MediaElement))
				{
					RootVisual.Children.Remove(item.MediaElement);
				}
			}
		}

		public void ClearAll()
		{
			foreach (var media in this.activeMediaElements.Values)
			{
				media.MediaElement.Stop();
				if (RootVisual.Children.Contains(media.MediaElement))
				{
					RootVisual.Children.Remove(media.MediaElement);
				}
			}
			this.activeMediaElements.Clear();
		}

		public void Mute(int mediaId)
		{
			if (this.activeMediaElements.ContainsKey(mediaId))
			{
				var item = this.activeMediaElements[mediaId];
				item.MediaElement.IsMuted = true;
			}
		}

		public void Pause(int mediaId)
		{
			if (this.activeMediaElements.ContainsKey(mediaId))
			{
				var item = this.activeMediaElements[mediaId];
				item.MediaElement.Pause();
				item.CurrentOperation = SoundOperation.Pause;
			}
		}

		public void Resume(int mediaId)
		{
			if (this.activeMediaElements.ContainsKey(mediaId))
			{
				var item = this.activeMediaElements[mediaId];
				item.MediaElement.Play();
				item.CurrentOperation = SoundOperation.Play;
			}
		}

		/// <summary>
		/// Completes the invoker first so a waiting task can go on, then offers a retry; choosing
		/// OK sets Source to null and back to the same URI, which reloads the file.
		/// </summary>
		void media_MediaFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
		{
			var media = sender as MediaElement;
			var mediaItem = media.Tag as MediaItem;
			if (mediaItem.Invoker != null)
			{
				mediaItem.Invoker.TrySetResultCurrentTask(true);
			}

			var window = new NotifyChildWindow();
			window.NotifyType = NotifyChildWindowType.Error;
			window.Closed += (s, e2) =>
			{
				var dialogResult = window.DialogResult;
				if (dialogResult.GetValueOrDefault() == true)
				{
					var uri = media.Source;
					media.Source = null;
					media.Source = uri;
				}
			};
			window.ButtonType = NotifyChildWindowButton.OKCancel;
			window.MessageContent = "サウンドファイルの読み込みに失敗しました。再読込しますか？";
			window.ShowDialog();
		}

		void media_MediaEnded(object sender, System.Windows.RoutedEventArgs e)
		{
			var media = sender as MediaElement;
			// The slot is looked up by element because the event carries no id; the break is
			// required because removing from the dictionary inside this foreach would make the
			// next iteration throw.
			foreach (var key in this.activeMediaElements.Keys)
			{
				var value = this.activeMediaElements[key];
				if (media == value.MediaElement)
				{
					var isRepeat = value.IsRepeat;
					if (isRepeat)
					{
						// Stop rewinds to the start, so Play loops the track from the beginning.
						value.MediaElement.Stop();
						value.MediaElement.Play();
					}
					else
					{
                        RootVisual.Children.Remove(media);
                        this.activeMediaElements.Remove(key);
					}
					break;
				}
			}
		}

		void media_MediaOpened(object sender, System.Windows.RoutedEventArgs e)
		{
			var media = sender as MediaElement;
			var mediaItem = media.Tag as MediaItem;
			// Playback starts only if Play is still the requested operation, so a Stop or Pause
			// issued while the file was loading leaves it stopped.
			if (mediaItem.CurrentOperation == SoundOperation.Play)
			{
				media.Play();
			}
			else
			{
				media.Stop();
			}
			if (mediaItem.Invoker != null)
			{
				mediaItem.Invoker.TrySetResultCurrentTask(true);
			}
		}
	}

	/// <summary>
	/// Per-slot state: the element, its own volume before the global factor, the looping flag, the
	/// invoker to notify on open or failure, and the last requested operation.
	/// </summary>
	public class MediaItem
	{
		public bool IsRepeat { get; set; }

		public MediaElement MediaElement { get; set; }

		public double BaseVolume { get; set; }

		public EventInvoker Invoker { get; set; }

		public SoundOperation CurrentOperation { get; set; }
	}
}

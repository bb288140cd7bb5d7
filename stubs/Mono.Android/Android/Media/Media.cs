// Stand-in for Android.Media: music and sound effects are not heard; the device prints what plays.
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Android.Media
{
	public partial class MediaPlayer : Java.Lang.Object
	{
		readonly Host host = Host.Current;
		string name;

		public static MediaPlayer Create (Context context, int resid)
		{
			MediaPlayer player = new MediaPlayer ();
			player.name = player.host.Name ("Raw", resid) ?? "#" + resid;
			return player;
		}

		public bool IsPlaying { get; private set; }

		public bool Looping { get; set; }

		public void Start ()
		{
			IsPlaying = true;
			host.Print ("music: playing " + name);
		}

		public void Pause ()
		{
			if (!IsPlaying)
				return;
			IsPlaying = false;
			host.Print ("music: paused");
		}
	}

	public partial class SoundPool : Java.Lang.Object
	{
		readonly Host host = Host.Current;
		readonly Dictionary<int, string> sounds = new Dictionary<int, string> ();
		int streams;

		/// <summary>
		/// Nothing here limits playback to maxStreams.
		/// </summary>
		public SoundPool (int maxStreams, Stream streamType, int srcQuality)
		{
		}

		public int Load (Context context, int resId, int priority)
		{
			lock (sounds) {
				int id = sounds.Count + 1;
				sounds [id] = host.Name ("Raw", resId) ?? "#" + resId;
				return id;
			}
		}

		public int Play (int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate)
		{
			string name;
			lock (sounds) {
				if (!sounds.TryGetValue (soundID, out name))
					return 0;
				// Volume, priority, loop and rate are ignored in this stub; Android applies them
				// to the stream.
				host.PlaySound (name);
				return ++streams;
			}
		}

		public void Release ()
		{
			lock (sounds)
				sounds.Clear ();
		}
	}

	public enum Stream
	{
		Music = 3,
	}
}

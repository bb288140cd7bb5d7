/*
 * Keeps game-wide state: it loads settings from one shared preferences file, builds the package
 * and level list through AssetReader, then lays saved records over that list. Records are kept as
 * a single string under GameRecords. SaveRecordsToPreferences writes it, and
 * FillRecordsFromPreferences parses it and decides which packages and levels are enabled. OnCreate
 * fixes the order: settings first, then packages, then records, so the record lookups search
 * loaded packages. It also handles background music, counters that ration ads and purchase checks,
 * and sending local scores to a server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Content;
using Android.Media;
using System.IO;
using Android.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Util;

namespace DinkyMouse
{
	[Application]
	public class MouseApp : Application
	{
		/// <summary>
		/// GameIsInProgress treats a null view as no game running.
		/// </summary>
		public GameView gameView;
		/// <summary>
		/// Static and assigned in OnCreate; every preference read and write in this class goes
		/// through it, so they need OnCreate to have run.
		/// </summary>
		public static ISharedPreferences sharedPreferences { get; set; }

		private Android.Media.MediaPlayer mediaPlayer;
		public static string PreferencesFileName = "DinkyMouseMazeRace";

		// activity zmienona przez out LifecycleEvent
		public Activity currentActivity { get; set; }

		public bool MusicOn { get; set; }
		public bool SoundFX { get; set; }
		public bool Ads { get; set; }
		/// <summary>
		/// Cycles through 1 to 99999 and is saved on each increase, so the ad rhythm carries across
		/// runs.
		/// </summary>
		public int AdsShowCounter { get; set; }
		public int PurchaseCheckCounter { get; set; }


		public bool UnlockAll { get; set; }
		public bool UnlockAllBonus { get; set; }
		public bool LeftHand { get; set; }
		public bool AutoSend { get; set; }
		public string UserNick { get; set; }
		public string UserEmail { get; set; }
		public int UserId { get; set; }
		public int UserPosition { get; set; }
		public bool ShowRegisterOnStart { get; set; }
		public bool FirstInstallation { get; set; }

		public List<Package> Packages { get; set; }
		public Level CurrentLevel { get; set; }
		/// <summary>
		/// Set by UnlockNextLevel to a message resource, or left empty when nothing was unlocked.
		/// </summary>
		public string UnlockInformation { get; set; }
		public MouseApp (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		public bool CanBackToMainActivity { get; set; }
		public bool ShowMoreGames { get; set; }
		public bool StartActivityFromGame { get; set; }
		public LevelMenuActivity levelMenuActivity { get; set; }

		public override void OnCreate ()
		{
			base.OnCreate ();
			sharedPreferences = GetSharedPreferences (PreferencesFileName, FileCreationMode.Private);
			FillDataFromPreferences ();
			// Packages must be loaded before FillRecordsFromPreferences, which searches them for
			// each stored record.
			Packages = AssetReader.GetPackages (this, this);
			FillRecordsFromPreferences ();

			// Runs after FillDataFromPreferences, so PlayMusic sees the stored MusicOn value.
			InitializeMediaPlayer ();
			CanBackToMainActivity = true;
			ShowMoreGames = false;
			StartActivityFromGame = false;

			AuditInitialize ();
		}

		public bool GameIsInProgress ()
		{
			// A game counts as running while play is in progress or while the finish-level screen
			// is showing.
			return gameView != null && (gameView.InProgress || gameView.IsShowFinishLevel);
		}
		//============================================================
		// share app
		public string GetApplicationVersion ()
		{
			return ApplicationContext.PackageManager.GetPackageInfo (this.ApplicationContext.PackageName, 0).VersionName;
		}

		public string GetApplicationName ()
		{
			return Resources.GetString (Resource.String.app_name);
		}
		//============================================================

		public void SetCurrentActivity (Activity activity)
		{
			currentActivity = activity;
		}

		//============================================================
		private void AuditInitialize ()
		{
			AuditApp.Android.AndroidInterceptAudit.Instance.UsesUntilPrompt = 0;
			// TimeSpan(0, 0, 0) means zero waiting time, and the remind-later wait below is ten
			// seconds.
			AuditApp.Android.AndroidInterceptAudit.Instance.TimeUntilPrompt = new TimeSpan (0, 0, 0);
			AuditApp.Android.AndroidInterceptAudit.Instance.RemindLaterTimeToWait = new TimeSpan (0, 0, 10);
		}


		private void InitializeMediaPlayer ()
		{
			mediaPlayer = MediaPlayer.Create (this, Resource.Raw.MusicGame);
			mediaPlayer.Looping = true;
			PlayMusic ();
		}

		public void PlayMusic ()
		{
			// Starts only when the player is not already playing, so repeated calls do not restart
			// the track.
			if (MusicOn && mediaPlayer != null && !mediaPlayer.IsPlaying) {
				mediaPlayer.Start ();
			}
		}

		public void StopMusic ()
		{
			if (mediaPlayer != null && mediaPlayer.IsPlaying) {
				// Pause keeps the position, so a later PlayMusic resumes the track instead of
				// starting it over.
				mediaPlayer.Pause ();
			}
		}

		// ------------ preference -------------------------
		public void FillDataFromPreferences ()
		{
			// The second argument of each read is the value used when the key has never been
			// saved, as on a first run.
			MusicOn = sharedPreferences.GetBoolean ("MusicOn", true);
			SoundFX = sharedPreferences.GetBoolean ("SoundFX", true);
			Ads = sharedPreferences.GetBoolean ("Ads", true);
			AdsShowCounter = sharedPreferences.GetInt ("AdsShowCounter", 1);


			UnlockAll = sharedPreferences.GetBoolean ("UnlockAll", false);
			UnlockAllBonus = sharedPreferences.GetBoolean ("UnlockAllBonus", false);
			LeftHand = sharedPreferences.GetBoolean ("LeftHand", false);
			AutoSend = sharedPreferences.GetBoolean ("AutoSend", true);
			UserNick = sharedPreferences.GetString ("UserNick", "");
			UserEmail = sharedPreferences.GetString ("UserEmail", "");
			UserId = sharedPreferences.GetInt ("UserId", 0);
			UserPosition = sharedPreferences.GetInt ("UserPosition", 0);
			ShowRegisterOnStart = sharedPreferences.GetBoolean ("ShowRegisterOnStart", true);
			// The key is spelled FirstInstalation, as in InstallationRestoreScoresAndPurchases;
			// both places must change together.
			FirstInstallation = sharedPreferences.GetBoolean ("FirstInstalation", true);

		}

		public void SaveDataToPreferences (string key, int value)
		{
			// Each overload opens its own editor and commits at once, so a run of saves writes the
			// file once per key.
			ISharedPreferencesEditor editor = sharedPreferences.Edit ();
			editor.PutInt (key, value);
			editor.Commit ();
		}

		public void SaveDataToPreferences (string key, string value)
		{
			ISharedPreferencesEditor editor = sharedPreferences.Edit ();
			editor.PutString (key, value);
			editor.Commit ();
		}

		public void SaveDataToPreferences (string key, bool value)
		{
			ISharedPreferencesEditor editor = sharedPreferences.Edit ();
			editor.PutBoolean (key, value);
			editor.Commit ();
		}
		// pobiera scoreboard z prefrenece i ustawia stan gracza pkg done, level done
		public	 void FillRecordsFromPreferences ()
		{
			// Entries are split by '^' and fields by '#' as package#level#userTime#worldTime, for
			// example 1#2#350#300^1#3#0#0.
			string records = sharedPreferences.GetString ("GameRecords", "");

			if (!string.IsNullOrEmpty (records)) {  	
				string[] levelRecords = records.Split ('^');
				foreach (string levelRecord in levelRecords) {
					string[] fields = levelRecord.Split ('#');
					// Entries without exactly four fields, and entries naming an unknown package
					// or level, are skipped.
					if (fields.Length == 4) {
						int package_number = Numbers.GetInt (fields [0]);
						Package package = Packages.Find (delegate (Package p) {
							return p.Number == package_number;
						});
						if (package != null) {
							int level_number = Numbers.GetInt (fields [1]);
							Level level = package.Levels.Find (delegate (Level l) {
								return l.Number == level_number;
							});
							if (level != null) {
								level.UserRecord = Numbers.GetInt (fields [2]);
								level.WorldRecord = Numbers.GetInt (fields [3]);
								// A positive user time marks the level done, enables it and its
								// package, and unlocks the next one; this also overwrites
								// UnlockInformation.
								if (level.UserRecord > 0) {
									package.Enabled = true; 
									level.Done = true;
									level.Enabled = true;
									UnlockNextLevel (level.Package, level.Number);
								}
							}
						}
					}
				}
			}
			// Second pass in list order: it enables packages up to the first one with an
			// unfinished level, and the first level of each package it reaches. With times [5, 0]
			// in package one, that package and its first level are enabled and the walk stops at
			// level two. A package with no levels leaves done unchanged, so the next package is
			// enabled too.
			bool done = true;
			foreach (Package p in Packages) {	
				if (done) {
					p.Enabled = true;
				}
				bool package_done = true;
				foreach (Level l in p.Levels) {
					done = (l.UserRecord > 0);
					if (package_done) {
						l.Enabled = true;
					}
					package_done = false;
					if (!done) {
						break;
					} 
				}
				package_done = true;
				if (!done) {
					break;
				}
			}
		}

		public void UpdateWorldRecords (string server_data)
		{
			bool update = false;
			// Expects pairs levelNumber#time, for example 5#1200#6#900; a trailing unpaired value
			// is ignored by the bounds check.
			string[] data = Strings.TrimOrEmpty (server_data).Split ('#');
			for (int i = 0; i < data.Length; i = i + 2) {
				if ((i + 1) < data.Length) {
					int level_no = Numbers.GetInt (data [i]);
					int total_time = Numbers.GetInt (data [i + 1]);
					// Levels are matched by number alone, so the first package holding that number
					// wins.
					Package package = Packages.Where (p => p.Levels.Where (l => l.Number == level_no).Count () > 0).FirstOrDefault ();
					if (package != null) {
						Level level = package.Levels.Where (l => l.Number == level_no).FirstOrDefault ();
						if (level != null) {
							level.WorldRecord = total_time;
							update = true;
						}
					}
				}
			}
			// Preferences are rewritten only when at least one level matched.
			if (update) {
				SaveRecordsToPreferences ();
			}
		}

		private void AdsShowCounterIncrease ()
		{
			AdsShowCounter++;
			// Wraps back to 1 instead of growing without limit.
			if (AdsShowCounter >= 100000) {
				AdsShowCounter = 1;
			}
			SaveDataToPreferences ("AdsShowCounter", AdsShowCounter);
		}

		public bool CanShowFullScreenAds ()
		{
			// The value is tested before the increase: starting from the default of 1, calls see
			// 1, 2, 3, so the third call returns true and then every third after that.
			bool canShow = ((AdsShowCounter % 3) == 0);
			AdsShowCounterIncrease ();
			return canShow;
		}


		private void PurchaseCheckCounterIncrease ()
		{
			PurchaseCheckCounter++;
			if (PurchaseCheckCounter >= 100000) {
				PurchaseCheckCounter = 1;
			}
			SaveDataToPreferences ("PurchaseCheckCounter", PurchaseCheckCounter);
		}

		public bool CanCheckPurchaseState ()
		{
			// Tested before the increase, so a counter of 0 returns true on that call and then
			// every twentieth call.
			bool check = ((PurchaseCheckCounter % 20) == 0);
			PurchaseCheckCounterIncrease ();
			return check;
		}

		public void SaveHallOfFameToPreferences (string values, int position)
		{
			SaveDataToPreferences ("HallOfFame", values);
			SaveDataToPreferences ("UserPosition", position);
			// Reading the value back keeps the property equal to what was stored.
			UserPosition = sharedPreferences.GetInt ("UserPosition", 0);
		}

		public string GetHallOfFameFromPreferences ()
		{
			return sharedPreferences.GetString ("HallOfFame", "");
		}

		public void SaveAccountToPreferences (int id, string nick, string email)
		{
			SaveDataToPreferences ("UserId", id);
			SaveDataToPreferences ("UserNick", nick);
			SaveDataToPreferences ("UserEmail", email);
			UserNick = sharedPreferences.GetString ("UserNick", "");
			UserEmail = sharedPreferences.GetString ("UserEmail", "");
			UserId = sharedPreferences.GetInt ("UserId", 0);
		}

		public void SaveRecordsToPreferences ()
		{
			// Writes the format FillRecordsFromPreferences parses, with one entry for every level
			// of every package, zero times included.
			string records = "";
			string symbol;
			foreach (Package p in Packages) {
				foreach (Level l in p.Levels) {
					// The '^' separator goes only between entries, never in front of the first
					// one.
					symbol = records == "" ? "" : "^";
					records = records + symbol + p.Number + "#" + l.Number + "#" + l.UserRecord + "#" + l.WorldRecord;
				}
			}
			SaveDataToPreferences ("GameRecords", records);
		}

		public string GetRecords ()
		{
			return sharedPreferences.GetString ("GameRecords", "");
		}

		public void UpdateRecords (int package_number, int level_number, int time)
		{
			// A time of zero or less is ignored completely.
			if (time > 0) {
				Package package = Packages.Find (delegate (Package p) {
					return p.Number == package_number;
				});
				if (package != null) {
					Level level = package.Levels.Find (delegate(Level l) {
						return l.Number == level_number;
					});
					if (level != null) {
						bool update = false;
						level.Done = true;
						// Unlocking happens whenever a level is finished, even if the time does
						// not beat the record.
						UnlockNextLevel (package_number, level_number);

						// Zero means no record yet: with a record of 0 and a time of 500 the
						// record becomes 500, and with a record of 400 the record stays 400.
						if (time < level.UserRecord || level.UserRecord == 0) {
							update = true;
							level.UserRecord = time;
						}
						// The world record is lowered in memory as well, but it is saved only when
						// the user record also changed.
						if (time < level.WorldRecord || level.WorldRecord == 0) {
							level.WorldRecord = time;
						}
						if (update) {
							SaveRecordsToPreferences ();
						}
						CurrentLevel = level;
					}
				}
			}
		}

		// total times last level of all packages done user counter
		public Score GetMyLocalTotalScore ()
		{
			// Walks levels in list order, summing the user times of done levels until it reaches
			// the first level not done. With levels 1 and 2 done in 100 and 200 and level 3 not
			// done, it gives a total of 300 and level number 2.
			int total_time = 0;
			int level_no = 0;
			bool done = false;

			foreach (Package package in Packages) {
				foreach (Level level in package.Levels) {
					if (level.Done) {
						total_time += level.UserRecord;
						level_no = level.Number;
					} else {
						done = true; 
					}
					if (done)
						break;
				}
				if (done)
					break;
			}
			return new Score (0, UserNick, level_no, total_time, true);
		}

		// po skonczniu poziomu - dekoducje co odblokwac
		public void UnlockNextLevel (int package_number, int level_number)
		{
			// Cleared first, so callers read only the outcome of this call.
			UnlockInformation = "";
			int next_level_number = level_number + 1;
			Package package = Packages.Find (delegate (Package p) {
				return p.Number == package_number;
			});
			if (package != null) {
				// Takes the first level in list order whose number is at least level_number + 1,
				// which need not be exactly the next number.
				Level level = package.Levels.FindAll (delegate(Level l) {
					return l.Number >= next_level_number;
				}).FirstOrDefault ();
				if (level != null) {
					level.Enabled = true;
					UnlockInformation = Resources.GetString (Resource.String.unlocked_next_level);
				} else {
					// With no later level, it enables the first free package in list order that
					// has a higher number; packages that are not free are never unlocked here.
					Package next_package = Packages.FindAll (delegate(Package p) {
						return p.Free && p.Number > package_number;
					}).FirstOrDefault ();
					if (next_package != null) {
						next_package.Enabled = true;
						UnlockInformation = Resources.GetString (Resource.String.unlocked_next_package);
					}
				}
			}
		}

		public void ResetAllScores ()
		{
			// Erases the records, then rebuilds the packages from assets so all Done and Enabled
			// flags reset. With no records, the pass in FillRecordsFromPreferences enables only
			// the first package and its first level.
			SaveDataToPreferences ("GameRecords", "");
			Packages = AssetReader.GetPackages (this, this);
			FillRecordsFromPreferences ();
		}

		public void RestoreAllPackages ()
		{
			// Rebuilds the flags from the assets and the stored records without erasing anything.
			Packages = AssetReader.GetPackages (this, this);
			FillRecordsFromPreferences ();
		}

		public void ResetAllScores (Activity activity)
		{
			AlertDialog.Builder alert = new AlertDialog.Builder (activity);
			alert.SetTitle (Resource.String.reset_all_scores).SetMessage (Resource.String.reset_all_scores_question);
			// The No button does nothing, so the dialog just closes.
			alert.SetNegativeButton (Resource.String.no, (sender, e) => {				
			});
			alert.SetPositiveButton (Resource.String.yes, (sender, e) => {
				ResetAllScores ();
			});
			alert.Create ().Show ();
		}

		public void RefreshServerScores (BaseActivity activity)
		{
			Score score = GetMyLocalTotalScore ();
			// Sends the id, the top level and total time from GetMyLocalTotalScore, and the stored
			// records string exactly as it is kept.
			string parameters = "&id=" + UserId.ToString () + "&top_level=" + score.Level.ToString () + "&total_time=" + score.TotalTime.ToString () + "&player_scores=" + GetRecords ();
			HttpRequestRecords asyncTask = new HttpRequestRecords (this, parameters, activity);
			// Nothing is sent when IsOnline reports false.
			if (asyncTask.IsOnline ()) {
				asyncTask.Execute (new Java.Lang.Object[]{ });
			}
		}

		public void InstallationRestoreScoresAndPurchases (BaseActivity activity)
		{
			// On the first run it resets scores, clears the flag in both preferences and memory,
			// restores purchases and pushes scores. Later runs restore purchases only when
			// CanCheckPurchaseState allows it.
			if (FirstInstallation) {
				ResetAllScores ();
				SaveDataToPreferences ("FirstInstalation", false);
				FirstInstallation = false;
				ShopActivity shop = new ShopActivity ();
				shop.RestoreShoppingToPreferences (activity);
				RefreshServerScores (activity);
			} else {
				if (CanCheckPurchaseState ()) {		
					ShopActivity shop = new ShopActivity ();
					shop.RestoreShoppingToPreferences (activity);
				}
			}
		}

	}


}

namespace DinkyMouse
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource ()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
		}

		public static void UpdateIdValues ()
		{
			global::AuditApp.Android.Resource.Id.intercept_suggestion_comment = global::DinkyMouse.Resource.Id.intercept_suggestion_comment;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_done = global::DinkyMouse.Resource.Id.intercept_suggestion_done;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_header = global::DinkyMouse.Resource.Id.intercept_suggestion_header;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_id = global::DinkyMouse.Resource.Id.intercept_suggestion_id;
			global::AuditApp.Android.Resource.Layout.intercept_suggestion_layout = global::DinkyMouse.Resource.Layout.intercept_suggestion_layout;
			global::AuditApp.Android.Resource.String.library_name = global::DinkyMouse.Resource.String.library_name;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_background = global::DinkyMouse.Resource.Style.intercept_suggestion_background;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_commentstyle = global::DinkyMouse.Resource.Style.intercept_suggestion_commentstyle;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_donebuttonstyle = global::DinkyMouse.Resource.Style.intercept_suggestion_donebuttonstyle;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_headerstyle = global::DinkyMouse.Resource.Style.intercept_suggestion_headerstyle;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_idstyle = global::DinkyMouse.Resource.Style.intercept_suggestion_idstyle;
		}

		public partial class Animation
		{
			public const int Alpha = 2130968576;
			public const int AlphaIn = 2130968577;
			public const int AlphaOut = 2130968578;
			public const int ClockAnim = 2130968579;
			public const int gdk_hold = 2130968580;
			public const int gdk_slide_in_down = 2130968581;
			public const int gdk_slide_in_up = 2130968582;
			public const int gdk_slide_out_down = 2130968583;
			public const int gdk_slide_out_up = 2130968584;
			public const int RightSlideIn = 2130968585;
			public const int RightSlideOut = 2130968586;

			static Animation ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Animation ()
			{
			}
		}

		public partial class Attribute
		{
			static Attribute ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Attribute ()
			{
			}
		}

		public partial class Color
		{
			public const int black_transparent = 2131230722;
			public const int semi_transparent = 2131230723;
			public const int transparent = 2131230720;
			public const int transparent_white = 2131230721;

			static Color ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Color ()
			{
			}
		}

		public partial class Drawable
		{
			public const int _AdsPanel = 2130837504;
			public const int _BgBorder = 2130837505;
			public const int _BgPanelBorder = 2130837506;
			public const int _BgRepeat = 2130837507;
			public const int _CustomCheckBox = 2130837508;
			public const int _CustomCheckBoxSmall = 2130837509;
			public const int _CustomSelector = 2130837510;
			public const int _DialogBorder = 2130837511;
			public const int _GradientItem = 2130837512;
			public const int _GradientItemHover = 2130837513;
			public const int _LoaderAnim = 2130837514;
			public const int _PanelBackground = 2130837515;
			public const int _TitlePanel = 2130837516;
			public const int Ads = 2130837517;
			public const int BgCheese = 2130837518;
			public const int BgWood = 2130837519;
			public const int BtnAbout = 2130837520;
			public const int BtnChecked = 2130837521;
			public const int BtnCheckedSmall = 2130837522;
			public const int BtnFacebook = 2130837523;
			public const int BtnGift = 2130837524;
			public const int BtnGiftBadge = 2130837525;
			public const int BtnGiftWarning = 2130837526;
			public const int BtnGoogle = 2130837527;
			public const int BtnHallOfFame = 2130837528;
			public const int BtnMoreGames = 2130837529;
			public const int BtnPlayGame = 2130837530;
			public const int BtnSettings = 2130837531;
			public const int BtnShop = 2130837532;
			public const int BtnTwitter = 2130837533;
			public const int BtnUnChecked = 2130837534;
			public const int BtnUnCheckedSmall = 2130837535;
			public const int bulb = 2130837536;
			public const int Button = 2130837537;
			public const int Game1024 = 2130837538;
			public const int gamedialog = 2130837539;
			public const int gdk_toast_shape = 2130837540;
			public const int giftiz_background_land = 2130837541;
			public const int giftiz_background_port = 2130837542;
			public const int giftiz_btn_discover = 2130837543;
			public const int giftiz_discover = 2130837544;
			public const int giftiz_discover_top_land = 2130837545;
			public const int giftiz_discover_top_port = 2130837546;
			public const int giftiz_gifts = 2130837547;
			public const int giftiz_logo = 2130837548;
			public const int giftiz_logo_badge = 2130837549;
			public const int giftiz_logo_warning = 2130837550;
			public const int giftiz_missions = 2130837551;
			public const int giftiz_toast_logo = 2130837552;
			public const int Icon = 2130837553;
			public const int info = 2130837554;
			public const int ItemView = 2130837555;
			public const int LevelCompleted = 2130837556;
			public const int LevelUnlock = 2130837557;
			public const int Loader1 = 2130837558;
			public const int Loader2 = 2130837559;
			public const int Loader3 = 2130837560;
			public const int Loader4 = 2130837561;
			public const int Lock = 2130837562;
			public const int MouseLose = 2130837563;
			public const int MousePause = 2130837564;
			public const int MouseWin = 2130837565;
			public const int Pad = 2130837566;
			public const int PnCheese = 2130837567;
			public const int PnClock = 2130837568;
			public const int PnKey = 2130837569;
			public const int PnShot = 2130837570;
			public const int Shot = 2130837571;
			public const int Splash = 2130837572;
			public const int SplashDark = 2130837573;
			public const int StarGold = 2130837574;
			public const int Title = 2130837575;
			public const int TitleAbout = 2130837576;
			public const int TitleHallOfFame = 2130837577;
			public const int TitleSettings = 2130837578;
			public const int TitleShop = 2130837579;
			public const int ToolTipBomb = 2130837580;
			public const int ToolTipBox = 2130837581;
			public const int ToolTipBoxToDestroy = 2130837582;
			public const int ToolTipBullet = 2130837583;
			public const int ToolTipCheese = 2130837584;
			public const int ToolTipEnemies = 2130837585;
			public const int ToolTipKey = 2130837586;
			public const int ToolTipMagnet = 2130837587;
			public const int ToolTipShot = 2130837588;
			public const int ToolTipTeleport = 2130837589;
			public const int UnLock = 2130837590;
			public const int Wall1024 = 2130837591;
			public const int Warning = 2130837592;
			public const int Wood = 2130837593;
			public const int World = 2130837594;

			static Drawable ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Drawable ()
			{
			}
		}

		public partial class Id
		{
			public const int AccountButton = 2131296373;
			public const int AdsLayout = 2131296261;
			public const int AdsLinearLayout = 2131296275;
			public const int AdsView = 2131296276;
			public const int AppName = 2131296264;
			public const int AppVersion = 2131296265;
			public const int AutoSendCheck = 2131296372;
			public const int BackButton = 2131296260;
			public const int BestTimeLabel = 2131296302;
			public const int BodyLayout = 2131296262;
			public const int BtnAbout = 2131296337;
			public const int BtnFacebook = 2131296329;
			public const int BtnGift = 2131296328;
			public const int BtnGoogle = 2131296331;
			public const int BtnHallOfFame = 2131296333;
			public const int BtnMoreGames = 2131296336;
			public const int BtnPlayGame = 2131296332;
			public const int BtnSettings = 2131296335;
			public const int BtnShop = 2131296334;
			public const int BtnTwitter = 2131296330;
			public const int CheeseCount = 2131296351;
			public const int CheeseImg = 2131296350;
			public const int Clock = 2131296357;
			public const int ClockImg = 2131296356;
			public const int CloseButton = 2131296380;
			public const int ContinueButton = 2131296306;
			public const int DoNotShowNextTime = 2131296362;
			public const int ExitButton = 2131296325;
			public const int FooterLayout = 2131296258;
			public const int GameLoader = 2131296320;
			public const int HeaderLayout = 2131296257;
			public const int HelpImg = 2131296358;
			public const int Image = 2131296365;
			public const int KeyCount = 2131296355;
			public const int KeyImg = 2131296354;
			public const int LaterButton = 2131296360;
			public const int LeftHandedPadCheck = 2131296369;
			public const int LevelImage = 2131296309;
			public const int LevelLayout = 2131296310;
			public const int LevelListView = 2131296319;
			public const int LevelName = 2131296311;
			public const int LevelWRDescription = 2131296315;
			public const int LevelWorldRecord = 2131296316;
			public const int LevelYRDescription = 2131296313;
			public const int LevelYourRecord = 2131296314;
			public const int ListView = 2131296326;
			public const int MenuButton = 2131296308;
			public const int MenuLayout = 2131296318;
			public const int MessageText = 2131296338;
			public const int MouseImage = 2131296322;
			public const int MusicCheck = 2131296370;
			public const int Nick = 2131296367;
			public const int PackageFinishedDescription = 2131296346;
			public const int PackageImage = 2131296339;
			public const int PackageLayout = 2131296340;
			public const int PackageLevelCount = 2131296345;
			public const int PackageLevelCountDescription = 2131296344;
			public const int PackageLevelFinished = 2131296347;
			public const int PackageListView = 2131296348;
			public const int PackageName = 2131296342;
			public const int PadButton = 2131296349;
			public const int PauseTitle = 2131296321;
			public const int PlayAgainButton = 2131296307;
			public const int ProductImage = 2131296374;
			public const int ProductLayout = 2131296375;
			public const int ProductName = 2131296376;
			public const int ProductPriceInfo = 2131296377;
			public const int ProductsListView = 2131296378;
			public const int RefreshButton = 2131296289;
			public const int RegisterButton = 2131296363;
			public const int RegisterInformations = 2131296361;
			public const int RegisterSuccessInformations = 2131296368;
			public const int RegisterSuccessNick = 2131296366;
			public const int RegisterSuccessTitle = 2131296364;
			public const int ResetScoresButton = 2131296390;
			public const int RestartButton = 2131296324;
			public const int ResultImage = 2131296296;
			public const int ResultInfo = 2131296295;
			public const int ResultTitle = 2131296294;
			public const int ResumeButton = 2131296323;
			public const int ShotButton = 2131296379;
			public const int ShotCount = 2131296353;
			public const int ShotImg = 2131296352;
			public const int SoundFxCheck = 2131296371;
			public const int Title = 2131296270;
			public const int TitleImg = 2131296263;
			public const int ToolTipImage1 = 2131296381;
			public const int ToolTipImage2 = 2131296382;
			public const int ToolTipImage3 = 2131296383;
			public const int ToolTipText1 = 2131296384;
			public const int ToolTipText2 = 2131296385;
			public const int ToolTipText3 = 2131296386;
			public const int UpdateAccountInformations = 2131296271;
			public const int UpdateButton = 2131296274;
			public const int WorldBestTime = 2131296305;
			public const int WorldRecordsRow = 2131296304;
			public const int YourBestTime = 2131296303;
			public const int YourRecordsRow = 2131296301;
			public const int YourTime = 2131296300;
			public const int YourTimeLabel = 2131296299;
			public const int YourTimeRow = 2131296298;
			public const int footerText = 2131296277;
			public const int gdk_giftiz_button = 2131296256;
			public const int gdk_giftiz_discover = 2131296279;
			public const int gdk_giftiz_do_missions = 2131296280;
			public const int gdk_giftiz_gifts = 2131296281;
			public const int gdk_loading_view = 2131296286;
			public const int gdk_toast = 2131296283;
			public const int gdk_toast_text = 2131296284;
			public const int gdk_webview = 2131296285;
			public const int gdk_webview_discover = 2131296278;
			public const int gdk_webview_discover_btn = 2131296282;
			public const int gdk_webview_giftiz_logo = 2131296287;
			public const int imageView1 = 2131296359;
			public const int intercept_suggestion_comment = 2131296292;
			public const int intercept_suggestion_done = 2131296293;
			public const int intercept_suggestion_header = 2131296290;
			public const int intercept_suggestion_id = 2131296291;
			public const int menu = 2131296259;
			public const int menuCommunity = 2131296327;
			public const int selectPackageText = 2131296317;
			public const int table = 2131296288;
			public const int tableDesc = 2131296341;
			public const int tableDescRow = 2131296343;
			public const int tableRecordsRow = 2131296312;
			public const int tableResults = 2131296297;
			public const int txtEmail = 2131296273;
			public const int txtNick = 2131296272;
			public const int wwwGame = 2131296266;
			public const int wwwGraphics = 2131296267;
			public const int wwwMusic = 2131296268;
			public const int wwwSoundFx = 2131296269;

			static Id ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Id ()
			{
			}
		}

		public partial class Layout
		{
			public const int AboutLayout = 2130903040;
			public const int AccountUpdate = 2130903041;
			public const int Ads = 2130903042;
			public const int gdk_discover = 2130903043;
			public const int gdk_toast = 2130903044;
			public const int gdk_webview = 2130903045;
			public const int HallOfFameLayout = 2130903046;
			public const int intercept_suggestion_layout = 2130903047;
			public const int LevelFinishDialog = 2130903048;
			public const int LevelItemView = 2130903049;
			public const int LevelMenu = 2130903050;
			public const int LevelPause = 2130903051;
			public const int ListView = 2130903052;
			public const int MainLayout = 2130903053;
			public const int Message = 2130903054;
			public const int PackageItemView = 2130903055;
			public const int PackageMenu = 2130903056;
			public const int Pad = 2130903057;
			public const int Panel = 2130903058;
			public const int PleaseWaitGame = 2130903059;
			public const int PleaseWaitRequest = 2130903060;
			public const int RegisterLayout = 2130903061;
			public const int RegisterSuccessLayout = 2130903062;
			public const int SettingLayout = 2130903063;
			public const int ShopItemView = 2130903064;
			public const int ShopLayout = 2130903065;
			public const int Shot = 2130903066;
			public const int Splash = 2130903067;
			public const int ToolTipDialog = 2130903068;

			static Layout ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Layout ()
			{
			}
		}

		public partial class Raw
		{
			public const int Bird = 2131034112;
			public const int BombExplosion = 2131034113;
			public const int BoxMove = 2131034114;
			public const int BoxSlide = 2131034115;
			public const int CannonShotConst = 2131034116;
			public const int CheeseCollect = 2131034117;
			public const int DoorOpen = 2131034118;
			public const int EnemyShot = 2131034119;
			public const int EnemyWalk = 2131034120;
			public const int Exit = 2131034121;
			public const int gdk_plip = 2131034122;
			public const int giftiz = 2131034123;
			public const int GunCollect = 2131034124;
			public const int HeroShot = 2131034125;
			public const int HeroWalk = 2131034126;
			public const int KeyCollect = 2131034127;
			public const int MagnetTrack = 2131034128;
			public const int MusicGame = 2131034129;
			public const int TargetBigDestroy = 2131034130;
			public const int TargetSmallDestroy = 2131034131;
			public const int Teleport = 2131034132;

			static Raw ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Raw ()
			{
			}
		}

		public partial class String
		{
			public const int add_a_comment = 2131099773;
			public const int all_levels_for_free = 2131099761;
			public const int app_name = 2131099661;
			public const int auto_send_scores = 2131099730;
			public const int back = 2131099680;
			public const int best_time = 2131099675;
			public const int bonus_all_levels = 2131099762;
			public const int buy_now = 2131099757;
			public const int choose_email_client = 2131099766;
			public const int close = 2131099737;
			public const int continue_ = 2131099678;
			public const int copyright = 2131099662;
			public const int data_is_loading = 2131099667;
			public const int do_not_show_next_time = 2131099735;
			public const int dont_remind_me = 2131099771;
			public const int duplicate_email = 2131099715;
			public const int duplicate_nick = 2131099714;
			public const int enjoyed_playing = 2131099767;
			public const int exit_to_menu = 2131099695;
			public const int feedback_can_not_be_empty = 2131099774;
			public const int finished = 2131099669;
			public const int game_is_loading = 2131099668;
			public const int gdk_discover = 2131099657;
			public const int gdk_error = 2131099652;
			public const int gdk_free = 2131099660;
			public const int gdk_gifts = 2131099659;
			public const int gdk_in_app_purchase = 2131099651;
			public const int gdk_loading = 2131099655;
			public const int gdk_mission_complete = 2131099650;
			public const int gdk_missions = 2131099658;
			public const int gdk_no_network = 2131099654;
			public const int gdk_ok = 2131099653;
			public const int gdk_try = 2131099656;
			public const int gdk_welcome = 2131099649;
			public const int good_job = 2131099681;
			public const int graphics = 2131099739;
			public const int help = 2131099756;
			public const int hints = 2131099736;
			public const int later = 2131099709;
			public const int left_handed_pad = 2131099699;
			public const int level = 2131099666;
			public const int level_completed = 2131099682;
			public const int level_failed = 2131099683;
			public const int level_is_locked = 2131099671;
			public const int levels_count = 2131099665;
			public const int library_name = 2131099648;
			public const int menu = 2131099677;
			public const int music = 2131099740;
			public const int music_on = 2131099697;
			public const int my_dinky_account = 2131099731;
			public const int nick = 2131099701;
			public const int no = 2131099689;
			public const int no_internet_connection = 2131099718;
			public const int no_web_site_connection = 2131099719;
			public const int not_valid_email = 2131099710;
			public const int not_valid_email_length = 2131099713;
			public const int not_valid_nick = 2131099711;
			public const int not_valid_nick_length = 2131099712;
			public const int operation_success = 2131099721;
			public const int option_only_first_day_of_month = 2131099763;
			public const int option_only_for_10_best_players = 2131099764;
			public const int package_no_unlocked = 2131099670;
			public const int pause_the_game = 2131099692;
			public const int play_again = 2131099679;
			public const int pos = 2131099700;
			public const int press_touch_pad_to_start = 2131099696;
			public const int product_all_levels = 2131099760;
			public const int product_no_ads = 2131099759;
			public const int purchased = 2131099758;
			public const int refresh = 2131099703;
			public const int refresh_scores_in_progress = 2131099728;
			public const int refresh_scores_success = 2131099729;
			public const int register = 2131099708;
			public const int register_account = 2131099704;
			public const int register_account_failed = 2131099722;
			public const int register_account_in_progress = 2131099716;
			public const int register_account_success = 2131099723;
			public const int register_informations = 2131099705;
			public const int register_success_informations = 2131099726;
			public const int register_success_nick_info = 2131099727;
			public const int remind_me_later = 2131099770;
			public const int reset_all_scores = 2131099690;
			public const int reset_all_scores_question = 2131099691;
			public const int restart = 2131099694;
			public const int resume = 2131099693;
			public const int scores_server_url = 2131099775;
			public const int select_level = 2131099664;
			public const int select_package = 2131099663;
			public const int send_us_your_opinion = 2131099769;
			public const int sound_fx = 2131099741;
			public const int sound_fx_on = 2131099698;
			public const int submit = 2131099772;
			public const int time_over = 2131099685;
			public const int tool_tip_1_1 = 2131099742;
			public const int tool_tip_1_2 = 2131099743;
			public const int tool_tip_1_3 = 2131099744;
			public const int tool_tip_2_1 = 2131099745;
			public const int tool_tip_2_2 = 2131099746;
			public const int tool_tip_2_3 = 2131099747;
			public const int tool_tip_3_1 = 2131099748;
			public const int tool_tip_3_2 = 2131099749;
			public const int tool_tip_4_1 = 2131099750;
			public const int tool_tip_4_2 = 2131099751;
			public const int total_time_short = 2131099702;
			public const int unlocked_next_level = 2131099686;
			public const int unlocked_next_package = 2131099687;
			public const int update = 2131099732;
			public const int update_account_failed = 2131099724;
			public const int update_account_in_progress = 2131099717;
			public const int update_account_informations = 2131099734;
			public const int update_account_success = 2131099725;
			public const int update_your_account = 2131099733;
			public const int used = 2131099765;
			public const int version = 2131099738;
			public const int web_site_data_read_error = 2131099720;
			public const int world_best_time = 2131099676;
			public const int www_game = 2131099752;
			public const int www_graphics = 2131099753;
			public const int www_music = 2131099754;
			public const int www_sound_fx = 2131099755;
			public const int yes = 2131099688;
			public const int yes_rate_us = 2131099768;
			public const int you_lost = 2131099684;
			public const int your_best_time = 2131099674;
			public const int your_current__time = 2131099673;
			public const int your_email = 2131099707;
			public const int your_nick = 2131099706;
			public const int your_time = 2131099672;

			static String ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private String ()
			{
			}
		}

		public partial class Style
		{
			public const int CounterFont = 2131165200;
			public const int CounterImage = 2131165197;
			public const int MenuBtnImage = 2131165198;
			public const int MessageFont = 2131165201;
			public const int Title = 2131165199;
			public const int WindowTitleBackground = 2131165189;
			public const int animation = 2131165190;
			public const int edit_text = 2131165229;
			public const int footer_shadow_text = 2131165202;
			public const int gameDialog = 2131165191;
			public const int gameLoadTheme = 2131165233;
			public const int gameTheme = 2131165232;
			public const int gameTransparent = 2131165234;
			public const int game_big_title_text = 2131165205;
			public const int game_checkbox = 2131165227;
			public const int game_checkbox_small = 2131165228;
			public const int game_result_info = 2131165220;
			public const int game_result_info_silver_small = 2131165226;
			public const int game_result_info_small = 2131165221;
			public const int game_result_info_vsmall = 2131165222;
			public const int game_result_info_white = 2131165223;
			public const int game_result_info_white_vsmall = 2131165224;
			public const int game_result_info_white_vvsmall = 2131165225;
			public const int game_result_title = 2131165215;
			public const int game_result_title_small = 2131165216;
			public const int game_result_title_vsmall = 2131165217;
			public const int game_result_title_vvsmall = 2131165218;
			public const int game_result_title_vvsmall_white = 2131165219;
			public const int game_text = 2131165203;
			public const int game_title_text = 2131165204;
			public const int image = 2131165196;
			public const int image_button = 2131165193;
			public const int image_button_big = 2131165195;
			public const int image_button_small = 2131165194;
			public const int info_image = 2131165207;
			public const int intercept_suggestion_background = 2131165188;
			public const int intercept_suggestion_commentstyle = 2131165185;
			public const int intercept_suggestion_donebuttonstyle = 2131165186;
			public const int intercept_suggestion_headerstyle = 2131165184;
			public const int intercept_suggestion_idstyle = 2131165187;
			public const int intro_shadow_text = 2131165192;
			public const int list_descr_text = 2131165212;
			public const int list_gold_descr_text = 2131165214;
			public const int list_gold_sub_title_text = 2131165213;
			public const int list_level_layout = 2131165209;
			public const int list_package_layout = 2131165208;
			public const int list_shop_sub_title_text = 2131165231;
			public const int list_shop_title_text = 2131165230;
			public const int list_sub_title_text = 2131165211;
			public const int list_title_text = 2131165210;
			public const int list_view_image = 2131165206;

			static Style ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Style ()
			{
			}
		}
	}
}

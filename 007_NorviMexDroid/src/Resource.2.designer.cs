#pragma warning disable 1591

namespace NorviMex.Droid {
	
	
	/// <summary>
	///  Clase que contiene las referencias a todos los resources de la aplicación.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		public partial class Id {
			
			public const int ADD = 2131492952;
			
			public const int AboutNorviMexMenuItem = 2131493464;
			
			public const int AddContactConfirmationButton = 2131493070;
			
			public const int AddContactMenu = 2131493042;
			
			public const int AddContactToEventButton = 2131493162;
			
			public const int AddPictureButton = 2131493037;
			
			public const int AddRecordingButton = 2131493038;
			
			public const int AddReminderButton = 2131493039;
			
			public const int AdminAreaContainer = 2131493390;
			
			public const int AdminOpProgress = 2131493393;
			
			public const int AgeRangeSpinner = 2131493346;
			
			public const int AlbumCoverImageView = 2131493026;
			
			public const int AlbumDetailContainer = 2131493021;
			
			public const int AlbumDetailImageView = 2131493022;
			
			public const int AlbumImagesRefreshLayout = 2131493019;
			
			public const int AlbumNameLabel = 2131493027;
			
			public const int AlbumViewContainer = 2131493025;
			
			public const int AnswerContentText = 2131493403;
			
			public const int AnswerEnabledSwitch = 2131493402;
			
			public const int AnswerLetterText = 2131493401;
			
			public const int AnswerOptionsContainer = 2131493395;
			
			public const int AnswerSubmissionProgress = 2131493397;
			
			public const int AnswerTIL = 2131493404;
			
			public const int AnswerText = 2131493405;
			
			public const int AnswersErrorMessage = 2131493396;
			
			public const int AttachmentsAdditionMenu = 2131493035;
			
			public const int BackgroundView = 2131493292;
			
			public const int BottomNavContainer = 2131493118;
			
			public const int CancelButton = 2131493074;
			
			public const int ChangeEventButton = 2131493100;
			
			public const int CollapsingToolbarLayout = 2131493067;
			
			public const int CompanyNameText = 2131493344;
			
			public const int CompanyNameTextLayout = 2131493343;
			
			public const int CompanySectorSpinner = 2131493347;
			
			public const int ConfirmAction = 2131493452;
			
			public const int ContactCellphoneNumberLabel = 2131493058;
			
			public const int ContactCompanyNameLabel = 2131493060;
			
			public const int ContactCompanySectorLabel = 2131493062;
			
			public const int ContactCountryFlagImageView = 2131493046;
			
			public const int ContactCountryLabel = 2131493063;
			
			public const int ContactCreationDateLabel = 2131493078;
			
			public const int ContactDataContainer = 2131493054;
			
			public const int ContactEmailLabel = 2131493057;
			
			public const int ContactIdInputText = 2131493247;
			
			public const int ContactIdInputTextLayout = 2131493246;
			
			public const int ContactInfoContainer = 2131493055;
			
			public const int ContactInfoLink = 2131493099;
			
			public const int ContactInfoNameLabel = 2131493056;
			
			public const int ContactJobTitleLabel = 2131493061;
			
			public const int ContactManifestsContentContainer = 2131493120;
			
			public const int ContactManifestsEmptyView = 2131493119;
			
			public const int ContactManifestsHeaderLabel = 2131493083;
			
			public const int ContactManifestsListView = 2131493121;
			
			public const int ContactNameLabel = 2131493097;
			
			public const int ContactNameText = 2131493049;
			
			public const int ContactNameTextLayout = 2131493098;
			
			public const int ContactNoteDate = 2131493086;
			
			public const int ContactNoteText = 2131493342;
			
			public const int ContactNoteTextLayout = 2131493341;
			
			public const int ContactNoteTitle = 2131493085;
			
			public const int ContactNotesList = 2131493069;
			
			public const int ContactNumber = 2131493221;
			
			public const int ContactOtherInfoText = 2131493051;
			
			public const int ContactPhoneNumberLabel = 2131493059;
			
			public const int ContactPhotoImageView = 2131493076;
			
			public const int ContactPicNote = 2131493084;
			
			public const int ContactProfileBackground = 2131493096;
			
			public const int ContactRatingBar = 2131493052;
			
			public const int ContactUsernameEditText = 2131493072;
			
			public const int ContactUsernameTIL = 2131493071;
			
			public const int ContactsAllowanceWarningMenuItem = 2131493456;
			
			public const int ContactsFilterMenuItem = 2131493455;
			
			public const int ContactsList = 2131493105;
			
			public const int ContactsListView = 2131493106;
			
			public const int ContactsMenuItem = 2131493461;
			
			public const int ContactsOverviewChevronIcon = 2131493112;
			
			public const int ContactsOverviewContactsIcon = 2131493111;
			
			public const int ContactsOverviewLabel = 2131493117;
			
			public const int ContactsOverviewScanCodeView = 2131493114;
			
			public const int ContactsOverviewSync = 2131493116;
			
			public const int ContactsOverviewUsageContainer = 2131493110;
			
			public const int ContactsOverviewUsageLabel = 2131493113;
			
			public const int ContactsUsageWarningContainer = 2131493103;
			
			public const int ContactsWarningIcon = 2131493080;
			
			public const int ContainerMedia = 2131493174;
			
			public const int ContainerPrincipal = 2131493107;
			
			public const int ContainerScheduleActivity = 2131493187;
			
			public const int ContentView = 2131493238;
			
			public const int CountPicNotes = 2131493088;
			
			public const int CountTextNotes = 2131493087;
			
			public const int CountVoiceNotes = 2131493089;
			
			public const int CountryText = 2131493349;
			
			public const int CountryTextLayout = 2131493348;
			
			public const int CreateAccountButton = 2131493137;
			
			public const int CurrentRecordingDurationLabel = 2131493446;
			
			public const int DataContainer = 2131493184;
			
			public const int DeleteButton = 2131493442;
			
			public const int DeleteImagesMenuItem = 2131493466;
			
			public const int DeletePictureButton = 2131493327;
			
			public const int DeleteReminderButton = 2131493289;
			
			public const int DescriptionDetailimage = 2131493024;
			
			public const int DetailContainer = 2131493108;
			
			public const int DetailEvent = 2131493468;
			
			public const int DialogContentView = 2131493195;
			
			public const int DocumentNumberText = 2131493353;
			
			public const int DocumentNumberTextLayout = 2131493352;
			
			public const int DocumentTypeLabel = 2131493350;
			
			public const int DocumentTypeSpinner = 2131493351;
			
			public const int DrawerLayout = 2131493201;
			
			public const int EditNameAction = 2131493050;
			
			public const int EditProfileContainer = 2131493338;
			
			public const int EmailText = 2131493135;
			
			public const int EmailTextLayout = 2131493323;
			
			public const int ErrorActionText = 2131493142;
			
			public const int ErrorContainer = 2131493138;
			
			public const int ErrorImageView = 2131493139;
			
			public const int ErrorText = 2131493141;
			
			public const int EventAddressText = 2131493157;
			
			public const int EventCardView = 2131493172;
			
			public const int EventContactsText = 2131493082;
			
			public const int EventContactsUsageLabel = 2131493102;
			
			public const int EventContentsListView = 2131493146;
			
			public const int EventCoverImageView = 2131493171;
			
			public const int EventDatesText = 2131493152;
			
			public const int EventDescriptionText = 2131493153;
			
			public const int EventDescriptionViewMoreLink = 2131493154;
			
			public const int EventDetailLocationMap = 2131493147;
			
			public const int EventDetailPlanes = 2131493148;
			
			public const int EventDetailsContainer = 2131493159;
			
			public const int EventDetailsList = 2131493160;
			
			public const int EventGalleryButton = 2131493167;
			
			public const int EventHostLink = 2131493156;
			
			public const int EventInfoActionsMenu = 2131493161;
			
			public const int EventLocationText = 2131493158;
			
			public const int EventMediaButton = 2131493469;
			
			public const int EventNameLabel = 2131493101;
			
			public const int EventNameText = 2131493081;
			
			public const int EventNewsButton = 2131493166;
			
			public const int EventPlaceContainer = 2131493420;
			
			public const int EventPlayIconView = 2131493173;
			
			public const int EventScheduleDetailsContainer = 2131493190;
			
			public const int EventScheduleDetailsList = 2131493191;
			
			public const int EventSelectedCheckbox = 2131493194;
			
			public const int EventSheetTitle = 2131493144;
			
			public const int EventTitleText = 2131493151;
			
			public const int EventVideosButton = 2131493165;
			
			public const int EventWebsiteLink = 2131493155;
			
			public const int EventsFilterList = 2131493198;
			
			public const int EventsList = 2131493383;
			
			public const int EventsMenuItem = 2131493460;
			
			public const int EventsRefreshLayout = 2131493382;
			
			public const int EventsTabs = 2131493203;
			
			public const int ExhibitorAdvertisementBackgroundView = 2131493208;
			
			public const int ExhibitorAdvertisementContainer = 2131493205;
			
			public const int ExhibitorAdvertisementView = 2131493209;
			
			public const int ExhibitorDetailsContainer = 2131493210;
			
			public const int ExhibitorDetailsListView = 2131493211;
			
			public const int ExhibitorEmailAddressLabel = 2131493218;
			
			public const int ExhibitorFlagImageView = 2131493215;
			
			public const int ExhibitorHighlightBar = 2131493213;
			
			public const int ExhibitorInterestIconView = 2131493214;
			
			public const int ExhibitorLocationLabel = 2131493217;
			
			public const int ExhibitorNameLabel = 2131493216;
			
			public const int ExhibitorOverviewContainer = 2131493212;
			
			public const int ExhibitorProductsLabel = 2131493222;
			
			public const int ExhibitorTabsViewPager = 2131493229;
			
			public const int ExhibitorWebsiteLabel = 2131493223;
			
			public const int ExhibitorsCountryFilterLabel = 2131493232;
			
			public const int ExhibitorsFABButton = 2131493168;
			
			public const int ExhibitorsFilterCard = 2131493230;
			
			public const int ExhibitorsFilterCountryIcon = 2131493231;
			
			public const int ExhibitorsFilterMenuItem = 2131493458;
			
			public const int ExhibitorsFilterPavilionIcon = 2131493233;
			
			public const int ExhibitorsListView = 2131493235;
			
			public const int ExhibitorsPavilionFilterLabel = 2131493234;
			
			public const int ExhibitorsSearchMenuItem = 2131493457;
			
			public const int ExhibitorsTabLayout = 2131493228;
			
			public const int ExpirationTimeText = 2131493389;
			
			public const int FastContactFAB = 2131493044;
			
			public const int FilterDescriptionText = 2131493196;
			
			public const int FilterPublicEvents = 2131493473;
			
			public const int FilterPublicEventsByCountry = 2131493474;
			
			public const int FollowEventButton = 2131493150;
			
			public const int FollowEventChangeOverlay = 2131493170;
			
			public const int FragmentContainer = 2131493236;
			
			public const int FragmentDetailScheduleContainer = 2131493189;
			
			public const int FragmentMedia = 2131493176;
			
			public const int FragmentPillsContainer = 2131493188;
			
			public const int FragmentPillsMedia = 2131493175;
			
			public const int GenderSpinner = 2131493345;
			
			public const int HeadToolBarImage = 2131493431;
			
			public const int HeaderTitle = 2131493237;
			
			public const int InfoContainer = 2131493149;
			
			public const int BriritroLink = 2131493028;
			
			public const int LayoutRoot = 2131493354;
			
			public const int LicensesButton = 2131493033;
			
			public const int LicensesDisplay = 2131493433;
			
			public const int LoadMessageTextView = 2131493200;
			
			public const int LoaderContainer = 2131493199;
			
			public const int LoadingMessageLabel = 2131493239;
			
			public const int LoadingMessageLabelPills = 2131493193;
			
			public const int LogOutMenuItem = 2131493465;
			
			public const int LoginButton = 2131493136;
			
			public const int LoginFormContainer = 2131493240;
			
			public const int LoginProgress = 2131493243;
			
			public const int LoginWarningText = 2131493242;
			
			public const int MULTIPLY = 2131492953;
			
			public const int ManifestViewRoot = 2131493079;
			
			public const int ManualContactFAB = 2131493045;
			
			public const int MaxRecordingDurationLabel = 2131493447;
			
			public const int MediaLengthLabel = 2131493443;
			
			public const int MiscMenuGroup = 2131493463;
			
			public const int MoreInfoLink = 2131493029;
			
			public const int NameText = 2131493134;
			
			public const int NameTextLayout = 2131493340;
			
			public const int NavigationBottom = 2131493275;
			
			public const int NavigationMenuGroup = 2131493459;
			
			public const int NavigationView = 2131493276;
			
			public const int NewText = 2131493109;
			
			public const int NewsContentView = 2131493179;
			
			public const int NewsDisplayContainer = 2131493177;
			
			public const int NewsTopicLabel = 2131493178;
			
			public const int NextAnswerButton = 2131493399;
			
			public const int NextTutorialScreenButton = 2131493439;
			
			public const int NoEventsView = 2131493384;
			
			public const int NoItemRowText = 2131493277;
			
			public const int NoNotesLink = 2131493065;
			
			public const int NoPicturesLabel = 2131493284;
			
			public const int NoRecordingsLabel = 2131493286;
			
			public const int NoReminderLabel = 2131493291;
			
			public const int NoteContentLabel = 2131493299;
			
			public const int NoteContentText = 2131493282;
			
			public const int NoteContentTextLayout = 2131493281;
			
			public const int NoteDateLabel = 2131493280;
			
			public const int NoteDivider = 2131493294;
			
			public const int NoteHeader = 2131493278;
			
			public const int NoteImagePreviewImageView = 2131493293;
			
			public const int NoteReminderContainer = 2131493287;
			
			public const int NoteTextContentText = 2131493077;
			
			public const int NoteTitleLabel = 2131493279;
			
			public const int NotesContainer = 2131493064;
			
			public const int NotificationArea = 2131493090;
			
			public const int NotificationContentLabel = 2131493182;
			
			public const int NotificationDateLabel = 2131493181;
			
			public const int NotificationIconsContainer = 2131493295;
			
			public const int NotificationLinkLabel = 2131493183;
			
			public const int NotificationTitleLabel = 2131493180;
			
			public const int NotificationsList = 2131493186;
			
			public const int NotificationsRefreshLayout = 2131493185;
			
			public const int OkButton = 2131493197;
			
			public const int OpenExternalMapMenuItem = 2131493467;
			
			public const int PagerMainEvents = 2131493204;
			
			public const int PasswordConfirmationText = 2131493408;
			
			public const int PasswordConfirmationTextLayout = 2131493407;
			
			public const int PasswordRecoveryButton = 2131493325;
			
			public const int PasswordRecoveryLink = 2131493245;
			
			public const int PasswordRecoveryProgress = 2131493324;
			
			public const int PasswordText = 2131493241;
			
			public const int PasswordTextLayout = 2131493406;
			
			public const int PhysicalAddress = 2131493220;
			
			public const int PictureAttachmentsContainer = 2131493283;
			
			public const int PictureNoteIcon = 2131493297;
			
			public const int PicturePreviewImage = 2131493326;
			
			public const int PicturePreviewImageView = 2131493328;
			
			public const int PillsContainer = 2131493329;
			
			public const int PillsMediaRecyclerView = 2131493331;
			
			public const int PillsRecyclerView = 2131493192;
			
			public const int PlayVoiceIcon = 2131493095;
			
			public const int PlaybackButton = 2131493441;
			
			public const int PlaybackProgressbar = 2131493444;
			
			public const int PreviousTutorialScreenButton = 2131493438;
			
			public const int ProductBrandNameLabel = 2131493225;
			
			public const int ProductCategoryLabel = 2131493226;
			
			public const int ProductFieldLabel = 2131493227;
			
			public const int ProductTitleLabel = 2131493224;
			
			public const int ProfileBlurPhotoImageView = 2131493047;
			
			public const int ProfileEditButom = 2131493335;
			
			public const int ProfileEditButomBackground = 2131493334;
			
			public const int ProfileHeaderContainer = 2131493332;
			
			public const int ProfileMenuItem = 2131493462;
			
			public const int ProfileNameText = 2131493336;
			
			public const int ProfilePhotoBorderImageView = 2131493333;
			
			public const int ProfilePhotoImageView = 2131493048;
			
			public const int ProfileQRImageView = 2131493355;
			
			public const int ProfileViewAgeRanges = 2131493365;
			
			public const int ProfileViewAgeRangesLabel = 2131493364;
			
			public const int ProfileViewCellPhone = 2131493379;
			
			public const int ProfileViewCellPhoneLabel = 2131493378;
			
			public const int ProfileViewCity = 2131493375;
			
			public const int ProfileViewCityLabel = 2131493374;
			
			public const int ProfileViewCompanyName = 2131493367;
			
			public const int ProfileViewCompanyNameLabel = 2131493366;
			
			public const int ProfileViewCountry = 2131493373;
			
			public const int ProfileViewCountryLabel = 2131493372;
			
			public const int ProfileViewDocumentNumber = 2131493361;
			
			public const int ProfileViewDocumentNumberLabel = 2131493360;
			
			public const int ProfileViewDocumentType = 2131493359;
			
			public const int ProfileViewDocumentTypeLabel = 2131493358;
			
			public const int ProfileViewEmail = 2131493357;
			
			public const int ProfileViewEmailLabel = 2131493356;
			
			public const int ProfileViewGender = 2131493363;
			
			public const int ProfileViewGenderLabel = 2131493362;
			
			public const int ProfileViewJobTitle = 2131493371;
			
			public const int ProfileViewJobTitleLabel = 2131493370;
			
			public const int ProfileViewSectorCompany = 2131493369;
			
			public const int ProfileViewSectorCompanyLabel = 2131493368;
			
			public const int ProfileViewTelephone = 2131493377;
			
			public const int ProfileViewTelephoneLabel = 2131493376;
			
			public const int ProgressButtonsContainer = 2131493437;
			
			public const int ProgressButtonsDivider = 2131493436;
			
			public const int PublicFilterCard = 2131493380;
			
			public const int PushTokenInfoText = 2131493034;
			
			public const int QuestionAdminResponseWarning = 2131493391;
			
			public const int QuestionBarChart = 2131493394;
			
			public const int QuestionDescriptionText = 2131493387;
			
			public const int QuestionTitleText = 2131493386;
			
			public const int QuestionTypeText = 2131493385;
			
			public const int QuestionsHeader = 2131493423;
			
			public const int RecordingDurationProgress = 2131493445;
			
			public const int RecordingStatusText = 2131493448;
			
			public const int RecyclerView = 2131493020;
			
			public const int RefreshMenuItem = 2131493475;
			
			public const int RegistrationLink = 2131493244;
			
			public const int RemainingTimeContainer = 2131493388;
			
			public const int ReminderDateLabel = 2131493290;
			
			public const int ReminderIcon = 2131493288;
			
			public const int RemoveContactMenuItem = 2131493454;
			
			public const int RemoveNoteMenuItem = 2131493471;
			
			public const int ResetContextualTutorialsButton = 2131493032;
			
			public const int RootContainer = 2131493075;
			
			public const int RootScrollView = 2131493337;
			
			public const int RootView = 2131493053;
			
			public const int SCREEN = 2131492954;
			
			public const int SRC_ATOP = 2131492955;
			
			public const int SRC_IN = 2131492956;
			
			public const int SRC_OVER = 2131492957;
			
			public const int SaveContactMenuItem = 2131493453;
			
			public const int ScaleImageView = 2131493023;
			
			public const int ScanBarcodeButton = 2131493073;
			
			public const int ScanContactFAB = 2131493043;
			
			public const int ScheduleButton = 2131493163;
			
			public const int SchedulePillTitle = 2131493330;
			
			public const int SearchPublicEvents = 2131493381;
			
			public const int SpeakerDescriptionText = 2131493417;
			
			public const int SpeakerHeaderContainer = 2131493413;
			
			public const int SpeakerNameText = 2131493416;
			
			public const int SpeakerPhotoBorderImageView = 2131493414;
			
			public const int SpeakerPhotoImageView = 2131493415;
			
			public const int SponsorAreaContainer = 2131493409;
			
			public const int SponsorBannerImageView = 2131493410;
			
			public const int StateName = 2131493219;
			
			public const int SubmarineAnimateError = 2131493140;
			
			public const int SubmarineContainer = 2131493411;
			
			public const int SubmitAnswerButton = 2131493398;
			
			public const int SubscriptionToggleButton = 2131493169;
			
			public const int TalkDateText = 2131493427;
			
			public const int TalkDatesText = 2131493419;
			
			public const int TalkDescriptionText = 2131493422;
			
			public const int TalkList = 2131493412;
			
			public const int TalkListItem = 2131493400;
			
			public const int TalkLocationText = 2131493421;
			
			public const int TalkRowColorBandView = 2131493425;
			
			public const int TalkRowContainer = 2131493424;
			
			public const int TalkSpeakerImageView = 2131493426;
			
			public const int TalkSpeakerText = 2131493428;
			
			public const int TalkTitleText = 2131493418;
			
			public const int TextNoteContent = 2131493092;
			
			public const int TextNoteIcon = 2131493296;
			
			public const int TextNoteTilte = 2131493091;
			
			public const int TextualAnswerLabel = 2131493432;
			
			public const int ToggleQuestionStatusButton = 2131493392;
			
			public const int Toolbar = 2131493068;
			
			public const int TutorialActionButton = 2131493440;
			
			public const int TutorialButton = 2131493031;
			
			public const int TutorialPageIndicator = 2131493435;
			
			public const int TutorialViewPager = 2131493434;
			
			public const int UnlockContactsButton = 2131493104;
			
			public const int UpdateNoteMenuItem = 2131493470;
			
			public const int UpdateProfileMenuItem = 2131493472;
			
			public const int ViewEventNotificationsButton = 2131493164;
			
			public const int ViewProfileContainer = 2131493339;
			
			public const int NorvimexAppVersion = 2131493030;
			
			public const int VoiceAttachmentsContainer = 2131493285;
			
			public const int VoiceNoteIcon = 2131493298;
			
			public const int VoiceRecordLenght = 2131493094;
			
			public const int VoiceRecordTitle = 2131493093;
			
			public const int WriteNoteButton = 2131493036;
			
			public const int action0 = 2131493303;
			
			public const int action_bar = 2131493004;
			
			public const int action_bar_activity_content = 2131492865;
			
			public const int action_bar_container = 2131493003;
			
			public const int action_bar_root = 2131492999;
			
			public const int action_bar_spinner = 2131492866;
			
			public const int action_bar_subtitle = 2131492970;
			
			public const int action_bar_title = 2131492969;
			
			public const int action_container = 2131493300;
			
			public const int action_context_bar = 2131493005;
			
			public const int action_divider = 2131493307;
			
			public const int action_image = 2131493301;
			
			public const int action_menu_divider = 2131492867;
			
			public const int action_menu_presenter = 2131492868;
			
			public const int action_mode_bar = 2131493001;
			
			public const int action_mode_bar_stub = 2131493000;
			
			public const int action_mode_close_button = 2131492971;
			
			public const int action_text = 2131493302;
			
			public const int actions = 2131493316;
			
			public const int activity_chooser_view_content = 2131492972;
			
			public const int add = 2131492913;
			
			public const int adjust_height = 2131492897;
			
			public const int adjust_width = 2131492898;
			
			public const int alertTitle = 2131492992;
			
			public const int all = 2131492889;
			
			public const int always = 2131492923;
			
			public const int ampm_hitspace = 2131493268;
			
			public const int ampm_label = 2131493269;
			
			public const int animator = 2131493254;
			
			public const int app_bar = 2131493066;
			
			public const int auto = 2131492902;
			
			public const int basic = 2131492890;
			
			public const int beginning = 2131492920;
			
			public const int bold = 2131492958;
			
			public const int both = 2131492951;
			
			public const int bottom = 2131492928;
			
			public const int buttonPanel = 2131492979;
			
			public const int cancel = 2131493256;
			
			public const int cancel_action = 2131493304;
			
			public const int center = 2131492935;
			
			public const int center_horizontal = 2131492936;
			
			public const int center_vertical = 2131492937;
			
			public const int center_view = 2131493259;
			
			public const int chains = 2131492891;
			
			public const int checkbox = 2131492995;
			
			public const int chronometer = 2131493312;
			
			public const int clip_horizontal = 2131492944;
			
			public const int clip_vertical = 2131492945;
			
			public const int collapseActionView = 2131492924;
			
			public const int contentFrame = 2131493449;
			
			public const int contentPanel = 2131492982;
			
			public const int custom = 2131492989;
			
			public const int customPanel = 2131492988;
			
			public const int dark = 2131492903;
			
			public const int date_picker_day = 2131493252;
			
			public const int date_picker_header = 2131493248;
			
			public const int date_picker_month = 2131493251;
			
			public const int date_picker_month_and_day = 2131493250;
			
			public const int date_picker_year = 2131493253;
			
			public const int day_picker_selected_date_layout = 2131493249;
			
			public const int decor_content_parent = 2131493002;
			
			public const int default_activity_button = 2131492975;
			
			public const int design_bottom_sheet = 2131493125;
			
			public const int design_menu_item_action_area = 2131493132;
			
			public const int design_menu_item_action_area_stub = 2131493131;
			
			public const int design_menu_item_text = 2131493130;
			
			public const int design_navigation_view = 2131493129;
			
			public const int disableHome = 2131492907;
			
			public const int done_background = 2131493255;
			
			public const int down = 2131492966;
			
			public const int edit_query = 2131493006;
			
			public const int end = 2131492921;
			
			public const int end_padder = 2131493322;
			
			public const int enterAlways = 2131492930;
			
			public const int enterAlwaysCollapsed = 2131492931;
			
			public const int exitUntilCollapsed = 2131492932;
			
			public const int expand_activities_button = 2131492973;
			
			public const int expanded_menu = 2131492994;
			
			public const int fab_label = 2131492883;
			
			public const int fill = 2131492946;
			
			public const int fill_horizontal = 2131492947;
			
			public const int fill_vertical = 2131492938;
			
			public const int @fixed = 2131492949;
			
			public const int guidelineBottom = 2131493207;
			
			public const int guidelineTop = 2131493206;
			
			public const int home = 2131492869;
			
			public const int homeAsUp = 2131492908;
			
			public const int hour_space = 2131493260;
			
			public const int hours = 2131493262;
			
			public const int hybrid = 2131492893;
			
			public const int icon = 2131492977;
			
			public const int iconActionSheet = 2131493040;
			
			public const int icon_group = 2131493317;
			
			public const int icon_only = 2131492899;
			
			public const int ifRoom = 2131492925;
			
			public const int image = 2131492974;
			
			public const int info = 2131493313;
			
			public const int italic = 2131492959;
			
			public const int item_touch_helper_previous_elevation = 2131492864;
			
			public const int largeLabel = 2131493123;
			
			public const int left = 2131492939;
			
			public const int light = 2131492904;
			
			public const int line1 = 2131493318;
			
			public const int line3 = 2131493320;
			
			public const int listMode = 2131492905;
			
			public const int list_item = 2131492976;
			
			public const int lottie_layer_name = 2131492882;
			
			public const int main_content = 2131493202;
			
			public const int marquee = 2131492965;
			
			public const int masked = 2131493451;
			
			public const int media_actions = 2131493306;
			
			public const int middle = 2131492922;
			
			public const int mini = 2131492948;
			
			public const int minutes = 2131493264;
			
			public const int minutes_space = 2131493263;
			
			public const int monospace = 2131492960;
			
			public const int month_text_view = 2131493274;
			
			public const int multiply = 2131492914;
			
			public const int myCoordinator = 2131493143;
			
			public const int navigation_header_container = 2131493128;
			
			public const int never = 2131492926;
			
			public const int none = 2131492892;
			
			public const int normal = 2131492894;
			
			public const int notification_background = 2131493315;
			
			public const int notification_main_column = 2131493309;
			
			public const int notification_main_column_container = 2131493308;
			
			public const int ok = 2131493257;
			
			public const int optionsSheetList = 2131493145;
			
			public const int packed = 2131492887;
			
			public const int parallax = 2131492942;
			
			public const int parent = 2131492884;
			
			public const int parentPanel = 2131492981;
			
			public const int pin = 2131492943;
			
			public const int progress_circular = 2131492870;
			
			public const int progress_horizontal = 2131492871;
			
			public const int radio = 2131492997;
			
			public const int right = 2131492940;
			
			public const int right_icon = 2131493314;
			
			public const int right_side = 2131493310;
			
			public const int sans = 2131492961;
			
			public const int satellite = 2131492895;
			
			public const int screen = 2131492915;
			
			public const int scroll = 2131492933;
			
			public const int scrollIndicatorDown = 2131492987;
			
			public const int scrollIndicatorUp = 2131492983;
			
			public const int scrollView = 2131492984;
			
			public const int scrollable = 2131492950;
			
			public const int search_badge = 2131493008;
			
			public const int search_bar = 2131493007;
			
			public const int search_button = 2131493009;
			
			public const int search_close_btn = 2131493014;
			
			public const int search_edit_frame = 2131493010;
			
			public const int search_go_btn = 2131493016;
			
			public const int search_mag_icon = 2131493011;
			
			public const int search_plate = 2131493012;
			
			public const int search_src_text = 2131493013;
			
			public const int search_voice_btn = 2131493017;
			
			public const int seconds = 2131493267;
			
			public const int seconds_space = 2131493266;
			
			public const int select_dialog_listview = 2131493018;
			
			public const int separator = 2131493261;
			
			public const int separator_seconds = 2131493265;
			
			public const int serif = 2131492962;
			
			public const int shortcut = 2131492996;
			
			public const int showCustom = 2131492909;
			
			public const int showHome = 2131492910;
			
			public const int showTitle = 2131492911;
			
			public const int showcase_button = 2131492879;
			
			public const int showcase_sub_text = 2131492880;
			
			public const int showcase_title_text = 2131492881;
			
			public const int smallLabel = 2131493122;
			
			public const int snackbar_action = 2131493127;
			
			public const int snackbar_text = 2131493126;
			
			public const int snap = 2131492934;
			
			public const int spacer = 2131492980;
			
			public const int split_action_bar = 2131492872;
			
			public const int spread = 2131492885;
			
			public const int spread_inside = 2131492888;
			
			public const int src_atop = 2131492916;
			
			public const int src_in = 2131492917;
			
			public const int src_over = 2131492918;
			
			public const int standard = 2131492900;
			
			public const int start = 2131492941;
			
			public const int status_bar_latest_event_content = 2131493305;
			
			public const int strong = 2131492963;
			
			public const int submenuarrow = 2131492998;
			
			public const int submit_area = 2131493015;
			
			public const int tabMode = 2131492906;
			
			public const int terrain = 2131492896;
			
			public const int text = 2131493321;
			
			public const int text2 = 2131493319;
			
			public const int textPinCode = 2131493115;
			
			public const int textSpacerNoButtons = 2131492986;
			
			public const int textSpacerNoTitle = 2131492985;
			
			public const int text_input_password_toggle = 2131493133;
			
			public const int textinput_counter = 2131492876;
			
			public const int textinput_error = 2131492877;
			
			public const int time = 2131493311;
			
			public const int time_display = 2131493258;
			
			public const int time_display_background = 2131493271;
			
			public const int time_picker = 2131493272;
			
			public const int time_picker_dialog = 2131493270;
			
			public const int time_picker_header = 2131493273;
			
			public const int title = 2131492978;
			
			public const int titleActionSheet = 2131493041;
			
			public const int titleDividerNoCustom = 2131492993;
			
			public const int title_template = 2131492991;
			
			public const int toolbar = 2131493430;
			
			public const int toolbar_layout = 2131493429;
			
			public const int top = 2131492929;
			
			public const int topPanel = 2131492990;
			
			public const int touch_outside = 2131493124;
			
			public const int transition_current_scene = 2131492874;
			
			public const int transition_scene_layoutid_cache = 2131492875;
			
			public const int triangle = 2131492967;
			
			public const int underline = 2131492968;
			
			public const int up = 2131492873;
			
			public const int useLogo = 2131492912;
			
			public const int view_offset_helper = 2131492878;
			
			public const int visible = 2131493450;
			
			public const int weak = 2131492964;
			
			public const int wide = 2131492901;
			
			public const int withText = 2131492927;
			
			public const int wrap = 2131492886;
			
			public const int wrap_content = 2131492919;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			public const int AlbumGalleryColumnCount = 2131165200;
			
			public const int AlbumGalleryDetailsColumnCount = 2131165201;
			
			public const int SyncDelayInHours = 2131165194;
			
			public const int abc_config_activityDefaultDur = 2131165185;
			
			public const int abc_config_activityShortDur = 2131165186;
			
			public const int cancel_button_image_alpha = 2131165187;
			
			public const int design_snackbar_text_max_lines = 2131165189;
			
			public const int status_bar_notification_info_maxnum = 2131165188;
			
			public const int app_bar_elevation_anim_duration = 2131165190;
			
			public const int bottom_sheet_slide_duration = 2131165191;
			
			public const int default_circle_indicator_orientation = 2131165195;
			
			public const int default_title_indicator_footer_indicator_style = 2131165196;
			
			public const int default_title_indicator_line_position = 2131165197;
			
			public const int default_underline_indicator_fade_delay = 2131165198;
			
			public const int default_underline_indicator_fade_length = 2131165199;
			
			public const int google_play_services_version = 2131165184;
			
			public const int hide_password_duration = 2131165192;
			
			public const int show_password_duration = 2131165193;
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
	}
}

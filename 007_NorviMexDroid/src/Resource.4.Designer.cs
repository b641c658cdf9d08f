#pragma warning disable 1591

namespace NorviMex.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public class String
		{
			public const int AboutNorviMex = 2131230870;

			public const int AboutNorviMexAddress = 2131230986;

			public const int AboutNorviMexAddressInfo = 2131231191;

			public const int Abvertisements = 2131231173;

			public const int AccountCreationError = 2131230862;

			public const int AccountCreationErrorDescription = 2131230863;

			public const int AccountNotFound = 2131231167;

			public const int AccountType = 2131230787;

			public const int AccountTypeName = 2131230788;

			public const int AddAContact = 2131230909;

			public const int AddContact = 2131230904;

			public const int AddContactEventRequiresSubscription = 2131230997;

			public const int AddContactToThisEvent = 2131230996;

			public const int AddEventSubscriptions = 2131230883;

			public const int AddPictureAttachment = 2131231028;

			public const int AddReminder = 2131231029;

			public const int AddVoiceAttachment = 2131231027;

			public const int Address = 2131231196;

			public const int AdminRolesQuestionWarning = 2131231086;

			public const int AgeRange = 2131230873;

			public const int AlbumHasNoImages = 2131231171;

			public const int All = 2131231133;

			public const int AnswerOptions = 2131230943;

			public const int AnswerSubmissionSuccess = 2131230949;

			public const int Answers = 2131231125;

			public const int AnswersMandatory = 2131230948;

			public const int AppAuthority = 2131230789;

			public const int AppSponsor = 2131231065;

			public const int ApplicationName = 2131230791;

			public const int AttachmentDeletionConfirmation = 2131231022;

			public const int Audio = 2131231008;

			public const int AudioNote = 2131231009;

			public const int AudioRecordingFailure = 2131231015;

			public const int AudioRecordingImpossible = 2131231013;

			public const int BarcodeScanError = 2131230994;

			public const int Blueprints = 2131231189;

			public const int BluetoothAccessMessage = 2131230937;

			public const int Brand = 2131231198;

			public const int CalendarAppointmentCreated = 2131230973;

			public const int CalendarPermissionsDenied = 2131230972;

			public const int CalendarPermissionsRequest = 2131230971;

			public const int CameraPermissionDenied = 2131231051;

			public const int Cancel = 2131230941;

			public const int CancelRecording = 2131231012;

			public const int CellphoneNumber = 2131231062;

			public const int ChangeEvent = 2131231155;

			public const int ChangeProfilePicture = 2131230846;

			public const int CheckBackLater = 2131230886;

			public const int CheckBackSoon = 2131230999;

			public const int City = 2131231126;

			public const int CloseDrawer = 2131230865;

			public const int CompanyName = 2131230875;

			public const int CompanySector = 2131230874;

			public const int ConfirmationButton = 2131231072;

			public const int ContactAdditionRequestUnfulfillableWarning = 2131231088;

			public const int ContactCachedWarning = 2131230935;

			public const int ContactDeletionConfirmation = 2131231071;

			public const int ContactDirtyWarning = 2131231083;

			public const int ContactDoesNotExist = 2131230918;

			public const int ContactHasNoName = 2131230978;

			public const int ContactId = 2131231036;

			public const int ContactIdSourceExplanation = 2131230939;

			public const int ContactIsOutsideAllowanceError = 2131231169;

			public const int ContactLoadFailed = 2131230917;

			public const int ContactMenuBottom = 2131231182;

			public const int ContactName = 2131231023;

			public const int ContactPhoneNumber = 2131231193;

			public const int ContactPreview = 2131230906;

			public const int ContactProfileMissingWarning = 2131230934;

			public const int ContactRemovalFailure = 2131230924;

			public const int ContactRemovalSuccess = 2131230923;

			public const int ContactSaveSuccess = 2131230920;

			public const int ContactUsageWarning = 2131231158;

			public const int Contacts = 2131230903;

			public const int ContactsAllowanceExceeded = 2131231054;

			public const int ContactsAreCachedWarning = 2131230933;

			public const int ContactsEventFilterDescription = 2131230989;

			public const int ContactsUnlockUrlFormat = 2131231159;

			public const int Continue = 2131231161;

			public const int Country = 2131230878;

			public const int CreateAccount = 2131230851;

			public const int CurrentlyRecording = 2131231039;

			public const int CustomContactNote = 2131230916;

			public const int DataSyncStarted = 2131231081;

			public const int DefaultNewContactName = 2131231026;

			public const int DeleteImages = 2131231073;

			public const int DetailEventBottom = 2131231183;

			public const int DisableQuestion = 2131230970;

			public const int Discard = 2131231084;

			public const int DismissDialog = 2131230991;

			public const int DocumentNumber = 2131230877;

			public const int DocumentNumberMissingWarning = 2131230927;

			public const int DocumentType = 2131230876;

			public const int DownloadContactsReport = 2131231157;

			public const int DownloadInfo = 2131231175;

			public const int DownloadingContactData = 2131231075;

			public const int DownloadingDataFromCloud = 2131231153;

			public const int EconomicActivity = 2131231199;

			public const int EditProfile = 2131230925;

			public const int Email = 2131230848;

			public const int EmptyCredentialsWarning = 2131230842;

			public const int EnableQuestion = 2131230969;

			public const int Error = 2131230834;

			public const int EventDescription = 2131230975;

			public const int EventDetails = 2131230960;

			public const int EventDetailsFABButtonDescription = 2131231123;

			public const int EventDetailsFABButtonHelp = 2131231122;

			public const int EventFeatureTab = 2131230980;

			public const int EventFollowAdvantageList = 2131231110;

			public const int EventFollowAdvantages = 2131231109;

			public const int EventFollowTab = 2131230982;

			public const int EventHasNoTalks = 2131230898;

			public const int EventHost = 2131231077;

			public const int EventInformation = 2131230976;

			public const int EventLists = 2131231105;

			public const int EventLocationMap = 2131230962;

			public const int EventMediaBottom = 2131231184;

			public const int EventMenu = 2131231058;

			public const int EventNotifications = 2131231089;

			public const int EventPlace = 2131230974;

			public const int EventPublicTab = 2131230981;

			public const int EventSheetTitle = 2131231060;

			public const int EventSubscriptionLink = 2131230896;

			public const int EventUnsubscriptionLink = 2131230897;

			public const int EventWebsite = 2131231076;

			public const int Events = 2131230987;

			public const int ExhibitorLocationFormat = 2131231130;

			public const int Exhibitors = 2131231129;

			public const int ExhibitorsMenuBottom = 2131231185;

			public const int ExternalMap = 2131230963;

			public const int ExternalMapChooser = 2131230964;

			public const int FastContact = 2131231074;

			public const int Filter = 2131231131;

			public const int FilterMatchedNoContacts = 2131231056;

			public const int FinishAnswer = 2131231099;

			public const int FinishRecording = 2131231014;

			public const int FollowEvent = 2131231107;

			public const int FollowEventTutorialDescription = 2131231163;

			public const int FollowEventTutorialTitle = 2131231162;

			public const int FollowEventUpdates = 2131231106;

			public const int ForgotPasswordLink = 2131230858;

			public const int FreeTextAnswerQuestion = 2131230968;

			public const int Functionalities = 2131231108;

			public const int GCMSenderId = 2131230824;

			public const int Gallery = 2131231150;

			public const int GalleryMessage = 2131231179;

			public const int Gender = 2131230849;

			public const int GenericError = 2131230902;

			public const int GoBack = 2131231085;

			public const int Hello = 2131230790;

			public const int Help = 2131231119;

			public const int HelpMessage = 2131230950;

			public const int HideInformation = 2131231064;

			public const int IdNumber = 2131230837;

			public const int IdString = 2131230958;

			public const int ImagesDeletionConfirmation = 2131231070;

			public const int InfiniteContacts = 2131231053;

			public const int InfoUserSync = 2131231178;

			public const int Interests = 2131231140;

			public const int InvalidEmail = 2131230854;

			public const int JobTitle = 2131231061;

			public const int LatestAnswers = 2131230954;

			public const int LetsGo = 2131231117;

			public const int LoadError = 2131230890;

			public const int LoadingContactData = 2131230914;

			public const int LoadingContacts = 2131230908;

			public const int LoadingData = 2131231002;

			public const int LoadingEventData = 2131230892;

			public const int LoadingEvents = 2131230887;

			public const int LoadingFeaturedEvents = 2131230888;

			public const int LoadingQuestionData = 2131230895;

			public const int LoadingTalkData = 2131230893;

			public const int LoadingYourEvents = 2131230889;

			public const int LocationAccessMessage = 2131230936;

			public const int LogOut = 2131230868;

			public const int LogOutMessage = 2131230869;

			public const int LoggingIn = 2131230841;

			public const int Login = 2131230840;

			public const int LoginError = 2131230843;

			public const int LoginNow = 2131230985;

			public const int LoginOperationAfterDestroy = 2131231160;

			public const int Mail = 2131231194;

			public const int MandatoryField = 2131230853;

			public const int ManualContactIdInput = 2131230940;

			public const int ManualInput = 2131231034;

			public const int ManualInputExplanation = 2131231035;

			public const int Map = 2131230983;

			public const int MapOpenError = 2131230957;

			public const int MaybeLater = 2131230929;

			public const int Media = 2131231186;

			public const int MessageInfoContacts = 2131231190;

			public const int MicPermissionDenied = 2131231040;

			public const int MoreEventsLoadFailure = 2131230938;

			public const int MoreInfo = 2131231024;

			public const int MoreInformation = 2131231057;

			public const int MultipleAnswerQuestion = 2131230967;

			public const int MultipleEventsPicked = 2131230993;

			public const int Name = 2131230847;

			public const int NeoKoolumbia = 2131231092;

			public const int NetworkUnavailableError = 2131231168;

			public const int NetworkingReport = 2131231113;

			public const int NewContact = 2131230907;

			public const int NewNote = 2131231067;

			public const int News = 2131231149;

			public const int Next = 2131231127;

			public const int NextAnswer = 2131231098;

			public const int NoCameraApps = 2131231048;

			public const int NoContactManifestsWarning = 2131231164;

			public const int NoContacts = 2131230911;

			public const int NoEventNotifications = 2131231003;

			public const int NoEventPicked = 2131230992;

			public const int NoEventsWithContacts = 2131230990;

			public const int NoExhibitorsMatchFilter = 2131231142;

			public const int NoExhibitorsWarning = 2131231141;

			public const int NoFeaturedEvents = 2131230998;

			public const int NoGalleryAvailable = 2131231147;

			public const int NoInterestExhibitors = 2131231143;

			public const int NoManifestMatchedRequestWarning = 2131231165;

			public const int NoManifestsWarning = 2131231078;

			public const int NoMoreFutureEvents = 2131230952;

			public const int NoMoreImagesAvailable = 2131231170;

			public const int NoMorePastEvents = 2131230953;

			public const int NoNewsAvailable = 2131231146;

			public const int NoNoteReminder = 2131231020;

			public const int NoNotes = 2131231025;

			public const int NoPictureAttachments = 2131231038;

			public const int NoPublicEventsAvailable = 2131230885;

			public const int NoPublicsEvent = 2131231187;

			public const int NoRecordingsInNote = 2131231021;

			public const int NoScheduleAvaible = 2131230926;

			public const int NoScheduleAvailable = 2131231148;

			public const int NoSubscribedEvents = 2131230882;

			public const int NoVideosAvailable = 2131231151;

			public const int NoVoiceAttachments = 2131231037;

			public const int NoneSelected = 2131231132;

			public const int NoteDeletionConfirmation = 2131231068;

			public const int NoteDeletionFailed = 2131231045;

			public const int NoteDeletionSuccess = 2131231046;

			public const int NoteDirtyWarning = 2131231082;

			public const int NoteTextContent = 2131230979;

			public const int NoteTitleFormat = 2131231059;

			public const int NoteUpdateSuccess = 2131231047;

			public const int Notes = 2131231052;

			public const int NotificationLinkCantBeOpened = 2131231005;

			public const int OK = 2131230833;

			public const int OSSLicenses = 2131231093;

			public const int Of = 2131231100;

			public const int OpenDrawer = 2131230864;

			public const int Password = 2131230839;

			public const int PasswordCharactersFailure = 2131230856;

			public const int PasswordConfirmation = 2131230850;

			public const int PasswordConfirmationFailure = 2131230857;

			public const int PasswordLengthInsufficient = 2131230855;

			public const int PasswordRecovery = 2131230859;

			public const int PasswordRecoverySuccess = 2131230861;

			public const int Pause = 2131231018;

			public const int Pavilion = 2131231137;

			public const int PhoneNumber = 2131231063;

			public const int PickContactEvent = 2131230995;

			public const int PictureAddedSuccessfully = 2131231049;

			public const int PictureAdditionFailure = 2131231050;

			public const int PictureAttachments = 2131231032;

			public const int PinCodeContact = 2131231176;

			public const int PlayingBackVoiceNote = 2131231017;

			public const int PoweredBy = 2131231091;

			public const int Previous = 2131231128;

			public const int Products = 2131231145;

			public const int ProfileCompletionRejectionMessage = 2131230930;

			public const int ProfileQRCodeFormat = 2131231079;

			public const int ProfileUpdateError = 2131230881;

			public const int ProfileUpdateSuccess = 2131230880;

			public const int PublicEvents = 2131230884;

			public const int PublicEventsHelp = 2131230951;

			public const int PushTokenInfo = 2131231192;

			public const int Question = 2131230961;

			public const int QuestionType = 2131230965;

			public const int QuestionWithoutAnswers = 2131230946;

			public const int Questions = 2131230959;

			public const int Recommended = 2131231138;

			public const int RecordingInBackground = 2131231010;

			public const int RecoverPassword = 2131230860;

			public const int RecoverPasswordLink = 2131230845;

			public const int RefreshData = 2131230955;

			public const int Register = 2131230844;

			public const int Registration = 2131230852;

			public const int ReloadContacts = 2131230910;

			public const int RemainingTime = 2131230942;

			public const int Reminder = 2131231031;

			public const int ReminderIsInThePast = 2131231041;

			public const int ReminderRemovalConfirmation = 2131231069;

			public const int RemoveContact = 2131230921;

			public const int RemoveContactsFilter = 2131231055;

			public const int RemoveNote = 2131231044;

			public const int RemovingContact = 2131230922;

			public const int ReturnLoadPublicEvents = 2131231188;

			public const int RocketMessage = 2131231180;

			public const int Save = 2131231090;

			public const int SaveContact = 2131230919;

			public const int SaveNote = 2131231043;

			public const int SavingContact = 2131230915;

			public const int SavingRecording = 2131231016;

			public const int ScanBadge = 2131231033;

			public const int ScanBarcode = 2131230905;

			public const int Schedule = 2131231121;

			public const int ScheduleMenuBottom = 2131231181;

			public const int Search = 2131230988;

			public const int Sector = 2131231200;

			public const int SelectACountry = 2131231134;

			public const int SelectAPavilion = 2131231135;

			public const int SelectAUniverse = 2131231136;

			public const int SelectedEvent = 2131231154;

			public const int ShareProfile = 2131230871;

			public const int ShowTutorialShowcasesAgain = 2131231124;

			public const int SingleAnswerQuestion = 2131230966;

			public const int Speaker = 2131230977;

			public const int State = 2131231195;

			public const int Stop = 2131231019;

			public const int StopRecording = 2131231011;

			public const int StoreNotes = 2131231177;

			public const int StoredContacts = 2131231166;

			public const int SubmitAnswer = 2131230944;

			public const int SubmitAnswers = 2131230945;

			public const int SubscriptionSuccess = 2131230900;

			public const int Success = 2131230835;

			public const int SummonTutorialAgain = 2131231118;

			public const int SurveyDetailValidateSuscription = 2131231101;

			public const int Surveys = 2131231096;

			public const int SurveysDetail = 2131231097;

			public const int SyncData = 2131231080;

			public const int TakeMeThere = 2131230928;

			public const int TalkDetail = 2131230872;

			public const int TalkHasNoQuestions = 2131230899;

			public const int Talks = 2131230894;

			public const int ThirdPartyLicenses = 2131231094;

			public const int ToDo = 2131231001;

			public const int TryAgain = 2131230836;

			public const int TryAgainAction = 2131230891;

			public const int TutorialContactsDescription = 2131231112;

			public const int TutorialContactsFunctionality = 2131231111;

			public const int TutorialReportDescription = 2131231115;

			public const int TutorialReportFunctionality = 2131231114;

			public const int TutorialNorviMexGreeting = 2131231116;

			public const int TutorialWelcomeMessage = 2131231104;

			public const int Universe = 2131231139;

			public const int Unknown = 2131231066;

			public const int UnlockContactsNow = 2131231156;

			public const int UnrecognizableUrl = 2131231172;

			public const int UnrecognizedIdNumber = 2131230931;

			public const int UnsubscriptionSuccess = 2131230901;

			public const int UpdateProfile = 2131230879;

			public const int UploadPick = 2131231000;

			public const int UsedContactsFormat = 2131231006;

			public const int UserMustChooseEvent = 2131231007;

			public const int UserMustLogin = 2131230984;

			public const int UserPIN = 2131231087;

			public const int Username = 2131230838;

			public const int Version = 2131231095;

			public const int NorviMexSlogan = 2131230832;

			public const int Videos = 2131231152;

			public const int ViewEventNotifications = 2131231004;

			public const int ViewLess = 2131231103;

			public const int ViewLocationMap = 2131230956;

			public const int ViewMore = 2131231102;

			public const int ViewTutorial = 2131231120;

			public const int ViewingExhibitorsRequiresSubscription = 2131231144;

			public const int VoiceAttachments = 2131231030;

			public const int Warning = 2131230932;

			public const int WebSite = 2131231197;

			public const int WriteNote = 2131231042;

			public const int YouHaveInternet = 2131231174;

			public const int YourAnswer = 2131230947;

			public const int YourEvents = 2131230866;

			public const int YourProfile = 2131230867;

			public const int ZXingBottomOverlayText = 2131230913;

			public const int ZXingTopOverlayText = 2131230912;

			public const int abc_action_bar_home_description = 2131230746;

			public const int abc_action_bar_home_description_format = 2131230747;

			public const int abc_action_bar_home_subtitle_description_format = 2131230748;

			public const int abc_action_bar_up_description = 2131230749;

			public const int abc_action_menu_overflow_description = 2131230750;

			public const int abc_action_mode_done = 2131230751;

			public const int abc_activity_chooser_view_see_all = 2131230752;

			public const int abc_activitychooserview_choose_application = 2131230753;

			public const int abc_capital_off = 2131230754;

			public const int abc_capital_on = 2131230755;

			public const int abc_font_family_body_1_material = 2131230767;

			public const int abc_font_family_body_2_material = 2131230768;

			public const int abc_font_family_button_material = 2131230769;

			public const int abc_font_family_caption_material = 2131230770;

			public const int abc_font_family_display_1_material = 2131230771;

			public const int abc_font_family_display_2_material = 2131230772;

			public const int abc_font_family_display_3_material = 2131230773;

			public const int abc_font_family_display_4_material = 2131230774;

			public const int abc_font_family_headline_material = 2131230775;

			public const int abc_font_family_menu_material = 2131230776;

			public const int abc_font_family_subhead_material = 2131230777;

			public const int abc_font_family_title_material = 2131230778;

			public const int abc_search_hint = 2131230756;

			public const int abc_searchview_description_clear = 2131230757;

			public const int abc_searchview_description_query = 2131230758;

			public const int abc_searchview_description_search = 2131230759;

			public const int abc_searchview_description_submit = 2131230760;

			public const int abc_searchview_description_voice = 2131230761;

			public const int abc_shareactionprovider_share_with = 2131230762;

			public const int abc_shareactionprovider_share_with_application = 2131230763;

			public const int abc_toolbar_collapse_description = 2131230764;

			public const int appbar_scrolling_view_behavior = 2131230779;

			public const int bottom_sheet_behavior = 2131230780;

			public const int character_counter_pattern = 2131230781;

			public const int common_google_play_services_enable_button = 2131230721;

			public const int common_google_play_services_enable_text = 2131230722;

			public const int common_google_play_services_enable_title = 2131230723;

			public const int common_google_play_services_install_button = 2131230724;

			public const int common_google_play_services_install_text = 2131230725;

			public const int common_google_play_services_install_title = 2131230726;

			public const int common_google_play_services_notification_ticker = 2131230727;

			public const int common_google_play_services_unknown_issue = 2131230720;

			public const int common_google_play_services_unsupported_text = 2131230728;

			public const int common_google_play_services_update_button = 2131230729;

			public const int common_google_play_services_update_text = 2131230730;

			public const int common_google_play_services_update_title = 2131230731;

			public const int common_google_play_services_updating_text = 2131230732;

			public const int common_google_play_services_wear_update_text = 2131230733;

			public const int common_open_on_phone = 2131230734;

			public const int common_signin_button_text = 2131230735;

			public const int common_signin_button_text_long = 2131230736;

			public const int default_web_client_id = 2131230827;

			public const int error_no_bluetooth_enabled = 2131230737;

			public const int error_no_bluetooth_le = 2131230738;

			public const int error_no_location_permission = 2131230739;

			public const int firebase_database_url = 2131230828;

			public const int gcm_defaultSenderId = 2131230825;

			public const int google_api_key = 2131230829;

			public const int google_app_id = 2131230826;

			public const int google_crash_reporting_api_key = 2131230830;

			public const int google_storage_bucket = 2131230831;

			public const int mdtp_ampm_circle_radius_multiplier = 2131230807;

			public const int mdtp_cancel = 2131230805;

			public const int mdtp_circle_radius_multiplier = 2131230808;

			public const int mdtp_circle_radius_multiplier_24HourMode = 2131230809;

			public const int mdtp_date_v1_monthyear = 2131230793;

			public const int mdtp_day_of_week_label_typeface = 2131230806;

			public const int mdtp_day_picker_description = 2131230794;

			public const int mdtp_deleted_key = 2131230795;

			public const int mdtp_done_label = 2131230796;

			public const int mdtp_hour_picker_description = 2131230797;

			public const int mdtp_item_is_selected = 2131230798;

			public const int mdtp_minute_picker_description = 2131230799;

			public const int mdtp_numbers_radius_multiplier_inner = 2131230810;

			public const int mdtp_numbers_radius_multiplier_normal = 2131230811;

			public const int mdtp_numbers_radius_multiplier_outer = 2131230812;

			public const int mdtp_ok = 2131230813;

			public const int mdtp_radial_numbers_typeface = 2131230814;

			public const int mdtp_sans_serif = 2131230815;

			public const int mdtp_second_picker_description = 2131230816;

			public const int mdtp_select_day = 2131230800;

			public const int mdtp_select_hours = 2131230801;

			public const int mdtp_select_minutes = 2131230802;

			public const int mdtp_select_seconds = 2131230817;

			public const int mdtp_select_year = 2131230803;

			public const int mdtp_selection_radius_multiplier = 2131230818;

			public const int mdtp_text_size_multiplier_inner = 2131230819;

			public const int mdtp_text_size_multiplier_normal = 2131230820;

			public const int mdtp_text_size_multiplier_outer = 2131230821;

			public const int mdtp_time_placeholder = 2131230822;

			public const int mdtp_time_separator = 2131230823;

			public const int mdtp_year_picker_description = 2131230804;

			public const int ok = 2131230792;

			public const int password_toggle_content_description = 2131230782;

			public const int path_password_eye = 2131230783;

			public const int path_password_eye_mask_strike_through = 2131230784;

			public const int path_password_eye_mask_visible = 2131230785;

			public const int path_password_strike_through = 2131230786;

			public const int requesting_location_access = 2131230740;

			public const int requesting_location_access_cancel = 2131230741;

			public const int requesting_location_access_ok = 2131230742;

			public const int requesting_location_access_rationale = 2131230743;

			public const int requesting_location_permission = 2131230744;

			public const int requesting_location_permission_rationale = 2131230745;

			public const int search_menu_title = 2131230765;

			public const int status_bar_notification_info_overflow = 2131230766;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591

#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("NorviMex.Droid.Resource", IsApplication=true)]

namespace NorviMex.Droid {
	
	
	/// <summary>
	///  Clase que contiene las referencias a todos los resources de la aplicación.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		private Resource()
		{
		}

		public static void UpdateIdValues() {
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.centered = 2130772499;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.clipPadding = 2130772510;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fadeDelay = 2130772522;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fadeLength = 2130772523;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fades = 2130772521;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fillColor = 2130772503;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerColor = 2130772511;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerIndicatorHeight = 2130772514;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerIndicatorStyle = 2130772513;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerIndicatorUnderlinePadding = 2130772515;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerLineHeight = 2130772512;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerPadding = 2130772516;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.gapWidth = 2130772509;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.linePosition = 2130772517;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.lineWidth = 2130772508;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.pageColor = 2130772504;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.radius = 2130772505;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.selectedBold = 2130772518;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.selectedColor = 2130772500;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.snap = 2130772506;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.strokeColor = 2130772507;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.strokeWidth = 2130772501;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.titlePadding = 2130772519;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.topPadding = 2130772520;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.unselectedColor = 2130772502;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiCirclePageIndicatorStyle = 2130772493;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiIconPageIndicatorStyle = 2130772494;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiLinePageIndicatorStyle = 2130772495;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiTabPageIndicatorStyle = 2130772497;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiTitlePageIndicatorStyle = 2130772496;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiUnderlinePageIndicatorStyle = 2130772498;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_circle_indicator_centered = 2131558405;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_circle_indicator_snap = 2131558406;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_line_indicator_centered = 2131558407;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_title_indicator_selected_bold = 2131558408;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_underline_indicator_fades = 2131558409;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_circle_indicator_fill_color = 2131296383;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_circle_indicator_page_color = 2131296384;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_circle_indicator_stroke_color = 2131296385;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_line_indicator_selected_color = 2131296386;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_line_indicator_unselected_color = 2131296387;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_title_indicator_footer_color = 2131296388;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_title_indicator_selected_color = 2131296389;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_title_indicator_text_color = 2131296390;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_underline_indicator_selected_color = 2131296391;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__background_holo_dark = 2131296375;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__background_holo_light = 2131296376;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_disabled_holo_dark = 2131296379;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_disabled_holo_light = 2131296380;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_holo_dark = 2131296377;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_holo_light = 2131296378;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_inverse_holo_dark = 2131296381;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_inverse_holo_light = 2131296382;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__dark_theme = 2131296468;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__light_theme = 2131296469;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_circle_indicator_radius = 2131427522;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_circle_indicator_stroke_width = 2131427523;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_line_indicator_gap_width = 2131427525;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_line_indicator_line_width = 2131427524;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_line_indicator_stroke_width = 2131427526;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_clip_padding = 2131427527;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_indicator_height = 2131427529;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_indicator_underline_padding = 2131427530;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_line_height = 2131427528;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_padding = 2131427531;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_text_size = 2131427532;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_title_padding = 2131427533;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_top_padding = 2131427534;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_indicator = 2130837762;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_selected_focused_holo = 2130837763;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_selected_holo = 2130837764;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_selected_pressed_holo = 2130837765;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_unselected_focused_holo = 2130837766;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_unselected_holo = 2130837767;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_unselected_pressed_holo = 2130837768;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.bottom = 2131492928;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.none = 2131492892;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.top = 2131492929;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.triangle = 2131492967;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.underline = 2131492968;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_circle_indicator_orientation = 2131165195;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_title_indicator_footer_indicator_style = 2131165196;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_title_indicator_line_position = 2131165197;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_underline_indicator_fade_delay = 2131165198;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_underline_indicator_fade_length = 2131165199;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.TextAppearance_TabPageIndicator = 2131362193;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Theme_PageIndicatorDefaults = 2131362190;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Widget = 2131362191;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Widget_IconPageIndicator = 2131362194;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Widget_TabPageIndicator = 2131362192;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator = global::NorviMex.Droid.Resource.Styleable.CirclePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_android_background = 1;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_android_orientation = 0;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_centered = 2;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_fillColor = 4;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_pageColor = 5;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_radius = 6;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_snap = 7;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_strokeColor = 8;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_strokeWidth = 3;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator = global::NorviMex.Droid.Resource.Styleable.LinePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_android_background = 0;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_centered = 1;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_gapWidth = 6;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_lineWidth = 5;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_selectedColor = 2;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_strokeWidth = 3;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_unselectedColor = 4;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator = global::NorviMex.Droid.Resource.Styleable.TitlePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_android_background = 2;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_android_textColor = 1;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_android_textSize = 0;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_clipPadding = 4;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerColor = 5;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerIndicatorHeight = 8;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerIndicatorStyle = 7;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerIndicatorUnderlinePadding = 9;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerLineHeight = 6;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerPadding = 10;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_linePosition = 11;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_selectedBold = 12;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_selectedColor = 3;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_titlePadding = 13;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_topPadding = 14;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator = global::NorviMex.Droid.Resource.Styleable.UnderlinePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_android_background = 0;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_fadeDelay = 3;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_fadeLength = 4;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_fades = 2;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_selectedColor = 1;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator = global::NorviMex.Droid.Resource.Styleable.ViewPagerIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiIconPageIndicatorStyle = 1;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiLinePageIndicatorStyle = 2;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiTabPageIndicatorStyle = 4;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiTitlePageIndicatorStyle = 3;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiUnderlinePageIndicatorStyle = 5;
			global::SQLite.Net.Platform.XamarinAndroid.Resource.String.ApplicationName = 2131230791;
			global::SQLite.Net.Platform.XamarinAndroid.Resource.String.Hello = 2131230790;
			global::NorviMex.Droid.Core.Resource.Drawable.AndiAccountIcon = 2130837588;
			global::NorviMex.Droid.Core.Resource.Integer.SyncDelayInHours = 2131165194;
			global::NorviMex.Droid.Core.Resource.String.AccountType = 2131230787;
			global::NorviMex.Droid.Core.Resource.String.AccountTypeName = 2131230788;
			global::NorviMex.Droid.Core.Resource.String.AppAuthority = 2131230789;
			global::NorviMex.Droid.Core.Resource.Xml.Authenticator = 2131099648;
			global::ZXing.Mobile.Resource.Id.contentFrame = 2131493449;
			global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout = 2130903220;
			global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout = 2130903221;
		}
		
		public partial class Animation {
			
			public const int abc_fade_in = 2130968576;
			
			public const int abc_fade_out = 2130968577;
			
			public const int abc_grow_fade_in_from_bottom = 2130968578;
			
			public const int abc_popup_enter = 2130968579;
			
			public const int abc_popup_exit = 2130968580;
			
			public const int abc_shrink_fade_out_from_bottom = 2130968581;
			
			public const int abc_slide_in_bottom = 2130968582;
			
			public const int abc_slide_in_top = 2130968583;
			
			public const int abc_slide_out_bottom = 2130968584;
			
			public const int abc_slide_out_top = 2130968585;
			
			public const int design_bottom_sheet_slide_in = 2130968586;
			
			public const int design_bottom_sheet_slide_out = 2130968587;
			
			public const int design_fab_in = 2130968588;
			
			public const int design_fab_out = 2130968589;
			
			public const int design_snackbar_in = 2130968590;
			
			public const int design_snackbar_out = 2130968591;
			
			public const int fab_scale_down = 2130968592;
			
			public const int fab_scale_up = 2130968593;
			
			public const int fab_slide_in_from_left = 2130968594;
			
			public const int fab_slide_in_from_right = 2130968595;
			
			public const int fab_slide_out_to_left = 2130968596;
			
			public const int fab_slide_out_to_right = 2130968597;
			
			public const int FadeOutAndBackIn = 2130968598;
			
			public const int HideToBottom = 2130968599;
			
			public const int JumpFromDown = 2130968600;
			
			public const int JumpToDown = 2130968601;
			
			public const int ScaleDown = 2130968602;
			
			public const int ScaleUp = 2130968603;
			
			public const int ShowFromBottom = 2130968604;
			
			public const int SlideIn = 2130968605;
			
			public const int SlideOut = 2130968606;
			
			public const int fade_pulse = 2130968607;
			
			static Animation() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Animator {
			
			public const int design_appbar_state_list_animator = 2131034112;
			
			static Animator() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animator() {
			}
		}
		
		public partial class Array {
			
			// aapt resource value: 0x7f0e0005
			public const int AgeRanges = 2131623941;
			
			// aapt resource value: 0x7f0e0000
			public const int AnswerColors = 2131623936;
			
			// aapt resource value: 0x7f0e0006
			public const int CompanySectors = 2131623942;
			
			// aapt resource value: 0x7f0e0002
			public const int Countries = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int CountryCodes = 2131623939;
			
			// aapt resource value: 0x7f0e0008
			public const int DocumentTypeCodes = 2131623944;
			
			// aapt resource value: 0x7f0e0007
			public const int DocumentTypes = 2131623943;
			
			// aapt resource value: 0x7f0e0004
			public const int Genders = 2131623940;
			
			// aapt resource value: 0x7f0e0001
			public const int NoteDividerColors = 2131623937;
			
			// aapt resource value: 0x7f0e0009
			public const int answer_indicator_colors = 2131623945;
			
			// aapt resource value: 0x7f0e000a
			public const int campaign_countries = 2131623946;
			
			// aapt resource value: 0x7f0e000b
			public const int campaign_country_codes = 2131623947;
			
			// aapt resource value: 0x7f0e000c
			public const int circle_highlight_colors = 2131623948;
			
			// aapt resource value: 0x7f0e000d
			public const int company_sector_items = 2131623949;
			
			// aapt resource value: 0x7f0e000e
			public const int NoteCreationHeaderColors = 2131623950;
			
			// aapt resource value: 0x7f0e000f
			public const int schedule_colors = 2131623951;
			
			static Array() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public partial class Boolean {
			
			// aapt resource value: 0x7f0d000a
			public const int FakesEnabled = 2131558410;
			
			static Boolean() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f0900d6
			public const int answer_selection_default = 2131296470;
			
			// aapt resource value: 0x7f0900d7
			public const int base3 = 2131296471;
			
			// aapt resource value: 0x7f0900d8
			public const int colorExpirationTimeDefault = 2131296472;
			
			// aapt resource value: 0x7f0900d9
			public const int colorExpirationTimeNearing = 2131296473;
			
			// aapt resource value: 0x7f0900da
			public const int gray_100 = 2131296474;
			
			// aapt resource value: 0x7f0900db
			public const int light_grey = 2131296475;
			
			// aapt resource value: 0x7f0900dc
			public const int medium_grey_90 = 2131296476;
			
			// aapt resource value: 0x7f0900dd
			public const int norvimexDimmedGray = 2131296477;
			
			// aapt resource value: 0x7f0900de
			public const int norvimexWhiteColor = 2131296478;
			
			// aapt resource value: 0x7f0900df
			public const int primaryColor = 2131296479;
			
			// aapt resource value: 0x7f0900e0
			public const int sondage_color = 2131296480;
			
			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f0b00cf
			public const int contact_detail_picture_size = 2131427535;
			
			// aapt resource value: 0x7f0b00d0
			public const int contactDefaultImageSize = 2131427536;
			
			// aapt resource value: 0x7f0b00d1
			public const int contacts_photo_size = 2131427537;
			
			// aapt resource value: 0x7f0b00d2
			public const int general_margin = 2131427538;
			
			// aapt resource value: 0x7f0b00d3
			public const int RowImagePreviewHeight = 2131427539;
			
			// aapt resource value: 0x7f0b00d4
			public const int RowImagePreviewRowMargin = 2131427540;
			
			// aapt resource value: 0x7f0b00d5
			public const int RowImagePreviewWidth = 2131427541;
			
			// aapt resource value: 0x7f0b00d6
			public const int speaker_avatar_size = 2131427542;
			
			static Dimension() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020109
			public const int AppIcon = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int btn_blue = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int cp_croped_default_picture_2x = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int event_banner_placeholder = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int ic_action_event_details = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int ic_event_logo = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int ic_favorite_black_48dp = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int ic_lock = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int ic_lock_outline_black_24dp = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int ic_notification = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int norvimex_logo = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int pause_icon = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int pill_horizontal_red_left = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int pill_horizontal_white_left = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int profile_photo_generic_medium = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int user_silhouette_dark = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int vikyopspromo = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int voice_play_blue = 2130837786;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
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
			
			public const int action_event_map = 2131493476;
			
			public const int action_event_plans = 2131493477;
			
			public const int action_picto_event_media = 2131493478;
			
			public const int action_remove_contact = 2131493479;
			
			public const int action_save_contact = 2131493480;
			
			public const int ad_container_view = 2131493481;
			
			public const int ad_image_background = 2131493482;
			
			public const int ad_image_view = 2131493483;
			
			public const int add_picture_button = 2131493484;
			
			public const int add_recording_button = 2131493485;
			
			public const int add_reminder_button = 2131493486;
			
			public const int AddPictureBu = 2131493487;
			
			public const int AddRecordingBu = 2131493488;
			
			public const int AddReminderBu = 2131493489;
			
			public const int album_container = 2131493490;
			
			public const int album_detail_container_view = 2131493491;
			
			public const int answer_item_text_form_input = 2131493492;
			
			public const int answer_item_text_form_layout = 2131493493;
			
			public const int answer_item_textual_content = 2131493494;
			
			public const int answer_srcs_option_index = 2131493495;
			
			public const int answer_srcs_option_switch = 2131493496;
			
			public const int answer_srcs_option_text = 2131493497;
			
			public const int app_bar_filter_options = 2131493498;
			
			public const int app_bar_search = 2131493499;
			
			public const int app_version = 2131493500;
			
			public const int AttachmentFileLengthLabel = 2131493501;
			
			public const int AttachmentPlaybackProgressbar = 2131493502;
			
			public const int attachments_addition_menu = 2131493503;
			
			public const int author_name_label = 2131493504;
			
			public const int blueprints_fragment_container = 2131493505;
			
			public const int bottomNavigationView = 2131493506;
			
			public const int briritro_link = 2131493507;
			
			public const int btnDelete = 2131493508;
			
			public const int button_retry = 2131493509;
			
			public const int cancel_btn = 2131493510;
			
			public const int cancel_button = 2131493511;
			
			public const int card_view = 2131493512;
			
			public const int CardContentTextSingleLine = 2131493513;
			
			public const int choose_events_labels_container = 2131493514;
			
			public const int colorBand = 2131493515;
			
			public const int colorBandView = 2131493516;
			
			public const int contact_data_container = 2131493517;
			
			public const int contact_detail_business_name = 2131493518;
			
			public const int contact_detail_business_sector = 2131493519;
			
			public const int contact_detail_cellphone = 2131493520;
			
			public const int contact_detail_country = 2131493521;
			
			public const int contact_detail_country_flag = 2131493522;
			
			public const int contact_detail_email = 2131493523;
			
			public const int contact_detail_job_title = 2131493524;
			
			public const int contact_detail_name = 2131493525;
			
			public const int contact_detail_phone = 2131493526;
			
			public const int contact_info_container = 2131493527;
			
			public const int contact_info_link = 2131493528;
			
			public const int contact_letter_header_text = 2131493529;
			
			public const int contact_name_label = 2131493530;
			
			public const int contact_name_label_parent = 2131493531;
			
			public const int contact_name_text = 2131493532;
			
			public const int contact_picture = 2131493533;
			
			public const int contact_profile_background = 2131493534;
			
			public const int contact_rating = 2131493535;
			
			public const int contact_scan_btn = 2131493536;
			
			public const int contact_scan_username_confirmation_img_btn = 2131493537;
			
			public const int contact_scan_username_editText = 2131493538;
			
			public const int contact_scan_username_til = 2131493539;
			
			public const int ContactManifestCard_ContactsAmount = 2131493540;
			
			public const int ContactManifestCard_EventName = 2131493541;
			
			public const int ContactManifestCard_WarningIcon = 2131493542;
			
			public const int contactNumber = 2131493543;
			
			public const int contacts_usage_label = 2131493544;
			
			public const int ContactsFragment_AddContactMenu = 2131493545;
			
			public const int ContactsFragment_AddContactsMenu_FastButton = 2131493546;
			
			public const int ContactsFragment_AddContactsMenu_ManualButton = 2131493547;
			
			public const int ContactsFragment_AddContactsMenu_ScanButton = 2131493548;
			
			public const int ContactsFragment_ContactsList = 2131493549;
			
			public const int ContactsFragment_ErrorActionText = 2131493550;
			
			public const int ContactsFragment_ErrorContainer = 2131493551;
			
			public const int ContactsFragment_ErrorText = 2131493552;
			
			public const int ContactsFragment_LoaderContainer = 2131493553;
			
			public const int ContactViewContactCreationDateLabel = 2131493554;
			
			public const int ContactViewContactImageView = 2131493555;
			
			public const int ContactViewContactNameTextView = 2131493556;
			
			public const int ContactViewContactRatingBar = 2131493557;
			
			public const int ContactViewCountryFlagImageView = 2131493558;
			
			public const int ContactViewNoteTextContextText = 2131493559;
			
			public const int ContactViewRootContainer = 2131493560;
			
			public const int container_error = 2131493561;
			
			public const int container_loader = 2131493562;
			
			public const int container_view = 2131493563;
			
			public const int content_view = 2131493564;
			
			public const int cover_image_view = 2131493565;
			
			public const int data_container = 2131493566;
			
			public const int dateMarkerText = 2131493567;
			
			public const int DeleteImageAction = 2131493568;
			
			public const int DeleteNoteAction = 2131493569;
			
			public const int description_image = 2131493570;
			
			public const int detail_image_view = 2131493571;
			
			public const int detail_recycler = 2131493572;
			
			public const int display_container = 2131493573;
			
			public const int error_action = 2131493574;
			
			public const int error_action_button = 2131493575;
			
			public const int error_action_label = 2131493576;
			
			public const int error_action_link = 2131493577;
			
			public const int error_action_text = 2131493578;
			
			public const int error_container = 2131493579;
			
			public const int error_image_view = 2131493580;
			
			public const int error_label = 2131493581;
			
			public const int error_message_label = 2131493582;
			
			public const int error_modal_container = 2131493583;
			
			public const int error_text = 2131493584;
			
			public const int error_text_view = 2131493585;
			
			public const int error_view_action = 2131493586;
			
			public const int error_view_text = 2131493587;
			
			public const int errorActionText = 2131493588;
			
			public const int errorContainerView = 2131493589;
			
			public const int errorText = 2131493590;
			
			public const int event_contents_toolbar = 2131493591;
			
			public const int event_cover_pic = 2131493592;
			
			public const int event_dates = 2131493593;
			
			public const int event_description = 2131493594;
			
			public const int event_list_error_view = 2131493595;
			
			public const int event_location = 2131493596;
			
			public const int event_name_label = 2131493597;
			
			public const int event_title = 2131493598;
			
			public const int eventAddContactToEventButton = 2131493599;
			
			public const int eventCoverImageView = 2131493600;
			
			public const int eventDescription = 2131493601;
			
			public const int eventDetailAddress = 2131493602;
			
			public const int eventDetailDates = 2131493603;
			
			public const int eventDetailHostLink = 2131493604;
			
			public const int eventDetailLocation = 2131493605;
			
			public const int eventDetailsContainerView = 2131493606;
			
			public const int eventDetailsList = 2131493607;
			
			public const int eventDetailSponsorAreaContainerView = 2131493608;
			
			public const int eventDetailSponsorBottomBannerImageView = 2131493609;
			
			public const int eventDetailTitle = 2131493610;
			
			public const int eventDetailWebsiteLink = 2131493611;
			
			public const int eventGalleryButton = 2131493612;
			
			public const int eventInfoActionMenu = 2131493613;
			
			public const int eventNewsButton = 2131493614;
			
			public const int events_list = 2131493615;
			
			public const int eventScheduleButton = 2131493616;
			
			public const int EventTitleLabel = 2131493617;
			
			public const int eventVideosButton = 2131493618;
			
			public const int eventViewNotificationsButton = 2131493619;
			
			public const int exhibitorEmailAddress = 2131493620;
			
			public const int exhibitorInterestIconView = 2131493621;
			
			public const int exhibitorListHighlightBar = 2131493622;
			
			public const int exhibitorLocation = 2131493623;
			
			public const int exhibitorName = 2131493624;
			
			public const int exhibitorOverviewContainer = 2131493625;
			
			public const int exhibitorProductBrandName = 2131493626;
			
			public const int exhibitorProductCategory = 2131493627;
			
			public const int exhibitorProductField = 2131493628;
			
			public const int exhibitorProducts = 2131493629;
			
			public const int exhibitorProductTitle = 2131493630;
			
			public const int exhibitors_country_filter = 2131493631;
			
			public const int exhibitors_filter_container = 2131493632;
			
			public const int exhibitors_list_view = 2131493633;
			
			public const int exhibitors_loading_container = 2131493634;
			
			public const int exhibitors_pavilion_filter = 2131493635;
			
			public const int exhibitorsFABButton = 2131493636;
			
			public const int exhibitorWebsite = 2131493637;
			
			public const int fab_new_contact_fast = 2131493638;
			
			public const int fab_new_contact_manual = 2131493639;
			
			public const int fab_new_contact_scan = 2131493640;
			
			public const int filter = 2131493641;
			
			public const int filter_country_icon = 2131493642;
			
			public const int filter_pavilion_icon = 2131493643;
			
			public const int followEventButton = 2131493644;
			
			public const int followEventChangeOverlay = 2131493645;
			
			public const int FragmentContacts_FilterItem = 2131493646;
			
			public const int fragmentContentContainer = 2131493647;
			
			public const int full_screen_image_view = 2131493648;
			
			public const int gallery_error = 2131493649;
			
			public const int gallery_recycler = 2131493650;
			
			public const int gallery_submarine = 2131493651;
			
			public const int gallery_swipe = 2131493652;
			
			public const int header_layout = 2131493653;
			
			public const int headerText = 2131493654;
			
			public const int headline_label = 2131493655;
			
			public const int image_view_error = 2131493656;
			
			public const int ImageAttachmentsContainer = 2131493657;
			
			public const int imgAttachment = 2131493658;
			
			public const int label = 2131493659;
			
			public const int languageFlag = 2131493660;
			
			public const int layoutRoot = 2131493661;
			
			public const int licenses = 2131493662;
			
			public const int list_view_contacts = 2131493663;
			
			public const int loader = 2131493664;
			
			public const int loader_container = 2131493665;
			
			public const int loaderContainerView = 2131493666;
			
			public const int loading_layout = 2131493667;
			
			public const int loadingMessageLabel = 2131493668;
			
			public const int manifest_context = 2131493669;
			
			public const int manifest_warning_icon = 2131493670;
			
			public const int menu_filter_search_view = 2131493671;
			
			public const int menu_open_map_externally = 2131493672;
			
			public const int name_label = 2131493673;
			
			public const int news_list = 2131493674;
			
			public const int no_notes_link = 2131493675;
			
			public const int note_content = 2131493676;
			
			public const int note_date_label = 2131493677;
			
			public const int note_divider = 2131493678;
			
			public const int note_title_label = 2131493679;
			
			public const int NoteAttachBu = 2131493680;
			
			public const int NoteHeaderLabel = 2131493681;
			
			public const int notes_container = 2131493682;
			
			public const int NoteTextContainer = 2131493683;
			
			public const int NoteTextContent = 2131493684;
			
			public const int notification_content_label = 2131493685;
			
			public const int notification_date_label = 2131493686;
			
			public const int notification_link_label = 2131493687;
			
			public const int notification_title_label = 2131493688;
			
			public const int notifications_list = 2131493689;
			
			public const int notifications_refresh_layout = 2131493690;
			
			public const int ok_button = 2131493691;
			
			public const int physicalAddress = 2131493692;
			
			public const int picture_note_icon = 2131493693;
			
			public const int pill_text_view = 2131493694;
			
			public const int play_icon_view = 2131493695;
			
			public const int PlayButton = 2131493696;
			
			public const int progress_modal_container = 2131493697;
			
			public const int prompt_label = 2131493698;
			
			public const int public_events_fragment_root = 2131493699;
			
			public const int public_filter_card = 2131493700;
			
			public const int public_list = 2131493701;
			
			public const int public_list_refresh_layout = 2131493702;
			
			public const int publication_date_label = 2131493703;
			
			public const int pushToken = 2131493704;
			
			public const int qf_admin_root = 2131493705;
			
			public const int qf_admin_toggle_progress = 2131493706;
			
			public const int qf_admin_toggle_status = 2131493707;
			
			public const int qf_answer_error_label = 2131493708;
			
			public const int qf_answer_submitting_progress = 2131493709;
			
			public const int qf_answers_root = 2131493710;
			
			public const int qf_bar_chart = 2131493711;
			
			public const int qf_button_next = 2131493712;
			
			public const int qf_button_submit = 2131493713;
			
			public const int qf_error_root = 2131493714;
			
			public const int qf_error_root_main = 2131493715;
			
			public const int qf_error_root_retry = 2131493716;
			
			public const int qf_expiration_time_display = 2131493717;
			
			public const int qf_expiration_time_root = 2131493718;
			
			public const int qf_loader_root = 2131493719;
			
			public const int qf_root = 2131493720;
			
			public const int qf_title_1 = 2131493721;
			
			public const int qf_title_2 = 2131493722;
			
			public const int qf_title_3 = 2131493723;
			
			public const int qmenu_refresh = 2131493724;
			
			public const int qrImageView = 2131493725;
			
			public const int recording_barner_current_duration = 2131493726;
			
			public const int recording_barner_max_duration = 2131493727;
			
			public const int recording_progressbar = 2131493728;
			
			public const int recording_status_message = 2131493729;
			
			public const int reminder_note_icon = 2131493730;
			
			public const int RemoveNoteReminder = 2131493731;
			
			public const int resetTutorialButton = 2131493732;
			
			public const int RootLayout = 2131493733;
			
			public const int rootViewContainer = 2131493734;
			
			public const int search = 2131493735;
			
			public const int search_public_events = 2131493736;
			
			public const int speakerName = 2131493737;
			
			public const int speakerPhoto = 2131493738;
			
			public const int speakerPhotoView = 2131493739;
			
			public const int state_container = 2131493740;
			
			public const int state_primary_action = 2131493741;
			
			public const int state_text = 2131493742;
			
			public const int stateName = 2131493743;
			
			public const int submarine_lottie_animation_container = 2131493744;
			
			public const int subscriptionToggleButton = 2131493745;
			
			public const int summary_label = 2131493746;
			
			public const int talkContainer = 2131493747;
			
			public const int talkContainerView = 2131493748;
			
			public const int talkDates = 2131493749;
			
			public const int talkDatesText = 2131493750;
			
			public const int talkDescription = 2131493751;
			
			public const int talkDescriptionText = 2131493752;
			
			public const int talkLocation = 2131493753;
			
			public const int talkLocationText = 2131493754;
			
			public const int talkSpeakerText = 2131493755;
			
			public const int talkTitle = 2131493756;
			
			public const int talkTitleText = 2131493757;
			
			public const int text_note_icon = 2131493758;
			
			public const int topic_label = 2131493759;
			
			public const int tutorialButton = 2131493760;
			
			public const int UnlockContactsItemContainer = 2131493761;
			
			public const int UpdateNoteAction = 2131493762;
			
			public const int UsageRatingLabel = 2131493763;
			
			public const int UsageWarningContainer = 2131493764;
			
			public const int viewAttachmentBackground = 2131493765;
			
			public const int voice_note_icon = 2131493766;
			
			public const int write_note_button = 2131493767;
			
			public const int WriteNewInNoteBtn = 2131493768;
			
			public const int UsernameText = 2131493769;
			
			public const int GenderButton = 2131493770;
			
			public const int RegistrationButton = 2131493771;
			
			public const int TalkQuestionsList = 2131493772;
			
			public const int ShareProfileMenuItem = 2131493773;
			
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
			
			public const int gallery_grid_span = 2131165202;
			
			public const int gallery_grid_span_gallery = 2131165203;
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout
		{
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout()
			{
			}

			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_bar_view_list_nav_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_menu_item_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_menu_layout = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_mode_bar = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_action_mode_close_item_material = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_activity_chooser_view_list_item = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_alert_dialog_button_bar_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_alert_dialog_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_alert_dialog_title_material = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_dialog_title_material = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_expanded_menu_layout = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_checkbox = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_icon = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_layout = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_list_menu_item_radio = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_popup_menu_header_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_popup_menu_item_layout = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_content_include = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_screen_simple = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_screen_simple_overlay_action_mode = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_screen_toolbar = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_search_dropdown_item_icons_2line = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int abc_search_view = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int abc_select_dialog_material = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int AlbumDetailGalleryFragment = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int AlbumDetailItem = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int AlbumImageViewActivity = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int AlbumItem = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int AppInfoFragment = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int AttachmentAdditionFABMenu = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int BottomSheetItem = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int ContactAdditionFABMenu = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int ContactCountryFlagIcon = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int ContactDetailHeader = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int ContactDetailsFragment = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int ContactDetailWithNotes = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int ContactIdSourceFragment = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int ContactItem = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int ContactManifestRow = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int ContactManifestsHeader = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int ContactNoteImageItem = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int ContactNoteItem = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int ContactNoteTextItem = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int ContactNoteVoiceItem = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int ContactProfilePicHeader = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int ContactsInfoHeader = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int ContactsList = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int ContactsListFragment = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int ContactsManifestOverviewFragment = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int ContactsManifestsList = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int design_bottom_navigation_item = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int design_bottom_sheet_dialog = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int design_layout_snackbar = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int design_layout_snackbar_include = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int design_layout_tab_icon = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int design_layout_tab_text = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int design_menu_item_action_area = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int design_navigation_item = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int design_navigation_item_header = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int design_navigation_item_separator = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int design_navigation_item_subheader = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int design_navigation_menu = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int design_navigation_menu_item = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int design_text_input_password_icon = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int DrawerHeader = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int ErrorMessageView = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int EventActionsSheet = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int EventContentsActvity = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int EventDetailBottom = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int EventDetailHeaderView = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int EventDetails = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int EventImageComponent = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int EventItemView = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int EventMedia = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int EventNewsItemDisplayActivity = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int EventNotificationItemView = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int EventNotificationsFragment = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int EventScheduleContainer = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int EventScheduleDetail = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int EventSchedulePills = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int EventSelectionRow = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int EventsFilterDialogFragment = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int EventsMainTabsView = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int ExhibitorAdvertisingItem = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int ExhibitorDetailsActivity = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int ExhibitorOverviewItem = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int ExhibitorProductItem = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int ExhibitorsActivity = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int ExhibitorsListFragment = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int GenericFragmentContainer = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int GenericListFragment = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int handy = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int HeaderTitleTalks = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int Home = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int ItemHeader = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int LoaderComponentView = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int LoaderRocket = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int LockedContactItem = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int Login = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int ManualContactIdInputDialog = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int mdtp_date_picker_dialog = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int mdtp_date_picker_header_view = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int mdtp_date_picker_selected_date = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int mdtp_date_picker_view_animator = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int mdtp_done_button = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int mdtp_time_header_label = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int mdtp_time_picker_dialog = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int mdtp_time_title_view = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int mdtp_year_label_text_view = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int NavigationBottomMenu = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int NavigationTabFixed = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int NavigationView = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int NavigationViewPager = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int NewContact = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int NewsItemView = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int NoAttachmentsRow = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int NoItemsRowView = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int NoteDetailsFragment = 2130903160;
			
			// aapt resource value: 0x7f030079
			public const int NoteImageAttachmentPreview = 2130903161;
			
			// aapt resource value: 0x7f03007a
			public const int NoteOverviewRow = 2130903162;
			
			// aapt resource value: 0x7f03007b
			public const int notification_action = 2130903163;
			
			// aapt resource value: 0x7f03007c
			public const int notification_action_tombstone = 2130903164;
			
			// aapt resource value: 0x7f03007d
			public const int notification_media_action = 2130903165;
			
			// aapt resource value: 0x7f03007e
			public const int notification_media_cancel_action = 2130903166;
			
			// aapt resource value: 0x7f03007f
			public const int notification_template_big_media = 2130903167;
			
			// aapt resource value: 0x7f030080
			public const int notification_template_big_media_custom = 2130903168;
			
			// aapt resource value: 0x7f030081
			public const int notification_template_big_media_narrow = 2130903169;
			
			// aapt resource value: 0x7f030082
			public const int notification_template_big_media_narrow_custom = 2130903170;
			
			// aapt resource value: 0x7f030083
			public const int notification_template_custom_big = 2130903171;
			
			// aapt resource value: 0x7f030084
			public const int notification_template_icon_group = 2130903172;
			
			// aapt resource value: 0x7f030085
			public const int notification_template_lines_media = 2130903173;
			
			// aapt resource value: 0x7f030086
			public const int notification_template_media = 2130903174;
			
			// aapt resource value: 0x7f030087
			public const int notification_template_media_custom = 2130903175;
			
			// aapt resource value: 0x7f030088
			public const int notification_template_part_chronometer = 2130903176;
			
			// aapt resource value: 0x7f030089
			public const int notification_template_part_time = 2130903177;
			
			// aapt resource value: 0x7f03008a
			public const int PasswordRecovery = 2130903178;
			
			// aapt resource value: 0x7f03008b
			public const int PictureAttachmentDisplayRow = 2130903179;
			
			// aapt resource value: 0x7f03008c
			public const int PictureViewActivity = 2130903180;
			
			// aapt resource value: 0x7f03008d
			public const int PillsItem = 2130903181;
			
			// aapt resource value: 0x7f03008e
			public const int PillsOptionsMedia = 2130903182;
			
			// aapt resource value: 0x7f03008f
			public const int ProfileForm = 2130903183;
			
			// aapt resource value: 0x7f030090
			public const int ProfileFormFields = 2130903184;
			
			// aapt resource value: 0x7f030091
			public const int ProfileShareFragment = 2130903185;
			
			// aapt resource value: 0x7f030092
			public const int ProfileView = 2130903186;
			
			// aapt resource value: 0x7f030093
			public const int PublicEvents = 2130903187;
			
			// aapt resource value: 0x7f030094
			public const int QuestionFragment = 2130903188;
			
			// aapt resource value: 0x7f030095
			public const int QuestionItemView = 2130903189;
			
			// aapt resource value: 0x7f030096
			public const int QuestionSelectionAnswer = 2130903190;
			
			// aapt resource value: 0x7f030097
			public const int QuestionTextualAnswer = 2130903191;
			
			// aapt resource value: 0x7f030098
			public const int QuestionWithoutAnswersMessage = 2130903192;
			
			// aapt resource value: 0x7f030099
			public const int RegistrationForm = 2130903193;
			
			// aapt resource value: 0x7f03009a
			public const int select_dialog_item_material = 2130903194;
			
			// aapt resource value: 0x7f03009b
			public const int select_dialog_multichoice_material = 2130903195;
			
			// aapt resource value: 0x7f03009c
			public const int select_dialog_singlechoice_material = 2130903196;
			
			// aapt resource value: 0x7f03009d
			public const int showcase_button = 2130903197;
			
			// aapt resource value: 0x7f03009e
			public const int SponsorAreaView = 2130903198;
			
			// aapt resource value: 0x7f03009f
			public const int SubmarineAnimate = 2130903199;
			
			// aapt resource value: 0x7f0300a0
			public const int support_simple_spinner_dropdown_item = 2130903200;
			
			// aapt resource value: 0x7f0300a1
			public const int TalkDetails = 2130903201;
			
			// aapt resource value: 0x7f0300a2
			public const int TalkDetailsHeaderView = 2130903202;
			
			// aapt resource value: 0x7f0300a3
			public const int TalkItemView = 2130903203;
			
			// aapt resource value: 0x7f0300a4
			public const int TempEventDetailScrollabe = 2130903204;
			
			// aapt resource value: 0x7f0300a5
			public const int TempNoteContactItem = 2130903205;
			
			// aapt resource value: 0x7f0300a6
			public const int TextualAnswerRow = 2130903206;
			
			// aapt resource value: 0x7f0300a7
			public const int ThirdPartyLicensesFragment = 2130903207;
			
			// aapt resource value: 0x7f0300a8
			public const int ToolbarTab = 2130903208;
			
			// aapt resource value: 0x7f0300a9
			public const int TutorialActivity = 2130903209;
			
			// aapt resource value: 0x7f0300aa
			public const int TutorialContacts = 2130903210;
			
			// aapt resource value: 0x7f0300ab
			public const int TutorialContactsReport = 2130903211;
			
			// aapt resource value: 0x7f0300ac
			public const int TutorialEventLists = 2130903212;
			
			// aapt resource value: 0x7f0300ad
			public const int TutorialFinish = 2130903213;
			
			// aapt resource value: 0x7f0300ae
			public const int TutorialFunctionalities = 2130903214;
			
			// aapt resource value: 0x7f0300af
			public const int TutorialWelcomeScreen = 2130903215;
			
			// aapt resource value: 0x7f0300b0
			public const int UserEvents = 2130903216;
			
			// aapt resource value: 0x7f0300b1
			public const int NorviMexLogoComponent = 2130903217;
			
			// aapt resource value: 0x7f0300b2
			public const int VoiceAttachmentDisplayRow = 2130903218;
			
			// aapt resource value: 0x7f0300b3
			public const int VoiceRecorderFragment = 2130903219;
			
			// aapt resource value: 0x7f0300b4
			public const int zxingscanneractivitylayout = 2130903220;
			
			// aapt resource value: 0x7f0300b5
			public const int zxingscannerfragmentlayout = 2130903221;
			
			// aapt resource value: 0x7f0300b6
			public const int answer_item_option_none = 2130903222;
			
			// aapt resource value: 0x7f0300b7
			public const int answer_item_option_selection = 2130903223;
			
			// aapt resource value: 0x7f0300b8
			public const int answer_item_simple_text = 2130903224;
			
			// aapt resource value: 0x7f0300b9
			public const int answer_item_textual_form = 2130903225;
			
			// aapt resource value: 0x7f0300ba
			public const int AppInfo = 2130903226;
			
			// aapt resource value: 0x7f0300bb
			public const int blueprint_detail_recycler = 2130903227;
			
			// aapt resource value: 0x7f0300bc
			public const int blueprint_recycler_card = 2130903228;
			
			// aapt resource value: 0x7f0300bd
			public const int CardViewCenteredSingleLine = 2130903229;
			
			// aapt resource value: 0x7f0300be
			public const int ContactManifestCardView = 2130903230;
			
			// aapt resource value: 0x7f0300bf
			public const int Content_Host = 2130903231;
			
			// aapt resource value: 0x7f0300c0
			public const int date_marker_surveys_list = 2130903232;
			
			// aapt resource value: 0x7f0300c1
			public const int dialogfragment_contact_id_source = 2130903233;
			
			// aapt resource value: 0x7f0300c2
			public const int empty_schedule_row = 2130903234;
			
			// aapt resource value: 0x7f0300c3
			public const int event_detail = 2130903235;
			
			// aapt resource value: 0x7f0300c4
			public const int event_detail_bottom = 2130903236;
			
			// aapt resource value: 0x7f0300c5
			public const int event_detail_medium = 2130903237;
			
			// aapt resource value: 0x7f0300c6
			public const int event_gallery_image_view = 2130903238;
			
			// aapt resource value: 0x7f0300c7
			public const int event_list_event_item = 2130903239;
			
			// aapt resource value: 0x7f0300c8
			public const int event_list_month_header_item = 2130903240;
			
			// aapt resource value: 0x7f0300c9
			public const int events_picker_entry = 2130903241;
			
			// aapt resource value: 0x7f0300ca
			public const int events_picker_prompt = 2130903242;
			
			// aapt resource value: 0x7f0300cb
			public const int exhibitor_list = 2130903243;
			
			// aapt resource value: 0x7f0300cc
			public const int exhibitors_list_section = 2130903244;
			
			// aapt resource value: 0x7f0300cd
			public const int fragment_contact_detail = 2130903245;
			
			// aapt resource value: 0x7f0300ce
			public const int fragment_contacts_list = 2130903246;
			
			// aapt resource value: 0x7f0300cf
			public const int fragment_gallery = 2130903247;
			
			// aapt resource value: 0x7f0300d0
			public const int fragment_gallery2 = 2130903248;
			
			// aapt resource value: 0x7f0300d1
			public const int fragment_public_events = 2130903249;
			
			// aapt resource value: 0x7f0300d2
			public const int fragment_question = 2130903250;
			
			// aapt resource value: 0x7f0300d3
			public const int fragment_schedule_detail = 2130903251;
			
			// aapt resource value: 0x7f0300d4
			public const int fragment_universal = 2130903252;
			
			// aapt resource value: 0x7f0300d5
			public const int FragmentContacts = 2130903253;
			
			// aapt resource value: 0x7f0300d6
			public const int ImageAttachmentsRow = 2130903254;
			
			// aapt resource value: 0x7f0300d7
			public const int item_eventvideo = 2130903255;
			
			// aapt resource value: 0x7f0300d8
			public const int item_exhibitor_advert = 2130903256;
			
			// aapt resource value: 0x7f0300d9
			public const int item_exhibitor_overview = 2130903257;
			
			// aapt resource value: 0x7f0300da
			public const int item_exhibitor_product = 2130903258;
			
			// aapt resource value: 0x7f0300db
			public const int item_news = 2130903259;
			
			// aapt resource value: 0x7f0300dc
			public const int news_item = 2130903260;
			
			// aapt resource value: 0x7f0300dd
			public const int news_list = 2130903261;
			
			// aapt resource value: 0x7f0300de
			public const int norvimex_header_layout = 2130903262;
			
			// aapt resource value: 0x7f0300df
			public const int NoteDetailsLayout = 2130903263;
			
			// aapt resource value: 0x7f0300e0
			public const int notifications_fragment = 2130903264;
			
			// aapt resource value: 0x7f0300e1
			public const int notifications_layout = 2130903265;
			
			// aapt resource value: 0x7f0300e2
			public const int pill_btn = 2130903266;
			
			// aapt resource value: 0x7f0300e3
			public const int record_note = 2130903267;
			
			// aapt resource value: 0x7f0300e4
			public const int RowContactItem = 2130903268;
			
			// aapt resource value: 0x7f0300e5
			public const int RowContactsEventsListItem = 2130903269;
			
			// aapt resource value: 0x7f0300e6
			public const int RowContactsListManifestDetails = 2130903270;
			
			// aapt resource value: 0x7f0300e7
			public const int RowGalleryAlbum = 2130903271;
			
			// aapt resource value: 0x7f0300e8
			public const int RowGalleryDetail = 2130903272;
			
			// aapt resource value: 0x7f0300e9
			public const int RowPillsSchedule = 2130903273;
			
			// aapt resource value: 0x7f0300ea
			public const int schedule_list_item = 2130903274;
			
			// aapt resource value: 0x7f0300eb
			public const int surveyTableTitle = 2130903275;
			
			// aapt resource value: 0x7f0300ec
			public const int talk_list_row = 2130903276;
			
			// aapt resource value: 0x7f0300ed
			public const int ThirdPartyLicenses = 2130903277;
			
			// aapt resource value: 0x7f0300ee
			public const int view_note_overview = 2130903278;
			
			// aapt resource value: 0x7f0300ef
			public const int VoiceAttachmentsRow = 2130903279;
			
			// aapt resource value: 0x7f0300f0
			public const int fragment_events_list = 2130903280;
			
			// aapt resource value: 0x7f0300f1
			public const int fragment_exhibitor_detail = 2130903281;
		}
		
		public partial class Menu
		{
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Menu()
			{
			}

			
			// aapt resource value: 0x7f0e0000
			public const int ConfirmationMenu = 2131755008;
			
			// aapt resource value: 0x7f0e0001
			public const int ContactDetailMenu = 2131755009;
			
			// aapt resource value: 0x7f0e0002
			public const int ContactsListMenu = 2131755010;
			
			// aapt resource value: 0x7f0e0003
			public const int ContactsMenu = 2131755011;
			
			// aapt resource value: 0x7f0e0004
			public const int ExhibitorsListMenu = 2131755012;
			
			// aapt resource value: 0x7f0e0005
			public const int HomeNavigationMenu = 2131755013;
			
			// aapt resource value: 0x7f0e0006
			public const int ImageDeletionMenu = 2131755014;
			
			// aapt resource value: 0x7f0e0007
			public const int MapMenu = 2131755015;
			
			// aapt resource value: 0x7f0e0008
			public const int NavigationBottomOptions = 2131755016;
			
			// aapt resource value: 0x7f0e0009
			public const int NoteDetailsMenu = 2131755017;
			
			// aapt resource value: 0x7f0e000a
			public const int ProfileMenu = 2131755018;
			
			// aapt resource value: 0x7f0e000b
			public const int PublicEventsMenu = 2131755019;
			
			// aapt resource value: 0x7f0e000c
			public const int QuestionMenu = 2131755020;
			
			// aapt resource value: 0x7f10000d
			public const int CallDetailsMenu = 2131755021;
			
			// aapt resource value: 0x7f10000e
			public const int contact_detail_actions = 2131755022;
			
			// aapt resource value: 0x7f10000f
			public const int exhibitor_search_menu = 2131755023;
			
			// aapt resource value: 0x7f100010
			public const int FragmentContacts = 2131755024;
			
			// aapt resource value: 0x7f100011
			public const int menu_contact_list = 2131755025;
			
			// aapt resource value: 0x7f100012
			public const int menu_google_map = 2131755026;
			
			// aapt resource value: 0x7f100013
			public const int public_events_menu = 2131755027;
			
			// aapt resource value: 0x7f100014
			public const int question_fragment_menu = 2131755028;
		}
		
		public partial class Plurals
		{
			
			static Plurals()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Plurals()
			{
			}

			
			// aapt resource value: 0x7f0d0000
			public const int HoursAgo = 2131689472;
			
			// aapt resource value: 0x7f0d0001
			public const int MinutesAgo = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int postProfile_postPublishedHoursAgo = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int postProfile_postPublishedMinutesAgo = 2131689475;
		}
		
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

			public const int action_accept = 2131231201;

			public const int action_apply = 2131231202;

			public const int action_cancel = 2131231203;

			public const int action_discard = 2131231204;

			public const int action_help = 2131231205;

			public const int action_refresh = 2131231206;

			public const int action_retry = 2131231207;

			public const int action_show_less_details = 2131231208;

			public const int action_show_more_details = 2131231209;

			public const int alert_dialog_ok = 2131231210;

			public const int app_info_briritro_link = 2131231211;

			public const int app_info_licenses = 2131231212;

			public const int app_info_push_token = 2131231213;

			public const int app_info_reset_tutorials = 2131231214;

			public const int app_info_tutorial = 2131231215;

			public const int app_name = 2131231216;

			public const int blueprints_title = 2131231217;

			public const int BriritroUri = 2131231218;

			public const int btn_got_it = 2131231219;

			public const int btn_ok = 2131231220;

			public const int CallDetailsFragment_AudioDeletionConfirmation = 2131231221;

			public const int CallDetailsFragment_AudioDeletionMessage = 2131231222;

			public const int CallDetailsFragment_AudioDeletionNegation = 2131231223;

			public const int CallDetailsFragment_OkButton = 2131231224;

			public const int CallDetailsFragment_PictureDeletionMessage = 2131231225;

			public const int CameraPermissionRejected = 2131231226;

			public const int cancel = 2131231227;

			public const int change_event_button = 2131231228;

			public const int chart_label_response_count = 2131231229;

			public const int confirm = 2131231230;

			public const int contact_detail_no_notes = 2131231231;

			public const int contact_filter_search_query_hint = 2131231232;

			public const int contact_scan_button = 2131231233;

			public const int ContactAllowanceExceeded_DialogMessage = 2131231234;

			public const int ContactAllowanceExceeded_DialogPositiveButton = 2131231235;

			public const int ContactManifestListView_NoManifestsText = 2131231236;

			public const int ContactsFragment_EventActionOnInvalidDesc = 2131231237;

			public const int ContactsFragment_EventActionOnInvalidMessage = 2131231238;

			public const int ContactsFragment_LoadZeroContactsAction = 2131231239;

			public const int ContactsFragment_LoadZeroContactsError = 2131231240;

			public const int ContactsFragment_LoginRequiredAction = 2131231241;

			public const int ContactsFragment_LoginRequiredError = 2131231242;

			public const int ContactsFragment_NetworkError = 2131231243;

			public const int ContactsFragment_NetworkErrorAction = 2131231244;

			public const int ContactsFragment_NewDefaultContactNameFormat = 2131231245;

			public const int ContactsFragment_NoContactsMatchFilter = 2131231246;

			public const int ContactsFragment_NoContactsMatchFilterAction = 2131231247;

			public const int DataSyncRequested = 2131231248;

			public const int default_application_not_found = 2131231249;

			public const int DeleteNoteMessage = 2131231250;

			public const int DialogContinue = 2131231251;

			public const int directory_details_fab_tutorial_description = 2131231252;

			public const int directory_details_fab_tutorial_title = 2131231253;

			public const int error = 2131231254;

			public const int error_dialog_failed_question_save = 2131231255;

			public const int error_dialog_title = 2131231256;

			public const int error_generic_action = 2131231257;

			public const int error_generic_api_service = 2131231258;

			public const int error_message_no_internet_connection = 2131231259;

			public const int error_modal_guest_user_action = 2131231260;

			public const int error_modal_guest_user_message = 2131231261;

			public const int error_modal_no_events_message = 2131231262;

			public const int error_modal_server_connection_error_message = 2131231263;

			public const int ErrorRetryAction = 2131231264;

			public const int event_contacts_manifest_subtitle_format = 2131231265;

			public const int event_detail_loading_message = 2131231266;

			public const int event_detail_relevance_sondage = 2131231267;

			public const int event_details_activity_title = 2131231268;

			public const int event_details_follow_label = 2131231269;

			public const int event_details_follow_tutorial_description = 2131231270;

			public const int event_details_follow_tutorial_title = 2131231271;

			public const int event_details_must_be_subscribed_for_action = 2131231272;

			public const int event_details_must_be_subscribed_for_contacts = 2131231273;

			public const int event_details_successful_subscription_toast_message = 2131231274;

			public const int event_details_successful_unsubscription_toast_message = 2131231275;

			public const int event_details_unfollow_label = 2131231276;

			public const int event_follow_tour_sub = 2131231277;

			public const int event_follow_tour_title = 2131231278;

			public const int event_list_empty_past_events_message = 2131231279;

			public const int event_list_load_error_action = 2131231280;

			public const int event_list_load_error_message = 2131231281;

			public const int event_list_load_message = 2131231282;

			public const int event_list_load_more_error_message = 2131231283;

			public const int event_list_no_events_action = 2131231284;

			public const int event_list_no_events_message = 2131231285;

			public const int event_package_manifest_unlimited_contacts_manifest_label = 2131231286;

			public const int events_tab_explore = 2131231287;

			public const int events_tab_mine = 2131231288;

			public const int events_tab_special = 2131231289;

			public const int exhibitor_no_favourites = 2131231290;

			public const int exhibitors_filter_country = 2131231291;

			public const int exhibitors_filter_universe = 2131231292;

			public const int exhibitors_no_exhibitors_error = 2131231293;

			public const int exhibitors_no_exhibitors_for_filter = 2131231294;

			public const int external_action_open_in_maps = 2131231295;

			public const int featured_event_list_no_events_action = 2131231296;

			public const int featured_event_list_no_events_message = 2131231297;

			public const int filter_country_title = 2131231298;

			public const int filter_dialog_no_value = 2131231299;

			public const int filter_no_value = 2131231300;

			public const int filter_pavilion_no_value = 2131231301;

			public const int finish = 2131231302;

			public const int fragment_event_details_error_action = 2131231303;

			public const int fragment_event_details_error_message = 2131231304;

			public const int fragment_event_details_subscription_error_message = 2131231305;

			public const int fragment_events_unknown_error_message = 2131231306;

			public const int generic_action_retry = 2131231307;

			public const int GenericErrorMessage = 2131231308;

			public const int label_note_name = 2131231309;

			public const int LoadingEventsList = 2131231310;

			public const int login_required_alert = 2131231311;

			public const int LoginPromptActionButtonLabel = 2131231312;

			public const int manifest_contacts_have_expired = 2131231313;

			public const int menu_delete = 2131231314;

			public const int menu_filter = 2131231315;

			public const int menu_save = 2131231316;

			public const int menu_search = 2131231317;

			public const int message_confirmation = 2131231318;

			public const int message_contact_removal_confirmation = 2131231319;

			public const int message_contact_removal_failure = 2131231320;

			public const int message_contact_removal_success = 2131231321;

			public const int message_contact_saved = 2131231322;

			public const int message_dirty_contact = 2131231323;

			public const int message_help_public_events = 2131231324;

			public const int message_mandatory_field = 2131231325;

			public const int message_no_new_public_events = 2131231326;

			public const int message_no_past_public_events = 2131231327;

			public const int Message_Type_Warning = 2131231328;

			public const int messages_too_many_values_selected = 2131231329;

			public const int messages_value_not_assigned = 2131231330;

			public const int MicrophonePermissionRejected = 2131231331;

			public const int MyEventsLoginPromptMessage = 2131231332;

			public const int MyEventsNoneAvailableMessage = 2131231333;

			public const int nav_contacts = 2131231334;

			public const int nav_exhibitors = 2131231335;

			public const int nav_media = 2131231336;

			public const int nav_schedule = 2131231337;

			public const int NewsTitle = 2131231338;

			public const int next_btn_text_no_question = 2131231339;

			public const int no_gallery_available = 2131231340;

			public const int no_more_to_load = 2131231341;

			public const int no_schedule_available = 2131231342;

			public const int no_such_gallery_data = 2131231343;

			public const int no_text = 2131231344;

			public const int NoImageCapturingAppDetected = 2131231345;

			public const int NorviMex_DefaultNotificationTitle = 2131231346;

			public const int note_no_pictures = 2131231347;

			public const int note_no_recordings = 2131231348;

			public const int note_no_reminder = 2131231349;

			public const int NoteDetailsFragment_ActionDialogCancelButtonCaption = 2131231350;

			public const int NoteDetailsFragment_ActionDialogNotUpdateButtonCaption = 2131231351;

			public const int NoteDetailsFragment_ActionDialogUpdateButtonCaption = 2131231352;

			public const int NoteDetailsFragment_AttachmentAdditionFailureFeedback = 2131231353;

			public const int NoteDetailsFragment_AttachmentAdditionSuccessFeedback = 2131231354;

			public const int NoteDetailsFragment_DefaultNoteTitle = 2131231355;

			public const int NoteDetailsFragment_DeletionFailureMessage = 2131231356;

			public const int NoteDetailsFragment_DeletionSuccessMessage = 2131231357;

			public const int NoteDetailsFragment_LoadFailureMessage = 2131231358;

			public const int NoteDetailsFragment_NoteDirtyMessage = 2131231359;

			public const int NoteDetailsFragment_NoteUpdatedFeedback = 2131231360;

			public const int NoteDetailsFragment_PastDateMessage = 2131231361;

			public const int NoteReminder_RemovalMessage = 2131231362;

			public const int notification_inactive_link = 2131231363;

			public const int notifications_generic_error = 2131231364;

			public const int notifications_no_notifications_error = 2131231365;

			public const int notifications_user_needs_to_login_action = 2131231366;

			public const int notifications_user_needs_to_login_error = 2131231367;

			public const int ok_action = 2131231368;

			public const int profile_share_qr_text = 2131231369;

			public const int PushKey = 2131231370;

			public const int question_answer_success = 2131231371;

			public const int question_chart_textual_reponses_title = 2131231372;

			public const int question_form_answer_missing = 2131231373;

			public const int question_form_choice_selection_missing = 2131231374;

			public const int question_load_error = 2131231375;

			public const int question_next = 2131231376;

			public const int question_no_answers = 2131231377;

			public const int question_submit_answer_action = 2131231378;

			public const int question_submit_multiple_action = 2131231379;

			public const int question_toggle_status_action_start = 2131231380;

			public const int question_type_multiple = 2131231381;

			public const int question_type_single = 2131231382;

			public const int question_type_textual = 2131231383;

			public const int recording_embedded_mic_required = 2131231384;

			public const int recording_failure_message = 2131231385;

			public const int regular_swipe_terms = 2131231386;

			public const int ReleaseMode = 2131231387;

			public const int schedule_no_talks = 2131231388;

			public const int screen_map = 2131231389;

			public const int stand_details_text = 2131231390;

			public const int Tel = 2131231391;

			public const int title_activity_share_profile = 2131231392;

			public const int title_fragment_question = 2131231393;

			public const int title_fragment_question_of = 2131231394;

			public const int title_popup_country = 2131231395;

			public const int unknown = 2131231396;

			public const int unlock_contacts_button = 2131231397;

			public const int username_empty = 2131231398;

			public const int view_gallery_title = 2131231399;

			public const int ViewEventsActionButtonLabel = 2131231400;

			public const int voicenote_wait = 2131231401;

			public const int yes_text = 2131231402;

			public const int registration_email_used = 2131231403;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f0a0193
			public const int AlertDialogTheme = 2131362195;
			
			// aapt resource value: 0x7f0a0194
			public const int NorviMexTheme = 2131362196;
			
			// aapt resource value: 0x7f0a0195
			public const int TextAppearance_AppCompat_Headline = 2131362197;
			
			// aapt resource value: 0x7f0a0196
			public const int Theme_AppCompat_Light_NoActionBar_FullScreen = 2131362198;
			
			// aapt resource value: 0x7f0a0197
			public const int TutorialTextStyle = 2131362199;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public partial class Styleable
		{
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
			
			public static int[] ActionBar = new int[] {
				2130772057,
				2130772059,
				2130772060,
				2130772061,
				2130772062,
				2130772063,
				2130772064,
				2130772065,
				2130772066,
				2130772067,
				2130772068,
				2130772069,
				2130772070,
				2130772071,
				2130772072,
				2130772073,
				2130772074,
				2130772075,
				2130772076,
				2130772077,
				2130772078,
				2130772079,
				2130772080,
				2130772081,
				2130772082,
				2130772083,
				2130772084,
				2130772085,
				2130772147};
			public static int[] ActionBarLayout = new int[] {
				16842931};
			public static int[] ActionMenuItemView = new int[] {
				16843071};
			public static int[] ActionMode = new int[] {
				2130772057,
				2130772063,
				2130772064,
				2130772068,
				2130772070,
				2130772086};
			public static int[] ActivityChooserView = new int[] {
				2130772087,
				2130772088};
			public static int[] AlertDialog = new int[] {
				16842994,
				2130772089,
				2130772090,
				2130772091,
				2130772092,
				2130772093,
				2130772094};
			public static int[] AppBarLayout = new int[] {
				16842964,
				2130772084,
				2130772294};
			public static int[] AppBarLayoutStates = new int[] {
				2130772295,
				2130772296};
			public static int[] AppBarLayout_Layout = new int[] {
				2130772297,
				2130772298};
			public static int[] AppCompatImageView = new int[] {
				16843033,
				2130772095};
			public static int[] AppCompatSeekBar = new int[] {
				16843074,
				2130772096,
				2130772097,
				2130772098};
			public static int[] AppCompatTextHelper = new int[] {
				16842804,
				16843117,
				16843118,
				16843119,
				16843120,
				16843666,
				16843667};
			public static int[] AppCompatTextView = new int[] {
				16842804,
				2130772099};
			public static int[] AppCompatTheme = new int[] {
				16842839,
				16842926,
				2130772100,
				2130772101,
				2130772102,
				2130772103,
				2130772104,
				2130772105,
				2130772106,
				2130772107,
				2130772108,
				2130772109,
				2130772110,
				2130772111,
				2130772112,
				2130772113,
				2130772114,
				2130772115,
				2130772116,
				2130772117,
				2130772118,
				2130772119,
				2130772120,
				2130772121,
				2130772122,
				2130772123,
				2130772124,
				2130772125,
				2130772126,
				2130772127,
				2130772128,
				2130772129,
				2130772130,
				2130772131,
				2130772132,
				2130772133,
				2130772134,
				2130772135,
				2130772136,
				2130772137,
				2130772138,
				2130772139,
				2130772140,
				2130772141,
				2130772142,
				2130772143,
				2130772144,
				2130772145,
				2130772146,
				2130772147,
				2130772148,
				2130772149,
				2130772150,
				2130772151,
				2130772152,
				2130772153,
				2130772154,
				2130772155,
				2130772156,
				2130772157,
				2130772158,
				2130772159,
				2130772160,
				2130772161,
				2130772162,
				2130772163,
				2130772164,
				2130772165,
				2130772166,
				2130772167,
				2130772168,
				2130772169,
				2130772170,
				2130772171,
				2130772172,
				2130772173,
				2130772174,
				2130772175,
				2130772176,
				2130772177,
				2130772178,
				2130772179,
				2130772180,
				2130772181,
				2130772182,
				2130772183,
				2130772184,
				2130772185,
				2130772186,
				2130772187,
				2130772188,
				2130772189,
				2130772190,
				2130772191,
				2130772192,
				2130772193,
				2130772194,
				2130772195,
				2130772196,
				2130772197,
				2130772198,
				2130772199,
				2130772200,
				2130772201,
				2130772202,
				2130772203,
				2130772204,
				2130772205,
				2130772206,
				2130772207,
				2130772208,
				2130772209,
				2130772210,
				2130772211,
				2130772212};
			public static int[] BottomNavigationView = new int[] {
				2130772084,
				2130772337,
				2130772338,
				2130772339,
				2130772340};
			public static int[] BottomSheetBehavior_Layout = new int[] {
				2130772299,
				2130772300,
				2130772301};
			public static int[] ButtonBarLayout = new int[] {
				2130772213};
			public static int[] CardView = new int[] {
				16843071,
				16843072,
				2130772045,
				2130772046,
				2130772047,
				2130772048,
				2130772049,
				2130772050,
				2130772051,
				2130772052,
				2130772053,
				2130772054,
				2130772055};
			public static int[] CirclePageIndicator = new int[] {
				16842948,
				16842964,
				2130772499,
				2130772501,
				2130772503,
				2130772504,
				2130772505,
				2130772506,
				2130772507};
			public static int[] CollapsingToolbarLayout = new int[] {
				2130772059,
				2130772302,
				2130772303,
				2130772304,
				2130772305,
				2130772306,
				2130772307,
				2130772308,
				2130772309,
				2130772310,
				2130772311,
				2130772312,
				2130772313,
				2130772314,
				2130772315,
				2130772316};
			public static int[] CollapsingToolbarLayout_Layout = new int[] {
				2130772317,
				2130772318};
			public static int[] ColorStateListItem = new int[] {
				16843173,
				16843551,
				2130772214};
			public static int[] CompoundButton = new int[] {
				16843015,
				2130772215,
				2130772216};
			public static int[] ConstraintLayout_Layout = new int[] {
				16842948,
				16843039,
				16843040,
				16843071,
				16843072,
				2130771968,
				2130771969,
				2130771970,
				2130771971,
				2130771972,
				2130771973,
				2130771974,
				2130771975,
				2130771976,
				2130771977,
				2130771978,
				2130771979,
				2130771980,
				2130771981,
				2130771982,
				2130771983,
				2130771984,
				2130771985,
				2130771986,
				2130771987,
				2130771988,
				2130771989,
				2130771990,
				2130771991,
				2130771992,
				2130771993,
				2130771994,
				2130771995,
				2130771996,
				2130771997,
				2130771998,
				2130771999,
				2130772000,
				2130772001,
				2130772002,
				2130772003,
				2130772004,
				2130772005,
				2130772006,
				2130772007,
				2130772008,
				2130772009,
				2130772010,
				2130772011};
			public static int[] ConstraintSet = new int[] {
				16842948,
				16842960,
				16842972,
				16842996,
				16842997,
				16842999,
				16843000,
				16843001,
				16843002,
				16843551,
				16843552,
				16843553,
				16843554,
				16843555,
				16843556,
				16843557,
				16843559,
				16843560,
				16843701,
				16843702,
				16843770,
				16843840,
				2130771969,
				2130771970,
				2130771971,
				2130771972,
				2130771973,
				2130771974,
				2130771975,
				2130771976,
				2130771977,
				2130771978,
				2130771979,
				2130771980,
				2130771981,
				2130771982,
				2130771983,
				2130771984,
				2130771985,
				2130771986,
				2130771987,
				2130771988,
				2130771989,
				2130771990,
				2130771991,
				2130771992,
				2130771993,
				2130771994,
				2130771995,
				2130771996,
				2130771997,
				2130771998,
				2130771999,
				2130772000,
				2130772001,
				2130772002,
				2130772003,
				2130772004,
				2130772005,
				2130772006,
				2130772007,
				2130772008,
				2130772009,
				2130772010};
			public static int[] CoordinatorLayout = new int[] {
				2130772319,
				2130772320};
			public static int[] CoordinatorLayout_Layout = new int[] {
				16842931,
				2130772321,
				2130772322,
				2130772323,
				2130772324,
				2130772325,
				2130772326};
			public static int[] CustomTheme = new int[] {
				2130772382};
			public static int[] DesignTheme = new int[] {
				2130772327,
				2130772328,
				2130772329};
			public static int[] DrawerArrowToggle = new int[] {
				2130772217,
				2130772218,
				2130772219,
				2130772220,
				2130772221,
				2130772222,
				2130772223,
				2130772224};
			public static int[] FloatingActionButton = new int[] {
				2130772084,
				2130772282,
				2130772283,
				2130772330,
				2130772331,
				2130772332,
				2130772333,
				2130772334,
				2130772434,
				2130772435,
				2130772436,
				2130772437,
				2130772438,
				2130772439,
				2130772440,
				2130772441,
				2130772442,
				2130772443,
				2130772444,
				2130772445,
				2130772446,
				2130772447,
				2130772448,
				2130772449,
				2130772450,
				2130772451,
				2130772452,
				2130772453};
			public static int[] FloatingActionButton_Behavior_Layout = new int[] {
				2130772335};
			public static int[] FloatingActionMenu = new int[] {
				2130772454,
				2130772455,
				2130772456,
				2130772457,
				2130772458,
				2130772459,
				2130772460,
				2130772461,
				2130772462,
				2130772463,
				2130772464,
				2130772465,
				2130772466,
				2130772467,
				2130772468,
				2130772469,
				2130772470,
				2130772471,
				2130772472,
				2130772473,
				2130772474,
				2130772475,
				2130772476,
				2130772477,
				2130772478,
				2130772479,
				2130772480,
				2130772481,
				2130772482,
				2130772483,
				2130772484,
				2130772485,
				2130772486,
				2130772487,
				2130772488,
				2130772489,
				2130772490,
				2130772491,
				2130772492};
			public static int[] ForegroundLinearLayout = new int[] {
				16843017,
				16843264,
				2130772336};
			public static int[] LinePageIndicator = new int[] {
				16842964,
				2130772499,
				2130772500,
				2130772501,
				2130772502,
				2130772508,
				2130772509};
			public static int[] LinearConstraintLayout = new int[] {
				16842948};
			public static int[] LinearLayoutCompat = new int[] {
				16842927,
				16842948,
				16843046,
				16843047,
				16843048,
				2130772067,
				2130772225,
				2130772226,
				2130772227};
			public static int[] LinearLayoutCompat_Layout = new int[] {
				16842931,
				16842996,
				16842997,
				16843137};
			public static int[] ListPopupWindow = new int[] {
				16843436,
				16843437};
			public static int[] LoadingImageView = new int[] {
				2130772035,
				2130772036,
				2130772037};
			public static int[] LottieAnimationView = new int[] {
				2130772425,
				2130772426,
				2130772427,
				2130772428,
				2130772429,
				2130772430,
				2130772431,
				2130772432,
				2130772433};
			public static int[] MapAttrs = new int[] {
				2130772012,
				2130772013,
				2130772014,
				2130772015,
				2130772016,
				2130772017,
				2130772018,
				2130772019,
				2130772020,
				2130772021,
				2130772022,
				2130772023,
				2130772024,
				2130772025,
				2130772026,
				2130772027,
				2130772028,
				2130772029,
				2130772030,
				2130772031,
				2130772032,
				2130772033,
				2130772034};
			public static int[] MenuGroup = new int[] {
				16842766,
				16842960,
				16843156,
				16843230,
				16843231,
				16843232};
			public static int[] MenuItem = new int[] {
				16842754,
				16842766,
				16842960,
				16843014,
				16843156,
				16843230,
				16843231,
				16843233,
				16843234,
				16843235,
				16843236,
				16843237,
				16843375,
				2130772228,
				2130772229,
				2130772230,
				2130772231};
			public static int[] MenuView = new int[] {
				16842926,
				16843052,
				16843053,
				16843054,
				16843055,
				16843056,
				16843057,
				2130772232,
				2130772233};
			public static int[] NavigationView = new int[] {
				16842964,
				16842973,
				16843039,
				2130772084,
				2130772337,
				2130772338,
				2130772339,
				2130772340,
				2130772341,
				2130772342};
			public static int[] PercentLayout_Layout = new int[] {
				2130772284,
				2130772285,
				2130772286,
				2130772287,
				2130772288,
				2130772289,
				2130772290,
				2130772291,
				2130772292,
				2130772293};
			public static int[] PopupWindow = new int[] {
				16843126,
				16843465,
				2130772234};
			public static int[] PopupWindowBackgroundState = new int[] {
				2130772235};
			public static int[] PromptView = new int[] {
				2130772395,
				2130772396,
				2130772397,
				2130772398,
				2130772399,
				2130772400,
				2130772401,
				2130772402,
				2130772403,
				2130772404,
				2130772405,
				2130772406,
				2130772407,
				2130772408,
				2130772409,
				2130772410,
				2130772411,
				2130772412,
				2130772413,
				2130772414,
				2130772415,
				2130772416,
				2130772417,
				2130772418,
				2130772419,
				2130772420,
				2130772421,
				2130772422,
				2130772423};
			public static int[] RecycleListView = new int[] {
				2130772236,
				2130772237};
			public static int[] RecyclerView = new int[] {
				16842948,
				16842993,
				2130772041,
				2130772042,
				2130772043,
				2130772044};
			public static int[] ScrimInsetsFrameLayout = new int[] {
				2130772343};
			public static int[] ScrollingViewBehavior_Layout = new int[] {
				2130772344};
			public static int[] SearchView = new int[] {
				16842970,
				16843039,
				16843296,
				16843364,
				2130772238,
				2130772239,
				2130772240,
				2130772241,
				2130772242,
				2130772243,
				2130772244,
				2130772245,
				2130772246,
				2130772247,
				2130772248,
				2130772249,
				2130772250};
			public static int[] ShowcaseView = new int[] {
				2130772383,
				2130772384,
				2130772385,
				2130772386,
				2130772387,
				2130772388,
				2130772389,
				2130772390,
				2130772391,
				2130772392};
			public static int[] SignInButton = new int[] {
				2130772038,
				2130772039,
				2130772040};
			public static int[] SnackbarLayout = new int[] {
				16843039,
				2130772084,
				2130772345};
			public static int[] Spinner = new int[] {
				16842930,
				16843126,
				16843131,
				16843362,
				2130772085};
			public static int[] SubsamplingScaleImageView = new int[] {
				2130772376,
				2130772377,
				2130772378,
				2130772379,
				2130772380,
				2130772381};
			public static int[] SwipyRefreshLayout = new int[] {
				2130772393};
			public static int[] SwitchCompat = new int[] {
				16843044,
				16843045,
				16843074,
				2130772251,
				2130772252,
				2130772253,
				2130772254,
				2130772255,
				2130772256,
				2130772257,
				2130772258,
				2130772259,
				2130772260,
				2130772261};
			public static int[] TabItem = new int[] {
				16842754,
				16842994,
				16843087};
			public static int[] TabLayout = new int[] {
				2130772346,
				2130772347,
				2130772348,
				2130772349,
				2130772350,
				2130772351,
				2130772352,
				2130772353,
				2130772354,
				2130772355,
				2130772356,
				2130772357,
				2130772358,
				2130772359,
				2130772360,
				2130772361};
			public static int[] TextAppearance = new int[] {
				16842901,
				16842902,
				16842903,
				16842904,
				16842906,
				16843105,
				16843106,
				16843107,
				16843108,
				2130772099};
			public static int[] TextInputLayout = new int[] {
				16842906,
				16843088,
				2130772362,
				2130772363,
				2130772364,
				2130772365,
				2130772366,
				2130772367,
				2130772368,
				2130772369,
				2130772370,
				2130772371,
				2130772372,
				2130772373,
				2130772374,
				2130772375};
			public static int[] TitlePageIndicator = new int[] {
				16842901,
				16842904,
				16842964,
				2130772500,
				2130772510,
				2130772511,
				2130772512,
				2130772513,
				2130772514,
				2130772515,
				2130772516,
				2130772517,
				2130772518,
				2130772519,
				2130772520};
			public static int[] Toolbar = new int[] {
				16842927,
				16843072,
				2130772059,
				2130772062,
				2130772066,
				2130772078,
				2130772079,
				2130772080,
				2130772081,
				2130772082,
				2130772083,
				2130772085,
				2130772262,
				2130772263,
				2130772264,
				2130772265,
				2130772266,
				2130772267,
				2130772268,
				2130772269,
				2130772270,
				2130772271,
				2130772272,
				2130772273,
				2130772274,
				2130772275,
				2130772276,
				2130772277,
				2130772278};
			public static int[] UnderlinePageIndicator = new int[] {
				16842964,
				2130772500,
				2130772521,
				2130772522,
				2130772523};
			public static int[] View = new int[] {
				16842752,
				16842970,
				2130772279,
				2130772280,
				2130772281};
			public static int[] ViewBackgroundHelper = new int[] {
				16842964,
				2130772282,
				2130772283};
			public static int[] ViewPagerIndicator = new int[] {
				2130772493,
				2130772494,
				2130772495,
				2130772496,
				2130772497,
				2130772498};
			public static int[] ViewStubCompat = new int[] {
				16842960,
				16842994,
				16842995};
		}
		
		public partial class Xml
		{
			
			// aapt resource value: 0x7f060000
			public const int Authenticator = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int cached_file_paths = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int sync_adapter = 2131099650;
			
			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591

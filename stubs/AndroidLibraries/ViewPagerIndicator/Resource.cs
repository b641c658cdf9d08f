// Stand-in for DK.Ostebaronen.Droid.ViewPagerIndicator (ViewPagerIndicator for Xamarin.Android) for running on
// desktop .NET: only its resource ids, which the app's Resource designer assigns in UpdateIdValues; no indicator
// widget is used by the code.
namespace DK.Ostebaronen.Droid.ViewPagerIndicator
{
    /// <summary>
    /// Every int field here starts at 0 and every int[] at null until it is assigned. In the
    /// library's generated Resource class, these fields hold resource ids from the start.
    /// </summary>
    public static class Resource
    {
        public static class Attribute
        {
            public static int centered, clipPadding, fadeDelay, fadeLength, fades, fillColor, footerColor,
                footerIndicatorHeight, footerIndicatorStyle, footerIndicatorUnderlinePadding, footerLineHeight,
                footerPadding, gapWidth, linePosition, lineWidth, pageColor, radius, selectedBold, selectedColor,
                snap, strokeColor, strokeWidth, titlePadding, topPadding, unselectedColor,
                vpiCirclePageIndicatorStyle, vpiIconPageIndicatorStyle, vpiLinePageIndicatorStyle,
                vpiTabPageIndicatorStyle, vpiTitlePageIndicatorStyle, vpiUnderlinePageIndicatorStyle;
        }

        public static class Boolean
        {
            public static int default_circle_indicator_centered, default_circle_indicator_snap,
                default_line_indicator_centered, default_title_indicator_selected_bold,
                default_underline_indicator_fades;
        }

        public static class Color
        {
            public static int default_circle_indicator_fill_color, default_circle_indicator_page_color,
                default_circle_indicator_stroke_color, default_line_indicator_selected_color,
                default_line_indicator_unselected_color, default_title_indicator_footer_color,
                default_title_indicator_selected_color, default_title_indicator_text_color,
                default_underline_indicator_selected_color, vpi__background_holo_dark, vpi__background_holo_light,
                vpi__bright_foreground_disabled_holo_dark, vpi__bright_foreground_disabled_holo_light,
                vpi__bright_foreground_holo_dark, vpi__bright_foreground_holo_light,
                vpi__bright_foreground_inverse_holo_dark, vpi__bright_foreground_inverse_holo_light, vpi__dark_theme,
                vpi__light_theme;
        }

        public static class Dimension
        {
            public static int default_circle_indicator_radius, default_circle_indicator_stroke_width,
                default_line_indicator_gap_width, default_line_indicator_line_width,
                default_line_indicator_stroke_width, default_title_indicator_clip_padding,
                default_title_indicator_footer_indicator_height,
                default_title_indicator_footer_indicator_underline_padding,
                default_title_indicator_footer_line_height, default_title_indicator_footer_padding,
                default_title_indicator_text_size, default_title_indicator_title_padding,
                default_title_indicator_top_padding;
        }

        public static class Drawable
        {
            public static int vpi__tab_indicator, vpi__tab_selected_focused_holo, vpi__tab_selected_holo,
                vpi__tab_selected_pressed_holo, vpi__tab_unselected_focused_holo, vpi__tab_unselected_holo,
                vpi__tab_unselected_pressed_holo;
        }

        public static class Id
        {
            public static int bottom, none, top, triangle, underline;
        }

        public static class Integer
        {
            public static int default_circle_indicator_orientation, default_title_indicator_footer_indicator_style,
                default_title_indicator_line_position, default_underline_indicator_fade_delay,
                default_underline_indicator_fade_length;
        }

        public static class Style
        {
            public static int TextAppearance_TabPageIndicator, Theme_PageIndicatorDefaults, Widget,
                Widget_IconPageIndicator, Widget_TabPageIndicator;
        }

        public static class Styleable
        {
            /// <summary>
            /// Indexing one of these arrays before it is assigned throws NullReferenceException.
            /// </summary>
            public static int[] CirclePageIndicator, LinePageIndicator, TitlePageIndicator, UnderlinePageIndicator, ViewPagerIndicator;
            public static int CirclePageIndicator_android_background, CirclePageIndicator_android_orientation,
                CirclePageIndicator_centered, CirclePageIndicator_fillColor, CirclePageIndicator_pageColor,
                CirclePageIndicator_radius, CirclePageIndicator_snap, CirclePageIndicator_strokeColor,
                CirclePageIndicator_strokeWidth, LinePageIndicator_android_background, LinePageIndicator_centered,
                LinePageIndicator_gapWidth, LinePageIndicator_lineWidth, LinePageIndicator_selectedColor,
                LinePageIndicator_strokeWidth, LinePageIndicator_unselectedColor,
                TitlePageIndicator_android_background, TitlePageIndicator_android_textColor,
                TitlePageIndicator_android_textSize, TitlePageIndicator_clipPadding, TitlePageIndicator_footerColor,
                TitlePageIndicator_footerIndicatorHeight, TitlePageIndicator_footerIndicatorStyle,
                TitlePageIndicator_footerIndicatorUnderlinePadding, TitlePageIndicator_footerLineHeight,
                TitlePageIndicator_footerPadding, TitlePageIndicator_linePosition, TitlePageIndicator_selectedBold,
                TitlePageIndicator_selectedColor, TitlePageIndicator_titlePadding, TitlePageIndicator_topPadding,
                UnderlinePageIndicator_android_background, UnderlinePageIndicator_fadeDelay,
                UnderlinePageIndicator_fadeLength, UnderlinePageIndicator_fades,
                UnderlinePageIndicator_selectedColor, ViewPagerIndicator_vpiCirclePageIndicatorStyle,
                ViewPagerIndicator_vpiIconPageIndicatorStyle, ViewPagerIndicator_vpiLinePageIndicatorStyle,
                ViewPagerIndicator_vpiTabPageIndicatorStyle, ViewPagerIndicator_vpiTitlePageIndicatorStyle,
                ViewPagerIndicator_vpiUnderlinePageIndicatorStyle;
        }
    }
}

#pragma warning disable 1591

namespace wk2014.droid {
    
    
    /// <summary>
    ///  Main program resource class!			 	
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource {
        
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public static void UpdateIdValues() {
            global::ByteSmith.WindowsAzure.Messaging.Resource.String.library_name = global::wk2014.droid.Resource.String.library_name;
            global::com.refractored.components.stickylistheaders.Resource.String.ApplicationName = global::wk2014.droid.Resource.String.ApplicationName;
            global::com.refractored.components.stickylistheaders.Resource.String.Hello = global::wk2014.droid.Resource.String.Hello;
            global::Gcm.Client.Resource.String.library_name = global::wk2014.droid.Resource.String.library_name;
        }
        
        /// <summary>
        ///  Arrays			 	
        ///  Array resources .
        /// </summary>
        public class Array {
            
            // aapt resource value: 0x7f060000
            public const int countries = 2131099648;
            
            static Array() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Array() {
            }
        }
        
        /// <summary>
        ///  Attributes			 	
        ///  Attributes for custom views!			 	
        /// </summary>
        public class Attribute {
            
            // aapt resource value: 0x7f010000
            public const int vpiCirclePageIndicatorStyle = 2130771968;
            
            // aapt resource value: 0x7f010001
            public const int vpiTitlePageIndicatorStyle = 2130771969;
            
            // aapt resource value: 0x7f010002
            public const int vpiTabPageIndicatorStyle = 2130771970;
            
            // aapt resource value: 0x7f010003
            public const int vpiTabTextStyle = 2130771971;
            
            // aapt resource value: 0x7f010004
            public const int centered = 2130771972;
            
            // aapt resource value: 0x7f010005
            public const int fillColor = 2130771973;
            
            // aapt resource value: 0x7f010006
            public const int pageColor = 2130771974;
            
            // aapt resource value: 0x7f010007
            public const int orientation = 2130771975;
            
            // aapt resource value: 0x7f010008
            public const int radius = 2130771976;
            
            // aapt resource value: 0x7f010009
            public const int snap = 2130771977;
            
            // aapt resource value: 0x7f01000a
            public const int strokeColor = 2130771978;
            
            // aapt resource value: 0x7f01000b
            public const int strokeWidth = 2130771979;
            
            // aapt resource value: 0x7f01000c
            public const int clipPadding = 2130771980;
            
            // aapt resource value: 0x7f01000d
            public const int footerColor = 2130771981;
            
            // aapt resource value: 0x7f01000e
            public const int footerLineHeight = 2130771982;
            
            // aapt resource value: 0x7f01000f
            public const int footerIndicatorStyle = 2130771983;
            
            // aapt resource value: 0x7f010010
            public const int footerIndicatorHeight = 2130771984;
            
            // aapt resource value: 0x7f010011
            public const int footerIndicatorUnderlinePadding = 2130771985;
            
            // aapt resource value: 0x7f010012
            public const int footerPadding = 2130771986;
            
            // aapt resource value: 0x7f010013
            public const int selectedColor = 2130771987;
            
            // aapt resource value: 0x7f010014
            public const int selectedBold = 2130771988;
            
            // aapt resource value: 0x7f010015
            public const int textColor = 2130771989;
            
            // aapt resource value: 0x7f010016
            public const int textSize = 2130771990;
            
            // aapt resource value: 0x7f010017
            public const int titlePadding = 2130771991;
            
            // aapt resource value: 0x7f010018
            public const int topPadding = 2130771992;
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        /// <summary>
        ///  Booleans			 	
        ///  Boolean resources!			 	
        /// </summary>
        public class Boolean {
            
            // aapt resource value: 0x7f050000
            public const int ga_autoActivityTracking = 2131034112;
            
            // aapt resource value: 0x7f050001
            public const int ga_reportUncaughtExceptions = 2131034113;
            
            // aapt resource value: 0x7f050002
            public const int default_circle_indicator_centered = 2131034114;
            
            // aapt resource value: 0x7f050003
            public const int default_circle_indicator_snap = 2131034115;
            
            // aapt resource value: 0x7f050004
            public const int default_title_indicator_selected_bold = 2131034116;
            
            static Boolean() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Boolean() {
            }
        }
        
        /// <summary>
        ///  Colors			 	
        ///  Color resources .
        /// </summary>
        public class Color {
            
            // aapt resource value: 0x7f070000
            public const int blue = 2131165184;
            
            // aapt resource value: 0x7f070001
            public const int orange = 2131165185;
            
            // aapt resource value: 0x7f070002
            public const int black = 2131165186;
            
            // aapt resource value: 0x7f070003
            public const int white = 2131165187;
            
            // aapt resource value: 0x7f070004
            public const int white_trans = 2131165188;
            
            // aapt resource value: 0x7f070005
            public const int trans = 2131165189;
            
            // aapt resource value: 0x7f070006
            public const int dark_grey = 2131165190;
            
            // aapt resource value: 0x7f070007
            public const int grey = 2131165191;
            
            // aapt resource value: 0x7f070008
            public const int center_grey = 2131165192;
            
            // aapt resource value: 0x7f070009
            public const int light_grey = 2131165193;
            
            // aapt resource value: 0x7f07000a
            public const int medium_grey = 2131165194;
            
            // aapt resource value: 0x7f07000b
            public const int menu_divider_color = 2131165195;
            
            // aapt resource value: 0x7f07000c
            public const int menu_title_color = 2131165196;
            
            // aapt resource value: 0x7f07000d
            public const int title_color = 2131165197;
            
            // aapt resource value: 0x7f07000e
            public const int sub_title_color = 2131165198;
            
            // aapt resource value: 0x7f07000f
            public const int divider_color = 2131165199;
            
            // aapt resource value: 0x7f070010
            public const int tab_bar_color = 2131165200;
            
            // aapt resource value: 0x7f070011
            public const int tab_active_color = 2131165201;
            
            // aapt resource value: 0x7f070012
            public const int tab_bar_grey = 2131165202;
            
            // aapt resource value: 0x7f070013
            public const int image_background_color = 2131165203;
            
            // aapt resource value: 0x7f070014
            public const int list_header_grey = 2131165204;
            
            // aapt resource value: 0x7f070015
            public const int sub_title = 2131165205;
            
            // aapt resource value: 0x7f070016
            public const int header_normal = 2131165206;
            
            // aapt resource value: 0x7f070017
            public const int header_pressed = 2131165207;
            
            // aapt resource value: 0x7f070018
            public const int transparent = 2131165208;
            
            // aapt resource value: 0x7f070019
            public const int vpi__background_holo_dark = 2131165209;
            
            // aapt resource value: 0x7f07001a
            public const int vpi__background_holo_light = 2131165210;
            
            // aapt resource value: 0x7f07001b
            public const int vpi__bright_foreground_holo_dark = 2131165211;
            
            // aapt resource value: 0x7f07001c
            public const int vpi__bright_foreground_holo_light = 2131165212;
            
            // aapt resource value: 0x7f07001d
            public const int vpi__bright_foreground_disabled_holo_dark = 2131165213;
            
            // aapt resource value: 0x7f07001e
            public const int vpi__bright_foreground_disabled_holo_light = 2131165214;
            
            // aapt resource value: 0x7f07001f
            public const int vpi__bright_foreground_inverse_holo_dark = 2131165215;
            
            // aapt resource value: 0x7f070020
            public const int vpi__bright_foreground_inverse_holo_light = 2131165216;
            
            // aapt resource value: 0x7f070021
            public const int default_circle_indicator_fill_color = 2131165217;
            
            // aapt resource value: 0x7f070022
            public const int default_circle_indicator_page_color = 2131165218;
            
            // aapt resource value: 0x7f070023
            public const int default_circle_indicator_stroke_color = 2131165219;
            
            // aapt resource value: 0x7f070024
            public const int default_title_indicator_footer_color = 2131165220;
            
            // aapt resource value: 0x7f070025
            public const int default_title_indicator_selected_color = 2131165221;
            
            // aapt resource value: 0x7f070026
            public const int default_title_indicator_text_color = 2131165222;
            
            // aapt resource value: 0x7f070027
            public const int pull_to_refresh_oranje = 2131165223;
            
            // aapt resource value: 0x7f070028
            public const int pull_to_refresh = 2131165224;
            
            // aapt resource value: 0x7f070029
            public const int pull_to_refresh_oranje_lighter = 2131165225;
            
            // aapt resource value: 0x7f07002a
            public const int pull_to_refresh_darker = 2131165226;
            
            // aapt resource value: 0x7f07002b
            public const int gray_txt = 2131165227;
            
            // aapt resource value: 0x7f07002c
            public const int oranje = 2131165228;
            
            // aapt resource value: 0x7f07002d
            public const int darkblue = 2131165229;
            
            // aapt resource value: 0x7f07002e
            public const int halflighter = 2131165230;
            
            // aapt resource value: 0x7f07002f
            public const int textgray = 2131165231;
            
            // aapt resource value: 0x7f070030
            public const int orange_light = 2131165232;
            
            // aapt resource value: 0x7f070031
            public const int Black = 2131165233;
            
            // aapt resource value: 0x7f070032
            public const int OrangeIsh = 2131165234;
            
            // aapt resource value: 0x7f070033
            public const int TabTextUnselected = 2131165235;
            
            // aapt resource value: 0x7f070034
            public const int RedIsh = 2131165236;
            
            // aapt resource value: 0x7f070035
            public const int White = 2131165237;
            
            // aapt resource value: 0x7f070036
            public const int opgewekteteen = 2131165238;
            
            // aapt resource value: 0x7f070037
            public const int nadruk = 2131165239;
            
            // aapt resource value: 0x7f070038
            public const int lightblue = 2131165240;
            
            // aapt resource value: 0x7f070039
            public const int wk_donkerGrijs = 2131165241;
            
            // aapt resource value: 0x7f07003a
            public const int wk_rood = 2131165242;
            
            // aapt resource value: 0x7f07003b
            public const int DarkOrange = 2131165243;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        /// <summary>
        ///  Dimensions			 	
        ///  Dimension resources!			 	
        /// </summary>
        public class Dimension {
            
            // aapt resource value: 0x7f0b0000
            public const int default_circle_indicator_radius = 2131427328;
            
            // aapt resource value: 0x7f0b0001
            public const int default_circle_indicator_stroke_width = 2131427329;
            
            // aapt resource value: 0x7f0b0002
            public const int default_title_indicator_clip_padding = 2131427330;
            
            // aapt resource value: 0x7f0b0003
            public const int default_title_indicator_footer_line_height = 2131427331;
            
            // aapt resource value: 0x7f0b0004
            public const int default_title_indicator_footer_indicator_height = 2131427332;
            
            // aapt resource value: 0x7f0b0005
            public const int default_title_indicator_footer_indicator_underline_padding = 2131427333;
            
            // aapt resource value: 0x7f0b0006
            public const int default_title_indicator_footer_padding = 2131427334;
            
            // aapt resource value: 0x7f0b0007
            public const int default_title_indicator_text_size = 2131427335;
            
            // aapt resource value: 0x7f0b0008
            public const int default_title_indicator_title_padding = 2131427336;
            
            // aapt resource value: 0x7f0b0009
            public const int default_title_indicator_top_padding = 2131427337;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
        
        /// <summary>
        ///  Drawables			 	
        ///  Image resources .			 	
        /// </summary>
        public class Drawable {
            
            // aapt resource value: 0x7f020000
            public const int arrow_down = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int arrow_right = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int balloon = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int banner = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int button = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int field = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int fifa_flag = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int goal_icon = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int header_divider = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int header_logo = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int home_icon = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int launcher_icon = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int listitem_background_blue = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int listitem_background_white = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int live_icon = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int loader_background = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int loader_indicator = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int menu_icon = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int menuitem_background = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int news_overlay = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int nodata_ball_grey = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int nodata_ball_white = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int notification_icon = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int notification_icon_large = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int penalty_icon = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int red_card_icon = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int rounded_borders = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int rounded_borders_grey = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int rounded_corners_white = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int score_divider = 2130837533;
            
            // aapt resource value: 0x7f02001e
            public const int settings_icon = 2130837534;
            
            // aapt resource value: 0x7f02001f
            public const int splash = 2130837535;
            
            // aapt resource value: 0x7f020020
            public const int splash_background = 2130837536;
            
            // aapt resource value: 0x7f020021
            public const int status_icon = 2130837537;
            
            // aapt resource value: 0x7f020022
            public const int substitute_icon = 2130837538;
            
            // aapt resource value: 0x7f020023
            public const int video_icon = 2130837539;
            
            // aapt resource value: 0x7f020024
            public const int video_overlay = 2130837540;
            
            // aapt resource value: 0x7f020025
            public const int video_overlay_icon = 2130837541;
            
            // aapt resource value: 0x7f020026
            public const int yellow_card_icon = 2130837542;
            
            // aapt resource value: 0x7f020027
            public const int yellow_red_card_icon = 2130837543;
            
            // aapt resource value: 0x7f020028
            public const int flag_oranje_square = 2130837544;
            
            // aapt resource value: 0x7f020029
            public const int ic_notification = 2130837545;
            
            // aapt resource value: 0x7f02002a
            public const int ic_stat_notify_msg = 2130837546;
            
            // aapt resource value: 0x7f02002b
            public const int img_default_flag = 2130837547;
            
            // aapt resource value: 0x7f02002c
            public const int matchdetail_button = 2130837548;
            
            // aapt resource value: 0x7f02002d
            public const int flag_placeholder = 2130837549;
            
            // aapt resource value: 0x7f02002e
            public const int ic_settings = 2130837550;
            
            // aapt resource value: 0x7f02002f
            public const int red = 2130837551;
            
            // aapt resource value: 0x7f020030
            public const int yellow = 2130837552;
            
            // aapt resource value: 0x7f020031
            public const int PenaltyMiss = 2130837553;
            
            // aapt resource value: 0x7f020032
            public const int wisseltje = 2130837554;
            
            // aapt resource value: 0x7f020033
            public const int bal = 2130837555;
            
            // aapt resource value: 0x7f020034
            public const int penaltygoal = 2130837556;
            
            // aapt resource value: 0x7f020035
            public const int row_border = 2130837557;
            
            // aapt resource value: 0x7f020036
            public const int generic_flag = 2130837558;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        /// <summary>
        ///  IDs			 	
        ///  Resource IDs .
        /// </summary>
        public class Id {
            
            // aapt resource value: 0x7f09001d
            public const int content = 2131296285;
            
            // aapt resource value: 0x7f09000e
            public const int details = 2131296270;
            
            // aapt resource value: 0x7f090028
            public const int dots = 2131296296;
            
            // aapt resource value: 0x7f090080
            public const int flag = 2131296384;
            
            // aapt resource value: 0x7f09003c
            public const int fragment_container = 2131296316;
            
            // aapt resource value: 0x7f09005e
            public const int game_tab = 2131296350;
            
            // aapt resource value: 0x7f09002d
            public const int groupText = 2131296301;
            
            // aapt resource value: 0x7f09002a
            public const int guestBorder = 2131296298;
            
            // aapt resource value: 0x7f09002b
            public const int guestFlag = 2131296299;
            
            // aapt resource value: 0x7f090029
            public const int guestLandScoreText = 2131296297;
            
            // aapt resource value: 0x7f09002e
            public const int guestLandText = 2131296302;
            
            // aapt resource value: 0x7f09005a
            public const int header = 2131296346;
            
            // aapt resource value: 0x7f09000d
            public const int headerText = 2131296269;
            
            // aapt resource value: 0x7f090047
            public const int header_land_text = 2131296327;
            
            // aapt resource value: 0x7f090048
            public const int header_played_text = 2131296328;
            
            // aapt resource value: 0x7f090049
            public const int header_points_text = 2131296329;
            
            // aapt resource value: 0x7f09004a
            public const int header_score_text = 2131296330;
            
            // aapt resource value: 0x7f09008e
            public const int header_text = 2131296398;
            
            // aapt resource value: 0x7f090025
            public const int homeBorder = 2131296293;
            
            // aapt resource value: 0x7f090026
            public const int homeFlag = 2131296294;
            
            // aapt resource value: 0x7f090027
            public const int homeLandScoreText = 2131296295;
            
            // aapt resource value: 0x7f09002c
            public const int homeLandText = 2131296300;
            
            // aapt resource value: 0x7f090021
            public const int home_banner = 2131296289;
            
            // aapt resource value: 0x7f090039
            public const int home_icon = 2131296313;
            
            // aapt resource value: 0x7f090011
            public const int home_tab = 2131296273;
            
            // aapt resource value: 0x7f090000
            public const int horizontal = 2131296256;
            
            // aapt resource value: 0x7f09003e
            public const int icon = 2131296318;
            
            // aapt resource value: 0x7f090085
            public const int icon_left = 2131296389;
            
            // aapt resource value: 0x7f090087
            public const int icon_right = 2131296391;
            
            // aapt resource value: 0x7f09000a
            public const int image = 2131296266;
            
            // aapt resource value: 0x7f090009
            public const int image_holder = 2131296265;
            
            // aapt resource value: 0x7f09001a
            public const int indicator = 2131296282;
            
            // aapt resource value: 0x7f090083
            public const int land_text = 2131296387;
            
            // aapt resource value: 0x7f090031
            public const int left_menu = 2131296305;
            
            // aapt resource value: 0x7f09003a
            public const int left_menu_button = 2131296314;
            
            // aapt resource value: 0x7f09004d
            public const int legenda = 2131296333;
            
            // aapt resource value: 0x7f09004c
            public const int legenda_header = 2131296332;
            
            // aapt resource value: 0x7f090030
            public const int linBanner = 2131296304;
            
            // aapt resource value: 0x7f09005c
            public const int linGroupRef = 2131296348;
            
            // aapt resource value: 0x7f090067
            public const int linearLayout3 = 2131296359;
            
            // aapt resource value: 0x7f09006b
            public const int lineup_list = 2131296363;
            
            // aapt resource value: 0x7f090061
            public const int lineup_tab = 2131296353;
            
            // aapt resource value: 0x7f090062
            public const int lineup_tab_txt = 2131296354;
            
            // aapt resource value: 0x7f09006a
            public const int lineup_view = 2131296362;
            
            // aapt resource value: 0x7f090082
            public const int list = 2131296386;
            
            // aapt resource value: 0x7f090095
            public const int list_header_subtitle = 2131296405;
            
            // aapt resource value: 0x7f090094
            public const int list_header_title = 2131296404;
            
            // aapt resource value: 0x7f090034
            public const int live_header_title = 2131296308;
            
            // aapt resource value: 0x7f090037
            public const int live_menu_list = 2131296311;
            
            // aapt resource value: 0x7f090024
            public const int locationText = 2131296292;
            
            // aapt resource value: 0x7f090038
            public const int main_layout = 2131296312;
            
            // aapt resource value: 0x7f090032
            public const int main_menu_list = 2131296306;
            
            // aapt resource value: 0x7f09002f
            public const int match_button = 2131296303;
            
            // aapt resource value: 0x7f090041
            public const int match_center_tab = 2131296321;
            
            // aapt resource value: 0x7f09003f
            public const int menu_item_title = 2131296319;
            
            // aapt resource value: 0x7f09001f
            public const int news_indicator = 2131296287;
            
            // aapt resource value: 0x7f09007d
            public const int news_item_date = 2131296381;
            
            // aapt resource value: 0x7f09007b
            public const int news_item_image = 2131296379;
            
            // aapt resource value: 0x7f09007e
            public const int news_item_text = 2131296382;
            
            // aapt resource value: 0x7f09007c
            public const int news_item_title = 2131296380;
            
            // aapt resource value: 0x7f090078
            public const int news_list = 2131296376;
            
            // aapt resource value: 0x7f09001e
            public const int news_page_viewer = 2131296286;
            
            // aapt resource value: 0x7f09007a
            public const int news_viewer = 2131296378;
            
            // aapt resource value: 0x7f090014
            public const int nl_tab = 2131296276;
            
            // aapt resource value: 0x7f090015
            public const int nl_tab_txt = 2131296277;
            
            // aapt resource value: 0x7f09001c
            public const int no_data_text = 2131296284;
            
            // aapt resource value: 0x7f09001b
            public const int no_data_view = 2131296283;
            
            // aapt resource value: 0x7f090073
            public const int no_lineup_text = 2131296371;
            
            // aapt resource value: 0x7f090072
            public const int no_lineup_view = 2131296370;
            
            // aapt resource value: 0x7f090036
            public const int no_live_data_view = 2131296310;
            
            // aapt resource value: 0x7f090053
            public const int no_program_text = 2131296339;
            
            // aapt resource value: 0x7f090052
            public const int no_program_view = 2131296338;
            
            // aapt resource value: 0x7f090071
            public const int no_progress_text = 2131296369;
            
            // aapt resource value: 0x7f090070
            public const int no_progress_view = 2131296368;
            
            // aapt resource value: 0x7f090075
            public const int no_report_text = 2131296373;
            
            // aapt resource value: 0x7f090074
            public const int no_report_view = 2131296372;
            
            // aapt resource value: 0x7f090055
            public const int no_results_text = 2131296341;
            
            // aapt resource value: 0x7f090054
            public const int no_results_view = 2131296340;
            
            // aapt resource value: 0x7f090057
            public const int no_score_text = 2131296343;
            
            // aapt resource value: 0x7f090056
            public const int no_score_view = 2131296342;
            
            // aapt resource value: 0x7f090077
            public const int no_stats_text = 2131296375;
            
            // aapt resource value: 0x7f090076
            public const int no_stats_view = 2131296374;
            
            // aapt resource value: 0x7f090002
            public const int none = 2131296258;
            
            // aapt resource value: 0x7f09008f
            public const int number_left = 2131296399;
            
            // aapt resource value: 0x7f090090
            public const int number_right = 2131296400;
            
            // aapt resource value: 0x7f090019
            public const int page_viewer = 2131296281;
            
            // aapt resource value: 0x7f090059
            public const int pager = 2131296345;
            
            // aapt resource value: 0x7f09007f
            public const int participant_header = 2131296383;
            
            // aapt resource value: 0x7f09008b
            public const int played_text = 2131296395;
            
            // aapt resource value: 0x7f09008c
            public const int point_text = 2131296396;
            
            // aapt resource value: 0x7f090091
            public const int proceed = 2131296401;
            
            // aapt resource value: 0x7f090051
            public const int program_list = 2131296337;
            
            // aapt resource value: 0x7f090012
            public const int program_tab = 2131296274;
            
            // aapt resource value: 0x7f090013
            public const int program_tab_txt = 2131296275;
            
            // aapt resource value: 0x7f090050
            public const int program_view = 2131296336;
            
            // aapt resource value: 0x7f090069
            public const int progress_list = 2131296361;
            
            // aapt resource value: 0x7f09005f
            public const int progress_tab = 2131296351;
            
            // aapt resource value: 0x7f090060
            public const int progress_tab_txt = 2131296352;
            
            // aapt resource value: 0x7f090068
            public const int progress_view = 2131296360;
            
            // aapt resource value: 0x7f09005d
            public const int refText = 2131296349;
            
            // aapt resource value: 0x7f090035
            public const int refresher = 2131296309;
            
            // aapt resource value: 0x7f09006d
            public const int report_list = 2131296365;
            
            // aapt resource value: 0x7f090063
            public const int report_tab = 2131296355;
            
            // aapt resource value: 0x7f090064
            public const int report_tab_txt = 2131296356;
            
            // aapt resource value: 0x7f09008a
            public const int report_text = 2131296394;
            
            // aapt resource value: 0x7f09006c
            public const int report_view = 2131296364;
            
            // aapt resource value: 0x7f09004f
            public const int result_list = 2131296335;
            
            // aapt resource value: 0x7f090016
            public const int result_tab = 2131296278;
            
            // aapt resource value: 0x7f090017
            public const int result_tab_txt = 2131296279;
            
            // aapt resource value: 0x7f090042
            public const int results_tab = 2131296322;
            
            // aapt resource value: 0x7f090043
            public const int results_tab_txt = 2131296323;
            
            // aapt resource value: 0x7f09004e
            public const int results_view = 2131296334;
            
            // aapt resource value: 0x7f090033
            public const int right_menu = 2131296307;
            
            // aapt resource value: 0x7f09003b
            public const int right_menu_button = 2131296315;
            
            // aapt resource value: 0x7f09005b
            public const int scoreView = 2131296347;
            
            // aapt resource value: 0x7f09004b
            public const int score_list = 2131296331;
            
            // aapt resource value: 0x7f090058
            public const int score_list_holder = 2131296344;
            
            // aapt resource value: 0x7f090018
            public const int score_pager = 2131296280;
            
            // aapt resource value: 0x7f090044
            public const int score_tab = 2131296324;
            
            // aapt resource value: 0x7f090045
            public const int score_tab_txt = 2131296325;
            
            // aapt resource value: 0x7f09008d
            public const int score_text = 2131296397;
            
            // aapt resource value: 0x7f090046
            public const int score_view = 2131296326;
            
            // aapt resource value: 0x7f09003d
            public const int selected = 2131296317;
            
            // aapt resource value: 0x7f090040
            public const int spinner = 2131296320;
            
            // aapt resource value: 0x7f09006f
            public const int stats_list = 2131296367;
            
            // aapt resource value: 0x7f090065
            public const int stats_tab = 2131296357;
            
            // aapt resource value: 0x7f090066
            public const int stats_tab_txt = 2131296358;
            
            // aapt resource value: 0x7f09006e
            public const int stats_view = 2131296366;
            
            // aapt resource value: 0x7f09000c
            public const int subtitle = 2131296268;
            
            // aapt resource value: 0x7f090010
            public const int textItem = 2131296272;
            
            // aapt resource value: 0x7f090023
            public const int text_back = 2131296291;
            
            // aapt resource value: 0x7f090022
            public const int text_front = 2131296290;
            
            // aapt resource value: 0x7f090084
            public const int text_left = 2131296388;
            
            // aapt resource value: 0x7f090088
            public const int text_right = 2131296392;
            
            // aapt resource value: 0x7f090086
            public const int text_time = 2131296390;
            
            // aapt resource value: 0x7f090089
            public const int time_text = 2131296393;
            
            // aapt resource value: 0x7f09000b
            public const int title = 2131296267;
            
            // aapt resource value: 0x7f090081
            public const int titleText = 2131296385;
            
            // aapt resource value: 0x7f090008
            public const int titlebar_title = 2131296264;
            
            // aapt resource value: 0x7f090079
            public const int toggle = 2131296377;
            
            // aapt resource value: 0x7f090007
            public const int top_bar = 2131296263;
            
            // aapt resource value: 0x7f090096
            public const int tournament_list = 2131296406;
            
            // aapt resource value: 0x7f090003
            public const int triangle = 2131296259;
            
            // aapt resource value: 0x7f090004
            public const int underline = 2131296260;
            
            // aapt resource value: 0x7f09000f
            public const int value = 2131296271;
            
            // aapt resource value: 0x7f090092
            public const int value_left = 2131296402;
            
            // aapt resource value: 0x7f090093
            public const int value_right = 2131296403;
            
            // aapt resource value: 0x7f090001
            public const int vertical = 2131296257;
            
            // aapt resource value: 0x7f090020
            public const int video_holder = 2131296288;
            
            // aapt resource value: 0x7f090097
            public const int video_item_image = 2131296407;
            
            // aapt resource value: 0x7f090098
            public const int video_item_text = 2131296408;
            
            // aapt resource value: 0x7f090005
            public const int wbvBanner = 2131296261;
            
            // aapt resource value: 0x7f090006
            public const int webview = 2131296262;
            
            // aapt resource value: 0x7f090099
            public const int HomeContentFrame = 2131296409;
            
            // aapt resource value: 0x7f09009a
            public const int swiperefresh = 2131296410;
            
            // aapt resource value: 0x7f09009b
            public const int righMenuButton = 2131296411;
            
            // aapt resource value: 0x7f09009c
            public const int leftMenuButton = 2131296412;
            
            // aapt resource value: 0x7f09009d
            public const int mainLayout = 2131296413;
            
            // aapt resource value: 0x7f09009e
            public const int rightMenu = 2131296414;
            
            // aapt resource value: 0x7f09009f
            public const int leftMenu = 2131296415;
            
            // aapt resource value: 0x7f0900a0
            public const int topBar = 2131296416;
            
            // aapt resource value: 0x7f0900a1
            public const int imgViewBackHome = 2131296417;
            
            // aapt resource value: 0x7f0900a2
            public const int MenuList = 2131296418;
            
            // aapt resource value: 0x7f0900a3
            public const int live_form_list = 2131296419;
            
            // aapt resource value: 0x7f0900a4
            public const int liveTitle = 2131296420;
            
            // aapt resource value: 0x7f0900a5
            public const int PeilingTitel = 2131296421;
            
            // aapt resource value: 0x7f0900a6
            public const int noLiveDataView = 2131296422;
            
            // aapt resource value: 0x7f0900a7
            public const int LabelFixTime = 2131296423;
            
            // aapt resource value: 0x7f0900a8
            public const int label = 2131296424;
            
            // aapt resource value: 0x7f0900a9
            public const int label2 = 2131296425;
            
            // aapt resource value: 0x7f0900aa
            public const int label3 = 2131296426;
            
            // aapt resource value: 0x7f0900ab
            public const int label4 = 2131296427;
            
            // aapt resource value: 0x7f0900ac
            public const int LabelLocation = 2131296428;
            
            // aapt resource value: 0x7f0900ad
            public const int labelRound = 2131296429;
            
            // aapt resource value: 0x7f0900ae
            public const int moreButton = 2131296430;
            
            // aapt resource value: 0x7f0900af
            public const int inline_ad = 2131296431;
            
            // aapt resource value: 0x7f0900b0
            public const int inline_banner = 2131296432;
            
            // aapt resource value: 0x7f0900b1
            public const int webView = 2131296433;
            
            // aapt resource value: 0x7f0900b2
            public const int listView = 2131296434;
            
            // aapt resource value: 0x7f0900b3
            public const int stadName = 2131296435;
            
            // aapt resource value: 0x7f0900b4
            public const int stadImage = 2131296436;
            
            // aapt resource value: 0x7f0900b5
            public const int imgStadion = 2131296437;
            
            // aapt resource value: 0x7f0900b6
            public const int txtStadion = 2131296438;
            
            // aapt resource value: 0x7f0900b7
            public const int dialoghaederMeerTextView = 2131296439;
            
            // aapt resource value: 0x7f0900b8
            public const int container = 2131296440;
            
            // aapt resource value: 0x7f0900b9
            public const int dropdown_text = 2131296441;
            
            // aapt resource value: 0x7f0900ba
            public const int scoreViewPager = 2131296442;
            
            // aapt resource value: 0x7f0900bb
            public const int scoreIndicator = 2131296443;
            
            // aapt resource value: 0x7f0900bc
            public const int newsViewPager = 2131296444;
            
            // aapt resource value: 0x7f0900bd
            public const int newsIndicator = 2131296445;
            
            // aapt resource value: 0x7f0900be
            public const int homeBanner = 2131296446;
            
            // aapt resource value: 0x7f0900bf
            public const int videoHolder = 2131296447;
            
            // aapt resource value: 0x7f0900c0
            public const int nlTabText = 2131296448;
            
            // aapt resource value: 0x7f0900c1
            public const int programTabText = 2131296449;
            
            // aapt resource value: 0x7f0900c2
            public const int resultTabText = 2131296450;
            
            // aapt resource value: 0x7f0900c3
            public const int nlTab = 2131296451;
            
            // aapt resource value: 0x7f0900c4
            public const int programTab = 2131296452;
            
            // aapt resource value: 0x7f0900c5
            public const int resultTab = 2131296453;
            
            // aapt resource value: 0x7f0900c6
            public const int noDataView = 2131296454;
            
            // aapt resource value: 0x7f0900c7
            public const int noDataText = 2131296455;
            
            // aapt resource value: 0x7f0900c8
            public const int leg_abbr = 2131296456;
            
            // aapt resource value: 0x7f0900c9
            public const int leg_text = 2131296457;
            
            // aapt resource value: 0x7f0900ca
            public const int LabelHome = 2131296458;
            
            // aapt resource value: 0x7f0900cb
            public const int LabelAway = 2131296459;
            
            // aapt resource value: 0x7f0900cc
            public const int homeSub = 2131296460;
            
            // aapt resource value: 0x7f0900cd
            public const int awaySub = 2131296461;
            
            // aapt resource value: 0x7f0900ce
            public const int headerView = 2131296462;
            
            // aapt resource value: 0x7f0900cf
            public const int txtHeader = 2131296463;
            
            // aapt resource value: 0x7f0900d0
            public const int txtPlaceTime = 2131296464;
            
            // aapt resource value: 0x7f0900d1
            public const int txtHomeTeam = 2131296465;
            
            // aapt resource value: 0x7f0900d2
            public const int txtGuestTeam = 2131296466;
            
            // aapt resource value: 0x7f0900d3
            public const int txtHomeScore = 2131296467;
            
            // aapt resource value: 0x7f0900d4
            public const int txtGuestScore = 2131296468;
            
            // aapt resource value: 0x7f0900d5
            public const int txtDate = 2131296469;
            
            // aapt resource value: 0x7f0900d6
            public const int txtGroup = 2131296470;
            
            // aapt resource value: 0x7f0900d7
            public const int btnWatchScore = 2131296471;
            
            // aapt resource value: 0x7f0900d8
            public const int programList = 2131296472;
            
            // aapt resource value: 0x7f0900d9
            public const int programNoData = 2131296473;
            
            // aapt resource value: 0x7f0900da
            public const int programNoData2 = 2131296474;
            
            // aapt resource value: 0x7f0900db
            public const int scoreList = 2131296475;
            
            // aapt resource value: 0x7f0900dc
            public const int headergs = 2131296476;
            
            // aapt resource value: 0x7f0900dd
            public const int headerpt = 2131296477;
            
            // aapt resource value: 0x7f0900de
            public const int headerdv = 2131296478;
            
            // aapt resource value: 0x7f0900df
            public const int headerdt = 2131296479;
            
            // aapt resource value: 0x7f0900e0
            public const int footerListView = 2131296480;
            
            // aapt resource value: 0x7f0900e1
            public const int scoreNoData = 2131296481;
            
            // aapt resource value: 0x7f0900e2
            public const int scoreData = 2131296482;
            
            // aapt resource value: 0x7f0900e3
            public const int scoreNoData2 = 2131296483;
            
            // aapt resource value: 0x7f0900e4
            public const int resultsList = 2131296484;
            
            // aapt resource value: 0x7f0900e5
            public const int resultNoData = 2131296485;
            
            // aapt resource value: 0x7f0900e6
            public const int resultsNoData2 = 2131296486;
            
            // aapt resource value: 0x7f0900e7
            public const int resultsTabText = 2131296487;
            
            // aapt resource value: 0x7f0900e8
            public const int scoreTabText = 2131296488;
            
            // aapt resource value: 0x7f0900e9
            public const int resultsTab = 2131296489;
            
            // aapt resource value: 0x7f0900ea
            public const int scoreTab = 2131296490;
            
            // aapt resource value: 0x7f0900eb
            public const int fragmentpager = 2131296491;
            
            // aapt resource value: 0x7f0900ec
            public const int progressPage = 2131296492;
            
            // aapt resource value: 0x7f0900ed
            public const int lineUpPage = 2131296493;
            
            // aapt resource value: 0x7f0900ee
            public const int reportPage = 2131296494;
            
            // aapt resource value: 0x7f0900ef
            public const int statsPage = 2131296495;
            
            // aapt resource value: 0x7f0900f0
            public const int ViewPager = 2131296496;
            
            // aapt resource value: 0x7f0900f1
            public const int progressList = 2131296497;
            
            // aapt resource value: 0x7f0900f2
            public const int lineUpList = 2131296498;
            
            // aapt resource value: 0x7f0900f3
            public const int reportList = 2131296499;
            
            // aapt resource value: 0x7f0900f4
            public const int statsList = 2131296500;
            
            // aapt resource value: 0x7f0900f5
            public const int noProgressView = 2131296501;
            
            // aapt resource value: 0x7f0900f6
            public const int noLineUpView = 2131296502;
            
            // aapt resource value: 0x7f0900f7
            public const int noReportView = 2131296503;
            
            // aapt resource value: 0x7f0900f8
            public const int noStatsView = 2131296504;
            
            // aapt resource value: 0x7f0900f9
            public const int LocationText = 2131296505;
            
            // aapt resource value: 0x7f0900fa
            public const int HomeLandText = 2131296506;
            
            // aapt resource value: 0x7f0900fb
            public const int GuestLandText = 2131296507;
            
            // aapt resource value: 0x7f0900fc
            public const int HomeLandScoreText = 2131296508;
            
            // aapt resource value: 0x7f0900fd
            public const int GuestLandScoreText = 2131296509;
            
            // aapt resource value: 0x7f0900fe
            public const int GroupText = 2131296510;
            
            // aapt resource value: 0x7f0900ff
            public const int GuestFlag = 2131296511;
            
            // aapt resource value: 0x7f090100
            public const int HomeFlag = 2131296512;
            
            // aapt resource value: 0x7f090101
            public const int RefText = 2131296513;
            
            // aapt resource value: 0x7f090102
            public const int tabProgress = 2131296514;
            
            // aapt resource value: 0x7f090103
            public const int tabLineUp = 2131296515;
            
            // aapt resource value: 0x7f090104
            public const int tabReport = 2131296516;
            
            // aapt resource value: 0x7f090105
            public const int tabStats = 2131296517;
            
            // aapt resource value: 0x7f090106
            public const int tabProgressText = 2131296518;
            
            // aapt resource value: 0x7f090107
            public const int tabLineUpText = 2131296519;
            
            // aapt resource value: 0x7f090108
            public const int tabReportText = 2131296520;
            
            // aapt resource value: 0x7f090109
            public const int tabStatsText = 2131296521;
            
            // aapt resource value: 0x7f09010a
            public const int noProgress = 2131296522;
            
            // aapt resource value: 0x7f09010b
            public const int noLineUp = 2131296523;
            
            // aapt resource value: 0x7f09010c
            public const int noReport = 2131296524;
            
            // aapt resource value: 0x7f09010d
            public const int noStats = 2131296525;
            
            // aapt resource value: 0x7f09010e
            public const int leftText = 2131296526;
            
            // aapt resource value: 0x7f09010f
            public const int rightText = 2131296527;
            
            // aapt resource value: 0x7f090110
            public const int moreListView = 2131296528;
            
            // aapt resource value: 0x7f090111
            public const int moreItemOn = 2131296529;
            
            // aapt resource value: 0x7f090112
            public const int txtStatus = 2131296530;
            
            // aapt resource value: 0x7f090113
            public const int txtContent = 2131296531;
            
            // aapt resource value: 0x7f090114
            public const int img = 2131296532;
            
            // aapt resource value: 0x7f090115
            public const int nieuwsDetailContentWebView = 2131296533;
            
            // aapt resource value: 0x7f090116
            public const int newsList = 2131296534;
            
            // aapt resource value: 0x7f090117
            public const int bannerview = 2131296535;
            
            // aapt resource value: 0x7f090118
            public const int publishdate = 2131296536;
            
            // aapt resource value: 0x7f090119
            public const int imageview = 2131296537;
            
            // aapt resource value: 0x7f09011a
            public const int newsPager = 2131296538;
            
            // aapt resource value: 0x7f09011b
            public const int txtTitle = 2131296539;
            
            // aapt resource value: 0x7f09011c
            public const int txtSubtitle = 2131296540;
            
            // aapt resource value: 0x7f09011d
            public const int txtName = 2131296541;
            
            // aapt resource value: 0x7f09011e
            public const int home = 2131296542;
            
            // aapt resource value: 0x7f09011f
            public const int away = 2131296543;
            
            // aapt resource value: 0x7f090120
            public const int time = 2131296544;
            
            // aapt resource value: 0x7f090121
            public const int homeimg = 2131296545;
            
            // aapt resource value: 0x7f090122
            public const int awayimg = 2131296546;
            
            // aapt resource value: 0x7f090123
            public const int message = 2131296547;
            
            // aapt resource value: 0x7f090124
            public const int score = 2131296548;
            
            // aapt resource value: 0x7f090125
            public const int date = 2131296549;
            
            // aapt resource value: 0x7f090126
            public const int home_realtime = 2131296550;
            
            // aapt resource value: 0x7f090127
            public const int away_realtime = 2131296551;
            
            // aapt resource value: 0x7f090128
            public const int score_realtime = 2131296552;
            
            // aapt resource value: 0x7f090129
            public const int homelayout = 2131296553;
            
            // aapt resource value: 0x7f09012a
            public const int awaylayout = 2131296554;
            
            // aapt resource value: 0x7f09012b
            public const int btnvoor = 2131296555;
            
            // aapt resource value: 0x7f09012c
            public const int name = 2131296556;
            
            // aapt resource value: 0x7f09012d
            public const int played = 2131296557;
            
            // aapt resource value: 0x7f09012e
            public const int points = 2131296558;
            
            // aapt resource value: 0x7f09012f
            public const int btnDoorgaan = 2131296559;
            
            // aapt resource value: 0x7f090130
            public const int banner = 2131296560;
            
            // aapt resource value: 0x7f090131
            public const int leftTextView = 2131296561;
            
            // aapt resource value: 0x7f090132
            public const int rightTextView = 2131296562;
            
            // aapt resource value: 0x7f090133
            public const int Title = 2131296563;
            
            // aapt resource value: 0x7f090134
            public const int listitem = 2131296564;
            
            // aapt resource value: 0x7f090135
            public const int place_time = 2131296565;
            
            // aapt resource value: 0x7f090136
            public const int home_team = 2131296566;
            
            // aapt resource value: 0x7f090137
            public const int guest_team = 2131296567;
            
            // aapt resource value: 0x7f090138
            public const int home_score = 2131296568;
            
            // aapt resource value: 0x7f090139
            public const int guest_score = 2131296569;
            
            // aapt resource value: 0x7f09013a
            public const int game = 2131296570;
            
            // aapt resource value: 0x7f09013b
            public const int score_separator = 2131296571;
            
            // aapt resource value: 0x7f09013c
            public const int guest_flag = 2131296572;
            
            // aapt resource value: 0x7f09013d
            public const int home_flag = 2131296573;
            
            // aapt resource value: 0x7f09013e
            public const int statbutton = 2131296574;
            
            // aapt resource value: 0x7f09013f
            public const int headertext = 2131296575;
            
            // aapt resource value: 0x7f090140
            public const int subheadertext = 2131296576;
            
            // aapt resource value: 0x7f090141
            public const int text = 2131296577;
            
            // aapt resource value: 0x7f090142
            public const int wn_image = 2131296578;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        /// <summary>
        ///  Integers			 	
        ///  Integer resources!			 	
        /// </summary>
        public class Integer {
            
            // aapt resource value: 0x7f0a0000
            public const int default_circle_indicator_orientation = 2131361792;
            
            // aapt resource value: 0x7f0a0001
            public const int default_title_indicator_footer_indicator_style = 2131361793;
            
            static Integer() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer() {
            }
        }
        
        /// <summary>
        ///  Layouts			 	
        ///  Layout resources .
        /// </summary>
        public class Layout {
            
            // aapt resource value: 0x7f030000
            public const int Banner_item = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int BrowserLayout = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int CityDetail = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int CityListItem = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int DetailsListItem = 2130903044;
            
            // aapt resource value: 0x7f030005
            public const int DropDownItem = 2130903045;
            
            // aapt resource value: 0x7f030006
            public const int HomeLayout = 2130903046;
            
            // aapt resource value: 0x7f030007
            public const int LegendaListItem = 2130903047;
            
            // aapt resource value: 0x7f030008
            public const int LiveMenuItem = 2130903048;
            
            // aapt resource value: 0x7f030009
            public const int loader = 2130903049;
            
            // aapt resource value: 0x7f03000a
            public const int Main = 2130903050;
            
            // aapt resource value: 0x7f03000b
            public const int MainMenuItem = 2130903051;
            
            // aapt resource value: 0x7f03000c
            public const int MatchCenterLayout = 2130903052;
            
            // aapt resource value: 0x7f03000d
            public const int MatchCenterProgramItem = 2130903053;
            
            // aapt resource value: 0x7f03000e
            public const int MatchCenterResultsItem = 2130903054;
            
            // aapt resource value: 0x7f03000f
            public const int MatchCenterScoreItem = 2130903055;
            
            // aapt resource value: 0x7f030010
            public const int MatchCenterSwipeLayout = 2130903056;
            
            // aapt resource value: 0x7f030011
            public const int MatchReportDetail = 2130903057;
            
            // aapt resource value: 0x7f030012
            public const int MatchReportSwipeDetail = 2130903058;
            
            // aapt resource value: 0x7f030013
            public const int MoreDetail = 2130903059;
            
            // aapt resource value: 0x7f030014
            public const int MoreLayout = 2130903060;
            
            // aapt resource value: 0x7f030015
            public const int MoreListItem = 2130903061;
            
            // aapt resource value: 0x7f030016
            public const int MoreListItemToggle = 2130903062;
            
            // aapt resource value: 0x7f030017
            public const int NewsDetail = 2130903063;
            
            // aapt resource value: 0x7f030018
            public const int NewsDetailItem = 2130903064;
            
            // aapt resource value: 0x7f030019
            public const int NewsDetailSwipe = 2130903065;
            
            // aapt resource value: 0x7f03001a
            public const int NewsLayout = 2130903066;
            
            // aapt resource value: 0x7f03001b
            public const int NewsListItem = 2130903067;
            
            // aapt resource value: 0x7f03001c
            public const int NewsSlideShowItem = 2130903068;
            
            // aapt resource value: 0x7f03001d
            public const int ParticipantDetail = 2130903069;
            
            // aapt resource value: 0x7f03001e
            public const int ParticipantsLayout = 2130903070;
            
            // aapt resource value: 0x7f03001f
            public const int ParticipantsListItem = 2130903071;
            
            // aapt resource value: 0x7f030020
            public const int ProgressListItem = 2130903072;
            
            // aapt resource value: 0x7f030021
            public const int ReportListItem = 2130903073;
            
            // aapt resource value: 0x7f030022
            public const int ScoreListItem = 2130903074;
            
            // aapt resource value: 0x7f030023
            public const int ScoreSlideShowItem = 2130903075;
            
            // aapt resource value: 0x7f030024
            public const int SetupListItem = 2130903076;
            
            // aapt resource value: 0x7f030025
            public const int SplashBanner = 2130903077;
            
            // aapt resource value: 0x7f030026
            public const int SplashLayout = 2130903078;
            
            // aapt resource value: 0x7f030027
            public const int StatsListItem = 2130903079;
            
            // aapt resource value: 0x7f030028
            public const int TournamentHeader = 2130903080;
            
            // aapt resource value: 0x7f030029
            public const int TournamentLayout = 2130903081;
            
            // aapt resource value: 0x7f03002a
            public const int VideoHomeListItem = 2130903082;
            
            // aapt resource value: 0x7f03002b
            public const int match_cell = 2130903083;
            
            // aapt resource value: 0x7f03002c
            public const int fragment_webview = 2130903084;
            
            // aapt resource value: 0x7f03002d
            public const int listview = 2130903085;
            
            // aapt resource value: 0x7f03002e
            public const int CitiesListItem = 2130903086;
            
            // aapt resource value: 0x7f03002f
            public const int dialog_item_stadion = 2130903087;
            
            // aapt resource value: 0x7f030030
            public const int item_data = 2130903088;
            
            // aapt resource value: 0x7f030031
            public const int dropdownlistitem = 2130903089;
            
            // aapt resource value: 0x7f030032
            public const int fragment_home = 2130903090;
            
            // aapt resource value: 0x7f030033
            public const int info_fragment = 2130903091;
            
            // aapt resource value: 0x7f030034
            public const int legend_list_item = 2130903092;
            
            // aapt resource value: 0x7f030035
            public const int item_lineup_list = 2130903093;
            
            // aapt resource value: 0x7f030036
            public const int listitem_schedulelive = 2130903094;
            
            // aapt resource value: 0x7f030037
            public const int match_center_swipe = 2130903095;
            
            // aapt resource value: 0x7f030038
            public const int match_center_results = 2130903096;
            
            // aapt resource value: 0x7f030039
            public const int match_center_score = 2130903097;
            
            // aapt resource value: 0x7f03003a
            public const int match_center_program = 2130903098;
            
            // aapt resource value: 0x7f03003b
            public const int MatchReport = 2130903099;
            
            // aapt resource value: 0x7f03003c
            public const int ProgressDialog = 2130903100;
            
            // aapt resource value: 0x7f03003d
            public const int StatsListRow = 2130903101;
            
            // aapt resource value: 0x7f03003e
            public const int more_detail = 2130903102;
            
            // aapt resource value: 0x7f03003f
            public const int listitem_more_settings = 2130903103;
            
            // aapt resource value: 0x7f030040
            public const int listitem_more = 2130903104;
            
            // aapt resource value: 0x7f030041
            public const int news_detail = 2130903105;
            
            // aapt resource value: 0x7f030042
            public const int fragment_news = 2130903106;
            
            // aapt resource value: 0x7f030043
            public const int bannerlist_item = 2130903107;
            
            // aapt resource value: 0x7f030044
            public const int news_list_item = 2130903108;
            
            // aapt resource value: 0x7f030045
            public const int NewsSwipeDetail = 2130903109;
            
            // aapt resource value: 0x7f030046
            public const int dialog_item = 2130903110;
            
            // aapt resource value: 0x7f030047
            public const int item_participant = 2130903111;
            
            // aapt resource value: 0x7f030048
            public const int progressset_listitem = 2130903112;
            
            // aapt resource value: 0x7f030049
            public const int reportset_listitem = 2130903113;
            
            // aapt resource value: 0x7f03004a
            public const int resultset_listitem = 2130903114;
            
            // aapt resource value: 0x7f03004b
            public const int score_list_item = 2130903115;
            
            // aapt resource value: 0x7f03004c
            public const int banner_splash = 2130903116;
            
            // aapt resource value: 0x7f03004d
            public const int tournament_list_item = 2130903117;
            
            // aapt resource value: 0x7f03004e
            public const int tournament_list_header = 2130903118;
            
            // aapt resource value: 0x7f03004f
            public const int what_is_new_listitem = 2130903119;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        /// <summary>
        ///  Strings			 	
        ///  String resources!
        /// </summary>
        public class String {
            
            // aapt resource value: 0x7f040000
            public const int library_name = 2130968576;
            
            // aapt resource value: 0x7f040001
            public const int Hello = 2130968577;
            
            // aapt resource value: 0x7f040002
            public const int ApplicationName = 2130968578;
            
            // aapt resource value: 0x7f040003
            public const int ga_trackingId = 2130968579;
            
            // aapt resource value: 0x7f040004
            public const int hello = 2130968580;
            
            // aapt resource value: 0x7f040005
            public const int app_name = 2130968581;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        /// <summary>
        ///  Styles			 	
        ///  Style resources			 	
        /// </summary>
        public class Style {
            
            // aapt resource value: 0x7f080000
            public const int noAnimTheme = 2131230720;
            
            // aapt resource value: 0x7f080001
            public const int Theme_Splash = 2131230721;
            
            // aapt resource value: 0x7f080002
            public const int spinnerStyle = 2131230722;
            
            // aapt resource value: 0x7f080003
            public const int Theme_PageIndicatorDefaults = 2131230723;
            
            // aapt resource value: 0x7f080004
            public const int Widget = 2131230724;
            
            // aapt resource value: 0x7f080005
            public const int Widget_CirclePageIndicator = 2131230725;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        /// <summary>
        ///  Style[name=CirclePageIndicator]:
        ///    <ol>
        ///    <li><p>centered<br />
        ///         <i>attribute</i></p>
        ///        <p>Whether or not the selected indicator circle should always be centered
        ///             within the indicator strip. If false, it can move within the strip to the
        ///             right or left of center and only come to the center position when scrolling.
        ///         
        ///    		Must be boolean value, either "true" or "false".
        ///    		
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>centered</code>.</p>
        ///  </p></li>
        ///    <li><p>fillColor<br />
        ///         <i>attribute</i></p>
        ///        <p>
        ///    		Must be a color value, in the form of "#<i>rgb</i>", "#<i>argb</i>",
        ///    		"#<i>rrggbb</i>", or "#<i>aarrggbb</i>".
        ///    		
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>fillColor</code>.</p>
        ///  </p></li>
        ///    <li><p>pageColor<br />
        ///         <i>attribute</i></p>
        ///        <p>
        ///    		Must be a color value, in the form of "#<i>rgb</i>", "#<i>argb</i>",
        ///    		"#<i>rrggbb</i>", or "#<i>aarrggbb</i>".
        ///    		
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>pageColor</code>.</p>
        ///  </p></li>
        ///    <li><p>orientation<br />
        ///         <i>attribute</i></p>
        ///        <p>Orientation of the indicator dots
        ///         <p>Must be one of the following constant values.</p>
        ///  		<table>
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <tr><th>Constant</th><th>Value</th><th>Description</th></tr>
        ///  		<tr><td><code>horizontal</code></td><td>0</td><td></td></tr>
        ///  		<tr><td><code>vertical</code></td><td>1</td><td></td></tr>
        ///  		</table>
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>orientation</code>.</p>
        ///  </p></li>
        ///    <li><p>radius<br />
        ///         <i>attribute</i></p>
        ///        <p>Radius of the circles. This is also the spacing between circles.
        ///    		
        ///    		Must be one of the following constant values.</p>
        ///  		<table>
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <tr><th>Constant</th><th>Value</th><th>Description</th></tr>
        ///  		<tr><td><code>3dip</code></td><td>3</td><td></td></tr>
        ///  		<tr><td><code>4dip</code></td><td>4</td><td></td></tr>
        ///  		<tr><td><code>5dip</code></td><td>5</td><td></td></tr>
        ///  		</table>
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>radius</code>.</p>
        ///  </p></li>
        ///    <li><p>snap<br />
        ///         <i>attribute</i></p>
        ///        <p>Whether or not the selected indicator snaps to the circles</p>
        ///    	
        ///    		Must be boolean value, either "true" or "false".
        ///    		
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>snap</code>.</p>
        ///  </p></li>
        ///    <li><p>strokeColor<br />
        ///         <i>attribute</i></p>
        ///        <p>
        ///    		Must be a color value, in the form of "#<i>rgb</i>", "#<i>argb</i>",
        ///    		"#<i>rrggbb</i>", or "#<i>aarrggbb</i>".
        ///    		
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>strokeColor</code>.</p>
        ///  </p></li>
        ///    <li><p>strokeWidth<br />
        ///         <i>attribute</i></p>
        ///        <p>Width of the stroke used to draw the circles</p>
        ///    	
        ///    		Must be one of the following constant values.</p>
        ///  		<table>
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <tr><th>Constant</th><th>Value</th><th>Description</th></tr>
        ///  		<tr><td><code>0dip</code></td><td>0</td><td></td></tr>
        ///  		<tr><td><code>1dip</code></td><td>1</td><td></td></tr>
        ///  		<tr><td><code>2dip</code></td><td>2</td><td></td></tr>
        ///  		</table>
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>strokeWidth</code>.</p>
        ///  </p></li>
        ///    </ol>
        ///     Includes the following attributes:
        ///    <table>
        ///    <colgroup align="left" />
        ///    <colgroup align="left" />
        ///    <tr><th>Attribute</th><th>Description</th></tr>
        ///    <tr><td><code>CirclePageIndicator_centered</code></td><td></td></tr>
        ///    <tr><td><code>CirclePageIndicator_fillColor</code></td><td></td></tr>
        ///    <tr><td><code>CirclePageIndicator_orientation</code></td><td></td></tr>
        ///    <tr><td><code>CirclePageIndicator_pageColor</code></td><td></td></tr>
        ///    <tr><td><code>CirclePageIndicator_radius</code></td><td></td></tr>
        ///    <tr><td><code>CirclePageIndicator_snap</code></td><td></td></tr>
        ///    <tr><td><code>CirclePageIndicator_strokeColor</code></td><td></td></tr>
        ///    <tr><td><code>CirclePageIndicator_strokeWidth</code></td><td></td></tr>
        ///    </table>
        ///    @see #CirclePageIndicator_centered
        ///    @see #CirclePageIndicator_fillColor
        ///    @see #CirclePageIndicator_orientation
        ///    @see #CirclePageIndicator_pageColor
        ///    @see #CirclePageIndicator_radius
        ///    @see #CirclePageIndicator_snap
        ///    @see #CirclePageIndicator_strokeColor
        ///    @see #CirclePageIndicator_strokeWidth
        ///  Style[name=TitlePageIndicator]:
        ///    <ol>
        ///    <li><p>selectedBold<br />
        ///         <i>attribute</i></p>
        ///        <p>Whether or not the selected indicator appears bold. Bold is not
        /// 		able to be interpolated with animations</p>
        ///    	
        ///    		Must be boolean value, either "true" or "false".
        ///    		
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>selectedBold</code>.</p>
        ///  </p></li>
        ///    <li><p>selectedColor<br />
        ///         <i>attribute</i></p>
        ///        <p>
        ///    		Must be a color value, in the form of "#<i>rgb</i>", "#<i>argb</i>",
        ///    		"#<i>rrggbb</i>", or "#<i>aarrggbb</i>".
        ///    		
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>selectedColor</code>.</p>
        ///  </p></li>
        ///    <li><p>clipPadding<br />
        ///         <i>attribute</i></p>
        ///        <p>Padding to clip the drawing area so outer stroke is visible</p>
        ///    	
        ///    		Must be one of the following constant values.</p>
        ///  		<table>
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <tr><th>Constant</th><th>Value</th><th>Description</th></tr>
        ///  		<tr><td><code>8dip</code></td><td>8</td><td></td></tr>
        ///  		</table>
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>clipPadding</code>.</p>
        ///  </p></li>
        ///    <li><p>footerColor<br />
        ///         <i>attribute</i></p>
        ///        <p>
        ///    		Must be a color value, in the form of "#<i>rgb</i>", "#<i>argb</i>",
        ///    		"#<i>rrggbb</i>", or "#<i>aarrggbb</i>".
        ///    		
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>footerColor</code>.</p>
        ///  </p></li>
        ///    <li><p>footerIndicatorHeight<br />
        ///         <i>attribute</i></p>
        ///        <p>Height of the indicator for the footer</p>
        ///    	
        ///    		Must be one of the following constant values.</p>
        ///  		<table>
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <tr><th>Constant</th><th>Value</th><th>Description</th></tr>
        ///  		<tr><td><code>3dip</code></td><td>3</td><td></td></tr>
        ///  		</table>
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>footerIndicatorHeight</code>.</p>
        ///  </p></li>
        ///    <li><p>footerIndicatorStyle<br />
        ///         <i>attribute</i></p>
        ///        <p>Style of the indicator for the footer</p>
        ///         <p>Must be one of the following constant values.</p>
        ///  		<table>
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <tr><th>Constant</th><th>Value</th><th>Description</th></tr>
        ///  		<tr><td><code>none</code></td><td>0</td><td></td></tr>
        ///  		<tr><td><code>triangle</code></td><td>1</td><td></td></tr>
        ///  		<tr><td><code>underline</code></td><td>2</td><td></td></tr>
        ///  		</table>
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>footerIndicatorStyle</code>.</p>
        ///  </p></li>
        ///    <li><p>footerIndicatorUnderlinePadding<br />
        ///         <i>attribute</i></p>
        ///        <p>Padding top and bottom of the underline</p>
        ///    	
        ///    		Must be one of the following constant values.</p>
        ///  		<table>
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <tr><th>Constant</th><th>Value</th><th>Description</th></tr>
        ///  		<tr><td><code>1dip</code></td><td>1</td><td></td></tr>
        ///  		</table>
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>footerIndicatorUnderlinePadding</code>.</p>
        ///  </p></li>
        ///    <li><p>footerLineHeight<br />
        ///         <i>attribute</i></p>
        ///        <p>Line height of the footer</p>
        ///    	
        ///    		Must be one of the following constant values.</p>
        ///  		<table>
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <tr><th>Constant</th><th>Value</th><th>Description</th></tr>
        ///  		<tr><td><code>1dip</code></td><td>1</td><td></td></tr>
        ///  		</table>
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>footerLineHeight</code>.</p>
        ///  </p></li>
        ///    <li><p>footerPadding<br />
        ///         <i>attribute</i></p>
        ///        <p>Padding between the text, footer indicator, and footer line</p>
        ///    	
        ///    		Must be one of the following constant values.</p>
        ///  		<table>
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <tr><th>Constant</th><th>Value</th><th>Description</th></tr>
        ///  		<tr><td><code>4dip</code></td><td>4</td><td></td></tr>
        ///  		</table>
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>footerPadding</code>.</p>
        ///  </p></li>
        ///    <li><p>textColor<br />
        ///         <i>attribute</i></p>
        ///        <p>
        ///    		Must be a color value, in the form of "#<i>rgb</i>", "#<i>argb</i>",
        ///    		"#<i>rrggbb</i>", or "#<i>aarrggbb</i>".
        ///    		
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>textColor</code>.</p>
        ///  </p></li>
        ///    <li><p>textSize<br />
        ///         <i>attribute</i></p>
        ///        <p>Text size</p>
        ///    	
        ///    		Must be one of the following constant values.</p>
        ///  		<table>
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <tr><th>Constant</th><th>Value</th><th>Description</th></tr>
        ///  		<tr><td><code>12dip</code></td><td>12</td><td></td></tr>
        ///  		</table>
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>textSize</code>.</p>
        ///  </p></li>
        ///    <li><p>titlePadding<br />
        ///         <i>attribute</i></p>
        ///        <p>Text view padding in the footer</p>
        ///    	
        ///    		Must be one of the following constant values.</p>
        ///  		<table>
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <tr><th>Constant</th><th>Value</th><th>Description</th></tr>
        ///  		<tr><td><code>4dip</code></td><td>4</td><td></td></tr>
        ///  		</table>
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>titlePadding</code>.</p>
        ///  </p></li>
        ///    <li><p>topPadding<br />
        ///         <i>attribute</i></p>
        ///        <p>Space between footer and top of the view pager (Quick way to move the titles up or down)</p>
        ///    		Must be one of the following constant values.</p>
        ///  		<table>
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <colgroup align="left" />
        /// <tr><th>Constant</th><th>Value</th><th>Description</th></tr>
        ///  		<tr><td><code>16dip</code></td><td>16</td><td></td></tr>
        ///  		</table>
        ///  		May be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name"
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>topPadding</code>.</p>
        ///  </p></li>
        ///    </ol>
        ///     Includes the following attributes:
        ///    <table>
        ///    <colgroup align="left" />
        ///    <colgroup align="left" />
        ///    <tr><th>Attribute</th><th>Description</th></tr>
        ///    <tr><td><code>TitlePageIndicator_clipPadding</code></td><td></td></tr>
        ///    <tr><td><code>TitlePageIndicator_footerColor</code></td><td></td></tr>
        ///    <tr><td><code>TitlePageIndicator_footerIndicatorHeight</code></td><td></td></tr>
        ///    <tr><td><code>TitlePageIndicator_footerIndicatorStyle</code></td><td></td></tr>
        ///    <tr><td><code>TitlePageIndicator_footerIndicatorUnderlinePadding</code></td><td></td></tr>
        ///    <tr><td><code>TitlePageIndicator_footerLineHeight</code></td><td></td></tr>
        ///    <tr><td><code>TitlePageIndicator_footerPadding</code></td><td></td></tr>
        ///    <tr><td><code>TitlePageIndicator_selectedBold</code></td><td></td></tr>
        ///    <tr><td><code>TitlePageIndicator_selectedColor</code></td><td></td></tr>
        ///    <tr><td><code>TitlePageIndicator_textColor</code></td><td></td></tr>
        ///    <tr><td><code>TitlePageIndicator_textSize</code></td><td></td></tr>
        ///    <tr><td><code>TitlePageIndicator_titlePadding</code></td><td></td></tr>
        ///    <tr><td><code>TitlePageIndicator_topPadding</code></td><td></td></tr>
        ///    </table>
        ///    @see #TitlePageIndicator_clipPadding
        ///    @see #TitlePageIndicator_footerColor
        ///    @see #TitlePageIndicator_footerIndicatorHeight
        ///    @see #TitlePageIndicator_footerIndicatorStyle
        ///    @see #TitlePageIndicator_footerIndicatorUnderlinePadding
        ///    @see #TitlePageIndicator_footerLineHeight
        ///    @see #TitlePageIndicator_footerPadding
        ///    @see #TitlePageIndicator_selectedBold
        ///    @see #TitlePageIndicator_selectedColor
        ///    @see #TitlePageIndicator_textColor
        ///    @see #TitlePageIndicator_textSize
        ///    @see #TitlePageIndicator_titlePadding
        ///    @see #TitlePageIndicator_topPadding
        ///  Style[name=ViewPagerIndicator]:
        ///    <ol>
        ///    <li><p>vpiCirclePageIndicatorStyle<br />
        ///         <i>attribute</i></p>
        ///        <p>Style for the CirclePageIndicator.</p>
        ///    	
        ///    		Must be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name".
        ///    	This may also be a reference to a resource (in the form
        ///    		"@[<i>package</i>:]<i>type</i>/<i>name</i>") or
        ///    		theme attribute (in the form
        ///    		"?[<i>package</i>:][<i>type</i>/]<i>name</i>")
        ///    		containing a value of this type.
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>vpiCirclePageIndicatorStyle</code>.</p>
        ///  </p></li>
        ///    <li><p>vpiTitlePageIndicatorStyle<br />
        ///         <i>attribute</i></p>
        ///        <p>Style for the TitlePageIndicator.</p>
        ///    	
        ///    		Must be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name".
        ///    	This may also be a reference to a resource (in the form
        ///    		"@[<i>package</i>:]<i>type</i>/<i>name</i>") or
        ///    		theme attribute (in the form
        ///    		"?[<i>package</i>:][<i>type</i>/]<i>name</i>")
        ///    		containing a value of this type.
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>vpiTitlePageIndicatorStyle</code>.</p>
        ///  </p></li>
        ///    <li><p>vpiTabPageIndicatorStyle<br />
        ///         <i>attribute</i></p>
        ///        <p>Style for the TabPageIndicator.</p>
        ///    	
        ///    		Must be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name".
        ///    	This may also be a reference to a resource (in the form
        ///    		"@[<i>package</i>:]<i>type</i>/<i>name</i>") or
        ///    		theme attribute (in the form
        ///    		"?[<i>package</i>:][<i>type</i>/]<i>name</i>")
        ///    		containing a value of this type.
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>vpiTabPageIndicatorStyle</code>.</p>
        ///  </p></li>
        ///    <li><p>vpiTabTextStyle<br />
        ///         <i>attribute</i></p>
        ///        <p>Style for the TabPageIndicator's text.</p>
        ///    	
        ///    		Must be a reference to another resource, in the form "@[+][package:]type/name" or a theme attribute in the form "?[package:]type/name".
        ///    	This may also be a reference to a resource (in the form
        ///    		"@[<i>package</i>:]<i>type</i>/<i>name</i>") or
        ///    		theme attribute (in the form
        ///    		"?[<i>package</i>:][<i>type</i>/]<i>name</i>")
        ///    		containing a value of this type.
        ///  		<p>This corresponds to the global attribute
        ///  		resource symbol <code>vpiTabTextStyle</code>.</p>
        ///  </p></li>
        ///    </ol>
        ///     Includes the following attributes:
        ///    <table>
        ///    <colgroup align="left" />
        ///    <colgroup align="left" />
        ///    <tr><th>Attribute</th><th>Description</th></tr>
        ///    <tr><td><code>ViewPagerIndicator_vpiCirclePageIndicatorStyle</code></td><td></td></tr>
        ///    <tr><td><code>ViewPagerIndicator_vpiTabPageIndicatorStyle</code></td><td></td></tr>
        ///    <tr><td><code>ViewPagerIndicator_vpiTabTextStyle</code></td><td></td></tr>
        ///    <tr><td><code>ViewPagerIndicator_vpiTitlePageIndicatorStyle</code></td><td></td></tr>
        ///    </table>
        ///    @see #ViewPagerIndicator_vpiCirclePageIndicatorStyle
        ///    @see #ViewPagerIndicator_vpiTabPageIndicatorStyle
        ///    @see #ViewPagerIndicator_vpiTabTextStyle
        ///    @see #ViewPagerIndicator_vpiTitlePageIndicatorStyle
        /// </summary>
        public class Styleable {
            
            // aapt resource value: { 0x7F010004,0x7F010005,0x7F010006,0x7F010007,0x7F010008,0x7F010009,0x7F01000A,0x7F01000B }
            public static int[] CirclePageIndicator = new int[] {
                    2130771972,
                    2130771973,
                    2130771974,
                    2130771975,
                    2130771976,
                    2130771977,
                    2130771978,
                    2130771979};
            
            // aapt resource value: 0
            public const int CirclePageIndicator_centered = 0;
            
            // aapt resource value: 1
            public const int CirclePageIndicator_fillColor = 1;
            
            // aapt resource value: 3
            public const int CirclePageIndicator_orientation = 3;
            
            // aapt resource value: 2
            public const int CirclePageIndicator_pageColor = 2;
            
            // aapt resource value: 4
            public const int CirclePageIndicator_radius = 4;
            
            // aapt resource value: 5
            public const int CirclePageIndicator_snap = 5;
            
            // aapt resource value: 6
            public const int CirclePageIndicator_strokeColor = 6;
            
            // aapt resource value: 7
            public const int CirclePageIndicator_strokeWidth = 7;
            
            // aapt resource value: { 0x7F01000C,0x7F01000D,0x7F01000E,0x7F01000F,0x7F010010,0x7F010011,0x7F010012,0x7F010013,0x7F010014,0x7F010015,0x7F010016,0x7F010017,0x7F010018 }
            public static int[] TitlePageIndicator = new int[] {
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
                    2130771992};
            
            // aapt resource value: 0
            public const int TitlePageIndicator_clipPadding = 0;
            
            // aapt resource value: 1
            public const int TitlePageIndicator_footerColor = 1;
            
            // aapt resource value: 4
            public const int TitlePageIndicator_footerIndicatorHeight = 4;
            
            // aapt resource value: 3
            public const int TitlePageIndicator_footerIndicatorStyle = 3;
            
            // aapt resource value: 5
            public const int TitlePageIndicator_footerIndicatorUnderlinePadding = 5;
            
            // aapt resource value: 2
            public const int TitlePageIndicator_footerLineHeight = 2;
            
            // aapt resource value: 6
            public const int TitlePageIndicator_footerPadding = 6;
            
            // aapt resource value: 8
            public const int TitlePageIndicator_selectedBold = 8;
            
            // aapt resource value: 7
            public const int TitlePageIndicator_selectedColor = 7;
            
            // aapt resource value: 9
            public const int TitlePageIndicator_textColor = 9;
            
            // aapt resource value: 10
            public const int TitlePageIndicator_textSize = 10;
            
            // aapt resource value: 11
            public const int TitlePageIndicator_titlePadding = 11;
            
            // aapt resource value: 12
            public const int TitlePageIndicator_topPadding = 12;
            
            // aapt resource value: { 0x7F010000,0x7F010001,0x7F010002,0x7F010003 }
            public static int[] ViewPagerIndicator = new int[] {
                    2130771968,
                    2130771969,
                    2130771970,
                    2130771971};
            
            // aapt resource value: 0
            public const int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
            
            // aapt resource value: 2
            public const int ViewPagerIndicator_vpiTabPageIndicatorStyle = 2;
            
            // aapt resource value: 3
            public const int ViewPagerIndicator_vpiTabTextStyle = 3;
            
            // aapt resource value: 1
            public const int ViewPagerIndicator_vpiTitlePageIndicatorStyle = 1;
            
            static Styleable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591

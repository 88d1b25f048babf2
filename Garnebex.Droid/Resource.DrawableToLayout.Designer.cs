#pragma warning disable 1591

namespace Garnebex.Droid {
    
    
    public partial class Resource {
        
        public partial class Drawable {
            
            // aapt resource value: 0x7f020000
            public const int splash = 2130837504;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public class Id {
            
            // aapt resource value: 0x7f0e007c
            public const int ALT = 2131624060;
            
            // aapt resource value: 0x7f0e0104
            public const int BorderView = 2131624196;
            
            // aapt resource value: 0x7f0e00a4
            public const int Bottom = 2131624100;

            // aapt resource value: 0x7f0e007d
            public const int CTRL = 2131624061;
            
            // aapt resource value: 0x7f0e009c
            public const int Default = 2131624092;
            
            // aapt resource value: 0x7f0e009d
            public const int Dialog = 2131624093;
            
            // aapt resource value: 0x7f0e007e
            public const int FUNCTION = 2131624062;
            
            // aapt resource value: 0x7f0e0122
            public const int Itemname = 2131624226;
            
            // aapt resource value: 0x7f0e00a5
            public const int Left = 2131624101;
            
            // aapt resource value: 0x7f0e007f
            public const int META = 2131624063;
            
            // aapt resource value: 0x7f0e00a8
            public const int Push = 2131624104;
            
            // aapt resource value: 0x7f0e00a9
            public const int Reveal = 2131624105;
            
            // aapt resource value: 0x7f0e00a6
            public const int Right = 2131624102;

            // aapt resource value: 0x7f0e0080
            public const int SHIFT = 2131624064;
            
            // aapt resource value: 0x7f0e0081
            public const int SYM = 2131624065;
            
            // aapt resource value: 0x7f0e01dd
            public const int ShadowEffectShape = 2131624413;
            
            // aapt resource value: 0x7f0e00aa
            public const int SlideOnTop = 2131624106;
            
            // aapt resource value: 0x7f0e00a7
            public const int Top = 2131624103;
            
            // aapt resource value: 0x7f0e001c
            public const int accessibility_action_clickable_span = 2131623964;
            
            // aapt resource value: 0x7f0e001d
            public const int accessibility_custom_action_0 = 2131623965;
            
            // aapt resource value: 0x7f0e001e
            public const int accessibility_custom_action_1 = 2131623966;
            
            // aapt resource value: 0x7f0e001f
            public const int accessibility_custom_action_10 = 2131623967;
            
            // aapt resource value: 0x7f0e0020
            public const int accessibility_custom_action_11 = 2131623968;
            
            // aapt resource value: 0x7f0e0021
            public const int accessibility_custom_action_12 = 2131623969;
            
            // aapt resource value: 0x7f0e0022
            public const int accessibility_custom_action_13 = 2131623970;
            
            // aapt resource value: 0x7f0e0023
            public const int accessibility_custom_action_14 = 2131623971;
            
            // aapt resource value: 0x7f0e0024
            public const int accessibility_custom_action_15 = 2131623972;
            
            // aapt resource value: 0x7f0e0025
            public const int accessibility_custom_action_16 = 2131623973;
            
            // aapt resource value: 0x7f0e0026
            public const int accessibility_custom_action_17 = 2131623974;
            
            // aapt resource value: 0x7f0e0027
            public const int accessibility_custom_action_18 = 2131623975;
            
            // aapt resource value: 0x7f0e0028
            public const int accessibility_custom_action_19 = 2131623976;
            
            // aapt resource value: 0x7f0e0029
            public const int accessibility_custom_action_2 = 2131623977;
            
            // aapt resource value: 0x7f0e002a
            public const int accessibility_custom_action_20 = 2131623978;
            
            // aapt resource value: 0x7f0e002b
            public const int accessibility_custom_action_21 = 2131623979;
            
            // aapt resource value: 0x7f0e002c
            public const int accessibility_custom_action_22 = 2131623980;
            
            // aapt resource value: 0x7f0e002d
            public const int accessibility_custom_action_23 = 2131623981;
            
            // aapt resource value: 0x7f0e002e
            public const int accessibility_custom_action_24 = 2131623982;
            
            // aapt resource value: 0x7f0e002f
            public const int accessibility_custom_action_25 = 2131623983;
            
            // aapt resource value: 0x7f0e0030
            public const int accessibility_custom_action_26 = 2131623984;
            
            // aapt resource value: 0x7f0e0031
            public const int accessibility_custom_action_27 = 2131623985;
            
            // aapt resource value: 0x7f0e0032
            public const int accessibility_custom_action_28 = 2131623986;
            
            // aapt resource value: 0x7f0e0033
            public const int accessibility_custom_action_29 = 2131623987;
            
            // aapt resource value: 0x7f0e0034
            public const int accessibility_custom_action_3 = 2131623988;
            
            // aapt resource value: 0x7f0e0035
            public const int accessibility_custom_action_30 = 2131623989;
            
            // aapt resource value: 0x7f0e0036
            public const int accessibility_custom_action_31 = 2131623990;
            
            // aapt resource value: 0x7f0e0037
            public const int accessibility_custom_action_4 = 2131623991;
            
            // aapt resource value: 0x7f0e0038
            public const int accessibility_custom_action_5 = 2131623992;
            
            // aapt resource value: 0x7f0e0039
            public const int accessibility_custom_action_6 = 2131623993;
            
            // aapt resource value: 0x7f0e003a
            public const int accessibility_custom_action_7 = 2131623994;
            
            // aapt resource value: 0x7f0e003b
            public const int accessibility_custom_action_8 = 2131623995;
            
            // aapt resource value: 0x7f0e003c
            public const int accessibility_custom_action_9 = 2131623996;
            
            // aapt resource value: 0x7f0e0183
            public const int action0 = 2131624323;
            
            // aapt resource value: 0x7f0e00f1
            public const int action_bar = 2131624177;
            
            // aapt resource value: 0x7f0e0008
            public const int action_bar_activity_content = 2131623944;
            
            // aapt resource value: 0x7f0e00f0
            public const int action_bar_container = 2131624176;
            
            // aapt resource value: 0x7f0e00ec
            public const int action_bar_root = 2131624172;
            
            // aapt resource value: 0x7f0e0009
            public const int action_bar_spinner = 2131623945;
            
            // aapt resource value: 0x7f0e00d0
            public const int action_bar_subtitle = 2131624144;
            
            // aapt resource value: 0x7f0e00cf
            public const int action_bar_title = 2131624143;
            
            // aapt resource value: 0x7f0e0180
            public const int action_container = 2131624320;
            
            // aapt resource value: 0x7f0e00f2
            public const int action_context_bar = 2131624178;
            
            // aapt resource value: 0x7f0e0187
            public const int action_divider = 2131624327;
            
            // aapt resource value: 0x7f0e0181
            public const int action_image = 2131624321;
            
            // aapt resource value: 0x7f0e000a
            public const int action_menu_divider = 2131623946;
            
            // aapt resource value: 0x7f0e000b
            public const int action_menu_presenter = 2131623947;
            
            // aapt resource value: 0x7f0e00ee
            public const int action_mode_bar = 2131624174;
            
            // aapt resource value: 0x7f0e00ed
            public const int action_mode_bar_stub = 2131624173;
            
            // aapt resource value: 0x7f0e00d1
            public const int action_mode_close_button = 2131624145;
            
            // aapt resource value: 0x7f0e01d5
            public const int action_search = 2131624405;
            
            // aapt resource value: 0x7f0e0182
            public const int action_text = 2131624322;
            
            // aapt resource value: 0x7f0e0190
            public const int actions = 2131624336;
            
            // aapt resource value: 0x7f0e00d2
            public const int activity_chooser_view_content = 2131624146;

            // aapt resource value: 0x7f0e0068
            public const int add = 2131624040;

            // aapt resource value: 0x7f0e01bf
            public const int addText = 2131624383;
            
            // aapt resource value: 0x7f0e008f
            public const int adjust_height = 2131624079;
            
            // aapt resource value: 0x7f0e0090
            public const int adjust_width = 2131624080;
            
            // aapt resource value: 0x7f0e00e3
            public const int alertTitle = 2131624163;
            
            // aapt resource value: 0x7f0e008a
            public const int all = 2131624074;
            
            // aapt resource value: 0x7f0e0082
            public const int always = 2131624066;

            // aapt resource value: 0x7f0e0117
            public const int annotationLayout = 2131624215;
            
            // aapt resource value: 0x7f0e00c6
            public const int append = 2131624134;
            
            // aapt resource value: 0x7f0e01b1
            public const int arrow = 2131624369;
            
            // aapt resource value: 0x7f0e0103
            public const int arrowColor = 2131624195;
            
            // aapt resource value: 0x7f0e01b2
            public const int arrowLayout = 2131624370;
            
            // aapt resource value: 0x7f0e008b
            public const int @async = 2131624075;
            
            // aapt resource value: 0x7f0e0052
            public const int auto = 2131624018;
            
            // aapt resource value: 0x7f0e0114
            public const int axisLayout = 2131624212;
            
            // aapt resource value: 0x7f0e01ca
            public const int backBtn = 2131624394;
            
            // aapt resource value: 0x7f0e01c9
            public const int backBtnLayout = 2131624393;
            
            // aapt resource value: 0x7f0e00ab
            public const int ball = 2131624107;
            
            // aapt resource value: 0x7f0e00ac
            public const int battery = 2131624108;
            
            // aapt resource value: 0x7f0e007a
            public const int beginning = 2131624058;
            
            // aapt resource value: 0x7f0e008c
            public const int blocking = 2131624076;
            
            // aapt resource value: 0x7f0e00cc
            public const int border = 2131624140;
            
            // aapt resource value: 0x7f0e0056
            public const int bottom = 2131624022;
            
            // aapt resource value: 0x7f0e01bb
            public const int bottomBar = 2131624379;
            
            // aapt resource value: 0x7f0e0098
            public const int bottomRight = 2131624088;
            
            // aapt resource value: 0x7f0e019f
            public const int bottom_labels = 2131624351;
            
            // aapt resource value: 0x7f0e0105
            public const int bottomtab_navarea = 2131624197;
            
            // aapt resource value: 0x7f0e0106
            public const int bottomtab_tabbar = 2131624198;
            
            // aapt resource value: 0x7f0e00ad
            public const int box = 2131624109;
            
            // aapt resource value: 0x7f0e0108
            public const int browser_actions_header_text = 2131624200;
            
            // aapt resource value: 0x7f0e010a
            public const int browser_actions_menu_item_icon = 2131624202;
            
            // aapt resource value: 0x7f0e010b
            public const int browser_actions_menu_item_text = 2131624203;
            
            // aapt resource value: 0x7f0e0109
            public const int browser_actions_menu_items = 2131624201;
            
            // aapt resource value: 0x7f0e0107
            public const int browser_actions_menu_view = 2131624199;
            
            // aapt resource value: 0x7f0e00d7
            public const int buttonPanel = 2131624151;
            
            // aapt resource value: 0x7f0e01b7
            public const int cancelButton = 2131624375;
            
            // aapt resource value: 0x7f0e0184
            public const int cancel_action = 2131624324;
            
            // aapt resource value: 0x7f0e010c
            public const int cardView = 2131624204;
            
            // aapt resource value: 0x7f0e0050
            public const int center = 2131624016;
            
            // aapt resource value: 0x7f0e0057
            public const int center_horizontal = 2131624023;
            
            // aapt resource value: 0x7f0e0058
            public const int center_vertical = 2131624024;
            
            // aapt resource value: 0x7f0e0116
            public const int chartBehaviorLayout = 2131624214;
            
            // aapt resource value: 0x7f0e011a
            public const int chartLegendScrollView = 2131624218;
            
            // aapt resource value: 0x7f0e00ea
            public const int checkbox = 2131624170;
            
            // aapt resource value: 0x7f0e00c9
            public const int @checked = 2131624137;
            
            // aapt resource value: 0x7f0e018c
            public const int chronometer = 2131624332;
            
            // aapt resource value: 0x7f0e01af
            public const int circle = 2131624367;
            
            // aapt resource value: 0x7f0e01b0
            public const int circleLayout = 2131624368;
            
            // aapt resource value: 0x7f0e01bc
            public const int clearButton = 2131624380;
            
            // aapt resource value: 0x7f0e0087
            public const int clip_horizontal = 2131624071;
            
            // aapt resource value: 0x7f0e0088
            public const int clip_vertical = 2131624072;
            
            // aapt resource value: 0x7f0e0083
            public const int collapseActionView = 2131624067;
            
            // aapt resource value: 0x7f0e01a6
            public const int color = 2131624358;
            
            // aapt resource value: 0x7f0e011f
            public const int colorLayout = 2131624223;
            
            // aapt resource value: 0x7f0e00a0
            public const int compute = 2131624096;
            
            // aapt resource value: 0x7f0e012c
            public const int container = 2131624236;
            
            // aapt resource value: 0x7f0e00ba
            public const int contains = 2131624122;
            
            // aapt resource value: 0x7f0e00bb
            public const int containsWithCaseSensitive = 2131624123;
            
            // aapt resource value: 0x7f0e00e6
            public const int content = 2131624166;
            
            // aapt resource value: 0x7f0e01d4
            public const int contentFrame = 2131624404;
            
            // aapt resource value: 0x7f0e00da
            public const int contentPanel = 2131624154;
            
            // aapt resource value: 0x7f0e012d
            public const int coordinator = 2131624237;
            
            // aapt resource value: 0x7f0e01ce
            public const int crop = 2131624398;
            
            // aapt resource value: 0x7f0e01cf
            public const int cropLayout = 2131624399;
            
            // aapt resource value: 0x7f0e00bc
            public const int custom = 2131624124;
            
            // aapt resource value: 0x7f0e00e0
            public const int customPanel = 2131624160;
            
            // aapt resource value: 0x7f0e0094
            public const int dark = 2131624084;
            
            // aapt resource value: 0x7f0e0112
            public const int dataMarkerLayout = 2131624210;
            
            // aapt resource value: 0x7f0e009e
            public const int decimalMode = 2131624094;
            
            // aapt resource value: 0x7f0e00ef
            public const int decor_content_parent = 2131624175;
            
            // aapt resource value: 0x7f0e00d4
            public const int default_activity_button = 2131624148;
            
            // aapt resource value: 0x7f0e01c4
            public const int deleteLayout = 2131624388;
            
            // aapt resource value: 0x7f0e00c4
            public const int delimiter = 2131624132;
            
            // aapt resource value: 0x7f0e0127
            public const int description = 2131624231;
            
            // aapt resource value: 0x7f0e012f
            public const int design_bottom_sheet = 2131624239;
            
            // aapt resource value: 0x7f0e0134
            public const int design_menu_item_action_area = 2131624244;
            
            // aapt resource value: 0x7f0e0133
            public const int design_menu_item_action_area_stub = 2131624243;
            
            // aapt resource value: 0x7f0e0132
            public const int design_menu_item_text = 2131624242;
            
            // aapt resource value: 0x7f0e0131
            public const int design_navigation_view = 2131624241;
            
            // aapt resource value: 0x7f0e0121
            public const int dialog_button = 2131624225;
            
            // aapt resource value: 0x7f0e0072
            public const int disableHome = 2131624050;
            
            // aapt resource value: 0x7f0e01b9
            public const int doneButton = 2131624377;
            
            // aapt resource value: 0x7f0e00ae
            public const int doubleCircle = 2131624110;
            
            // aapt resource value: 0x7f0e009f
            public const int doubleMode = 2131624095;
            
            // aapt resource value: 0x7f0e00af
            public const int ecg = 2131624111;
            
            // aapt resource value: 0x7f0e00f3
            public const int edit_query = 2131624179;
            
            // aapt resource value: 0x7f0e019c
            public const int employee_before_street = 2131624348;
            
            // aapt resource value: 0x7f0e019a
            public const int employee_department = 2131624346;
            
            // aapt resource value: 0x7f0e019b
            public const int employee_details = 2131624347;
            
            // aapt resource value: 0x7f0e0196
            public const int employee_icon_key = 2131624342;
            
            // aapt resource value: 0x7f0e019d
            public const int employee_item_icon_nav = 2131624349;
            
            // aapt resource value: 0x7f0e0199
            public const int employee_name = 2131624345;
            
            // aapt resource value: 0x7f0e0198
            public const int employee_name_layout = 2131624344;
            
            // aapt resource value: 0x7f0e0197
            public const int employee_user_photo = 2131624343;
            
            // aapt resource value: 0x7f0e0051
            public const int end = 2131624017;
            
            // aapt resource value: 0x7f0e0192
            public const int end_padder = 2131624338;
            
            // aapt resource value: 0x7f0e00bd
            public const int endsWith = 2131624125;
            
            // aapt resource value: 0x7f0e00be
            public const int endsWithCaseSensitive = 2131624126;
            
            // aapt resource value: 0x7f0e004a
            public const int enterAlways = 2131624010;
            
            // aapt resource value: 0x7f0e004b
            public const int enterAlwaysCollapsed = 2131624011;
            
            // aapt resource value: 0x7f0e00bf
            public const int equals = 2131624127;
            
            // aapt resource value: 0x7f0e00c0
            public const int equalsWithCaseSensitive = 2131624128;
            
            // aapt resource value: 0x7f0e004c
            public const int exitUntilCollapsed = 2131624012;
            
            // aapt resource value: 0x7f0e00d3
            public const int expand_activities_button = 2131624147;
            
            // aapt resource value: 0x7f0e00e9
            public const int expanded_menu = 2131624169;
            
            // aapt resource value: 0x7f0e0067
            public const int fill = 2131624039;
            
            // aapt resource value: 0x7f0e01ab
            public const int fillText = 2131624363;
            
            // aapt resource value: 0x7f0e0089
            public const int fill_horizontal = 2131624073;
            
            // aapt resource value: 0x7f0e0059
            public const int fill_vertical = 2131624025;
            
            // aapt resource value: 0x7f0e006e
            public const int filled = 2131624046;
            
            // aapt resource value: 0x7f0e01aa
            public const int filllayout = 2131624362;
            
            // aapt resource value: 0x7f0e01c2
            public const int five = 2131624386;
            
            // aapt resource value: 0x7f0e0065
            public const int @fixed = 2131624037;
            
            // aapt resource value: 0x7f0e01d2
            public const int flip = 2131624402;
            
            // aapt resource value: 0x7f0e01d3
            public const int flipLayout = 2131624403;
            
            // aapt resource value: 0x7f0e013c
            public const int flyoutcontent_appbar = 2131624252;
            
            // aapt resource value: 0x7f0e013d
            public const int flyoutcontent_recycler = 2131624253;
            
            // aapt resource value: 0x7f0e01c8
            public const int footerLayout = 2131624392;
            
            // aapt resource value: 0x7f0e01cc
            public const int footerScrollView = 2131624396;
            
            // aapt resource value: 0x7f0e008d
            public const int forever = 2131624077;
            
            // aapt resource value: 0x7f0e0136
            public const int formCheckBoxButton = 2131624246;
            
            // aapt resource value: 0x7f0e0146
            public const int formContentButton = 2131624262;
            
            // aapt resource value: 0x7f0e0145
            public const int formListLayout = 2131624261;
            
            // aapt resource value: 0x7f0e0138
            public const int formRadioButton = 2131624248;
            
            // aapt resource value: 0x7f0e0137
            public const int formTextButton = 2131624247;
            
            // aapt resource value: 0x7f0e013e
            public const int formfieldButton = 2131624254;
            
            // aapt resource value: 0x7f0e00b0
            public const int gearBox = 2131624112;
            
            // aapt resource value: 0x7f0e0012
            public const int ghost_view = 2131623954;
            
            // aapt resource value: 0x7f0e0013
            public const int ghost_view_holder = 2131623955;
            
            // aapt resource value: 0x7f0e00b1
            public const int globe = 2131624113;
            
            // aapt resource value: 0x7f0e010f
            public const int gridLineLayout = 2131624207;
            
            // aapt resource value: 0x7f0e01a0
            public const int gridLinesLayout = 2131624352;
            
            // aapt resource value: 0x7f0e00e5
            public const int group_divider = 2131624165;
            
            // aapt resource value: 0x7f0e0125
            public const int header = 2131624229;
            
            // aapt resource value: 0x7f0e013f
            public const int headerLayout = 2131624255;
            
            // aapt resource value: 0x7f0e0141
            public const int headerScrollView = 2131624257;
            
            // aapt resource value: 0x7f0e000c
            public const int home = 2131623948;
            
            // aapt resource value: 0x7f0e0073
            public const int homeAsUp = 2131624051;
            
            // aapt resource value: 0x7f0e0096
            public const int horizontal = 2131624086;
            
            // aapt resource value: 0x7f0e00b2
            public const int horizontalPulsingBox = 2131624114;
            
            // aapt resource value: 0x7f0e0120
            public const int horizontalScroll = 2131624224;
            
            // aapt resource value: 0x7f0e00d6
            public const int icon = 2131624150;
            
            // aapt resource value: 0x7f0e011d
            public const int iconView = 2131624221;
            
            // aapt resource value: 0x7f0e0191
            public const int icon_group = 2131624337;
            
            // aapt resource value: 0x7f0e0091
            public const int icon_only = 2131624081;
            
            // aapt resource value: 0x7f0e0084
            public const int ifRoom = 2131624068;
            
            // aapt resource value: 0x7f0e00cd
            public const int image = 2131624141;
            
            // aapt resource value: 0x7f0e0143
            public const int imageHolder = 2131624259;
            
            // aapt resource value: 0x7f0e0142
            public const int imageLayout = 2131624258;
            
            // aapt resource value: 0x7f0e0144
            public const int imageView = 2131624260;
            
            // aapt resource value: 0x7f0e00ce
            public const int imagewithtext = 2131624142;
            
            // aapt resource value: 0x7f0e00ca
            public const int indeterminate = 2131624138;
            
            // aapt resource value: 0x7f0e018d
            public const int info = 2131624333;
            
            // aapt resource value: 0x7f0e0099
            public const int inline = 2131624089;
            
            // aapt resource value: 0x7f0e008e
            public const int italic = 2131624078;
            
            // aapt resource value: 0x7f0e0011
            public const int item_touch_helper_previous_elevation = 2131623953;
            
            // aapt resource value: 0x7f0e011e
            public const int label = 2131624222;
            
            // aapt resource value: 0x7f0e0053
            public const int labeled = 2131624019;
            
            // aapt resource value: 0x7f0e012b
            public const int largeLabel = 2131624235;
            
            // aapt resource value: 0x7f0e005a
            public const int left = 2131624026;
            
            // aapt resource value: 0x7f0e0119
            public const int legendHeader = 2131624217;
            
            // aapt resource value: 0x7f0e011c
            public const int legendItemsLayout = 2131624220;
            
            // aapt resource value: 0x7f0e0115
            public const int legendLayout = 2131624213;
            
            // aapt resource value: 0x7f0e011b
            public const int legendScrollView = 2131624219;
            
            // aapt resource value: 0x7f0e0118
            public const int legendViewGroup = 2131624216;
            
            // aapt resource value: 0x7f0e0095
            public const int light = 2131624085;

            // aapt resource value: 0x7f0e003d
            public const int line1 = 2131623997;
            
            // aapt resource value: 0x7f0e003e
            public const int line3 = 2131623998;
            
            // aapt resource value: 0x7f0e0070
            public const int listMode = 2131624048;
            
            // aapt resource value: 0x7f0e00d5
            public const int list_item = 2131624149;
            
            // aapt resource value: 0x7f0e0149
            public const int loadingImage = 2131624265;
            
            // aapt resource value: 0x7f0e0147
            public const int loadingProgressBar = 2131624263;
            
            // aapt resource value: 0x7f0e014a
            public const int loadingProgressWheel = 2131624266;
            
            // aapt resource value: 0x7f0e01a2
            public const int main_appbar = 2131624354;
            
            // aapt resource value: 0x7f0e01a4
            public const int main_tablayout = 2131624356;
            
            // aapt resource value: 0x7f0e01a3
            public const int main_toolbar = 2131624355;
            
            // aapt resource value: 0x7f0e01a5
            public const int main_viewpager = 2131624357;
            
            // aapt resource value: 0x7f0e01c7
            public const int mainLayout = 2131624391;
            
            // aapt resource value: 0x7f0e01d9
            public const int masked = 2131624409;
            
            // aapt resource value: 0x7f0e0186
            public const int media_actions = 2131624326;
            
            // aapt resource value: 0x7f0e0100
            public const int message = 2131624192;
            
            // aapt resource value: 0x7f0e007b
            public const int middle = 2131624059;
            
            // aapt resource value: 0x7f0e0061
            public const int mini = 2131624033;
            
            // aapt resource value: 0x7f0e00b3
            public const int movieTimer = 2131624115;
            
            // aapt resource value: 0x7f0e016c
            public const int mr_art = 2131624300;
            
            // aapt resource value: 0x7f0e015f
            public const int mr_cast_checkbox = 2131624287;
            
            // aapt resource value: 0x7f0e0157
            public const int mr_cast_close_button = 2131624279;
            
            // aapt resource value: 0x7f0e0153
            public const int mr_cast_divider = 2131624275;
            
            // aapt resource value: 0x7f0e014c
            public const int mr_cast_group_icon = 2131624268;
            
            // aapt resource value: 0x7f0e014e
            public const int mr_cast_group_name = 2131624270;
            
            // aapt resource value: 0x7f0e014d
            public const int mr_cast_group_progress_bar = 2131624269;
            
            // aapt resource value: 0x7f0e0154
            public const int mr_cast_header_name = 2131624276;
            
            // aapt resource value: 0x7f0e014b
            public const int mr_cast_list = 2131624267;
            
            // aapt resource value: 0x7f0e0158
            public const int mr_cast_meta_art = 2131624280;
            
            // aapt resource value: 0x7f0e0155
            public const int mr_cast_meta_background = 2131624277;
            
            // aapt resource value: 0x7f0e0156
            public const int mr_cast_meta_black_scrim = 2131624278;
            
            // aapt resource value: 0x7f0e015a
            public const int mr_cast_meta_subtitle = 2131624282;
            
            // aapt resource value: 0x7f0e0159
            public const int mr_cast_meta_title = 2131624281;
            
            // aapt resource value: 0x7f0e0151
            public const int mr_cast_mute_button = 2131624273;
            
            // aapt resource value: 0x7f0e015c
            public const int mr_cast_route_icon = 2131624284;
            
            // aapt resource value: 0x7f0e015e
            public const int mr_cast_route_name = 2131624286;
            
            // aapt resource value: 0x7f0e015d
            public const int mr_cast_route_progress_bar = 2131624285;
            
            // aapt resource value: 0x7f0e015b
            public const int mr_cast_stop_button = 2131624283;
            
            // aapt resource value: 0x7f0e0150
            public const int mr_cast_volume_layout = 2131624272;
            
            // aapt resource value: 0x7f0e0152
            public const int mr_cast_volume_slider = 2131624274;
            
            // aapt resource value: 0x7f0e0161
            public const int mr_chooser_list = 2131624289;
            
            // aapt resource value: 0x7f0e0164
            public const int mr_chooser_route_desc = 2131624292;
            
            // aapt resource value: 0x7f0e0162
            public const int mr_chooser_route_icon = 2131624290;
            
            // aapt resource value: 0x7f0e0163
            public const int mr_chooser_route_name = 2131624291;
            
            // aapt resource value: 0x7f0e0160
            public const int mr_chooser_title = 2131624288;
            
            // aapt resource value: 0x7f0e0169
            public const int mr_close = 2131624297;
            
            // aapt resource value: 0x7f0e016f
            public const int mr_control_divider = 2131624303;
            
            // aapt resource value: 0x7f0e017b
            public const int mr_control_playback_ctrl = 2131624315;
            
            // aapt resource value: 0x7f0e017e
            public const int mr_control_subtitle = 2131624318;
            
            // aapt resource value: 0x7f0e017d
            public const int mr_control_title = 2131624317;
            
            // aapt resource value: 0x7f0e017c
            public const int mr_control_title_container = 2131624316;
            
            // aapt resource value: 0x7f0e016a
            public const int mr_custom_control = 2131624298;
            
            // aapt resource value: 0x7f0e016b
            public const int mr_default_control = 2131624299;
            
            // aapt resource value: 0x7f0e0166
            public const int mr_dialog_area = 2131624294;
            
            // aapt resource value: 0x7f0e0165
            public const int mr_expandable_area = 2131624293;
            
            // aapt resource value: 0x7f0e017f
            public const int mr_group_expand_collapse = 2131624319;
            
            // aapt resource value: 0x7f0e014f
            public const int mr_group_volume_route_name = 2131624271;
            
            // aapt resource value: 0x7f0e016d
            public const int mr_media_main_control = 2131624301;
            
            // aapt resource value: 0x7f0e0168
            public const int mr_name = 2131624296;
            
            // aapt resource value: 0x7f0e0175
            public const int mr_picker_close_button = 2131624309;
            
            // aapt resource value: 0x7f0e0177
            public const int mr_picker_header_name = 2131624311;
            
            // aapt resource value: 0x7f0e0176
            public const int mr_picker_list = 2131624310;
            
            // aapt resource value: 0x7f0e0178
            public const int mr_picker_route_icon = 2131624312;
            
            // aapt resource value: 0x7f0e017a
            public const int mr_picker_route_name = 2131624314;
            
            // aapt resource value: 0x7f0e0179
            public const int mr_picker_route_progress_bar = 2131624313;
            
            // aapt resource value: 0x7f0e016e
            public const int mr_playback_control = 2131624302;
            
            // aapt resource value: 0x7f0e0167
            public const int mr_title_bar = 2131624295;
            
            // aapt resource value: 0x7f0e0170
            public const int mr_volume_control = 2131624304;
            
            // aapt resource value: 0x7f0e0171
            public const int mr_volume_group_list = 2131624305;
            
            // aapt resource value: 0x7f0e0173
            public const int mr_volume_item_icon = 2131624307;
            
            // aapt resource value: 0x7f0e0174
            public const int mr_volume_slider = 2131624308;
            
            // aapt resource value: 0x7f0e0000
            public const int mtrl_child_content_container = 2131623936;
            
            // aapt resource value: 0x7f0e0001
            public const int mtrl_internal_children_alpha_tag = 2131623937;
            
            // aapt resource value: 0x7f0e0069
            public const int multiply = 2131624041;
            
            // aapt resource value: 0x7f0e0130
            public const int navigation_header_container = 2131624240;
            
            // aapt resource value: 0x7f0e0085
            public const int never = 2131624069;
            
            // aapt resource value: 0x7f0e013b
            public const int newfill = 2131624251;
            
            // aapt resource value: 0x7f0e005e
            public const int none = 2131624030;
            
            // aapt resource value: 0x7f0e0062
            public const int normal = 2131624034;
            
            // aapt resource value: 0x7f0e018f
            public const int notification_background = 2131624335;
            
            // aapt resource value: 0x7f0e0189
            public const int notification_main_column = 2131624329;
            
            // aapt resource value: 0x7f0e0188
            public const int notification_main_column_container = 2131624328;
            
            // aapt resource value: 0x7f0e01d7
            public const int off = 2131624407;
            
            // aapt resource value: 0x7f0e01d6
            public const int on = 2131624406;
            
            // aapt resource value: 0x7f0e00a2
            public const int onKeyFocus = 2131624098;
            
            // aapt resource value: 0x7f0e00a3
            public const int onLostFocus = 2131624099;
            
            // aapt resource value: 0x7f0e0193
            public const int opacityslider = 2131624339;
            
            // aapt resource value: 0x7f0e006f
            public const int outline = 2131624047;
            
            // aapt resource value: 0x7f0e01a9
            public const int outlineText = 2131624361;
            
            // aapt resource value: 0x7f0e01a8
            public const int outlinelayout = 2131624360;
            
            // aapt resource value: 0x7f0e009a
            public const int outside = 2131624090;
            
            // aapt resource value: 0x7f0e005f
            public const int parallax = 2131624031;
            
            // aapt resource value: 0x7f0e00d9
            public const int parentPanel = 2131624153;
            
            // aapt resource value: 0x7f0e0014
            public const int parent_matrix = 2131623956;
            
            // aapt resource value: 0x7f0e0195
            public const int pathColors = 2131624341;
            
            // aapt resource value: 0x7f0e0194
            public const int pathLayout = 2131624340;
            
            // aapt resource value: 0x7f0e0126
            public const int photo = 2131624230;
            
            // aapt resource value: 0x7f0e0060
            public const int pin = 2131624032;
            
            // aapt resource value: 0x7f0e00b4
            public const int print = 2131624116;
            
            // aapt resource value: 0x7f0e000d
            public const int progress_circular = 2131623949;
            
            // aapt resource value: 0x7f0e000e
            public const int progress_horizontal = 2131623950;
            
            // aapt resource value: 0x7f0e00eb
            public const int radio = 2131624171;
            
            // aapt resource value: 0x7f0e01ae
            public const int rectLayout = 2131624366;
            
            // aapt resource value: 0x7f0e00b5
            public const int rectangle = 2131624117;
            
            // aapt resource value: 0x7f0e0124
            public const int reportCard = 2131624228;
            
            // aapt resource value: 0x7f0e005b
            public const int right = 2131624027;
            
            // aapt resource value: 0x7f0e018e
            public const int right_icon = 2131624334;
            
            // aapt resource value: 0x7f0e018a
            public const int right_side = 2131624330;
            
            // aapt resource value: 0x7f0e00b6
            public const int rollingBall = 2131624118;
            
            // aapt resource value: 0x7f0e010d
            public const int rootLayout = 2131624205;
            
            // aapt resource value: 0x7f0e01d0
            public const int rotate = 2131624400;
            
            // aapt resource value: 0x7f0e01d1
            public const int rotateLayout = 2131624401;
            
            // aapt resource value: 0x7f0e0015
            public const int save_non_transition_alpha = 2131623957;
            
            // aapt resource value: 0x7f0e0016
            public const int save_overlay_view = 2131623958;
            
            // aapt resource value: 0x7f0e006a
            public const int screen = 2131624042;
            
            // aapt resource value: 0x7f0e004d
            public const int scroll = 2131624013;
            
            // aapt resource value: 0x7f0e00df
            public const int scrollIndicatorDown = 2131624159;
            
            // aapt resource value: 0x7f0e00db
            public const int scrollIndicatorUp = 2131624155;
            
            // aapt resource value: 0x7f0e00dc
            public const int scrollView = 2131624156;
            
            // aapt resource value: 0x7f0e0066
            public const int scrollable = 2131624038;
            
            // aapt resource value: 0x7f0e00f5
            public const int search_badge = 2131624181;
            
            // aapt resource value: 0x7f0e00f4
            public const int search_bar = 2131624180;
            
            // aapt resource value: 0x7f0e00f6
            public const int search_button = 2131624182;
            
            // aapt resource value: 0x7f0e00fb
            public const int search_close_btn = 2131624187;
            
            // aapt resource value: 0x7f0e00f7
            public const int search_edit_frame = 2131624183;
            
            // aapt resource value: 0x7f0e00fd
            public const int search_go_btn = 2131624189;
            
            // aapt resource value: 0x7f0e00f8
            public const int search_mag_icon = 2131624184;
            
            // aapt resource value: 0x7f0e00f9
            public const int search_plate = 2131624185;
            
            // aapt resource value: 0x7f0e00fa
            public const int search_src_text = 2131624186;
            
            // aapt resource value: 0x7f0e00fe
            public const int search_voice_btn = 2131624190;
            
            // aapt resource value: 0x7f0e00ff
            public const int select_dialog_listview = 2131624191;
            
            // aapt resource value: 0x7f0e0054
            public const int selected = 2131624020;
            
            // aapt resource value: 0x7f0e01cb
            public const int seperator = 2131624395;
            
            // aapt resource value: 0x7f0e0111
            public const int seriesLayout = 2131624209;
            
            // aapt resource value: 0x7f0e01dc
            public const int sfprogressbar_progress = 2131624412;
            
            // aapt resource value: 0x7f0e01db
            public const int sfprogressbar_secondary_progress = 2131624411;
            
            // aapt resource value: 0x7f0e01da
            public const int sfprogressbar_track = 2131624410;
            
            // aapt resource value: 0x7f0e01ac
            public const int shapeColors = 2131624364;
            
            // aapt resource value: 0x7f0e01a7
            public const int shapecolor = 2131624359;
            
            // aapt resource value: 0x7f0e01ad
            public const int shapelayout = 2131624365;
            
            // aapt resource value: 0x7f0e01b3
            public const int shellcontent_appbar = 2131624371;
            
            // aapt resource value: 0x7f0e01b4
            public const int shellcontent_toolbar = 2131624372;
            
            // aapt resource value: 0x7f0e00e7
            public const int shortcut = 2131624167;
            
            // aapt resource value: 0x7f0e0074
            public const int showCustom = 2131624052;
            
            // aapt resource value: 0x7f0e0075
            public const int showHome = 2131624053;
            
            // aapt resource value: 0x7f0e0076
            public const int showTitle = 2131624054;
            
            // aapt resource value: 0x7f0e01b8
            public const int signatureLabel = 2131624376;
            
            // aapt resource value: 0x7f0e01ba
            public const int signaturePadContainer = 2131624378;
            
            // aapt resource value: 0x7f0e01b5
            public const int signatureviewlayout = 2131624373;
            
            // aapt resource value: 0x7f0e00b7
            public const int singleCircle = 2131624119;
            
            // aapt resource value: 0x7f0e00b8
            public const int slicedCircle = 2131624120;
            
            // aapt resource value: 0x7f0e01bd
            public const int slider = 2131624381;
            
            // aapt resource value: 0x7f0e0139
            public const int sliding_tabs = 2131624249;
            
            // aapt resource value: 0x7f0e012a
            public const int smallLabel = 2131624234;
            
            // aapt resource value: 0x7f0e0002
            public const int snackbar_action = 2131623938;
            
            // aapt resource value: 0x7f0e0003
            public const int snackbar_text = 2131623939;
            
            // aapt resource value: 0x7f0e004e
            public const int snap = 2131624014;
            
            // aapt resource value: 0x7f0e004f
            public const int snapMargins = 2131624015;
            
            // aapt resource value: 0x7f0e00d8
            public const int spacer = 2131624152;
            
            // aapt resource value: 0x7f0e000f
            public const int split_action_bar = 2131623951;
            
            // aapt resource value: 0x7f0e006b
            public const int src_atop = 2131624043;
            
            // aapt resource value: 0x7f0e006c
            public const int src_in = 2131624044;
            
            // aapt resource value: 0x7f0e006d
            public const int src_over = 2131624045;
            
            // aapt resource value: 0x7f0e0092
            public const int standard = 2131624082;
            
            // aapt resource value: 0x7f0e005c
            public const int start = 2131624028;
            
            // aapt resource value: 0x7f0e00c1
            public const int startsWith = 2131624129;
            
            // aapt resource value: 0x7f0e00c2
            public const int startsWithCaseSensitive = 2131624130;
            
            // aapt resource value: 0x7f0e0129
            public const int status = 2131624233;
            
            // aapt resource value: 0x7f0e0185
            public const int status_bar_latest_event_content = 2131624325;
            
            // aapt resource value: 0x7f0e0064
            public const int stretch = 2131624036;
            
            // aapt resource value: 0x7f0e0110
            public const int stripLinesLayout = 2131624208;
            
            // aapt resource value: 0x7f0e0102
            public const int subArrow = 2131624194;
            
            // aapt resource value: 0x7f0e01c5
            public const int subLayout = 2131624389;
            
            // aapt resource value: 0x7f0e01c6
            public const int subScrollView = 2131624390;
            
            // aapt resource value: 0x7f0e01be
            public const int subText = 2131624382;
            
            // aapt resource value: 0x7f0e00e8
            public const int submenuarrow = 2131624168;
            
            // aapt resource value: 0x7f0e00fc
            public const int submit_area = 2131624188;
            
            // aapt resource value: 0x7f0e00c7
            public const int suggest = 2131624135;
            
            // aapt resource value: 0x7f0e00c8
            public const int suggestAppend = 2131624136;
            
            // aapt resource value: 0x7f0e0123
            public const int syncfusionDefaultCard = 2131624227;
            
            // aapt resource value: 0x7f0e0071
            public const int tabMode = 2131624049;
            
            // aapt resource value: 0x7f0e003f
            public const int tag_accessibility_actions = 2131623999;
            
            // aapt resource value: 0x7f0e0040
            public const int tag_accessibility_clickable_spans = 2131624000;
            
            // aapt resource value: 0x7f0e0041
            public const int tag_accessibility_heading = 2131624001;
            
            // aapt resource value: 0x7f0e0042
            public const int tag_accessibility_pane_title = 2131624002;
            
            // aapt resource value: 0x7f0e0043
            public const int tag_screen_reader_focusable = 2131624003;
            
            // aapt resource value: 0x7f0e0044
            public const int tag_transition_group = 2131624004;
            
            // aapt resource value: 0x7f0e0045
            public const int tag_unhandled_key_event_manager = 2131624005;
            
            // aapt resource value: 0x7f0e0046
            public const int tag_unhandled_key_listeners = 2131624006;
            
            // aapt resource value: 0x7f0e0128
            public const int tagsLayout = 2131624232;
            
            // aapt resource value: 0x7f0e0113
            public const int technicalIndicatorLayout = 2131624211;
            
            // aapt resource value: 0x7f0e0047
            public const int text = 2131624007;
            
            // aapt resource value: 0x7f0e0048
            public const int text2 = 2131624008;
            
            // aapt resource value: 0x7f0e01c0
            public const int textColor = 2131624384;
            
            // aapt resource value: 0x7f0e00de
            public const int textSpacerNoButtons = 2131624158;
            
            // aapt resource value: 0x7f0e00dd
            public const int textSpacerNoTitle = 2131624157;
            
            // aapt resource value: 0x7f0e0063
            public const int textStart = 2131624035;

            // aapt resource value: 0x7f0e0148
            public const int textViewStatus = 2131624264;
            
            // aapt resource value: 0x7f0e0135
            public const int text_input_password_toggle = 2131624245;
            
            // aapt resource value: 0x7f0e0004
            public const int textinput_counter = 2131623940;
            
            // aapt resource value: 0x7f0e0005
            public const int textinput_error = 2131623941;
            
            // aapt resource value: 0x7f0e0006
            public const int textinput_helper_text = 2131623942;
            
            // aapt resource value: 0x7f0e01c1
            public const int thicknessLayout = 2131624385;
            
            // aapt resource value: 0x7f0e01a1
            public const int thumbLayout = 2131624353;
            
            // aapt resource value: 0x7f0e018b
            public const int time = 2131624331;
            
            // aapt resource value: 0x7f0e0049
            public const int title = 2131624009;
            
            // aapt resource value: 0x7f0e00e4
            public const int titleDividerNoCustom = 2131624164;
            
            // aapt resource value: 0x7f0e010e
            public const int titleLayout = 2131624206;
            
            // aapt resource value: 0x7f0e00e2
            public const int title_template = 2131624162;
            
            // aapt resource value: 0x7f0e00c5
            public const int token = 2131624133;
            
            // aapt resource value: 0x7f0e013a
            public const int toolbar = 2131624250;
            
            // aapt resource value: 0x7f0e01c3
            public const int toolbarlayout = 2131624387;
            
            // aapt resource value: 0x7f0e005d
            public const int top = 2131624029;
            
            // aapt resource value: 0x7f0e01b6
            public const int topBar = 2131624374;
            
            // aapt resource value: 0x7f0e0140
            public const int topLayout = 2131624256;
            
            // aapt resource value: 0x7f0e009b
            public const int topLeft = 2131624091;
            
            // aapt resource value: 0x7f0e00e1
            public const int topPanel = 2131624161;
            
            // aapt resource value: 0x7f0e019e
            public const int top_labels = 2131624350;
            
            // aapt resource value: 0x7f0e012e
            public const int touch_outside = 2131624238;
            
            // aapt resource value: 0x7f0e01cd
            public const int transform_view = 2131624397;
            
            // aapt resource value: 0x7f0e0017
            public const int transition_current_scene = 2131623959;
            
            // aapt resource value: 0x7f0e0018
            public const int transition_layout_save = 2131623960;
            
            // aapt resource value: 0x7f0e0019
            public const int transition_position = 2131623961;
            
            // aapt resource value: 0x7f0e001a
            public const int transition_scene_layoutid_cache = 2131623962;
            
            // aapt resource value: 0x7f0e001b
            public const int transition_transform = 2131623963;

            // aapt resource value: 0x7f0e00cb
            public const int @unchecked = 2131624139;
            
            // aapt resource value: 0x7f0e0078
            public const int uniform = 2131624056;
            
            // aapt resource value: 0x7f0e0055
            public const int unlabeled = 2131624021;
            
            // aapt resource value: 0x7f0e0010
            public const int up = 2131623952;

            // aapt resource value: 0x7f0e0077
            public const int useLogo = 2131624055;
            
            // aapt resource value: 0x7f0e00a1
            public const int value = 2131624097;
            
            // aapt resource value: 0x7f0e0097
            public const int vertical = 2131624087;
            
            // aapt resource value: 0x7f0e0007
            public const int view_offset_helper = 2131623943;
            
            // aapt resource value: 0x7f0e01d8
            public const int visible = 2131624408;
            
            // aapt resource value: 0x7f0e0172
            public const int volume_item_container = 2131624306;
            
            // aapt resource value: 0x7f0e0101
            public const int webview = 2131624193;
            
            // aapt resource value: 0x7f0e0093
            public const int wide = 2131624083;

            // aapt resource value: 0x7f0e0086
            public const int withText = 2131624070;
            
            // aapt resource value: 0x7f0e00c3
            public const int wrap = 2131624131;
            
            // aapt resource value: 0x7f0e0079
            public const int wrap_content = 2131624057;
            
            // aapt resource value: 0x7f0e00b9
            public const int zoomingTarget = 2131624121;

            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public class Integer {
            
            // aapt resource value: 0x7f0c0010
            public const int abc_config_activityDefaultDur = 2131492880;
            
            // aapt resource value: 0x7f0c0011
            public const int abc_config_activityShortDur = 2131492881;
            
            // aapt resource value: 0x7f0c0007
            public const int app_bar_elevation_anim_duration = 2131492871;
            
            // aapt resource value: 0x7f0c0008
            public const int bottom_sheet_slide_duration = 2131492872;
            
            // aapt resource value: 0x7f0c0005
            public const int cancel_button_image_alpha = 2131492869;
            
            // aapt resource value: 0x7f0c0012
            public const int config_tooltipAnimTime = 2131492882;
            
            // aapt resource value: 0x7f0c0006
            public const int design_snackbar_text_max_lines = 2131492870;
            
            // aapt resource value: 0x7f0c0009
            public const int design_tab_indicator_anim_duration_ms = 2131492873;
            
            // aapt resource value: 0x7f0c0014
            public const int google_play_services_version = 2131492884;
            
            // aapt resource value: 0x7f0c000a
            public const int hide_password_duration = 2131492874;

            // aapt resource value: 0x7f0c0000
            public const int mr_cast_volume_slider_layout_animation_duration_ms = 2131492864;

            // aapt resource value: 0x7f0c0001
            public const int mr_controller_volume_group_list_animation_duration_ms = 2131492865;

            // aapt resource value: 0x7f0c0002
            public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131492866;

            // aapt resource value: 0x7f0c0003
            public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131492867;

            // aapt resource value: 0x7f0c0004
            public const int mr_update_routes_delay_ms = 2131492868;

            // aapt resource value: 0x7f0c000b
            public const int mtrl_btn_anim_delay_ms = 2131492875;
            
            // aapt resource value: 0x7f0c000c
            public const int mtrl_btn_anim_duration_ms = 2131492876;
            
            // aapt resource value: 0x7f0c000d
            public const int mtrl_chip_anim_duration = 2131492877;
            
            // aapt resource value: 0x7f0c000e
            public const int mtrl_tab_indicator_anim_duration_ms = 2131492878;
            
            // aapt resource value: 0x7f0c000f
            public const int show_password_duration = 2131492879;
            
            // aapt resource value: 0x7f0c0013
            public const int status_bar_notification_info_maxnum = 2131492883;
            
            static Integer() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer() {
            }
        }
        
        public class Interpolator {
            
            // aapt resource value: 0x7f060000
            public const int btn_checkbox_checked_animation_interpolator_0 = 2131099648;
            
            // aapt resource value: 0x7f060001
            public const int btn_checkbox_checked_animation_interpolator_1 = 2131099649;
            
            // aapt resource value: 0x7f060002
            public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131099650;
            
            // aapt resource value: 0x7f060003
            public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131099651;
            
            // aapt resource value: 0x7f060004
            public const int btn_checkbox_indeterminate_animation_interpolator_1 = 2131099652;
            
            // aapt resource value: 0x7f060005
            public const int btn_checkbox_unchecked_animation_interpolator_0 = 2131099653;
            
            // aapt resource value: 0x7f060006
            public const int btn_checkbox_unchecked_animation_interpolator_1 = 2131099654;
            
            // aapt resource value: 0x7f060007
            public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131099655;
            
            // aapt resource value: 0x7f060008
            public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131099656;
            
            // aapt resource value: 0x7f060009
            public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131099657;
            
            // aapt resource value: 0x7f06000a
            public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131099658;
            
            // aapt resource value: 0x7f06000b
            public const int fast_out_slow_in = 2131099659;
            
            // aapt resource value: 0x7f06000c
            public const int mr_fast_out_slow_in = 2131099660;
            
            // aapt resource value: 0x7f06000d
            public const int mr_linear_out_slow_in = 2131099661;
            
            // aapt resource value: 0x7f06000e
            public const int mtrl_fast_out_linear_in = 2131099662;
            
            // aapt resource value: 0x7f06000f
            public const int mtrl_fast_out_slow_in = 2131099663;
            
            // aapt resource value: 0x7f060010
            public const int mtrl_linear = 2131099664;
            
            // aapt resource value: 0x7f060011
            public const int mtrl_linear_out_slow_in = 2131099665;
            
            static Interpolator() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Interpolator() {
            }
        }
        
        public class Layout {
            
            // aapt resource value: 0x7f030000
            public const int abc_action_bar_title_item = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int abc_action_bar_up_container = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int abc_action_menu_item_layout = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int abc_action_menu_layout = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int abc_action_mode_bar = 2130903044;
            
            // aapt resource value: 0x7f030005
            public const int abc_action_mode_close_item_material = 2130903045;
            
            // aapt resource value: 0x7f030006
            public const int abc_activity_chooser_view = 2130903046;
            
            // aapt resource value: 0x7f030007
            public const int abc_activity_chooser_view_list_item = 2130903047;
            
            // aapt resource value: 0x7f030008
            public const int abc_alert_dialog_button_bar_material = 2130903048;
            
            // aapt resource value: 0x7f030009
            public const int abc_alert_dialog_material = 2130903049;
            
            // aapt resource value: 0x7f03000a
            public const int abc_alert_dialog_title_material = 2130903050;
            
            // aapt resource value: 0x7f03000b
            public const int abc_cascading_menu_item_layout = 2130903051;
            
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
            public const int abc_tooltip = 2130903067;
            
            // aapt resource value: 0x7f03001c
            public const int activity_webview = 2130903068;
            
            // aapt resource value: 0x7f03001d
            public const int arrow_layout = 2130903069;
            
            // aapt resource value: 0x7f03001e
            public const int borderlayout = 2130903070;
            
            // aapt resource value: 0x7f03001f
            public const int BottomTabLayout = 2130903071;
            
            // aapt resource value: 0x7f030020
            public const int browser_actions_context_menu_page = 2130903072;
            
            // aapt resource value: 0x7f030021
            public const int browser_actions_context_menu_row = 2130903073;
            
            // aapt resource value: 0x7f030022
            public const int CardViewHolder = 2130903074;
            
            // aapt resource value: 0x7f030023
            public const int chart_layout = 2130903075;
            
            // aapt resource value: 0x7f030024
            public const int chart_legend = 2130903076;
            
            // aapt resource value: 0x7f030025
            public const int chart_legend_item = 2130903077;
            
            // aapt resource value: 0x7f030026
            public const int colors_layout = 2130903078;
            
            // aapt resource value: 0x7f030027
            public const int custom_dialog = 2130903079;
            
            // aapt resource value: 0x7f030028
            public const int CustomizedImageView = 2130903080;
            
            // aapt resource value: 0x7f030029
            public const int CustomizedView = 2130903081;
            
            // aapt resource value: 0x7f03002a
            public const int CustomizedView1 = 2130903082;
            
            // aapt resource value: 0x7f03002b
            public const int DefaultCardView = 2130903083;
            
            // aapt resource value: 0x7f03002c
            public const int design_bottom_navigation_item = 2130903084;
            
            // aapt resource value: 0x7f03002d
            public const int design_bottom_sheet_dialog = 2130903085;
            
            // aapt resource value: 0x7f03002e
            public const int design_layout_snackbar = 2130903086;
            
            // aapt resource value: 0x7f03002f
            public const int design_layout_snackbar_include = 2130903087;
            
            // aapt resource value: 0x7f030030
            public const int design_layout_tab_icon = 2130903088;
            
            // aapt resource value: 0x7f030031
            public const int design_layout_tab_text = 2130903089;
            
            // aapt resource value: 0x7f030032
            public const int design_menu_item_action_area = 2130903090;
            
            // aapt resource value: 0x7f030033
            public const int design_navigation_item = 2130903091;
            
            // aapt resource value: 0x7f030034
            public const int design_navigation_item_header = 2130903092;
            
            // aapt resource value: 0x7f030035
            public const int design_navigation_item_separator = 2130903093;
            
            // aapt resource value: 0x7f030036
            public const int design_navigation_item_subheader = 2130903094;
            
            // aapt resource value: 0x7f030037
            public const int design_navigation_menu = 2130903095;
            
            // aapt resource value: 0x7f030038
            public const int design_navigation_menu_item = 2130903096;
            
            // aapt resource value: 0x7f030039
            public const int design_text_input_password_icon = 2130903097;
            
            // aapt resource value: 0x7f03003a
            public const int dialogListViewRow = 2130903098;
            
            // aapt resource value: 0x7f03003b
            public const int FallbackTabbarDoNotUse = 2130903099;
            
            // aapt resource value: 0x7f03003c
            public const int FallbackToolbarDoNotUse = 2130903100;
            
            // aapt resource value: 0x7f03003d
            public const int fill_stroke_layout = 2130903101;
            
            // aapt resource value: 0x7f03003e
            public const int FlyoutContent = 2130903102;
            
            // aapt resource value: 0x7f03003f
            public const int formfieldButtonLayout = 2130903103;
            
            // aapt resource value: 0x7f030040
            public const int headertoolbar_layout = 2130903104;
            
            // aapt resource value: 0x7f030041
            public const int imageeditor_layout = 2130903105;
            
            // aapt resource value: 0x7f030042
            public const int listViewRow = 2130903106;
            
            // aapt resource value: 0x7f030043
            public const int loading = 2130903107;
            
            // aapt resource value: 0x7f030044
            public const int loadingimage = 2130903108;
            
            // aapt resource value: 0x7f030045
            public const int loadingprogress = 2130903109;
            
            // aapt resource value: 0x7f030046
            public const int mr_cast_dialog = 2130903110;
            
            // aapt resource value: 0x7f030047
            public const int mr_cast_group_item = 2130903111;
            
            // aapt resource value: 0x7f030048
            public const int mr_cast_group_volume_item = 2130903112;
            
            // aapt resource value: 0x7f030049
            public const int mr_cast_header_item = 2130903113;
            
            // aapt resource value: 0x7f03004a
            public const int mr_cast_media_metadata = 2130903114;
            
            // aapt resource value: 0x7f03004b
            public const int mr_cast_route_item = 2130903115;
            
            // aapt resource value: 0x7f03004c
            public const int mr_chooser_dialog = 2130903116;
            
            // aapt resource value: 0x7f03004d
            public const int mr_chooser_list_item = 2130903117;
            
            // aapt resource value: 0x7f03004e
            public const int mr_controller_material_dialog_b = 2130903118;
            
            // aapt resource value: 0x7f03004f
            public const int mr_controller_volume_item = 2130903119;
            
            // aapt resource value: 0x7f030050
            public const int mr_picker_dialog = 2130903120;
            
            // aapt resource value: 0x7f030051
            public const int mr_picker_header_item = 2130903121;
            
            // aapt resource value: 0x7f030052
            public const int mr_picker_route_item = 2130903122;
            
            // aapt resource value: 0x7f030053
            public const int mr_playback_control = 2130903123;
            
            // aapt resource value: 0x7f030054
            public const int mr_volume_control = 2130903124;
            
            // aapt resource value: 0x7f030055
            public const int mtrl_layout_snackbar = 2130903125;
            
            // aapt resource value: 0x7f030056
            public const int mtrl_layout_snackbar_include = 2130903126;
            
            // aapt resource value: 0x7f030057
            public const int no_selector = 2130903127;
            
            // aapt resource value: 0x7f030058
            public const int notification_action = 2130903128;
            
            // aapt resource value: 0x7f030059
            public const int notification_action_tombstone = 2130903129;
            
            // aapt resource value: 0x7f03005a
            public const int notification_media_action = 2130903130;
            
            // aapt resource value: 0x7f03005b
            public const int notification_media_cancel_action = 2130903131;
            
            // aapt resource value: 0x7f03005c
            public const int notification_template_big_media = 2130903132;
            
            // aapt resource value: 0x7f03005d
            public const int notification_template_big_media_custom = 2130903133;
            
            // aapt resource value: 0x7f03005e
            public const int notification_template_big_media_narrow = 2130903134;
            
            // aapt resource value: 0x7f03005f
            public const int notification_template_big_media_narrow_custom = 2130903135;
            
            // aapt resource value: 0x7f030060
            public const int notification_template_custom_big = 2130903136;
            
            // aapt resource value: 0x7f030061
            public const int notification_template_icon_group = 2130903137;
            
            // aapt resource value: 0x7f030062
            public const int notification_template_lines_media = 2130903138;
            
            // aapt resource value: 0x7f030063
            public const int notification_template_media = 2130903139;
            
            // aapt resource value: 0x7f030064
            public const int notification_template_media_custom = 2130903140;
            
            // aapt resource value: 0x7f030065
            public const int notification_template_part_chronometer = 2130903141;
            
            // aapt resource value: 0x7f030066
            public const int notification_template_part_time = 2130903142;
            
            // aapt resource value: 0x7f030067
            public const int opacityslider = 2130903143;
            
            // aapt resource value: 0x7f030068
            public const int path_layout = 2130903144;
            
            // aapt resource value: 0x7f030069
            public const int PersonViewCell = 2130903145;
            
            // aapt resource value: 0x7f03006a
            public const int range_navigator_layout = 2130903146;
            
            // aapt resource value: 0x7f03006b
            public const int RootLayout = 2130903147;
            
            // aapt resource value: 0x7f03006c
            public const int ScrollViewer = 2130903148;
            
            // aapt resource value: 0x7f03006d
            public const int SegmentedControl = 2130903149;
            
            // aapt resource value: 0x7f03006e
            public const int select_dialog_item_material = 2130903150;
            
            // aapt resource value: 0x7f03006f
            public const int select_dialog_multichoice_material = 2130903151;
            
            // aapt resource value: 0x7f030070
            public const int select_dialog_singlechoice_material = 2130903152;
            
            // aapt resource value: 0x7f030071
            public const int sfautocomplete_layout = 2130903153;
            
            // aapt resource value: 0x7f030072
            public const int sfcomboBox_layout = 2130903154;
            
            // aapt resource value: 0x7f030073
            public const int shape_colors_layout = 2130903155;
            
            // aapt resource value: 0x7f030074
            public const int shapes_layout = 2130903156;
            
            // aapt resource value: 0x7f030075
            public const int ShellContent = 2130903157;
            
            // aapt resource value: 0x7f030076
            public const int signaturepadlayout = 2130903158;
            
            // aapt resource value: 0x7f030077
            public const int slider = 2130903159;
            
            // aapt resource value: 0x7f030078
            public const int stroke_fill_layout = 2130903160;
            
            // aapt resource value: 0x7f030079
            public const int support_simple_spinner_dropdown_item = 2130903161;
            
            // aapt resource value: 0x7f03007a
            public const int Tabbar = 2130903162;
            
            // aapt resource value: 0x7f03007b
            public const int text_layout = 2130903163;
            
            // aapt resource value: 0x7f03007c
            public const int thickness_layout = 2130903164;
            
            // aapt resource value: 0x7f03007d
            public const int Toolbar = 2130903165;
            
            // aapt resource value: 0x7f03007e
            public const int toolbar_layout = 2130903166;
            
            // aapt resource value: 0x7f03007f
            public const int transforms_layout = 2130903167;
            
            // aapt resource value: 0x7f030080
            public const int zxingscanneractivitylayout = 2130903168;
            
            // aapt resource value: 0x7f030081
            public const int zxingscannerfragmentlayout = 2130903169;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
    }
}
#pragma warning restore 1591

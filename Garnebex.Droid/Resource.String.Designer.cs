#pragma warning disable 1591

namespace Garnebex.Droid
{
	// Aapt auto-generated file.
	//
	// Changes to this file may cause incorrect behavior and will be lost if the
	// code is regenerated.

	public partial class Resource
	{
		public class String
		{
			
			// aapt resource value: 0x7f08005e
			public const int ApplicationName = 2131230814;
			
			// aapt resource value: 0x7f0800c0
			public const int Crop = 2131230912;
			
			// aapt resource value: 0x7f0800c5
			public const int EnterText = 2131230917;
			
			// aapt resource value: 0x7f08005d
			public const int Hello = 2131230813;
			
			// aapt resource value: 0x7f0800b3
			public const int Load_More = 2131230899;
			
			// aapt resource value: 0x7f08006a
			public const int SfPdfViewerCancel = 2131230826;
			
			// aapt resource value: 0x7f080063
			public const int SfPdfViewerCopy = 2131230819;
			
			// aapt resource value: 0x7f080064
			public const int SfPdfViewerHighlight = 2131230820;
			
			// aapt resource value: 0x7f080068
			public const int SfPdfViewerHyperlinkMessage = 2131230824;
			
			// aapt resource value: 0x7f080067
			public const int SfPdfViewerHyperlinkMessageTitle = 2131230823;
			
			// aapt resource value: 0x7f080069
			public const int SfPdfViewerHyperlinkOpen = 2131230825;
			
			// aapt resource value: 0x7f080066
			public const int SfPdfViewerStrikethrough = 2131230822;
			
			// aapt resource value: 0x7f080065
			public const int SfPdfViewerUnderline = 2131230821;
			
			// aapt resource value: 0x7f08002c
			public const int abc_action_bar_home_description = 2131230764;
			
			// aapt resource value: 0x7f08002d
			public const int abc_action_bar_up_description = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int abc_action_menu_overflow_description = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int abc_action_mode_done = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int abc_activity_chooser_view_see_all = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int abc_activitychooserview_choose_application = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int abc_capital_off = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int abc_capital_on = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int abc_menu_alt_shortcut_label = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int abc_menu_ctrl_shortcut_label = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int abc_menu_delete_shortcut_label = 2131230774;
			
			// aapt resource value: 0x7f080037
			public const int abc_menu_enter_shortcut_label = 2131230775;
			
			// aapt resource value: 0x7f080038
			public const int abc_menu_function_shortcut_label = 2131230776;
			
			// aapt resource value: 0x7f080039
			public const int abc_menu_meta_shortcut_label = 2131230777;
			
			// aapt resource value: 0x7f08003a
			public const int abc_menu_shift_shortcut_label = 2131230778;
			
			// aapt resource value: 0x7f08003b
			public const int abc_menu_space_shortcut_label = 2131230779;
			
			// aapt resource value: 0x7f08003c
			public const int abc_menu_sym_shortcut_label = 2131230780;
			
			// aapt resource value: 0x7f08003d
			public const int abc_prepend_shortcut_label = 2131230781;
			
			// aapt resource value: 0x7f08003e
			public const int abc_search_hint = 2131230782;
			
			// aapt resource value: 0x7f08003f
			public const int abc_searchview_description_clear = 2131230783;
			
			// aapt resource value: 0x7f080040
			public const int abc_searchview_description_query = 2131230784;
			
			// aapt resource value: 0x7f080041
			public const int abc_searchview_description_search = 2131230785;
			
			// aapt resource value: 0x7f080042
			public const int abc_searchview_description_submit = 2131230786;
			
			// aapt resource value: 0x7f080043
			public const int abc_searchview_description_voice = 2131230787;
			
			// aapt resource value: 0x7f080044
			public const int abc_shareactionprovider_share_with = 2131230788;
			
			// aapt resource value: 0x7f080045
			public const int abc_shareactionprovider_share_with_application = 2131230789;
			
			// aapt resource value: 0x7f080046
			public const int abc_toolbar_collapse_description = 2131230790;
			
			// aapt resource value: 0x7f080061
			public const int accept = 2131230817;
			
			// aapt resource value: 0x7f0800c4
			public const int addText = 2131230916;
			
			// aapt resource value: 0x7f0800d9
			public const int app_name = 2131230937;
			
			// aapt resource value: 0x7f08001f
			public const int appbar_scrolling_view_behavior = 2131230751;
			
			// aapt resource value: 0x7f080020
			public const int bottom_sheet_behavior = 2131230752;
			
			// aapt resource value: 0x7f0800ba
			public const int cancel = 2131230906;
			
			// aapt resource value: 0x7f0800c7
			public const int cancel_drop = 2131230919;
			
			// aapt resource value: 0x7f0800da
			public const int cant_open_google_play = 2131230938;
			
			// aapt resource value: 0x7f080021
			public const int character_counter_content_description = 2131230753;
			
			// aapt resource value: 0x7f080022
			public const int character_counter_pattern = 2131230754;
			
			// aapt resource value: 0x7f08004b
			public const int common_google_play_services_enable_button = 2131230795;
			
			// aapt resource value: 0x7f08004c
			public const int common_google_play_services_enable_text = 2131230796;
			
			// aapt resource value: 0x7f08004d
			public const int common_google_play_services_enable_title = 2131230797;
			
			// aapt resource value: 0x7f08004e
			public const int common_google_play_services_install_button = 2131230798;
			
			// aapt resource value: 0x7f08004f
			public const int common_google_play_services_install_text = 2131230799;
			
			// aapt resource value: 0x7f080050
			public const int common_google_play_services_install_title = 2131230800;
			
			// aapt resource value: 0x7f080051
			public const int common_google_play_services_notification_ticker = 2131230801;
			
			// aapt resource value: 0x7f08004a
			public const int common_google_play_services_unknown_issue = 2131230794;
			
			// aapt resource value: 0x7f080052
			public const int common_google_play_services_unsupported_text = 2131230802;
			
			// aapt resource value: 0x7f080053
			public const int common_google_play_services_update_button = 2131230803;
			
			// aapt resource value: 0x7f080054
			public const int common_google_play_services_update_text = 2131230804;
			
			// aapt resource value: 0x7f080055
			public const int common_google_play_services_update_title = 2131230805;
			
			// aapt resource value: 0x7f080056
			public const int common_google_play_services_updating_text = 2131230806;
			
			// aapt resource value: 0x7f080057
			public const int common_google_play_services_wear_update_text = 2131230807;
			
			// aapt resource value: 0x7f080058
			public const int common_open_on_phone = 2131230808;
			
			// aapt resource value: 0x7f080059
			public const int common_signin_button_text = 2131230809;
			
			// aapt resource value: 0x7f08005a
			public const int common_signin_button_text_long = 2131230810;
			
			// aapt resource value: 0x7f080062
			public const int decline = 2131230818;
			
			// aapt resource value: 0x7f080002
			public const int default_web_client_id = 2131230722;
			
			// aapt resource value: 0x7f0800bd
			public const int done = 2131230909;
			
			// aapt resource value: 0x7f0800c8
			public const int drop_above = 2131230920;
			
			// aapt resource value: 0x7f0800c9
			public const int drop_below = 2131230921;
			
			// aapt resource value: 0x7f0800be
			public const int editText = 2131230910;
			
			// aapt resource value: 0x7f080023
			public const int fab_transformation_scrim_behavior = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int fab_transformation_sheet_behavior = 2131230756;
			
			// aapt resource value: 0x7f08005b
			public const int fcm_fallback_notification_channel_label = 2131230811;
			
			// aapt resource value: 0x7f0800bf
			public const int fill = 2131230911;
			
			// aapt resource value: 0x7f080003
			public const int firebase_database_url = 2131230723;
			
			// aapt resource value: 0x7f0800c1
			public const int free = 2131230913;
			
			// aapt resource value: 0x7f080000
			public const int gcm_defaultSenderId = 2131230720;
			
			// aapt resource value: 0x7f080004
			public const int google_api_key = 2131230724;
			
			// aapt resource value: 0x7f080001
			public const int google_app_id = 2131230721;
			
			// aapt resource value: 0x7f080005
			public const int google_crash_reporting_api_key = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int google_storage_bucket = 2131230726;
			
			// aapt resource value: 0x7f0800d8
			public const int hello = 2131230936;
			
			// aapt resource value: 0x7f080025
			public const int hide_bottom_view_on_scroll_behavior = 2131230757;
			
			// aapt resource value: 0x7f080049
			public const int library_name = 2131230793;
			
			// aapt resource value: 0x7f0800c6
			public const int load_more_items = 2131230918;
			
			// aapt resource value: 0x7f080007
			public const int mr_button_content_description = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int mr_cast_button_connected = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int mr_cast_button_connecting = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int mr_cast_button_disconnected = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int mr_cast_dialog_title_view_placeholder = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int mr_chooser_searching = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int mr_chooser_title = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int mr_controller_album_art = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int mr_controller_casting_screen = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int mr_controller_close_description = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int mr_controller_collapse_group = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int mr_controller_disconnect = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int mr_controller_expand_group = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int mr_controller_no_info_available = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int mr_controller_no_media_selected = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int mr_controller_pause = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int mr_controller_play = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int mr_controller_stop = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int mr_controller_stop_casting = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int mr_controller_volume_slider = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int mr_dialog_groupable_header = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int mr_dialog_transferable_header = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int mr_system_route_name = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int mr_user_route_category_name = 2131230750;
			
			// aapt resource value: 0x7f080026
			public const int mtrl_chip_close_icon_content_description = 2131230758;
			
			// aapt resource value: 0x7f0800b9
			public const int ok = 2131230905;
			
			// aapt resource value: 0x7f0800c2
			public const int original = 2131230914;
			
			// aapt resource value: 0x7f0800bc
			public const int outline = 2131230908;
			
			// aapt resource value: 0x7f080027
			public const int password_toggle_content_description = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int path_password_eye = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int path_password_eye_mask_strike_through = 2131230761;
			
			// aapt resource value: 0x7f08002a
			public const int path_password_eye_mask_visible = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int path_password_strike_through = 2131230763;
			
			// aapt resource value: 0x7f080060
			public const int popup_message = 2131230816;
			
			// aapt resource value: 0x7f0800cb
			public const int q = 2131230923;
			
			// aapt resource value: 0x7f0800ca
			public const int quarter = 2131230922;
			
			// aapt resource value: 0x7f0800b7
			public const int reset = 2131230903;
			
			// aapt resource value: 0x7f0800b8
			public const int save = 2131230904;
			
			// aapt resource value: 0x7f0800bb
			public const int saving = 2131230907;
			
			// aapt resource value: 0x7f080047
			public const int search_menu_title = 2131230791;
			
			// aapt resource value: 0x7f0800d7
			public const int sfcalendar_inlineviewalldaytext = 2131230935;
			
			// aapt resource value: 0x7f0800d6
			public const int sfcalendar_inlineviewnoappointmenttext = 2131230934;
			
			// aapt resource value: 0x7f0800d1
			public const int sfchart_close_label = 2131230929;
			
			// aapt resource value: 0x7f0800d4
			public const int sfchart_decrease_label = 2131230932;
			
			// aapt resource value: 0x7f0800ce
			public const int sfchart_high_label = 2131230926;
			
			// aapt resource value: 0x7f0800d3
			public const int sfchart_increase_label = 2131230931;
			
			// aapt resource value: 0x7f0800cf
			public const int sfchart_low_label = 2131230927;
			
			// aapt resource value: 0x7f0800d0
			public const int sfchart_open_label = 2131230928;
			
			// aapt resource value: 0x7f0800d2
			public const int sfchart_others_label = 2131230930;
			
			// aapt resource value: 0x7f0800d5
			public const int sfchart_total_label = 2131230933;
			
			// aapt resource value: 0x7f0800b4
			public const int sfkanban_itemscount_label = 2131230900;
			
			// aapt resource value: 0x7f0800b6
			public const int sfkanban_max_label = 2131230902;
			
			// aapt resource value: 0x7f0800b5
			public const int sfkanban_min_label = 2131230901;
			
			// aapt resource value: 0x7f080071
			public const int sfpdfviewer_annotationsbackbutton = 2131230833;
			
			// aapt resource value: 0x7f08007a
			public const int sfpdfviewer_annotationsbutton = 2131230842;
			
			// aapt resource value: 0x7f080093
			public const int sfpdfviewer_arrowbackbutton = 2131230867;
			
			// aapt resource value: 0x7f080090
			public const int sfpdfviewer_arrowbutton = 2131230864;
			
			// aapt resource value: 0x7f0800af
			public const int sfpdfviewer_backbutton = 2131230895;
			
			// aapt resource value: 0x7f080081
			public const int sfpdfviewer_blackcolorbutton = 2131230849;
			
			// aapt resource value: 0x7f080079
			public const int sfpdfviewer_bookmarksbackbutton = 2131230841;
			
			// aapt resource value: 0x7f08009f
			public const int sfpdfviewer_bookmarksbutton = 2131230879;
			
			// aapt resource value: 0x7f0800b0
			public const int sfpdfviewer_bookmarksclosebutton = 2131230896;
			
			// aapt resource value: 0x7f0800ab
			public const int sfpdfviewer_cancel = 2131230891;
			
			// aapt resource value: 0x7f080088
			public const int sfpdfviewer_cancelsearchbutton = 2131230856;
			
			// aapt resource value: 0x7f08008b
			public const int sfpdfviewer_clearsearchbutton = 2131230859;
			
			// aapt resource value: 0x7f080076
			public const int sfpdfviewer_colorbutton = 2131230838;
			
			// aapt resource value: 0x7f0800a1
			public const int sfpdfviewer_continuouspagebutton = 2131230881;
			
			// aapt resource value: 0x7f08007c
			public const int sfpdfviewer_cyancolorbutton = 2131230844;
			
			// aapt resource value: 0x7f080082
			public const int sfpdfviewer_deletebutton = 2131230850;
			
			// aapt resource value: 0x7f0800a5
			public const int sfpdfviewer_done = 2131230885;
			
			// aapt resource value: 0x7f080095
			public const int sfpdfviewer_ellipsebackbutton = 2131230869;
			
			// aapt resource value: 0x7f08008d
			public const int sfpdfviewer_ellipsebutton = 2131230861;
			
			// aapt resource value: 0x7f080072
			public const int sfpdfviewer_fontsizebutton = 2131230834;
			
			// aapt resource value: 0x7f08006f
			public const int sfpdfviewer_freetextbutton = 2131230831;
			
			// aapt resource value: 0x7f08007e
			public const int sfpdfviewer_greencolorbutton = 2131230846;
			
			// aapt resource value: 0x7f080096
			public const int sfpdfviewer_highlightbutton = 2131230870;
			
			// aapt resource value: 0x7f08009a
			public const int sfpdfviewer_highlighttextbackbutton = 2131230874;
			
			// aapt resource value: 0x7f08006b
			public const int sfpdfviewer_hinttext = 2131230827;
			
			// aapt resource value: 0x7f080074
			public const int sfpdfviewer_inkbackbutton = 2131230836;
			
			// aapt resource value: 0x7f08006e
			public const int sfpdfviewer_inkbutton = 2131230830;
			
			// aapt resource value: 0x7f080094
			public const int sfpdfviewer_linebackbutton = 2131230868;
			
			// aapt resource value: 0x7f08008f
			public const int sfpdfviewer_linebutton = 2131230863;
			
			// aapt resource value: 0x7f080080
			public const int sfpdfviewer_magentacolorbutton = 2131230848;
			
			// aapt resource value: 0x7f08009e
			public const int sfpdfviewer_moreoptionsbutton = 2131230878;
			
			// aapt resource value: 0x7f080077
			public const int sfpdfviewer_nextlevelbookmarksbutton = 2131230839;
			
			// aapt resource value: 0x7f08007b
			public const int sfpdfviewer_opacitybutton = 2131230843;
			
			// aapt resource value: 0x7f0800b2
			public const int sfpdfviewer_pagedownbutton = 2131230898;
			
			// aapt resource value: 0x7f0800b1
			public const int sfpdfviewer_pageupbutton = 2131230897;
			
			// aapt resource value: 0x7f08008e
			public const int sfpdfviewer_polygonbutton = 2131230862;
			
			// aapt resource value: 0x7f080078
			public const int sfpdfviewer_previouslevelbookmarksbutton = 2131230840;
			
			// aapt resource value: 0x7f080092
			public const int sfpdfviewer_rectanglebackbutton = 2131230866;
			
			// aapt resource value: 0x7f08008c
			public const int sfpdfviewer_rectanglebutton = 2131230860;
			
			// aapt resource value: 0x7f08007d
			public const int sfpdfviewer_redcolorbutton = 2131230845;
			
			// aapt resource value: 0x7f080084
			public const int sfpdfviewer_redobutton = 2131230852;
			
			// aapt resource value: 0x7f0800a3
			public const int sfpdfviewer_redoinkbutton = 2131230883;
			
			// aapt resource value: 0x7f080085
			public const int sfpdfviewer_savebutton = 2131230853;
			
			// aapt resource value: 0x7f080089
			public const int sfpdfviewer_searchbackbutton = 2131230857;
			
			// aapt resource value: 0x7f08008a
			public const int sfpdfviewer_searchbarplaceholdertext = 2131230858;
			
			// aapt resource value: 0x7f08009d
			public const int sfpdfviewer_searchbutton = 2131230877;
			
			// aapt resource value: 0x7f080086
			public const int sfpdfviewer_searchnextbutton = 2131230854;
			
			// aapt resource value: 0x7f080087
			public const int sfpdfviewer_searchpreviousbutton = 2131230855;
			
			// aapt resource value: 0x7f080091
			public const int sfpdfviewer_shapesbackbutton = 2131230865;
			
			// aapt resource value: 0x7f080070
			public const int sfpdfviewer_shapesbutton = 2131230832;
			
			// aapt resource value: 0x7f08006c
			public const int sfpdfviewer_signaturebutton = 2131230828;
			
			// aapt resource value: 0x7f0800ad
			public const int sfpdfviewer_signaturepad_cancel = 2131230893;
			
			// aapt resource value: 0x7f0800ae
			public const int sfpdfviewer_signaturepad_clear = 2131230894;
			
			// aapt resource value: 0x7f0800ac
			public const int sfpdfviewer_signaturepad_done = 2131230892;
			
			// aapt resource value: 0x7f0800a2
			public const int sfpdfviewer_singlepagebutton = 2131230882;
			
			// aapt resource value: 0x7f080099
			public const int sfpdfviewer_strikethroughbutton = 2131230873;
			
			// aapt resource value: 0x7f08009c
			public const int sfpdfviewer_strikethroughtextbackbutton = 2131230876;
			
			// aapt resource value: 0x7f080073
			public const int sfpdfviewer_textbackbutton = 2131230835;
			
			// aapt resource value: 0x7f080098
			public const int sfpdfviewer_textmarkupsbackbutton = 2131230872;
			
			// aapt resource value: 0x7f08006d
			public const int sfpdfviewer_textmarkupsbutton = 2131230829;
			
			// aapt resource value: 0x7f080075
			public const int sfpdfviewer_thicknessbutton = 2131230837;
			
			// aapt resource value: 0x7f0800a8
			public const int sfpdfviewer_thicknessfivebutton = 2131230888;
			
			// aapt resource value: 0x7f0800aa
			public const int sfpdfviewer_thicknessninebutton = 2131230890;
			
			// aapt resource value: 0x7f0800a6
			public const int sfpdfviewer_thicknessonebutton = 2131230886;
			
			// aapt resource value: 0x7f0800a9
			public const int sfpdfviewer_thicknesssevenbutton = 2131230889;
			
			// aapt resource value: 0x7f0800a7
			public const int sfpdfviewer_thicknesthreebutton = 2131230887;
			
			// aapt resource value: 0x7f080097
			public const int sfpdfviewer_underlinebutton = 2131230871;
			
			// aapt resource value: 0x7f08009b
			public const int sfpdfviewer_underlinetextbackbutton = 2131230875;
			
			// aapt resource value: 0x7f080083
			public const int sfpdfviewer_undobutton = 2131230851;
			
			// aapt resource value: 0x7f0800a4
			public const int sfpdfviewer_undoinkbutton = 2131230884;
			
			// aapt resource value: 0x7f0800a0
			public const int sfpdfviewer_viewmodebutton = 2131230880;
			
			// aapt resource value: 0x7f08007f
			public const int sfpdfviewer_yellowcolorbutton = 2131230847;
			
			// aapt resource value: 0x7f0800c3
			public const int square = 2131230915;
			
			// aapt resource value: 0x7f080048
			public const int status_bar_notification_info_overflow = 2131230792;
			
			// aapt resource value: 0x7f08005f
			public const int title = 2131230815;
			
			// aapt resource value: 0x7f08005c
			public const int title_activity_webview = 2131230812;
			
			// aapt resource value: 0x7f0800cd
			public const int w = 2131230925;
			
			// aapt resource value: 0x7f0800cc
			public const int week = 2131230924;
			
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

#pragma warning disable 1591

namespace Garnebex.Droid {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource {
        
        public class Animation {
            
            // aapt resource value: 0x7f040000
            public const int abc_fade_in = 2130968576;
            
            // aapt resource value: 0x7f040001
            public const int abc_fade_out = 2130968577;
            
            // aapt resource value: 0x7f040002
            public const int abc_grow_fade_in_from_bottom = 2130968578;
            
            // aapt resource value: 0x7f040003
            public const int abc_popup_enter = 2130968579;
            
            // aapt resource value: 0x7f040004
            public const int abc_popup_exit = 2130968580;
            
            // aapt resource value: 0x7f040005
            public const int abc_shrink_fade_out_from_bottom = 2130968581;
            
            // aapt resource value: 0x7f040006
            public const int abc_slide_in_bottom = 2130968582;
            
            // aapt resource value: 0x7f040007
            public const int abc_slide_in_top = 2130968583;
            
            // aapt resource value: 0x7f040008
            public const int abc_slide_out_bottom = 2130968584;
            
            // aapt resource value: 0x7f040009
            public const int abc_slide_out_top = 2130968585;
            
            // aapt resource value: 0x7f04000a
            public const int abc_tooltip_enter = 2130968586;
            
            // aapt resource value: 0x7f04000b
            public const int abc_tooltip_exit = 2130968587;
            
            // aapt resource value: 0x7f04000c
            public const int alphaanimation = 2130968588;

            // aapt resource value: 0x7f04000d
            public const int btn_checkbox_indeterminate_to_checked_box_inner_merged_animation = 2130968589;

            // aapt resource value: 0x7f04000e
            public const int btn_checkbox_indeterminate_to_checked_box_outer_merged_animation = 2130968590;

            // aapt resource value: 0x7f04000f
            public const int btn_checkbox_indeterminate_to_checked_icon_null_animation = 2130968591;

            // aapt resource value: 0x7f040010
            public const int btn_checkbox_to_checked_box_inner_merged_animation = 2130968592;

            // aapt resource value: 0x7f040011
            public const int btn_checkbox_to_checked_box_outer_merged_animation = 2130968593;

            // aapt resource value: 0x7f040012
            public const int btn_checkbox_to_checked_icon_null_animation = 2130968594;

            // aapt resource value: 0x7f040013
            public const int btn_checkbox_to_indeterminate_from_checked_box_inner_merged_animation = 2130968595;

            // aapt resource value: 0x7f040014
            public const int btn_checkbox_to_indeterminate_from_checked_icon_null_animation = 2130968596;

            // aapt resource value: 0x7f040015
            public const int btn_checkbox_to_indeterminate_from_unchecked_box_inner_merged_animation = 2130968597;

            // aapt resource value: 0x7f040016
            public const int btn_checkbox_to_indeterminate_from_unchecked_box_outer_merged_animation = 2130968598;

            // aapt resource value: 0x7f040017
            public const int btn_checkbox_to_indeterminate_from_unchecked_icon_null_animation = 2130968599;

            // aapt resource value: 0x7f040018
            public const int btn_checkbox_to_unchecked_box_inner_merged_animation = 2130968600;

            // aapt resource value: 0x7f040019
            public const int btn_checkbox_to_unchecked_check_path_merged_animation = 2130968601;

            // aapt resource value: 0x7f04001a
            public const int btn_checkbox_to_unchecked_from_indeterminate_box_inner_merged_animation = 2130968602;

            // aapt resource value: 0x7f04001b
            public const int btn_checkbox_to_unchecked_from_indeterminate_check_path_merged_animation = 2130968603;

            // aapt resource value: 0x7f04001c
            public const int btn_checkbox_to_unchecked_from_indeterminate_icon_null_animation = 2130968604;

            // aapt resource value: 0x7f04001d
            public const int btn_checkbox_to_unchecked_icon_null_animation = 2130968605;

            // aapt resource value: 0x7f04001e
            public const int btn_radio_to_off_mtrl_dot_group_animation = 2130968606;

            // aapt resource value: 0x7f04001f
            public const int btn_radio_to_off_mtrl_ring_outer_animation = 2130968607;

            // aapt resource value: 0x7f040020
            public const int btn_radio_to_off_mtrl_ring_outer_path_animation = 2130968608;

            // aapt resource value: 0x7f040021
            public const int btn_radio_to_on_mtrl_dot_group_animation = 2130968609;

            // aapt resource value: 0x7f040022
            public const int btn_radio_to_on_mtrl_ring_outer_animation = 2130968610;

            // aapt resource value: 0x7f040023
            public const int btn_radio_to_on_mtrl_ring_outer_path_animation = 2130968611;
            
            // aapt resource value: 0x7f040024
            public const int design_bottom_sheet_slide_in = 2130968612;
            
            // aapt resource value: 0x7f040025
            public const int design_bottom_sheet_slide_out = 2130968613;
            
            // aapt resource value: 0x7f040026
            public const int design_snackbar_in = 2130968614;
            
            // aapt resource value: 0x7f040027
            public const int design_snackbar_out = 2130968615;
            
            // aapt resource value: 0x7f040028
            public const int EnterFromLeft = 2130968616;
            
            // aapt resource value: 0x7f040029
            public const int EnterFromRight = 2130968617;
            
            // aapt resource value: 0x7f04002a
            public const int ExitToLeft = 2130968618;
            
            // aapt resource value: 0x7f04002b
            public const int ExitToRight = 2130968619;
            
            // aapt resource value: 0x7f04002c
            public const int SfChart_Fade_In = 2130968620;
            
            // aapt resource value: 0x7f04002d
            public const int SfChart_Fade_Out = 2130968621;
            
            // aapt resource value: 0x7f04002e
            public const int SfChart_Scale_In = 2130968622;
            
            // aapt resource value: 0x7f04002f
            public const int SfChart_Scale_Out = 2130968623;
            
            // aapt resource value: 0x7f040030
            public const int slide_in_right = 2130968624;
            
            // aapt resource value: 0x7f040031
            public const int slide_out_left = 2130968625;
            
            static Animation() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        public class Animator {
            
            // aapt resource value: 0x7f050000
            public const int design_appbar_state_list_animator = 2131034112;
            
            // aapt resource value: 0x7f050001
            public const int design_fab_hide_motion_spec = 2131034113;
            
            // aapt resource value: 0x7f050002
            public const int design_fab_show_motion_spec = 2131034114;
            
            // aapt resource value: 0x7f050003
            public const int mtrl_btn_state_list_anim = 2131034115;
            
            // aapt resource value: 0x7f050004
            public const int mtrl_btn_unelevated_state_list_anim = 2131034116;
            
            // aapt resource value: 0x7f050005
            public const int mtrl_chip_state_list_anim = 2131034117;
            
            // aapt resource value: 0x7f050006
            public const int mtrl_fab_hide_motion_spec = 2131034118;
            
            // aapt resource value: 0x7f050007
            public const int mtrl_fab_show_motion_spec = 2131034119;
            
            // aapt resource value: 0x7f050008
            public const int mtrl_fab_transformation_sheet_collapse_spec = 2131034120;
            
            // aapt resource value: 0x7f050009
            public const int mtrl_fab_transformation_sheet_expand_spec = 2131034121;
            
            static Animator() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animator() {
            }
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591

    namespace DevExpress.Maui.Charts {
        
        /// <summary>Helper class that provides mapping between declared resource dimensions and their Runtime numeric constant values.</summary>
        public partial class Resource {
            
            public partial class Attribute {
                
                private Attribute() {
                }
            }
            
            public class Boolean {
                
                // aapt resource value: 0x7f050000
                public static int abc_action_bar_embed_tabs = 2131034112;
                
                // aapt resource value: 0x7f050001
                public static int abc_config_actionMenuItemAllCaps = 2131034113;
                
                // aapt resource value: 0x7f050002
                public static int axis_show_interlaced = 2131034114;
                
                // aapt resource value: 0x7f050003
                public static int axis_show_line = 2131034115;
                
                // aapt resource value: 0x7f050004
                public static int axis_show_major_tickmarks = 2131034116;
                
                // aapt resource value: 0x7f050005
                public static int axis_show_minor_gridlines = 2131034117;
                
                // aapt resource value: 0x7f050006
                public static int axis_show_minor_tickmarks = 2131034118;
                
                // aapt resource value: 0x7f050007
                public static int axis_x_show_major_gridlines = 2131034119;
                
                // aapt resource value: 0x7f050008
                public static int axis_y_show_major_gridlines = 2131034120;
                
                // aapt resource value: 0x7f050009
                public static int mtrl_btn_textappearance_all_caps = 2131034121;
                
                // aapt resource value: 0x7f05000a
                public static int secondary_axis_show_minor_gridlines = 2131034122;
                
                // aapt resource value: 0x7f05000b
                public static int secondary_axis_x_show_major_gridlines = 2131034123;
                
                // aapt resource value: 0x7f05000c
                public static int secondary_axis_y_show_major_gridlines = 2131034124;
                
                static Boolean() {
                    global::Android.Runtime.ResourceIdManager.UpdateIdValues();
                }
                
                private Boolean() {
                }
            }
        }
    }
#pragma warning restore 1591

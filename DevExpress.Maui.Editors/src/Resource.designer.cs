namespace DevExpress.Maui.Editors {
    public partial class Resource {
        public partial class Attribute {
            
            private Attribute() {
            }
        }
        
        public class Boolean {
            
            // aapt resource value: 0x7F040000
            public static int abc_action_bar_embed_tabs = 2130968576;
            
            // aapt resource value: 0x7F040001
            public static int abc_config_actionMenuItemAllCaps = 2130968577;
            
            // aapt resource value: 0x7F040002
            public static int mtrl_btn_textappearance_all_caps = 2130968578;
            
            static Boolean() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Boolean() {
            }
        }
    }
}

namespace DevExpress.Maui.Editors {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "13.0.99.3")]
    public partial class Resource {
        public partial class Style {
            /// <summary>
            /// Private constructor stops instantiation; the class only groups nested style
            /// resources.
            /// </summary>
            private Style() {
            }
        }
    }
}

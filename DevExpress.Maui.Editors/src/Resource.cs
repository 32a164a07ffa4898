/*
 * Nests a Style class inside Resource with only a private constructor shown.
 */
namespace DevExpress.Maui.Editors {
    public partial class Resource {
        public partial class Style {
            /// <summary>
            /// Being private, this constructor can be called only from within Style.
            /// </summary>
            private Style() {
            }
        }
    }
}

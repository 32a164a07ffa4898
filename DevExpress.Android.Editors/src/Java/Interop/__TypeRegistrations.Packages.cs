/*
 * Registers the Java package paths whose classes this assembly maps to managed types. Each path is
 * paired with the lookup method that resolves class names in that package.
 */
namespace Java.Interop
{
    partial class __TypeRegistrations
    {
        /// <summary>
        /// Passes two parallel arrays to TypeManager.RegisterPackages. The path at each index goes
        /// with the delegate at the same index, so both lists hold 22 items in the same order. A
        /// shift would send one package's class names to another package's table, where no entry
        /// matches.
        /// </summary>
        public static void RegisterPackages () {
            // Registration only stores the delegates and builds no tables. Each lookup method
            // fills its own array the first time it is invoked. Each method group converts to
            // Converter<string, Type> because it takes one string and returns a Type.
            TypeManager.RegisterPackages (
                packages: new string[] {
                    "com/devexpress/editors/animations",
                    "com/devexpress/editors",
                    "com/devexpress/editors/dataForm",
                    "com/devexpress/editors/dataForm/layout",
                    "com/devexpress/editors/dataForm/protocols",
                    "com/devexpress/editors/dropdown/calculators",
                    "com/devexpress/editors/dropdown",
                    "com/devexpress/editors/dropdown/placement",
                    "com/devexpress/editors/dropdown/utils",
                    "com/devexpress/editors/helpers",
                    "com/devexpress/editors/layout",
                    "com/devexpress/editors/layout/factories",
                    "com/devexpress/editors/layout2",
                    "com/devexpress/editors/model",
                    "com/devexpress/editors/model/drawables",
                    "com/devexpress/editors/model/mask",
                    "com/devexpress/editors/pickers",
                    "com/devexpress/editors/popupmanagers",
                    "com/devexpress/editors/style",
                    "com/devexpress/editors/utils",
                    "com/devexpress/editors/utils/drawablemanager",
                    "com/devexpress/editors/utils/textstrategies"
                },
                typeMaps: new System.Converter<string, System.Type> [] {
                    lookup_com_devexpress_editors_animations_package,
                    lookup_com_devexpress_editors_package,
                    lookup_com_devexpress_editors_dataForm_package,
                    lookup_com_devexpress_editors_dataForm_layout_package,
                    lookup_com_devexpress_editors_dataForm_protocols_package,
                    lookup_com_devexpress_editors_dropdown_calculators_package,
                    lookup_com_devexpress_editors_dropdown_package,
                    lookup_com_devexpress_editors_dropdown_placement_package,
                    lookup_com_devexpress_editors_dropdown_utils_package,
                    lookup_com_devexpress_editors_helpers_package,
                    lookup_com_devexpress_editors_layout_package,
                    lookup_com_devexpress_editors_layout_factories_package,
                    lookup_com_devexpress_editors_layout2_package,
                    lookup_com_devexpress_editors_model_package,
                    lookup_com_devexpress_editors_model_drawables_package,
                    lookup_com_devexpress_editors_model_mask_package,
                    lookup_com_devexpress_editors_pickers_package,
                    lookup_com_devexpress_editors_popupmanagers_package,
                    lookup_com_devexpress_editors_style_package,
                    lookup_com_devexpress_editors_utils_package,
                    lookup_com_devexpress_editors_utils_drawablemanager_package,
                    lookup_com_devexpress_editors_utils_textstrategies_package
                }
            );
        }
    }
}

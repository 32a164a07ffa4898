/*
 * Maps Java class names from the bound Android editor library to managed .NET types, one Java
 * package at a time. Each package has its own lookup method. On its first call, that method fills
 * a static table of "javaName:managedName" strings, then passes the table and the requested class
 * name to Lookup. Lookup asks TypeManager.LookupTypeMapping for the managed name paired with the
 * class and turns a found name into a Type with Type.GetType. The lookup methods reach TypeManager
 * through RegisterPackages, which pairs each one with its package path. A class name with no entry
 * in its table yields null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop {
	partial class __TypeRegistrations {

		/// <summary>
		/// Every table field below starts out null. The matching lookup method fills it on its
		/// first call and reuses it for every later lookup in that package. In the entries, Java
		/// names use slashes for packages and '$' for nested classes, while managed names use dots
		/// for namespaces and '/' for nested types. This one serves the animations package.
		/// </summary>
		static string[] package_com_devexpress_editors_animations_mappings;

		/// <summary>
		/// Table for the root editors package and the largest of the set, with 59 entries covering
		/// the edit controls, their option enums and their nested helper classes.
		/// </summary>
		static string[] package_com_devexpress_editors_mappings;

		/// <summary>
		/// Table for the dataForm package. Its managed namespace is DataForm, so the managed side
		/// capitalises the Java package segment.
		/// </summary>
		static string[] package_com_devexpress_editors_dataForm_mappings;

		/// <summary>
		/// Table for dataForm/layout. Every entry here is a top-level class, so no managed name in
		/// it contains a '/'.
		/// </summary>
		static string[] package_com_devexpress_editors_dataForm_layout_mappings;

		/// <summary>
		/// Table for dataForm/protocols. It holds the data provider, editor item, size and
		/// validation types that the data form works with.
		/// </summary>
		static string[] package_com_devexpress_editors_dataForm_protocols_mappings;

		/// <summary>
		/// Table for dropdown/calculators. It holds one class per horizontal or vertical alignment,
		/// plus a single nested WhenMappings.
		/// </summary>
		static string[] package_com_devexpress_editors_dropdown_calculators_mappings;

		/// <summary>
		/// Table for the dropdown package. It holds the dropdown container, popup window, placement
		/// and alignment types.
		/// </summary>
		static string[] package_com_devexpress_editors_dropdown_mappings;

		/// <summary>
		/// Table for dropdown/placement. It holds one entry nested two levels deep, which shows how
		/// each '$' level becomes a '/' level.
		/// </summary>
		static string[] package_com_devexpress_editors_dropdown_placement_mappings;

		/// <summary>
		/// Table for dropdown/utils. It holds the Offset and Rectangle geometry types.
		/// </summary>
		static string[] package_com_devexpress_editors_dropdown_utils_mappings;

		/// <summary>
		/// Table for helpers. It is the smallest table, with two entries.
		/// </summary>
		static string[] package_com_devexpress_editors_helpers_mappings;

		/// <summary>
		/// Table for the layout package. It holds containers, stacks, the layout manager and size
		/// types.
		/// </summary>
		static string[] package_com_devexpress_editors_layout_mappings;

		/// <summary>
		/// Table for layout/factories. It holds one layout-elements factory per editor kind, plus
		/// their abstract base.
		/// </summary>
		static string[] package_com_devexpress_editors_layout_factories_mappings;

		/// <summary>
		/// Table for layout2. This Java package is separate from layout and maps into its own
		/// Layout2 managed namespace.
		/// </summary>
		static string[] package_com_devexpress_editors_layout2_mappings;

		/// <summary>
		/// Table for the model package. Its Size entry is distinct from the Size in the layout
		/// table because each resolves into its own managed namespace.
		/// </summary>
		static string[] package_com_devexpress_editors_model_mappings;

		/// <summary>
		/// Table for model/drawables. Several of its drawables carry a nested State class that
		/// needs its own entry.
		/// </summary>
		static string[] package_com_devexpress_editors_model_drawables_mappings;

		/// <summary>
		/// Table for model/mask. Its managed namespace is Model.Masks, while the Java segment is
		/// mask, so managed names cannot be derived from Java paths by a rule and have to come from
		/// the entries.
		/// </summary>
		static string[] package_com_devexpress_editors_model_mask_mappings;

		/// <summary>
		/// Table for pickers. It holds the calendar views and the date picker.
		/// </summary>
		static string[] package_com_devexpress_editors_pickers_mappings;

		/// <summary>
		/// Table for popupmanagers. Two of its three entries are DefaultImpls classes of
		/// interfaces.
		/// </summary>
		static string[] package_com_devexpress_editors_popupmanagers_mappings;

		/// <summary>
		/// Table for style. It holds one style class per editor kind.
		/// </summary>
		static string[] package_com_devexpress_editors_style_mappings;

		/// <summary>
		/// Table for utils. The Java segment utils maps to the managed namespace Util.
		/// </summary>
		static string[] package_com_devexpress_editors_utils_mappings;

		/// <summary>
		/// Table for utils/drawablemanager. It maps into the Util.Drawablemanager namespace.
		/// </summary>
		static string[] package_com_devexpress_editors_utils_drawablemanager_mappings;

		/// <summary>
		/// Table for utils/textstrategies. It maps into the Util.Textstrategies namespace.
		/// </summary>
		static string[] package_com_devexpress_editors_utils_textstrategies_mappings;

		/// <summary>
		/// Resolves one class name against one package table. When LookupTypeMapping finds no entry
		/// for javaType, null is returned at once and reflection is never reached. The attribute
		/// silences the trimming analyzer's IL2057 warning, which Type.GetType raises when its type
		/// name is a runtime string rather than a constant.
		/// </summary>
		[UnconditionalSuppressMessage ("Trimming", "IL2057")]
		static Type? Lookup (string[] mappings, string javaType)
		{
			// Every caller in this file fills its table just before calling here, so mappings
			// reaching this line from them is never null.
			var refTypeName = TypeManager.LookupTypeMapping (mappings, javaType);
			// A miss means the table holds no entry for javaType. Null then tells the caller that
			// this package table has no managed type for the class.
			if (refTypeName == null) {
				return null;
			}
			// Type.GetType(string) returns null instead of throwing when it cannot find the named
			// type. A listed entry whose managed type cannot be loaded therefore also ends as null
			// rather than an exception.
			return Type.GetType (refTypeName);
		}


		/// <summary>
		/// Looks up classes of the animations package. For example, the class listed as
		/// animations/LabelAnimator$Companion finds its entry and resolves to the managed
		/// LabelAnimator/CompanionStatic. In all these tables, a $Companion step maps to a nested
		/// CompanionStatic.
		/// </summary>
		static Type? lookup_com_devexpress_editors_animations_package (string klass)
		{
			// The null test makes construction lazy. The array is built only on the first lookup
			// in this package, and later calls go straight to Lookup with the stored table.
			if (package_com_devexpress_editors_animations_mappings == null) {
				// The text before the colon is the Java class path matched against klass. The text
				// after it is the managed type name that Lookup passes to Type.GetType.
				package_com_devexpress_editors_animations_mappings = new string [] {
					"com/devexpress/editors/animations/BottomTextAnimator:DevExpress.Android.Editors.Animations.BottomTextAnimator",
					"com/devexpress/editors/animations/BottomTextAnimator$WhenMappings:DevExpress.Android.Editors.Animations.BottomTextAnimator/WhenMappings",
					"com/devexpress/editors/animations/LabelAnimator:DevExpress.Android.Editors.Animations.LabelAnimator",
					"com/devexpress/editors/animations/LabelAnimator$Companion:DevExpress.Android.Editors.Animations.LabelAnimator/CompanionStatic",
				};
			}
			// Any animations class not among the four listed entries comes back as null.
			return Lookup (package_com_devexpress_editors_animations_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of the root editors package. A nested Java class such as
		/// EditBase$OnEditorActionListener is listed under its full '$' name and resolves to the
		/// managed EditBase/OnEditorActionListener.
		/// </summary>
		static Type? lookup_com_devexpress_editors_package (string klass)
		{
			// Only this method writes the root table, so the field stays null until a root-package
			// class is first looked up.
			if (package_com_devexpress_editors_mappings == null) {
				package_com_devexpress_editors_mappings = new string [] {
					"com/devexpress/editors/AutoCompleteEdit:DevExpress.Android.Editors.AutoCompleteEdit",
					"com/devexpress/editors/BuildConfig:DevExpress.Android.Editors.BuildConfig",
					"com/devexpress/editors/CheckEdit:DevExpress.Android.Editors.CheckEdit",
					"com/devexpress/editors/CheckEdit$Companion:DevExpress.Android.Editors.CheckEdit/CompanionStatic",
					"com/devexpress/editors/CheckEdit$WhenMappings:DevExpress.Android.Editors.CheckEdit/WhenMappings",
					"com/devexpress/editors/Chip:DevExpress.Android.Editors.Chip",
					"com/devexpress/editors/Chip$ChipGestureListener:DevExpress.Android.Editors.Chip/ChipGestureListener",
					"com/devexpress/editors/ChipGroup:DevExpress.Android.Editors.ChipGroup",
					"com/devexpress/editors/ChipItemsProviderViewType:DevExpress.Android.Editors.ChipItemsProviderViewType",
					"com/devexpress/editors/ChipLayout:DevExpress.Android.Editors.ChipLayout",
					"com/devexpress/editors/ComboBoxEdit:DevExpress.Android.Editors.ComboBoxEdit",
					"com/devexpress/editors/ComboBoxEdit$ComboBoxDropdownListener:DevExpress.Android.Editors.ComboBoxEdit/ComboBoxDropdownListener",
					"com/devexpress/editors/ComboBoxEdit$ComboBoxPopupPresenter:DevExpress.Android.Editors.ComboBoxEdit/ComboBoxPopupPresenter",
					"com/devexpress/editors/ComboBoxEdit$Companion:DevExpress.Android.Editors.ComboBoxEdit/CompanionStatic",
					"com/devexpress/editors/ComboBoxEdit$PopupManagerDelegate:DevExpress.Android.Editors.ComboBoxEdit/PopupManagerDelegate",
					"com/devexpress/editors/Constants:DevExpress.Android.Editors.Constants",
					"com/devexpress/editors/CustomChipDrawable:DevExpress.Android.Editors.CustomChipDrawable",
					"com/devexpress/editors/DXAutoCompleteTextChangeReason:DevExpress.Android.Editors.DXAutoCompleteTextChangeReason",
					"com/devexpress/editors/DXBorderMode:DevExpress.Android.Editors.DXBorderMode",
					"com/devexpress/editors/DXCharacterCasing:DevExpress.Android.Editors.DXCharacterCasing",
					"com/devexpress/editors/DXCheckBoxPosition:DevExpress.Android.Editors.DXCheckBoxPosition",
					"com/devexpress/editors/DXCheckEditValue:DevExpress.Android.Editors.DXCheckEditValue",
					"com/devexpress/editors/DXCornerMode:DevExpress.Android.Editors.DXCornerMode",
					"com/devexpress/editors/DXEditText:DevExpress.Android.Editors.DXEditText",
					"com/devexpress/editors/DXIconVisibility:DevExpress.Android.Editors.DXIconVisibility",
					"com/devexpress/editors/DXKeyboardType:DevExpress.Android.Editors.DXKeyboardType",
					"com/devexpress/editors/DXLocker:DevExpress.Android.Editors.DXLocker",
					"com/devexpress/editors/DXNumericEditIconPositon:DevExpress.Android.Editors.DXNumericEditIconPositon",
					"com/devexpress/editors/DXSimpleButtonContentAlignment:DevExpress.Android.Editors.DXSimpleButtonContentAlignment",
					"com/devexpress/editors/DXSimpleButtonIconPosition:DevExpress.Android.Editors.DXSimpleButtonIconPosition",
					"com/devexpress/editors/DXTimeFormatMode:DevExpress.Android.Editors.DXTimeFormatMode",
					"com/devexpress/editors/DXVerticalAlignment:DevExpress.Android.Editors.DXVerticalAlignment",
					"com/devexpress/editors/DataFormView:DevExpress.Android.Editors.DataFormView",
					"com/devexpress/editors/DateEdit:DevExpress.Android.Editors.DateEdit",
					"com/devexpress/editors/DateEdit$Companion:DevExpress.Android.Editors.DateEdit/CompanionStatic",
					"com/devexpress/editors/DisplayEdit:DevExpress.Android.Editors.DisplayEdit",
					"com/devexpress/editors/DisplayTextFormatter$Companion:DevExpress.Android.Editors.IDisplayTextFormatter/CompanionStatic",
					"com/devexpress/editors/DisplayTextProvider:DevExpress.Android.Editors.DisplayTextProvider",
					"com/devexpress/editors/EditBase:DevExpress.Android.Editors.EditBase",
					"com/devexpress/editors/EditBase$Companion:DevExpress.Android.Editors.EditBase/CompanionStatic",
					"com/devexpress/editors/EditBase$GlobalFocusChangedListener:DevExpress.Android.Editors.EditBase/GlobalFocusChangedListener",
					"com/devexpress/editors/EditBase$OnEditorActionListener:DevExpress.Android.Editors.EditBase/OnEditorActionListener",
					"com/devexpress/editors/HitTestType:DevExpress.Android.Editors.HitTestType",
					"com/devexpress/editors/ItemsEditBase:DevExpress.Android.Editors.ItemsEditBase",
					"com/devexpress/editors/MultilineEdit:DevExpress.Android.Editors.MultilineEdit",
					"com/devexpress/editors/NumericEdit:DevExpress.Android.Editors.NumericEdit",
					"com/devexpress/editors/OnClickHandledListener:DevExpress.Android.Editors.OnClickHandledListener",
					"com/devexpress/editors/PasswordEdit:DevExpress.Android.Editors.PasswordEdit",
					"com/devexpress/editors/PasswordEdit$Companion:DevExpress.Android.Editors.PasswordEdit/CompanionStatic",
					"com/devexpress/editors/SimpleButton:DevExpress.Android.Editors.SimpleButton",
					"com/devexpress/editors/SimpleButton$WhenMappings:DevExpress.Android.Editors.SimpleButton/WhenMappings",
					"com/devexpress/editors/SimpleComboBoxAdapter:DevExpress.Android.Editors.SimpleComboBoxAdapter",
					"com/devexpress/editors/TextEdit:DevExpress.Android.Editors.TextEdit",
					"com/devexpress/editors/TextEdit$Companion:DevExpress.Android.Editors.TextEdit/CompanionStatic",
					"com/devexpress/editors/TextEditBase:DevExpress.Android.Editors.TextEditBase",
					"com/devexpress/editors/TextEditBase$Companion:DevExpress.Android.Editors.TextEditBase/CompanionStatic",
					"com/devexpress/editors/TextEditBase$TextEditBaseGestureDelegate:DevExpress.Android.Editors.TextEditBase/TextEditBaseGestureDelegate",
					"com/devexpress/editors/TimeEdit:DevExpress.Android.Editors.TimeEdit",
					"com/devexpress/editors/WeakHolder:DevExpress.Android.Editors.WeakHolder",
				};
			}
			// The result is whatever Lookup returns: a Type for a listed, loadable class,
			// otherwise null.
			return Lookup (package_com_devexpress_editors_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of the dataForm package, such as the data form content, editor factory,
		/// editor manager, row managers and expander view. A class and each of its nested types,
		/// for example DataFormEditorManager with its $Companion and $WhenMappings, each need a
		/// separate entry to be found.
		/// </summary>
		static Type? lookup_com_devexpress_editors_dataForm_package (string klass)
		{
			if (package_com_devexpress_editors_dataForm_mappings == null) {
				// SpannedEditorLayout and ExpanderHeaderHolder are nested classes, so their
				// managed names sit under their owners after a '/'.
				package_com_devexpress_editors_dataForm_mappings = new string [] {
					"com/devexpress/editors/dataForm/DataFormContent:DevExpress.Android.Editors.DataForm.DataFormContent",
					"com/devexpress/editors/dataForm/DataFormEditorFactoryImpl:DevExpress.Android.Editors.DataForm.DataFormEditorFactoryImpl",
					"com/devexpress/editors/dataForm/DataFormEditorFactoryImpl$WhenMappings:DevExpress.Android.Editors.DataForm.DataFormEditorFactoryImpl/WhenMappings",
					"com/devexpress/editors/dataForm/DataFormEditorManager:DevExpress.Android.Editors.DataForm.DataFormEditorManager",
					"com/devexpress/editors/dataForm/DataFormEditorManager$Companion:DevExpress.Android.Editors.DataForm.DataFormEditorManager/CompanionStatic",
					"com/devexpress/editors/dataForm/DataFormEditorManager$WhenMappings:DevExpress.Android.Editors.DataForm.DataFormEditorManager/WhenMappings",
					"com/devexpress/editors/dataForm/DataFormItemDataProviderImpl:DevExpress.Android.Editors.DataForm.DataFormItemDataProviderImpl",
					"com/devexpress/editors/dataForm/DataFormSimpleRowManager:DevExpress.Android.Editors.DataForm.DataFormSimpleRowManager",
					"com/devexpress/editors/dataForm/DataFormSpannableRowManager:DevExpress.Android.Editors.DataForm.DataFormSpannableRowManager",
					"com/devexpress/editors/dataForm/DataFormSpannableRowManager$SpannedEditorLayout:DevExpress.Android.Editors.DataForm.DataFormSpannableRowManager/SpannedEditorLayout",
					"com/devexpress/editors/dataForm/ExpanderView:DevExpress.Android.Editors.DataForm.ExpanderView",
					"com/devexpress/editors/dataForm/ExpanderView$Companion:DevExpress.Android.Editors.DataForm.ExpanderView/CompanionStatic",
					"com/devexpress/editors/dataForm/ExpanderView$ExpanderHeaderHolder:DevExpress.Android.Editors.DataForm.ExpanderView/ExpanderHeaderHolder",
					"com/devexpress/editors/dataForm/GroupContent:DevExpress.Android.Editors.DataForm.GroupContent",
				};
			}
			// Returns null for any dataForm class missing from the fourteen entries above.
			return Lookup (package_com_devexpress_editors_dataForm_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of dataForm/layout. Each of the five entries is a top-level class, so a
		/// hit resolves to a plain dotted managed name.
		/// </summary>
		static Type? lookup_com_devexpress_editors_dataForm_layout_package (string klass)
		{
			if (package_com_devexpress_editors_dataForm_layout_mappings == null) {
				package_com_devexpress_editors_dataForm_layout_mappings = new string [] {
					"com/devexpress/editors/dataForm/layout/DataFormHStack:DevExpress.Android.Editors.DataForm.Layout.DataFormHStack",
					"com/devexpress/editors/dataForm/layout/DataFormItemEditorContainer:DevExpress.Android.Editors.DataForm.Layout.DataFormItemEditorContainer",
					"com/devexpress/editors/dataForm/layout/DataFormItemLabelContainer:DevExpress.Android.Editors.DataForm.Layout.DataFormItemLabelContainer",
					"com/devexpress/editors/dataForm/layout/DefaultBoxBoundsProvider:DevExpress.Android.Editors.DataForm.Layout.DefaultBoxBoundsProvider",
					"com/devexpress/editors/dataForm/layout/EditBoxBoundsProvider:DevExpress.Android.Editors.DataForm.Layout.EditBoxBoundsProvider",
				};
			}
			return Lookup (package_com_devexpress_editors_dataForm_layout_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of dataForm/protocols. The DataFormPickerItem$DefaultImpls entry
		/// resolves to DefaultImpls nested in the managed IDataFormPickerItem. The interface itself
		/// has no entry in this table.
		/// </summary>
		static Type? lookup_com_devexpress_editors_dataForm_protocols_package (string klass)
		{
			if (package_com_devexpress_editors_dataForm_protocols_mappings == null) {
				// The DXSize and LayoutAlignment entries each come with a nested companion or
				// WhenMappings entry. These nested types resolve only through their own lines, not
				// through their owner's.
				package_com_devexpress_editors_dataForm_protocols_mappings = new string [] {
					"com/devexpress/editors/dataForm/protocols/DXDataFormDataProvider:DevExpress.Android.Editors.DataForm.Protocols.DXDataFormDataProvider",
					"com/devexpress/editors/dataForm/protocols/DXDataFormEditorItem:DevExpress.Android.Editors.DataForm.Protocols.DXDataFormEditorItem",
					"com/devexpress/editors/dataForm/protocols/DXDataFormEditorItemErrorProvider:DevExpress.Android.Editors.DataForm.Protocols.DXDataFormEditorItemErrorProvider",
					"com/devexpress/editors/dataForm/protocols/DXSize:DevExpress.Android.Editors.DataForm.Protocols.DXSize",
					"com/devexpress/editors/dataForm/protocols/DXSize$Companion:DevExpress.Android.Editors.DataForm.Protocols.DXSize/CompanionStatic",
					"com/devexpress/editors/dataForm/protocols/DataFormEditorFactory:DevExpress.Android.Editors.DataForm.Protocols.DataFormEditorFactory",
					"com/devexpress/editors/dataForm/protocols/DataFormEditorInfo:DevExpress.Android.Editors.DataForm.Protocols.DataFormEditorInfo",
					"com/devexpress/editors/dataForm/protocols/DataFormPickerItem$DefaultImpls:DevExpress.Android.Editors.DataForm.Protocols.IDataFormPickerItem/DefaultImpls",
					"com/devexpress/editors/dataForm/protocols/DataFormValueValidationError:DevExpress.Android.Editors.DataForm.Protocols.DataFormValueValidationError",
					"com/devexpress/editors/dataForm/protocols/DataFormValuesValidationErrors:DevExpress.Android.Editors.DataForm.Protocols.DataFormValuesValidationErrors",
					"com/devexpress/editors/dataForm/protocols/EditorLabelPosition:DevExpress.Android.Editors.DataForm.Protocols.EditorLabelPosition",
					"com/devexpress/editors/dataForm/protocols/EditorType:DevExpress.Android.Editors.DataForm.Protocols.EditorType",
					"com/devexpress/editors/dataForm/protocols/ExpanderInfo:DevExpress.Android.Editors.DataForm.Protocols.ExpanderInfo",
					"com/devexpress/editors/dataForm/protocols/LayoutAlignment:DevExpress.Android.Editors.DataForm.Protocols.LayoutAlignment",
					"com/devexpress/editors/dataForm/protocols/LayoutAlignment$WhenMappings:DevExpress.Android.Editors.DataForm.Protocols.LayoutAlignment/WhenMappings",
				};
			}
			// Returns null for any protocols class missing from the fifteen entries above.
			return Lookup (package_com_devexpress_editors_dataForm_protocols_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of dropdown/calculators. Only CenterVerticalAlignmentCalculator has a
		/// nested type listed, its WhenMappings. The same nested name on any other calculator would
		/// miss.
		/// </summary>
		static Type? lookup_com_devexpress_editors_dropdown_calculators_package (string klass)
		{
			if (package_com_devexpress_editors_dropdown_calculators_mappings == null) {
				package_com_devexpress_editors_dropdown_calculators_mappings = new string [] {
					"com/devexpress/editors/dropdown/calculators/BottomVerticalAlignmentCalculator:DevExpress.Android.Editors.Dropdown.Calculators.BottomVerticalAlignmentCalculator",
					"com/devexpress/editors/dropdown/calculators/CenterHorizontalAlignmentCalculator:DevExpress.Android.Editors.Dropdown.Calculators.CenterHorizontalAlignmentCalculator",
					"com/devexpress/editors/dropdown/calculators/CenterVerticalAlignmentCalculator:DevExpress.Android.Editors.Dropdown.Calculators.CenterVerticalAlignmentCalculator",
					"com/devexpress/editors/dropdown/calculators/CenterVerticalAlignmentCalculator$WhenMappings:DevExpress.Android.Editors.Dropdown.Calculators.CenterVerticalAlignmentCalculator/WhenMappings",
					"com/devexpress/editors/dropdown/calculators/LeftHorizontalAlignmentCalculator:DevExpress.Android.Editors.Dropdown.Calculators.LeftHorizontalAlignmentCalculator",
					"com/devexpress/editors/dropdown/calculators/RightHorizontalAlignmentCalculator:DevExpress.Android.Editors.Dropdown.Calculators.RightHorizontalAlignmentCalculator",
					"com/devexpress/editors/dropdown/calculators/StretchHorizontalAlignmentCalculator:DevExpress.Android.Editors.Dropdown.Calculators.StretchHorizontalAlignmentCalculator",
					"com/devexpress/editors/dropdown/calculators/TopVerticalAlignmentCalculator:DevExpress.Android.Editors.Dropdown.Calculators.TopVerticalAlignmentCalculator",
				};
			}
			return Lookup (package_com_devexpress_editors_dropdown_calculators_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of the dropdown package. DXDropdownContainer has three nested types
		/// listed, $Companion, $DropdownContentClipView and $WhenMappings, each resolving under
		/// DXDropdownContainer/ in the managed namespace.
		/// </summary>
		static Type? lookup_com_devexpress_editors_dropdown_package (string klass)
		{
			if (package_com_devexpress_editors_dropdown_mappings == null) {
				package_com_devexpress_editors_dropdown_mappings = new string [] {
					"com/devexpress/editors/dropdown/DXDropdownContainer:DevExpress.Android.Editors.Dropdown.DXDropdownContainer",
					"com/devexpress/editors/dropdown/DXDropdownContainer$Companion:DevExpress.Android.Editors.Dropdown.DXDropdownContainer/CompanionStatic",
					"com/devexpress/editors/dropdown/DXDropdownContainer$DropdownContentClipView:DevExpress.Android.Editors.Dropdown.DXDropdownContainer/DropdownContentClipView",
					"com/devexpress/editors/dropdown/DXDropdownContainer$WhenMappings:DevExpress.Android.Editors.Dropdown.DXDropdownContainer/WhenMappings",
					"com/devexpress/editors/dropdown/DXDropdownHorizontalAlignment:DevExpress.Android.Editors.Dropdown.DXDropdownHorizontalAlignment",
					"com/devexpress/editors/dropdown/DXDropdownVerticalAlignment:DevExpress.Android.Editors.Dropdown.DXDropdownVerticalAlignment",
					"com/devexpress/editors/dropdown/DXPlacement:DevExpress.Android.Editors.Dropdown.DXPlacement",
					"com/devexpress/editors/dropdown/DXPopupWindow:DevExpress.Android.Editors.Dropdown.DXPopupWindow",
				};
			}
			return Lookup (package_com_devexpress_editors_dropdown_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of dropdown/placement. For example,
		/// PlacementStrategy$Companion$WhenMappings resolves to
		/// PlacementStrategy/CompanionStatic/WhenMappings. The $Companion step becomes
		/// /CompanionStatic and the $WhenMappings step becomes /WhenMappings.
		/// </summary>
		static Type? lookup_com_devexpress_editors_dropdown_placement_package (string klass)
		{
			if (package_com_devexpress_editors_dropdown_placement_mappings == null) {
				package_com_devexpress_editors_dropdown_placement_mappings = new string [] {
					"com/devexpress/editors/dropdown/placement/AlignmentCalculationInfo:DevExpress.Android.Editors.Dropdown.Placement.AlignmentCalculationInfo",
					"com/devexpress/editors/dropdown/placement/PlacementStrategy:DevExpress.Android.Editors.Dropdown.Placement.PlacementStrategy",
					"com/devexpress/editors/dropdown/placement/PlacementStrategy$Companion:DevExpress.Android.Editors.Dropdown.Placement.PlacementStrategy/CompanionStatic",
					"com/devexpress/editors/dropdown/placement/PlacementStrategy$Companion$WhenMappings:DevExpress.Android.Editors.Dropdown.Placement.PlacementStrategy/CompanionStatic/WhenMappings",
					"com/devexpress/editors/dropdown/placement/PlacementStrategy$WhenMappings:DevExpress.Android.Editors.Dropdown.Placement.PlacementStrategy/WhenMappings",
				};
			}
			return Lookup (package_com_devexpress_editors_dropdown_placement_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of dropdown/utils. It covers Offset, Rectangle and Rectangle's
		/// companion.
		/// </summary>
		static Type? lookup_com_devexpress_editors_dropdown_utils_package (string klass)
		{
			if (package_com_devexpress_editors_dropdown_utils_mappings == null) {
				package_com_devexpress_editors_dropdown_utils_mappings = new string [] {
					"com/devexpress/editors/dropdown/utils/Offset:DevExpress.Android.Editors.Dropdown.Utils.Offset",
					"com/devexpress/editors/dropdown/utils/Rectangle:DevExpress.Android.Editors.Dropdown.Utils.Rectangle",
					"com/devexpress/editors/dropdown/utils/Rectangle$Companion:DevExpress.Android.Editors.Dropdown.Utils.Rectangle/CompanionStatic",
				};
			}
			return Lookup (package_com_devexpress_editors_dropdown_utils_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of helpers. Only MathHelper and MathHelper$Companion are listed, so
		/// every other name in this package yields null.
		/// </summary>
		static Type? lookup_com_devexpress_editors_helpers_package (string klass)
		{
			if (package_com_devexpress_editors_helpers_mappings == null) {
				package_com_devexpress_editors_helpers_mappings = new string [] {
					"com/devexpress/editors/helpers/MathHelper:DevExpress.Android.Editors.Helpers.MathHelper",
					"com/devexpress/editors/helpers/MathHelper$Companion:DevExpress.Android.Editors.Helpers.MathHelper/CompanionStatic",
				};
			}
			return Lookup (package_com_devexpress_editors_helpers_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of the layout package: containers, stacks, the layout manager, and the
		/// Size and SizeDefinition types.
		/// </summary>
		static Type? lookup_com_devexpress_editors_layout_package (string klass)
		{
			if (package_com_devexpress_editors_layout_mappings == null) {
				// Names ending in Kt, such as HStackKt, VStackKt, ZStackKt and EditorContainerKt,
				// map to managed classes of the same name. The $DefaultImpls entries of Container,
				// Element, RowSeparatedContainer and SpannedElement resolve to DefaultImpls nested
				// in the I-prefixed managed interfaces.
				package_com_devexpress_editors_layout_mappings = new string [] {
					"com/devexpress/editors/layout/AbstractContainer:DevExpress.Android.Editors.Layout.AbstractContainer",
					"com/devexpress/editors/layout/AbstractContainer$Companion:DevExpress.Android.Editors.Layout.AbstractContainer/CompanionStatic",
					"com/devexpress/editors/layout/BottomTextContainer:DevExpress.Android.Editors.Layout.BottomTextContainer",
					"com/devexpress/editors/layout/BottomTextContainer$Companion:DevExpress.Android.Editors.Layout.BottomTextContainer/CompanionStatic",
					"com/devexpress/editors/layout/Container$DefaultImpls:DevExpress.Android.Editors.Layout.IContainer/DefaultImpls",
					"com/devexpress/editors/layout/EditorContainer:DevExpress.Android.Editors.Layout.EditorContainer",
					"com/devexpress/editors/layout/EditorContainerKt:DevExpress.Android.Editors.Layout.EditorContainerKt",
					"com/devexpress/editors/layout/Element$DefaultImpls:DevExpress.Android.Editors.Layout.IElement/DefaultImpls",
					"com/devexpress/editors/layout/HStack:DevExpress.Android.Editors.Layout.HStack",
					"com/devexpress/editors/layout/HStackKt:DevExpress.Android.Editors.Layout.HStackKt",
					"com/devexpress/editors/layout/LayoutManager:DevExpress.Android.Editors.Layout.LayoutManager",
					"com/devexpress/editors/layout/LayoutManager$Companion:DevExpress.Android.Editors.Layout.LayoutManager/CompanionStatic",
					"com/devexpress/editors/layout/LayoutManager$WhenMappings:DevExpress.Android.Editors.Layout.LayoutManager/WhenMappings",
					"com/devexpress/editors/layout/OnBoxMarginChangedListener:DevExpress.Android.Editors.Layout.OnBoxMarginChangedListener",
					"com/devexpress/editors/layout/RowSeparatedContainer$DefaultImpls:DevExpress.Android.Editors.Layout.IRowSeparatedContainer/DefaultImpls",
					"com/devexpress/editors/layout/Size:DevExpress.Android.Editors.Layout.Size",
					"com/devexpress/editors/layout/Size$Companion:DevExpress.Android.Editors.Layout.Size/CompanionStatic",
					"com/devexpress/editors/layout/SizeDefinition:DevExpress.Android.Editors.Layout.SizeDefinition",
					"com/devexpress/editors/layout/SizeDefinition$Companion:DevExpress.Android.Editors.Layout.SizeDefinition/CompanionStatic",
					"com/devexpress/editors/layout/SpannableHStack:DevExpress.Android.Editors.Layout.SpannableHStack",
					"com/devexpress/editors/layout/SpannableHStack$RowData:DevExpress.Android.Editors.Layout.SpannableHStack/RowData",
					"com/devexpress/editors/layout/SpannableHStack$RowLayout:DevExpress.Android.Editors.Layout.SpannableHStack/RowLayout",
					"com/devexpress/editors/layout/SpannableHStack$RowSegmentData:DevExpress.Android.Editors.Layout.SpannableHStack/RowSegmentData",
					"com/devexpress/editors/layout/SpannedElement$DefaultImpls:DevExpress.Android.Editors.Layout.ISpannedElement/DefaultImpls",
					"com/devexpress/editors/layout/TextViewHolder:DevExpress.Android.Editors.Layout.TextViewHolder",
					"com/devexpress/editors/layout/VStack:DevExpress.Android.Editors.Layout.VStack",
					"com/devexpress/editors/layout/VStackKt:DevExpress.Android.Editors.Layout.VStackKt",
					"com/devexpress/editors/layout/ViewHolder:DevExpress.Android.Editors.Layout.ViewHolder",
					"com/devexpress/editors/layout/ZStack:DevExpress.Android.Editors.Layout.ZStack",
					"com/devexpress/editors/layout/ZStackKt:DevExpress.Android.Editors.Layout.ZStackKt",
				};
			}
			// A hit on the Size entry here resolves to the layout Size, never to the model Size,
			// because each package answers only from its own table.
			return Lookup (package_com_devexpress_editors_layout_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of layout/factories. NumericEditLayoutElementsFactory is the only
		/// factory whose nested WhenMappings is listed.
		/// </summary>
		static Type? lookup_com_devexpress_editors_layout_factories_package (string klass)
		{
			if (package_com_devexpress_editors_layout_factories_mappings == null) {
				package_com_devexpress_editors_layout_factories_mappings = new string [] {
					"com/devexpress/editors/layout/factories/AbstractEditLayoutElementsFactory:DevExpress.Android.Editors.Layout.Factories.AbstractEditLayoutElementsFactory",
					"com/devexpress/editors/layout/factories/AutoCompleteLayoutElementsFactory:DevExpress.Android.Editors.Layout.Factories.AutoCompleteLayoutElementsFactory",
					"com/devexpress/editors/layout/factories/EditLayoutElementsFactory:DevExpress.Android.Editors.Layout.Factories.EditLayoutElementsFactory",
					"com/devexpress/editors/layout/factories/NumericEditLayoutElementsFactory:DevExpress.Android.Editors.Layout.Factories.NumericEditLayoutElementsFactory",
					"com/devexpress/editors/layout/factories/NumericEditLayoutElementsFactory$WhenMappings:DevExpress.Android.Editors.Layout.Factories.NumericEditLayoutElementsFactory/WhenMappings",
					"com/devexpress/editors/layout/factories/PasswordLayoutElementsFactory:DevExpress.Android.Editors.Layout.Factories.PasswordLayoutElementsFactory",
					"com/devexpress/editors/layout/factories/PickerEditLayoutElementsFactory:DevExpress.Android.Editors.Layout.Factories.PickerEditLayoutElementsFactory",
					"com/devexpress/editors/layout/factories/TextEditLayoutElementsFactory:DevExpress.Android.Editors.Layout.Factories.TextEditLayoutElementsFactory",
				};
			}
			return Lookup (package_com_devexpress_editors_layout_factories_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of layout2. Its filled, outlined and multiline layouts resolve into the
		/// Layout2 namespace, kept apart from the layout package's types.
		/// </summary>
		static Type? lookup_com_devexpress_editors_layout2_package (string klass)
		{
			if (package_com_devexpress_editors_layout2_mappings == null) {
				package_com_devexpress_editors_layout2_mappings = new string [] {
					"com/devexpress/editors/layout2/FilledLayout:DevExpress.Android.Editors.Layout2.FilledLayout",
					"com/devexpress/editors/layout2/FilledLayout$Companion:DevExpress.Android.Editors.Layout2.FilledLayout/CompanionStatic",
					"com/devexpress/editors/layout2/FilledLayoutWithCustomInternalEditor:DevExpress.Android.Editors.Layout2.FilledLayoutWithCustomInternalEditor",
					"com/devexpress/editors/layout2/Layout:DevExpress.Android.Editors.Layout2.Layout",
					"com/devexpress/editors/layout2/Layout$Companion:DevExpress.Android.Editors.Layout2.Layout/CompanionStatic",
					"com/devexpress/editors/layout2/MultilineFilledLayout:DevExpress.Android.Editors.Layout2.MultilineFilledLayout",
					"com/devexpress/editors/layout2/MultilineOutlinedLayout:DevExpress.Android.Editors.Layout2.MultilineOutlinedLayout",
					"com/devexpress/editors/layout2/OutlinedLayout:DevExpress.Android.Editors.Layout2.OutlinedLayout",
					"com/devexpress/editors/layout2/OutlinedLayout$Companion:DevExpress.Android.Editors.Layout2.OutlinedLayout/CompanionStatic",
					"com/devexpress/editors/layout2/OutlinedLayoutWithCustomInternalEditor:DevExpress.Android.Editors.Layout2.OutlinedLayoutWithCustomInternalEditor",
					"com/devexpress/editors/layout2/TextSizeInfo:DevExpress.Android.Editors.Layout2.TextSizeInfo",
				};
			}
			return Lookup (package_com_devexpress_editors_layout2_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of the model package. It covers BorderRounds, MathUtilsKt, Size,
		/// Thickness and Thickness's companion.
		/// </summary>
		static Type? lookup_com_devexpress_editors_model_package (string klass)
		{
			if (package_com_devexpress_editors_model_mappings == null) {
				package_com_devexpress_editors_model_mappings = new string [] {
					"com/devexpress/editors/model/BorderRounds:DevExpress.Android.Editors.Model.BorderRounds",
					"com/devexpress/editors/model/MathUtilsKt:DevExpress.Android.Editors.Model.MathUtilsKt",
					"com/devexpress/editors/model/Size:DevExpress.Android.Editors.Model.Size",
					"com/devexpress/editors/model/Thickness:DevExpress.Android.Editors.Model.Thickness",
					"com/devexpress/editors/model/Thickness$Companion:DevExpress.Android.Editors.Model.Thickness/CompanionStatic",
				};
			}
			return Lookup (package_com_devexpress_editors_model_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of model/drawables. The $State and $MaterialRectDrawableState style
		/// entries resolve to types nested in their drawable, for example
		/// MaterialRectDrawable/State.
		/// </summary>
		static Type? lookup_com_devexpress_editors_model_drawables_package (string klass)
		{
			if (package_com_devexpress_editors_model_drawables_mappings == null) {
				package_com_devexpress_editors_model_drawables_mappings = new string [] {
					"com/devexpress/editors/model/drawables/AbstractMaterialRectDrawable:DevExpress.Android.Editors.Model.Drawables.AbstractMaterialRectDrawable",
					"com/devexpress/editors/model/drawables/AbstractMaterialRectDrawable$Companion:DevExpress.Android.Editors.Model.Drawables.AbstractMaterialRectDrawable/CompanionStatic",
					"com/devexpress/editors/model/drawables/AbstractMaterialRectDrawable$MaterialRectDrawableState:DevExpress.Android.Editors.Model.Drawables.AbstractMaterialRectDrawable/MaterialRectDrawableState",
					"com/devexpress/editors/model/drawables/AnimatedMaterialRectDrawable:DevExpress.Android.Editors.Model.Drawables.AnimatedMaterialRectDrawable",
					"com/devexpress/editors/model/drawables/AnimatedMaterialRectDrawable$AnimatedMaterialRectDrawableState:DevExpress.Android.Editors.Model.Drawables.AnimatedMaterialRectDrawable/AnimatedMaterialRectDrawableState",
					"com/devexpress/editors/model/drawables/CutCornerTreatment:DevExpress.Android.Editors.Model.Drawables.CutCornerTreatment",
					"com/devexpress/editors/model/drawables/CutOutMaterialRectDrawable:DevExpress.Android.Editors.Model.Drawables.CutOutMaterialRectDrawable",
					"com/devexpress/editors/model/drawables/CutOutMaterialRectDrawable$Companion:DevExpress.Android.Editors.Model.Drawables.CutOutMaterialRectDrawable/CompanionStatic",
					"com/devexpress/editors/model/drawables/CutOutMaterialRectDrawable$State:DevExpress.Android.Editors.Model.Drawables.CutOutMaterialRectDrawable/State",
					"com/devexpress/editors/model/drawables/MaterialRectDrawable:DevExpress.Android.Editors.Model.Drawables.MaterialRectDrawable",
					"com/devexpress/editors/model/drawables/MaterialRectDrawable$State:DevExpress.Android.Editors.Model.Drawables.MaterialRectDrawable/State",
					"com/devexpress/editors/model/drawables/RoundCornerTreatment:DevExpress.Android.Editors.Model.Drawables.RoundCornerTreatment",
					"com/devexpress/editors/model/drawables/RoundCornerTreatment$Companion:DevExpress.Android.Editors.Model.Drawables.RoundCornerTreatment/CompanionStatic",
					"com/devexpress/editors/model/drawables/UnderlinedMaterialRectDrawable:DevExpress.Android.Editors.Model.Drawables.UnderlinedMaterialRectDrawable",
					"com/devexpress/editors/model/drawables/UnderlinedMaterialRectDrawable$State:DevExpress.Android.Editors.Model.Drawables.UnderlinedMaterialRectDrawable/State",
				};
			}
			return Lookup (package_com_devexpress_editors_model_drawables_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of model/mask. A hit resolves into the Model.Masks namespace. For
		/// example, the entry for mask/Mask$AcceptanceResult yields the managed
		/// Mask/AcceptanceResult under Model.Masks.
		/// </summary>
		static Type? lookup_com_devexpress_editors_model_mask_package (string klass)
		{
			if (package_com_devexpress_editors_model_mask_mappings == null) {
				// CharValidator$DefaultImpls resolves to DefaultImpls nested in the managed
				// ICharValidator, following the same I-prefix pattern as the other interface
				// helpers.
				package_com_devexpress_editors_model_mask_mappings = new string [] {
					"com/devexpress/editors/model/mask/AnyCharValidator:DevExpress.Android.Editors.Model.Masks.AnyCharValidator",
					"com/devexpress/editors/model/mask/CharValidator$DefaultImpls:DevExpress.Android.Editors.Model.Masks.ICharValidator/DefaultImpls",
					"com/devexpress/editors/model/mask/DigitCharValidator:DevExpress.Android.Editors.Model.Masks.DigitCharValidator",
					"com/devexpress/editors/model/mask/ExactlyCharValidator:DevExpress.Android.Editors.Model.Masks.ExactlyCharValidator",
					"com/devexpress/editors/model/mask/LetterCharValidator:DevExpress.Android.Editors.Model.Masks.LetterCharValidator",
					"com/devexpress/editors/model/mask/Mask:DevExpress.Android.Editors.Model.Masks.Mask",
					"com/devexpress/editors/model/mask/Mask$AcceptanceResult:DevExpress.Android.Editors.Model.Masks.Mask/AcceptanceResult",
					"com/devexpress/editors/model/mask/Mask$Companion:DevExpress.Android.Editors.Model.Masks.Mask/CompanionStatic",
					"com/devexpress/editors/model/mask/Mask$WhenMappings:DevExpress.Android.Editors.Model.Masks.Mask/WhenMappings",
					"com/devexpress/editors/model/mask/MaskRule:DevExpress.Android.Editors.Model.Masks.MaskRule",
					"com/devexpress/editors/model/mask/MaskRule$Companion:DevExpress.Android.Editors.Model.Masks.MaskRule/CompanionStatic",
				};
			}
			return Lookup (package_com_devexpress_editors_model_mask_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of pickers. It covers the calendar cell and header views, the calendar
		/// view states, the date picker with its companion, and one Kt extension class.
		/// </summary>
		static Type? lookup_com_devexpress_editors_pickers_package (string klass)
		{
			if (package_com_devexpress_editors_pickers_mappings == null) {
				package_com_devexpress_editors_pickers_mappings = new string [] {
					"com/devexpress/editors/pickers/CalendarCellView:DevExpress.Android.Editors.Pickers.CalendarCellView",
					"com/devexpress/editors/pickers/CalendarHeaderView:DevExpress.Android.Editors.Pickers.CalendarHeaderView",
					"com/devexpress/editors/pickers/CalendarViewStates:DevExpress.Android.Editors.Pickers.CalendarViewStates",
					"com/devexpress/editors/pickers/DateEditPicker:DevExpress.Android.Editors.Pickers.DateEditPicker",
					"com/devexpress/editors/pickers/DateEditPicker$Companion:DevExpress.Android.Editors.Pickers.DateEditPicker/CompanionStatic",
					"com/devexpress/editors/pickers/InernalLinkedListExtensionKt:DevExpress.Android.Editors.Pickers.InernalLinkedListExtensionKt",
				};
			}
			return Lookup (package_com_devexpress_editors_pickers_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of popupmanagers. PopupManagerBase is the only top-level class listed.
		/// The other two entries resolve to DefaultImpls nested in I-prefixed managed interfaces.
		/// </summary>
		static Type? lookup_com_devexpress_editors_popupmanagers_package (string klass)
		{
			if (package_com_devexpress_editors_popupmanagers_mappings == null) {
				package_com_devexpress_editors_popupmanagers_mappings = new string [] {
					"com/devexpress/editors/popupmanagers/CollectionViewPopupManagerDelegate$DefaultImpls:DevExpress.Android.Editors.Popupmanagers.ICollectionViewPopupManagerDelegate/DefaultImpls",
					"com/devexpress/editors/popupmanagers/PopupManagerBase:DevExpress.Android.Editors.Popupmanagers.PopupManagerBase",
					"com/devexpress/editors/popupmanagers/PopupManagerBaseDelegate$DefaultImpls:DevExpress.Android.Editors.Popupmanagers.IPopupManagerBaseDelegate/DefaultImpls",
				};
			}
			return Lookup (package_com_devexpress_editors_popupmanagers_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of style. Only SimpleButtonStyle has a nested type listed, its
		/// companion.
		/// </summary>
		static Type? lookup_com_devexpress_editors_style_package (string klass)
		{
			if (package_com_devexpress_editors_style_mappings == null) {
				package_com_devexpress_editors_style_mappings = new string [] {
					"com/devexpress/editors/style/AutoCompleteEditStyle:DevExpress.Android.Editors.Style.AutoCompleteEditStyle",
					"com/devexpress/editors/style/CheckEditStyle:DevExpress.Android.Editors.Style.CheckEditStyle",
					"com/devexpress/editors/style/ChipStyle:DevExpress.Android.Editors.Style.ChipStyle",
					"com/devexpress/editors/style/ComboBoxEditStyle:DevExpress.Android.Editors.Style.ComboBoxEditStyle",
					"com/devexpress/editors/style/DateEditStyle:DevExpress.Android.Editors.Style.DateEditStyle",
					"com/devexpress/editors/style/DropDownTextEditStyle:DevExpress.Android.Editors.Style.DropDownTextEditStyle",
					"com/devexpress/editors/style/NumericEditStyle:DevExpress.Android.Editors.Style.NumericEditStyle",
					"com/devexpress/editors/style/PasswordEditStyle:DevExpress.Android.Editors.Style.PasswordEditStyle",
					"com/devexpress/editors/style/SimpleButtonStyle:DevExpress.Android.Editors.Style.SimpleButtonStyle",
					"com/devexpress/editors/style/SimpleButtonStyle$Companion:DevExpress.Android.Editors.Style.SimpleButtonStyle/CompanionStatic",
					"com/devexpress/editors/style/TextEditStyle:DevExpress.Android.Editors.Style.TextEditStyle",
					"com/devexpress/editors/style/TimeEditStyle:DevExpress.Android.Editors.Style.TimeEditStyle",
				};
			}
			return Lookup (package_com_devexpress_editors_style_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of the utils package. Every hit resolves into the managed Util
		/// namespace, not Utils, even though the Java package is named utils.
		/// </summary>
		static Type? lookup_com_devexpress_editors_utils_package (string klass)
		{
			if (package_com_devexpress_editors_utils_mappings == null) {
				package_com_devexpress_editors_utils_mappings = new string [] {
					"com/devexpress/editors/utils/BackgroundContainer:DevExpress.Android.Editors.Util.BackgroundContainer",
					"com/devexpress/editors/utils/BottomTextState:DevExpress.Android.Editors.Util.BottomTextState",
					"com/devexpress/editors/utils/BottomTextVisibility:DevExpress.Android.Editors.Util.BottomTextVisibility",
					"com/devexpress/editors/utils/BottomTextVisibility$Companion:DevExpress.Android.Editors.Util.BottomTextVisibility/CompanionStatic",
					"com/devexpress/editors/utils/CheckableImageButton:DevExpress.Android.Editors.Util.CheckableImageButton",
					"com/devexpress/editors/utils/CheckableImageButton$Companion:DevExpress.Android.Editors.Util.CheckableImageButton/CompanionStatic",
					"com/devexpress/editors/utils/ContextMenuDelegate:DevExpress.Android.Editors.Util.ContextMenuDelegate",
					"com/devexpress/editors/utils/DXTextView:DevExpress.Android.Editors.Util.DXTextView",
					"com/devexpress/editors/utils/DatePickerDialogFragment:DevExpress.Android.Editors.Util.DatePickerDialogFragment",
					"com/devexpress/editors/utils/DatePickerDialogFragment$Companion:DevExpress.Android.Editors.Util.DatePickerDialogFragment/CompanionStatic",
					"com/devexpress/editors/utils/DatePickerDialogFragment$DatePickerDelegate$Companion:DevExpress.Android.Editors.Util.DatePickerDialogFragment/IDatePickerDelegate/CompanionStatic",
					"com/devexpress/editors/utils/DatePickerDialogFragment$DefaultDatePickerDelegate:DevExpress.Android.Editors.Util.DatePickerDialogFragment/DefaultDatePickerDelegate",
					"com/devexpress/editors/utils/DefaultDisplayTextFormatter:DevExpress.Android.Editors.Util.DefaultDisplayTextFormatter",
					"com/devexpress/editors/utils/GestureHandler:DevExpress.Android.Editors.Util.GestureHandler",
					"com/devexpress/editors/utils/GestureHandler$Companion:DevExpress.Android.Editors.Util.GestureHandler/CompanionStatic",
					"com/devexpress/editors/utils/KeyCodeUtilsKt:DevExpress.Android.Editors.Util.KeyCodeUtilsKt",
					"com/devexpress/editors/utils/LabelPosition:DevExpress.Android.Editors.Util.LabelPosition",
					"com/devexpress/editors/utils/MaskDigitsKeyListener:DevExpress.Android.Editors.Util.MaskDigitsKeyListener",
					"com/devexpress/editors/utils/MaskManager:DevExpress.Android.Editors.Util.MaskManager",
					"com/devexpress/editors/utils/NumericEditKeyListener:DevExpress.Android.Editors.Util.NumericEditKeyListener",
					"com/devexpress/editors/utils/NumericEditKeyListener$Companion:DevExpress.Android.Editors.Util.NumericEditKeyListener/CompanionStatic",
					"com/devexpress/editors/utils/SpannableUtilsKt:DevExpress.Android.Editors.Util.SpannableUtilsKt",
					"com/devexpress/editors/utils/TimePickerDialogFragment:DevExpress.Android.Editors.Util.TimePickerDialogFragment",
					"com/devexpress/editors/utils/TimePickerDialogFragment$Companion:DevExpress.Android.Editors.Util.TimePickerDialogFragment/CompanionStatic",
					"com/devexpress/editors/utils/TimePickerDialogFragment$DefaultTimePickerDelegate:DevExpress.Android.Editors.Util.TimePickerDialogFragment/DefaultTimePickerDelegate",
					"com/devexpress/editors/utils/TimePickerDialogFragment$TimePickerDelegate$Companion:DevExpress.Android.Editors.Util.TimePickerDialogFragment/ITimePickerDelegate/CompanionStatic",
					"com/devexpress/editors/utils/Utils:DevExpress.Android.Editors.Util.Utils",
					"com/devexpress/editors/utils/UtilsKt:DevExpress.Android.Editors.Util.UtilsKt",
					"com/devexpress/editors/utils/WeakProperty:DevExpress.Android.Editors.Util.WeakProperty",
					"com/devexpress/editors/utils/WeakPropertyKt:DevExpress.Android.Editors.Util.WeakPropertyKt",
				};
			}
			// Returns null for any utils class missing from the thirty entries above.
			return Lookup (package_com_devexpress_editors_utils_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of utils/drawablemanager. CheckBoxBackgroundFactory has two nested
		/// delegates listed, Api21Delegate and DefaultDelegate, each resolving under
		/// CheckBoxBackgroundFactory/ in Util.Drawablemanager.
		/// </summary>
		static Type? lookup_com_devexpress_editors_utils_drawablemanager_package (string klass)
		{
			if (package_com_devexpress_editors_utils_drawablemanager_mappings == null) {
				package_com_devexpress_editors_utils_drawablemanager_mappings = new string [] {
					"com/devexpress/editors/utils/drawablemanager/AbstractBackgroundDrawableManager:DevExpress.Android.Editors.Util.Drawablemanager.AbstractBackgroundDrawableManager",
					"com/devexpress/editors/utils/drawablemanager/AbstractBackgroundDrawableManager$Companion:DevExpress.Android.Editors.Util.Drawablemanager.AbstractBackgroundDrawableManager/CompanionStatic",
					"com/devexpress/editors/utils/drawablemanager/BackgroundDrawableManager$DefaultImpls:DevExpress.Android.Editors.Util.Drawablemanager.IBackgroundDrawableManager/DefaultImpls",
					"com/devexpress/editors/utils/drawablemanager/ButtonBackgroundFactory:DevExpress.Android.Editors.Util.Drawablemanager.ButtonBackgroundFactory",
					"com/devexpress/editors/utils/drawablemanager/CheckBoxBackgroundFactory:DevExpress.Android.Editors.Util.Drawablemanager.CheckBoxBackgroundFactory",
					"com/devexpress/editors/utils/drawablemanager/CheckBoxBackgroundFactory$Api21Delegate:DevExpress.Android.Editors.Util.Drawablemanager.CheckBoxBackgroundFactory/Api21Delegate",
					"com/devexpress/editors/utils/drawablemanager/CheckBoxBackgroundFactory$DefaultDelegate:DevExpress.Android.Editors.Util.Drawablemanager.CheckBoxBackgroundFactory/DefaultDelegate",
					"com/devexpress/editors/utils/drawablemanager/CornerTreatmentFactory:DevExpress.Android.Editors.Util.Drawablemanager.CornerTreatmentFactory",
					"com/devexpress/editors/utils/drawablemanager/CornerTreatmentFactory$WhenMappings:DevExpress.Android.Editors.Util.Drawablemanager.CornerTreatmentFactory/WhenMappings",
					"com/devexpress/editors/utils/drawablemanager/DrawableManagerFactory:DevExpress.Android.Editors.Util.Drawablemanager.DrawableManagerFactory",
					"com/devexpress/editors/utils/drawablemanager/DrawableManagerFactory$WhenMappings:DevExpress.Android.Editors.Util.Drawablemanager.DrawableManagerFactory/WhenMappings",
					"com/devexpress/editors/utils/drawablemanager/DropDownDrawableManagerFactory:DevExpress.Android.Editors.Util.Drawablemanager.DropDownDrawableManagerFactory",
					"com/devexpress/editors/utils/drawablemanager/DropDownDrawableManagerFactory$WhenMappings:DevExpress.Android.Editors.Util.Drawablemanager.DropDownDrawableManagerFactory/WhenMappings",
					"com/devexpress/editors/utils/drawablemanager/FilledBackgroundDrawableManager:DevExpress.Android.Editors.Util.Drawablemanager.FilledBackgroundDrawableManager",
					"com/devexpress/editors/utils/drawablemanager/FilledDropDownDrawableManager:DevExpress.Android.Editors.Util.Drawablemanager.FilledDropDownDrawableManager",
					"com/devexpress/editors/utils/drawablemanager/OutlineBackgroundDrawableManager:DevExpress.Android.Editors.Util.Drawablemanager.OutlineBackgroundDrawableManager",
					"com/devexpress/editors/utils/drawablemanager/OutlinedDropDownDrawableManager:DevExpress.Android.Editors.Util.Drawablemanager.OutlinedDropDownDrawableManager",
				};
			}
			return Lookup (package_com_devexpress_editors_utils_drawablemanager_mappings, klass);
		}

		/// <summary>
		/// Looks up classes of utils/textstrategies. ProcessorTextStrategy$Companion$WhenMappings
		/// resolves two levels deep, to ProcessorTextStrategy/CompanionStatic/WhenMappings.
		/// </summary>
		static Type? lookup_com_devexpress_editors_utils_textstrategies_package (string klass)
		{
			if (package_com_devexpress_editors_utils_textstrategies_mappings == null) {
				package_com_devexpress_editors_utils_textstrategies_mappings = new string [] {
					"com/devexpress/editors/utils/textstrategies/DecoratorTextProcessor:DevExpress.Android.Editors.Util.Textstrategies.DecoratorTextProcessor",
					"com/devexpress/editors/utils/textstrategies/DefaultTextProcessor:DevExpress.Android.Editors.Util.Textstrategies.DefaultTextProcessor",
					"com/devexpress/editors/utils/textstrategies/DefaultTextProcessor$ActualStartAndCount:DevExpress.Android.Editors.Util.Textstrategies.DefaultTextProcessor/ActualStartAndCount",
					"com/devexpress/editors/utils/textstrategies/DisplayFormatTextProcessor:DevExpress.Android.Editors.Util.Textstrategies.DisplayFormatTextProcessor",
					"com/devexpress/editors/utils/textstrategies/NumericTextProcessor:DevExpress.Android.Editors.Util.Textstrategies.NumericTextProcessor",
					"com/devexpress/editors/utils/textstrategies/ProcessorTextStrategy:DevExpress.Android.Editors.Util.Textstrategies.ProcessorTextStrategy",
					"com/devexpress/editors/utils/textstrategies/ProcessorTextStrategy$Companion:DevExpress.Android.Editors.Util.Textstrategies.ProcessorTextStrategy/CompanionStatic",
					"com/devexpress/editors/utils/textstrategies/ProcessorTextStrategy$Companion$WhenMappings:DevExpress.Android.Editors.Util.Textstrategies.ProcessorTextStrategy/CompanionStatic/WhenMappings",
				};
			}
			// Returns null for any textstrategies class missing from the eight entries above.
			return Lookup (package_com_devexpress_editors_utils_textstrategies_mappings, klass);
		}
	}
}

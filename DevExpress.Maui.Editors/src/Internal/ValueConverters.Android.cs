/*
 * Translates editor settings between the MAUI side and the native Android editor types. It maps
 * nullable booleans to and from the three-state check value, checkbox positions to their native
 * counterparts, and text alignments to Android gravity flags. Each method is a stateless static
 * mapping, so callers can convert on demand. Unsupported enum values throw instead of falling back
 * to a default: the position mapping throws ArgumentOutOfRangeException, and the gravity methods
 * throw InvalidEnumArgumentException.
 */
using System;
using System.ComponentModel;
using Android.Views;
using DevExpress.Android.Editors;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;

namespace DevExpress.Maui.Editors.Internal {
	static class ValueConverters {
		/// <summary>
		/// Null maps to Indeterminate, false to Unchecked, true to Checked.
		/// </summary>
		public static DXCheckEditValue ToCheckEditValue(this bool? value) {
			// The null check must come first, because reading value.Value on a null nullable would
			// throw.
			if(value == null)
				return DXCheckEditValue.Indeterminate;
			else if(!value.Value)
				return DXCheckEditValue.Unchecked;
			return DXCheckEditValue.Checked;
		}
		/// <summary>
		/// Any native value other than Checked or Unchecked becomes null.
		/// </summary>
		public static bool? ToNullableBool(this DXCheckEditValue value) {
			if(value == DXCheckEditValue.Checked)
				return true;
			else if(value == DXCheckEditValue.Unchecked)
				return false;
			return null;
		}
		/// <summary>
		/// Each supported position maps to the native member of the same name.
		/// </summary>
		public static DXCheckBoxPosition ToNative(this CheckBoxPosition value) {
			switch(value) {
				case CheckBoxPosition.Start:
					return DXCheckBoxPosition.Start;
				case CheckBoxPosition.End:
					return DXCheckBoxPosition.End;
				case CheckBoxPosition.Top:
					return DXCheckBoxPosition.Top;
				case CheckBoxPosition.Bottom:
					return DXCheckBoxPosition.Bottom;
				default:
					// Any value outside the four defined positions throws.
					throw new ArgumentOutOfRangeException(nameof(value), "The specified value is not supported.");
			}
		}
		/// <summary>
		/// Beside the label, alignment sets vertical gravity; above or below it, alignment sets
		/// horizontal gravity. For example End position with Center alignment gives Start |
		/// CenterVertical.
		/// </summary>
		public static GravityFlags GetCheckboxGravity(CheckBoxPosition position, Microsoft.Maui.TextAlignment alignment) {
			// Every path that does not throw assigns both gravities, which the compiler requires
			// before they are combined at the end.
			GravityFlags horizontalGravity;
			GravityFlags verticalGravity;
			switch(position) {
				case CheckBoxPosition.Start:
				case CheckBoxPosition.End:
					// Beside the label, the checkbox is pinned to Start horizontally for both the
					// Start and End positions.
					horizontalGravity = GravityFlags.Start;
					switch(alignment) {
						case Microsoft.Maui.TextAlignment.Start:
							verticalGravity = GravityFlags.Top;
							break;
						case Microsoft.Maui.TextAlignment.Center:
							verticalGravity = GravityFlags.CenterVertical;
							break;
						case Microsoft.Maui.TextAlignment.End:
							verticalGravity = GravityFlags.Bottom;
							break;
						default:
							throw new InvalidEnumArgumentException("The specified 'alignment' value is not supported.");
					}
					break;
				case CheckBoxPosition.Top:
				case CheckBoxPosition.Bottom:
					// Above or below the label, vertical gravity stays Top for both the Top and
					// Bottom positions.
					verticalGravity = GravityFlags.Top;
					switch(alignment) {
						case Microsoft.Maui.TextAlignment.Start:
							horizontalGravity = GravityFlags.Start;
							break;
						case Microsoft.Maui.TextAlignment.Center:
							horizontalGravity = GravityFlags.CenterHorizontal;
							break;
						case Microsoft.Maui.TextAlignment.End:
							horizontalGravity = GravityFlags.End;
							break;
						default:
							throw new InvalidEnumArgumentException("The specified 'alignment' value is not supported.");
					}
					break;
				default:
					throw new InvalidEnumArgumentException("The specified 'position' value is not supported.");
			}
			// The two axes are combined with OR, so Top position with End alignment gives End |
			// Top.
			return horizontalGravity | verticalGravity;
		}
		/// <summary>
		/// Start, Center and End map to Start/Top, CenterHorizontal/CenterVertical and End/Bottom;
		/// other values throw.
		/// </summary>
		public static GravityFlags GetGravity(Microsoft.Maui.TextAlignment horizontalAlignment, Microsoft.Maui.TextAlignment verticalAlignment) {
			// Start and End use relative gravity flags, so they follow the layout direction
			// instead of fixed left and right.
			GravityFlags horizontalGravity;
			switch(horizontalAlignment) {
				case Microsoft.Maui.TextAlignment.Start:
					horizontalGravity = GravityFlags.Start;
					break;
				case Microsoft.Maui.TextAlignment.Center:
					horizontalGravity = GravityFlags.CenterHorizontal;
					break;
				case Microsoft.Maui.TextAlignment.End:
					horizontalGravity = GravityFlags.End;
					break;
				default:
					throw new InvalidEnumArgumentException("The specified 'horizontalAlignment' value is not supported.");
			}
			GravityFlags verticalGravity;
			switch(verticalAlignment) {
				case Microsoft.Maui.TextAlignment.Start:
					// On the vertical axis, a Start alignment means the top edge and an End
					// alignment means the bottom edge.
					verticalGravity = GravityFlags.Top;
					break;
				case Microsoft.Maui.TextAlignment.Center:
					verticalGravity = GravityFlags.CenterVertical;
					break;
				case Microsoft.Maui.TextAlignment.End:
					verticalGravity = GravityFlags.Bottom;
					break;
				default:
					throw new InvalidEnumArgumentException("The specified 'verticalAlignment' value is not supported.");
			}
			// For example, Center horizontal with End vertical gives CenterHorizontal | Bottom.
			return horizontalGravity | verticalGravity;
		}
	}
}

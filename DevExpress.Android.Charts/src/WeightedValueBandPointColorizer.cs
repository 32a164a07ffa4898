/*
 * Wraps a Java band point colorizer class that also implements IWeightedPointColorizer. Beyond
 * binding plumbing and a parameterless constructor it declares no members, so its other behavior
 * comes from BandPointColorizerBase and the Java class. Its static _members table supplies the
 * Java class used for construction and reported to the runtime.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace DevExpress.Android.Charts {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='WeightedValueBandPointColorizer']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/WeightedValueBandPointColorizer", DoNotGenerateAcw=true)]
	public class WeightedValueBandPointColorizer : global::DevExpress.Android.Charts.BandPointColorizerBase, global::DevExpress.Android.Charts.IWeightedPointColorizer {

		/// <summary>
		/// JNI handle of the bound Java class, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Both threshold members read _members, so they always agree with class_ref.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance without creating one; the transfer argument decides who
		/// owns javaReference.
		/// </summary>
		protected WeightedValueBandPointColorizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='WeightedValueBandPointColorizer']/constructor[@name='WeightedValueBandPointColorizer' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WeightedValueBandPointColorizer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Uses the runtime type so that a managed subclass gets its own Java class. The
				// order is allocation, SetHandle binding, then the Java constructor, so that any
				// callback during construction finds this wrapper.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Peer table keyed by this class's Java name; class_ref, the threshold members and the
		/// constructor all read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/WeightedValueBandPointColorizer", typeof (WeightedValueBandPointColorizer));
	}
}

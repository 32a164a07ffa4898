/*
 * Wraps a Java CalculatedSeries subclass with two properties, PointsCount and Style, each
 * forwarding to Java through the static _members table. It follows the same two-way pattern as
 * WeightedMovingAverageIndicator. Property accessors call Java, while the cached cb_ delegates and
 * the n_ callbacks let Java reach overrides in a managed subclass. Style is declared nullable
 * here, so a null from Java or from the caller is an expected value.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace DevExpress.Android.Charts {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='WilliamsRIndicator']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/WilliamsRIndicator", DoNotGenerateAcw=true)]
	public class WilliamsRIndicator : global::DevExpress.Android.Charts.CalculatedSeries {

		/// <summary>
		/// Callback delegates, each null until its handler method first builds it and then kept in
		/// the static field for reuse.
		/// </summary>
		static Delegate cb_getPointsCount;
		static Delegate cb_setPointsCount_I;
		static Delegate cb_getStyle;
		static Delegate cb_setStyle_Lcom_devexpress_dxcharts_LineIndicatorStyle_;
		/// <summary>
		/// JNI class handle from the peer table.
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
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime entry for wrapping an existing Java instance; the transfer argument decides
		/// ownership of javaReference.
		/// </summary>
		protected WilliamsRIndicator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='WilliamsRIndicator']/constructor[@name='WilliamsRIndicator' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WilliamsRIndicator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already attached Java object means construction happens on the Java side, so no
			// new instance is made here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The runtime type selects a subclass's own Java class when there is one, so Java
				// calls reach its overrides.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The wrapper takes ownership of the new local reference and releases it.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor only after binding, so any callbacks during
				// construction resolve to this instance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		private static Delegate GetGetPointsCountHandler ()
		{
			// Built once; the wrapper passes a managed exception to Java instead of letting it
			// cross native frames.
			if (cb_getPointsCount == null)
				cb_getPointsCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPointsCount);
			return cb_getPointsCount;
		}

		static int n_GetPointsCount (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer without taking ownership of Java's handle.
			global::DevExpress.Android.Charts.WilliamsRIndicator __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.WilliamsRIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual property lets a subclass override answer the Java call.
			return __this.PointsCount;
		}

		private static Delegate GetSetPointsCount_IHandler ()
		{
			// Same caching for the setter callback, shaped environment, object, int, no result.
			if (cb_setPointsCount_I == null)
				cb_setPointsCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPointsCount_I);
			return cb_setPointsCount_I;
		}

		static void n_SetPointsCount_I (IntPtr jnienv, IntPtr native__this, int pointsCount)
		{
			global::DevExpress.Android.Charts.WilliamsRIndicator __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.WilliamsRIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes Java's int to the virtual setter as it is.
			__this.PointsCount = pointsCount;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='WilliamsRIndicator']/method[@name='getPointsCount' and count(parameter)=0]"
		public virtual unsafe int PointsCount {
			[Register ("getPointsCount", "()I", "GetGetPointsCountHandler")]
			get {
				const string __id = "getPointsCount.()I";
					// Returns the int from Java getPointsCount without checking it.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setPointsCount", "(I)V", "GetSetPointsCount_IHandler")]
			set {
				const string __id = "setPointsCount.(I)V";
				// One stack slot carries the int for the duration of the JNI call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// This wrapper does not validate the count before calling Java setPointsCount.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		private static Delegate GetGetStyleHandler ()
		{
			// Lazily builds the Style getter callback, which returns an object handle.
			if (cb_getStyle == null)
				cb_getStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStyle);
			return cb_getStyle;
		}

		static IntPtr n_GetStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Android.Charts.WilliamsRIndicator __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.WilliamsRIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a new local reference it owns; a null Style becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Style);
		}

		private static Delegate GetSetStyle_Lcom_devexpress_dxcharts_LineIndicatorStyle_Handler ()
		{
			if (cb_setStyle_Lcom_devexpress_dxcharts_LineIndicatorStyle_ == null)
				cb_setStyle_Lcom_devexpress_dxcharts_LineIndicatorStyle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStyle_Lcom_devexpress_dxcharts_LineIndicatorStyle_);
			return cb_setStyle_Lcom_devexpress_dxcharts_LineIndicatorStyle_;
		}

		static void n_SetStyle_Lcom_devexpress_dxcharts_LineIndicatorStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_style)
		{
			global::DevExpress.Android.Charts.WilliamsRIndicator __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.WilliamsRIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero handle from Java yields null, which the nullable setter accepts.
			global::DevExpress.Android.Charts.LineIndicatorStyle? style = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.LineIndicatorStyle> (native_style, JniHandleOwnership.DoNotTransfer);
			__this.Style = style;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='WilliamsRIndicator']/method[@name='getStyle' and count(parameter)=0]"
		public virtual unsafe global::DevExpress.Android.Charts.LineIndicatorStyle? Style {
			[Register ("getStyle", "()Lcom/devexpress/dxcharts/LineIndicatorStyle;", "GetGetStyleHandler")]
			get {
				const string __id = "getStyle.()Lcom/devexpress/dxcharts/LineIndicatorStyle;";
					// The wrapper takes over the local reference returned by Java; a Java null
					// comes back as null.
					return global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.LineIndicatorStyle> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStyle", "(Lcom/devexpress/dxcharts/LineIndicatorStyle;)V", "GetSetStyle_Lcom_devexpress_dxcharts_LineIndicatorStyle_Handler")]
			set {
				const string __id = "setStyle.(Lcom/devexpress/dxcharts/LineIndicatorStyle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The handle is read from value directly; null becomes a zero handle, which
					// Java receives as null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until Java has the handle, so finalization cannot
					// release it mid-call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Peer table for this class's Java name; the constructor and all accessors look up their
		/// methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/WilliamsRIndicator", typeof (WilliamsRIndicator));
	}
}

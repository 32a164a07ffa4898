/*
 * Wraps a Java CalculatedSeries subclass so C# code can create one and read or set its
 * PointsCount, Style and ValueLevel. Each property accessor forwards to the matching Java getter
 * or setter through the shared static _members table, converting object results with GetObject. In
 * the other direction, each cb_ field caches a delegate built on first request by its
 * Get...Handler method. The n_ method that the delegate wraps lets a Java call on a managed
 * subclass reach the virtual C# property, which may be overridden. The parameterless constructor
 * allocates the Java object and binds it to this wrapper before the Java constructor runs.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace DevExpress.Android.Charts {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='WeightedMovingAverageIndicator']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/WeightedMovingAverageIndicator", DoNotGenerateAcw=true)]
	public class WeightedMovingAverageIndicator : global::DevExpress.Android.Charts.CalculatedSeries {

		/// <summary>
		/// Delegates handed to Java for the n_ callbacks below. Each one stays null until its
		/// Get...Handler is first called and is then reused. Because the field is static, the
		/// delegate stays reachable while Java can still call through it.
		/// </summary>
		static Delegate cb_getPointsCount;
		static Delegate cb_setPointsCount_I;
		static Delegate cb_getStyle;
		static Delegate cb_setStyle_Lcom_devexpress_dxcharts_LineIndicatorStyle_;
		static Delegate cb_getValueLevel;
		static Delegate cb_setValueLevel_Lcom_devexpress_dxcharts_ValueLevel_;
		/// <summary>
		/// JNI handle of the Java class this wrapper binds, read from the peer type held in
		/// _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the class-level peer table, so runtime method calls on this object use this
		/// class's JNI type and its cached method IDs.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class handle to the Java.Lang.Object base. Both threshold
		/// members read _members, so they agree with class_ref and with
		/// typeof(WeightedMovingAverageIndicator).
		/// </summary>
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
		/// Used by the runtime to wrap an existing Java instance. The transfer argument says
		/// whether this wrapper takes over javaReference or leaves it with the caller.
		/// </summary>
		protected WeightedMovingAverageIndicator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='WeightedMovingAverageIndicator']/constructor[@name='WeightedMovingAverageIndicator' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WeightedMovingAverageIndicator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, as when the runtime builds this managed peer
			// for an object Java created, no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type instead of this class lets a managed subclass get its
				// own registered Java class, so Java-side calls reach its overrides. For such a
				// subclass this step only allocates the object and leaves the constructor to
				// FinishCreateInstance.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Binds the new reference to this wrapper. TransferLocalRef makes the wrapper take
				// ownership, keep its own reference and release the local one.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs only after SetHandle, so if the Java constructor calls back into overridden
				// members, the Java object already maps to this managed instance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Named in the Register attribute of the PointsCount getter. The runtime calls it when
		/// registering natives for a managed subclass and receives the delegate that Java will
		/// invoke.
		/// </summary>
		private static Delegate GetGetPointsCountHandler ()
		{
			// JNINativeWrapper wraps n_GetPointsCount so that a managed exception is handed to
			// Java instead of escaping through native frames.
			if (cb_getPointsCount == null)
				cb_getPointsCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPointsCount);
			return cb_getPointsCount;
		}

		static int n_GetPointsCount (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java object. DoNotTransfer leaves ownership of
			// native__this with the JNI caller.
			global::DevExpress.Android.Charts.WeightedMovingAverageIndicator __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.WeightedMovingAverageIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a subclass override of PointsCount answers
			// the Java call.
			return __this.PointsCount;
		}

		/// <summary>
		/// Same lazy caching as the getter handler. This delegate has the shape environment,
		/// object, int, no result.
		/// </summary>
		private static Delegate GetSetPointsCount_IHandler ()
		{
			if (cb_setPointsCount_I == null)
				cb_setPointsCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPointsCount_I);
			return cb_setPointsCount_I;
		}

		static void n_SetPointsCount_I (IntPtr jnienv, IntPtr native__this, int pointsCount)
		{
			global::DevExpress.Android.Charts.WeightedMovingAverageIndicator __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.WeightedMovingAverageIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int from Java to the virtual setter, so an override sees Java-side
			// assignments made through this path.
			__this.PointsCount = pointsCount;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='WeightedMovingAverageIndicator']/method[@name='getPointsCount' and count(parameter)=0]"
		public virtual unsafe int PointsCount {
			[Register ("getPointsCount", "()I", "GetGetPointsCountHandler")]
			get {
				// The id joins the Java method name and its JNI signature, and _members uses it to
				// look up and cache the method ID.
				const string __id = "getPointsCount.()I";
					// Returns Java's int as it is; this getter checks no range.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setPointsCount", "(I)V", "GetSetPointsCount_IHandler")]
			set {
				const string __id = "setPointsCount.(I)V";
				// A single stack-allocated argument slot is enough, because the JNI call finishes
				// before the setter returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The value reaches Java unchanged; this wrapper applies no checks of its own.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Caches the Style getter callback, whose shape is environment and object in, object
		/// handle out.
		/// </summary>
		private static Delegate GetGetStyleHandler ()
		{
			if (cb_getStyle == null)
				cb_getStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStyle);
			return cb_getStyle;
		}

		static IntPtr n_GetStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Android.Charts.WeightedMovingAverageIndicator __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.WeightedMovingAverageIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference that the JNI caller then owns; a
			// null Style becomes a zero handle.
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
			global::DevExpress.Android.Charts.WeightedMovingAverageIndicator __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.WeightedMovingAverageIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero style handle makes GetObject yield null, which is passed on to the setter.
			global::DevExpress.Android.Charts.LineIndicatorStyle? style = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.LineIndicatorStyle> (native_style, JniHandleOwnership.DoNotTransfer);
			__this.Style = style;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='WeightedMovingAverageIndicator']/method[@name='getStyle' and count(parameter)=0]"
		public virtual unsafe global::DevExpress.Android.Charts.LineIndicatorStyle Style {
			[Register ("getStyle", "()Lcom/devexpress/dxcharts/LineIndicatorStyle;", "GetGetStyleHandler")]
			get {
				const string __id = "getStyle.()Lcom/devexpress/dxcharts/LineIndicatorStyle;";
					// The Java result arrives as a local reference. TransferLocalRef hands it to
					// the returned wrapper, which releases it, so repeated reads do not pile up
					// local references.
					return global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.LineIndicatorStyle> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStyle", "(Lcom/devexpress/dxcharts/LineIndicatorStyle;)V", "GetSetStyle_Lcom_devexpress_dxcharts_LineIndicatorStyle_Handler")]
			set {
				const string __id = "setStyle.(Lcom/devexpress/dxcharts/LineIndicatorStyle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null style is sent as a zero handle, which Java receives as null;
					// otherwise the object's own handle is passed.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the JNI call has returned, so its finalizer
					// cannot release the handle that was just passed to Java.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Same lazy delegate caching as for Style, here for the ValueLevel getter.
		/// </summary>
		private static Delegate GetGetValueLevelHandler ()
		{
			if (cb_getValueLevel == null)
				cb_getValueLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValueLevel);
			return cb_getValueLevel;
		}

		static IntPtr n_GetValueLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Android.Charts.WeightedMovingAverageIndicator __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.WeightedMovingAverageIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with Style, Java gets a fresh local reference, or a zero handle when ValueLevel
			// is null.
			return JNIEnv.ToLocalJniHandle (__this.ValueLevel);
		}

		private static Delegate GetSetValueLevel_Lcom_devexpress_dxcharts_ValueLevel_Handler ()
		{
			if (cb_setValueLevel_Lcom_devexpress_dxcharts_ValueLevel_ == null)
				cb_setValueLevel_Lcom_devexpress_dxcharts_ValueLevel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetValueLevel_Lcom_devexpress_dxcharts_ValueLevel_);
			return cb_setValueLevel_Lcom_devexpress_dxcharts_ValueLevel_;
		}

		static void n_SetValueLevel_Lcom_devexpress_dxcharts_ValueLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_valueLevel)
		{
			global::DevExpress.Android.Charts.WeightedMovingAverageIndicator __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.WeightedMovingAverageIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero handle from Java becomes null before the virtual setter runs.
			global::DevExpress.Android.Charts.ValueLevel? valueLevel = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.ValueLevel> (native_valueLevel, JniHandleOwnership.DoNotTransfer);
			__this.ValueLevel = valueLevel;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='WeightedMovingAverageIndicator']/method[@name='getValueLevel' and count(parameter)=0]"
		public virtual unsafe global::DevExpress.Android.Charts.ValueLevel ValueLevel {
			[Register ("getValueLevel", "()Lcom/devexpress/dxcharts/ValueLevel;", "GetGetValueLevelHandler")]
			get {
				const string __id = "getValueLevel.()Lcom/devexpress/dxcharts/ValueLevel;";
					// TransferLocalRef gives the returned wrapper ownership of the local reference
					// from Java.
					return global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.ValueLevel> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setValueLevel", "(Lcom/devexpress/dxcharts/ValueLevel;)V", "GetSetValueLevel_Lcom_devexpress_dxcharts_ValueLevel_Handler")]
			set {
				const string __id = "setValueLevel.(Lcom/devexpress/dxcharts/ValueLevel;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null maps to a zero handle; otherwise the Java.Lang.Object handle of the
					// value is passed.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the ValueLevel wrapper alive until Java has taken the handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Created once for the type from the Java class name and the managed type. Every accessor
		/// and constructor above resolves its Java method through this table. As a static
		/// initializer it runs before any static member is used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/WeightedMovingAverageIndicator", typeof (WeightedMovingAverageIndicator));
	}
}

/*
 * Lets .NET code drive two Java chart classes, a bubble series and its label, through JNI. Every
 * property getter or setter looks up a Java method by a name-plus-signature key in the class's
 * static _members table and invokes it on the Java object held by Handle. Calls in the other
 * direction go through pairs of a lazily cached delegate and a static n_ method. When Java calls
 * one of these methods on a managed subclass, the n_ method finds the managed peer and forwards to
 * the virtual member, so a managed override takes effect. Object values cross the boundary as JNI
 * handles, and a null reference travels as a zero handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Android.Charts
{
    /// <summary>
    /// Register ties this managed type to the Java class named by the slash-separated JNI path.
    /// DoNotGenerateAcw = true means no Java wrapper class is emitted for this type itself, because
    /// the Java class already exists. Managed subclasses are not covered by this flag.
    /// </summary>
    [Register("com/devexpress/dxcharts/BubbleSeries", DoNotGenerateAcw = true)]
    public class BubbleSeries : Series
    {
        /// <summary>
        /// Hides the base class_ref so that code asking this type for its Java class handle gets
        /// the bubble series class rather than Series. The handle is resolved through _members.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the runtime this class's own member table. Each binding level overrides it so that
        /// a method key such as "getMaxSize.()D" is resolved against the Java class that declares
        /// it, not against the base class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the Java class handle for this binding level. The runtime compares it with an
        /// object's actual class when it decides whether a call may use virtual dispatch or must
        /// target this class's method directly.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports the managed type for this binding level. It is the counterpart of ThresholdClass
        /// and is read from the same _members table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java object already exists and needs a managed peer, for example when
        /// GetObject meets an instance that has no wrapper yet. The transfer argument tells the
        /// peer whether it takes over javaReference or only copies it.
        /// </summary>
        protected BubbleSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates a new Java instance through its no-argument constructor, whose JNI descriptor is
        /// "()V", and binds it to this managed object.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe BubbleSeries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the base constructor or the runtime has already bound a Java
            // instance to this peer. Creating another one here would leave the wrapper pointing at
            // the newer object and orphan the first.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniObjectReference o;
                // For a plain BubbleSeries this creates the Java object outright. When GetType()
                // is a managed subclass, it allocates an instance of that subclass's Java wrapper
                // instead, so Java sees the subclass.
                o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // The handle must be attached before FinishCreateInstance runs the Java
                // constructor. If the constructor calls an overridden method, the callback can
                // then find this peer instead of creating a second one. TransferLocalRef hands the
                // local reference over, so it is released once a long-lived reference is held.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction by running the "()V" constructor on the object that now
                // backs this peer. When StartCreateInstance already built the object with its
                // constructor, there is nothing left to run here.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Holds the callback delegate for Java calls to isColorEach. It stays null until the
        /// runtime first asks for the handler, and is reused after that.
        /// </summary>
        static Delegate? cb_isColorEach;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in the ColorEach getter's Register
		/// attribute when it binds native methods for a Java subclass wrapper. CreateDelegate wraps
		/// n_IsColorEach so that a managed exception is passed to Java instead of unwinding through
		/// native frames. _JniMarshal_PP_Z describes two pointer arguments (env, this) and a
		/// boolean result.
		/// </summary>
		[global::System.Obsolete]
        static Delegate GetIsColorEachHandler ()
        {
            if (cb_isColorEach == null)
                cb_isColorEach = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsColorEach);
            return cb_isColorEach;
        }

		/// <summary>
		/// Runs when Java calls isColorEach on an object backed by a managed subclass.
		/// DoNotTransfer is used because the JNI reference native__this belongs to the caller for
		/// the length of the call. Reading the virtual ColorEach lets a managed override supply the
		/// answer.
		/// </summary>
		[global::System.Obsolete]
        static bool n_IsColorEach (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ColorEach;
        }
#pragma warning restore 0169

        static Delegate? cb_setColorEach_Z;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the callback for setColorEach, named in the setter's Register attribute.
		/// _JniMarshal_PPZ_V describes env, this and one boolean argument, with no result.
		/// </summary>
		[global::System.Obsolete]
        static Delegate GetSetColorEach_ZHandler ()
        {
            if (cb_setColorEach_Z == null)
                cb_setColorEach_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetColorEach_Z);
            return cb_setColorEach_Z;
        }

		/// <summary>
		/// The value arrives as a JNI boolean that has already been converted to a .NET bool. It is
		/// assigned to the virtual property so a managed override sees the change.
		/// </summary>
		[global::System.Obsolete]
        static void n_SetColorEach_Z (IntPtr jnienv, IntPtr native__this, bool value)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ColorEach = value;
        }
#pragma warning restore 0169

        /// <summary>
        /// Getter and setter map to the Java pair isColorEach and setColorEach, so Java code and
        /// .NET code read the same flag on the same object.
        /// </summary>
        [global::System.Obsolete("deprecated")]
        public virtual unsafe bool ColorEach {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='isColorEach' and count(parameter)=0]"
            [Register ("isColorEach", "()Z", "GetIsColorEachHandler")]
            get {
                // The key is the Java method name, a dot, then its JNI descriptor. In "()Z", the
                // empty parentheses mean no parameters and Z means a boolean result. _members
                // resolves the method ID on first use and caches it.
                const string __id = "isColorEach.()Z";
            
                try {
                    // The call uses normal virtual dispatch when this object is a plain binding
                    // instance. For a managed subclass it calls this class's Java method directly,
                    // so that base.ColorEach inside an override does not loop back into the
                    // override.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='setColorEach' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setColorEach", "(Z)V", "GetSetColorEach_ZHandler")]
            set {
                // The descriptor "(Z)V" means one boolean parameter and no result.
                const string __id = "setColorEach.(Z)V";
            
                try {
                    // A single JNI argument slot is placed on the stack rather than the heap. This
                    // is why the property is declared unsafe.
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Holds the callback delegate for Java calls to getLabel, created on first request.
        /// </summary>
        static Delegate? cb_getLabel;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PP_L describes env and this, with an object reference as the result.
        /// </summary>
        static Delegate GetGetLabelHandler ()
        {
            if (cb_getLabel == null)
                cb_getLabel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLabel);
            return cb_getLabel;
        }

        /// <summary>
        /// ToLocalJniHandle makes a fresh local reference from the label peer's handle, which Java
        /// frees when the native frame returns. A null label becomes a zero handle, which Java sees
        /// as null.
        /// </summary>
        static IntPtr n_GetLabel (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Label);
        }
#pragma warning restore 0169

        static Delegate? cb_setLabel_Lcom_devexpress_dxcharts_BubbleSeriesLabel_;
#pragma warning disable 0169
        static Delegate GetSetLabel_Lcom_devexpress_dxcharts_BubbleSeriesLabel_Handler ()
        {
            if (cb_setLabel_Lcom_devexpress_dxcharts_BubbleSeriesLabel_ == null)
                cb_setLabel_Lcom_devexpress_dxcharts_BubbleSeriesLabel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLabel_Lcom_devexpress_dxcharts_BubbleSeriesLabel_);
            return cb_setLabel_Lcom_devexpress_dxcharts_BubbleSeriesLabel_;
        }

        /// <summary>
        /// Receives the new label as a raw reference from Java. Both references are borrowed for
        /// the call, hence DoNotTransfer on each lookup.
        /// </summary>
        static void n_SetLabel_Lcom_devexpress_dxcharts_BubbleSeriesLabel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_seriesLabel)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // This GetObject overload takes no env pointer and returns an existing peer for the
            // handle, or makes one through the label's activation constructor.
            var seriesLabel = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeriesLabel> (native_seriesLabel, JniHandleOwnership.DoNotTransfer)!;
            __this.Label = seriesLabel;
        }
#pragma warning restore 0169

        /// <summary>
        /// Each read asks Java for the label reference and maps it to a managed peer. The object
        /// therefore reflects whatever the Java side currently holds, including a label replaced
        /// from Java.
        /// </summary>
        public virtual unsafe global::DevExpress.Android.Charts.BubbleSeriesLabel Label {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='getLabel' and count(parameter)=0]"
            [Register ("getLabel", "()Lcom/devexpress/dxcharts/BubbleSeriesLabel;", "GetGetLabelHandler")]
            get {
                // In an object descriptor, L starts the slash-separated class name and ; ends it.
                // The key therefore names getLabel with no parameters, returning a
                // BubbleSeriesLabel.
                const string __id = "getLabel.()Lcom/devexpress/dxcharts/BubbleSeriesLabel;";
            
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // TransferLocalRef lets GetObject take over the local reference that Java
                    // returned and release it once the peer is found or built, so repeated reads
                    // do not pile up local references.
                    return global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeriesLabel> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='setLabel' and count(parameter)=1 and parameter[1][@type='com.devexpress.dxcharts.BubbleSeriesLabel']]"
            [Register ("setLabel", "(Lcom/devexpress/dxcharts/BubbleSeriesLabel;)V", "GetSetLabel_Lcom_devexpress_dxcharts_BubbleSeriesLabel_Handler")]
            set {
                // The descriptor names one BubbleSeriesLabel parameter and a void result.
                const string __id = "setLabel.(Lcom/devexpress/dxcharts/BubbleSeriesLabel;)V";
            
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // A null value is sent as a zero handle, which Java receives as null.
                    // Otherwise the peer's own handle is passed. The cast to Java.Lang.Object is
                    // how the code reaches Handle.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Only the raw handle sits in the argument slot, so this keeps the managed
                    // label alive until the Java call returns. Without it the wrapper could be
                    // collected mid-call and its reference released.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Holds the callback delegate for getLegendItemsBehavior.
        /// </summary>
        static Delegate? cb_getLegendItemsBehavior;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getLegendItemsBehavior callback on first request, with an object result
        /// (_JniMarshal_PP_L).
        /// </summary>
        static Delegate GetGetLegendItemsBehaviorHandler ()
        {
            if (cb_getLegendItemsBehavior == null)
                cb_getLegendItemsBehavior = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLegendItemsBehavior);
            return cb_getLegendItemsBehavior;
        }

        /// <summary>
        /// Returns the managed LegendItemsBehavior as a new local reference for the Java caller. If
        /// the property yields null, the result is a zero handle.
        /// </summary>
        static IntPtr n_GetLegendItemsBehavior (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.LegendItemsBehavior);
        }
#pragma warning restore 0169

        static Delegate? cb_setLegendItemsBehavior_Lcom_devexpress_dxcharts_LegendItemsBehavior_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setLegendItemsBehavior callback on first request, taking one object argument
        /// (_JniMarshal_PPL_V).
        /// </summary>
        static Delegate GetSetLegendItemsBehavior_Lcom_devexpress_dxcharts_LegendItemsBehavior_Handler ()
        {
            if (cb_setLegendItemsBehavior_Lcom_devexpress_dxcharts_LegendItemsBehavior_ == null)
                cb_setLegendItemsBehavior_Lcom_devexpress_dxcharts_LegendItemsBehavior_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLegendItemsBehavior_Lcom_devexpress_dxcharts_LegendItemsBehavior_);
            return cb_setLegendItemsBehavior_Lcom_devexpress_dxcharts_LegendItemsBehavior_;
        }

        /// <summary>
        /// Converts the borrowed Java reference to its managed peer and assigns it through the
        /// virtual property.
        /// </summary>
        static void n_SetLegendItemsBehavior_Lcom_devexpress_dxcharts_LegendItemsBehavior_ (IntPtr jnienv, IntPtr native__this, IntPtr native_legendItemsBehavior)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var legendItemsBehavior = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.LegendItemsBehavior> (native_legendItemsBehavior, JniHandleOwnership.DoNotTransfer)!;
            __this.LegendItemsBehavior = legendItemsBehavior;
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps to the Java getter and setter for the legend items behavior object. Nothing is
        /// stored on the managed side between calls.
        /// </summary>
        public virtual unsafe global::DevExpress.Android.Charts.LegendItemsBehavior LegendItemsBehavior {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='getLegendItemsBehavior' and count(parameter)=0]"
            [Register ("getLegendItemsBehavior", "()Lcom/devexpress/dxcharts/LegendItemsBehavior;", "GetGetLegendItemsBehaviorHandler")]
            get {
                // Key for getLegendItemsBehavior with no parameters, returning a
                // LegendItemsBehavior object.
                const string __id = "getLegendItemsBehavior.()Lcom/devexpress/dxcharts/LegendItemsBehavior;";
            
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Takes ownership of the returned local reference while looking up or creating
                    // the matching managed peer.
                    return global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.LegendItemsBehavior> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='setLegendItemsBehavior' and count(parameter)=1 and parameter[1][@type='com.devexpress.dxcharts.LegendItemsBehavior']]"
            [Register ("setLegendItemsBehavior", "(Lcom/devexpress/dxcharts/LegendItemsBehavior;)V", "GetSetLegendItemsBehavior_Lcom_devexpress_dxcharts_LegendItemsBehavior_Handler")]
            set {
                const string __id = "setLegendItemsBehavior.(Lcom/devexpress/dxcharts/LegendItemsBehavior;)V";
            
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // Null becomes a zero handle. Any other value must be a Java.Lang.Object for
                    // the cast to succeed.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable through the Java call, since only its handle was
                    // copied into the argument.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Holds the callback delegate for getMaxSize.
        /// </summary>
        static Delegate? cb_getMaxSize;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PP_D describes env and this with a double result.
        /// </summary>
        static Delegate GetGetMaxSizeHandler ()
        {
            if (cb_getMaxSize == null)
                cb_getMaxSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMaxSize);
            return cb_getMaxSize;
        }

        /// <summary>
        /// Runs for Java calls to getMaxSize on a managed subclass and returns the virtual MaxSize,
        /// so an override decides the value.
        /// </summary>
        static double n_GetMaxSize (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.MaxSize;
        }
#pragma warning restore 0169

        static Delegate? cb_setMaxSize_D;
#pragma warning disable 0169
        /// <summary>
        /// Builds the callback for setMaxSize, which takes one double (_JniMarshal_PPD_V).
        /// </summary>
        static Delegate GetSetMaxSize_DHandler ()
        {
            if (cb_setMaxSize_D == null)
                cb_setMaxSize_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetMaxSize_D);
            return cb_setMaxSize_D;
        }

        /// <summary>
        /// The incoming double is assigned through the virtual setter unchanged.
        /// </summary>
        static void n_SetMaxSize_D (IntPtr jnienv, IntPtr native__this, double value)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.MaxSize = value;
        }
#pragma warning restore 0169

        /// <summary>
        /// A double that is read from and written to Java on every access, with no caching. This
        /// code checks no range for it and no ordering against MinSize.
        /// </summary>
        public virtual unsafe double MaxSize {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='getMaxSize' and count(parameter)=0]"
            [Register ("getMaxSize", "()D", "GetGetMaxSizeHandler")]
            get {
                // In "()D", D is the JNI code for double, so the key names getMaxSize taking
                // nothing and returning a double.
                const string __id = "getMaxSize.()D";
            
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='setMaxSize' and count(parameter)=1 and parameter[1][@type='double']]"
            [Register ("setMaxSize", "(D)V", "GetSetMaxSize_DHandler")]
            set {
                // The descriptor "(D)V" means one double in and nothing returned. For example,
                // setting 40.0 puts that single value in the one argument slot.
                const string __id = "setMaxSize.(D)V";
            
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Holds the callback delegate for getMinSize.
        /// </summary>
        static Delegate? cb_getMinSize;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getMinSize callback on first request, with a double result.
        /// </summary>
        static Delegate GetGetMinSizeHandler ()
        {
            if (cb_getMinSize == null)
                cb_getMinSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMinSize);
            return cb_getMinSize;
        }

        /// <summary>
        /// Forwards a Java call of getMinSize to the virtual MinSize of the managed peer.
        /// </summary>
        static double n_GetMinSize (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.MinSize;
        }
#pragma warning restore 0169

        static Delegate? cb_setMinSize_D;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setMinSize callback on first request, taking one double.
        /// </summary>
        static Delegate GetSetMinSize_DHandler ()
        {
            if (cb_setMinSize_D == null)
                cb_setMinSize_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetMinSize_D);
            return cb_setMinSize_D;
        }

        /// <summary>
        /// Forwards a Java call of setMinSize to the virtual MinSize setter.
        /// </summary>
        static void n_SetMinSize_D (IntPtr jnienv, IntPtr native__this, double value)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.MinSize = value;
        }
#pragma warning restore 0169

        /// <summary>
        /// Mirrors MaxSize. Each access goes straight to Java's getMinSize or setMinSize, and the
        /// value passes through untouched.
        /// </summary>
        public virtual unsafe double MinSize {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='getMinSize' and count(parameter)=0]"
            [Register ("getMinSize", "()D", "GetGetMinSizeHandler")]
            get {
                // Key for getMinSize with no parameters, returning a double.
                const string __id = "getMinSize.()D";
            
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='setMinSize' and count(parameter)=1 and parameter[1][@type='double']]"
            [Register ("setMinSize", "(D)V", "GetSetMinSize_DHandler")]
            set {
                // Key for setMinSize with one double parameter and a void result.
                const string __id = "setMinSize.(D)V";
            
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Holds the callback delegate for getPointColorizer.
        /// </summary>
        static Delegate? cb_getPointColorizer;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getPointColorizer callback on first request, with an object result.
        /// </summary>
        static Delegate GetGetPointColorizerHandler ()
        {
            if (cb_getPointColorizer == null)
                cb_getPointColorizer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPointColorizer);
            return cb_getPointColorizer;
        }

        /// <summary>
        /// Returns the colorizer peer's handle as a new local reference for Java. A null colorizer
        /// becomes a zero handle.
        /// </summary>
        static IntPtr n_GetPointColorizer (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.PointColorizer);
        }
#pragma warning restore 0169

        static Delegate? cb_setPointColorizer_Lcom_devexpress_dxcharts_WeightedPointColorizer_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setPointColorizer callback on first request, taking one object argument.
        /// </summary>
        static Delegate GetSetPointColorizer_Lcom_devexpress_dxcharts_WeightedPointColorizer_Handler ()
        {
            if (cb_setPointColorizer_Lcom_devexpress_dxcharts_WeightedPointColorizer_ == null)
                cb_setPointColorizer_Lcom_devexpress_dxcharts_WeightedPointColorizer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPointColorizer_Lcom_devexpress_dxcharts_WeightedPointColorizer_);
            return cb_setPointColorizer_Lcom_devexpress_dxcharts_WeightedPointColorizer_;
        }

        /// <summary>
        /// Receives the colorizer as a borrowed reference and forwards it to the virtual
        /// PointColorizer setter.
        /// </summary>
        static void n_SetPointColorizer_Lcom_devexpress_dxcharts_WeightedPointColorizer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_colorizer)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java type WeightedPointColorizer is bound as the interface
            // IWeightedPointColorizer. GetObject therefore returns a peer that implements that
            // interface.
            var colorizer = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.IWeightedPointColorizer> (native_colorizer, JniHandleOwnership.DoNotTransfer)!;
            __this.PointColorizer = colorizer;
        }
#pragma warning restore 0169

        /// <summary>
        /// Nullable, unlike the other object properties. The getter can hand back null, and the
        /// setter forwards null to Java as a null reference.
        /// </summary>
        public virtual unsafe global::DevExpress.Android.Charts.IWeightedPointColorizer? PointColorizer {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='getPointColorizer' and count(parameter)=0]"
            [Register ("getPointColorizer", "()Lcom/devexpress/dxcharts/WeightedPointColorizer;", "GetGetPointColorizerHandler")]
            get {
                // The descriptor names the Java type WeightedPointColorizer, while the managed
                // property type is the interface bound to it.
                const string __id = "getPointColorizer.()Lcom/devexpress/dxcharts/WeightedPointColorizer;";
            
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // When Java returns null, the handle is zero and GetObject yields null. That
                    // null is passed on as the property value.
                    return global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.IWeightedPointColorizer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='setPointColorizer' and count(parameter)=1 and parameter[1][@type='com.devexpress.dxcharts.WeightedPointColorizer']]"
            [Register ("setPointColorizer", "(Lcom/devexpress/dxcharts/WeightedPointColorizer;)V", "GetSetPointColorizer_Lcom_devexpress_dxcharts_WeightedPointColorizer_Handler")]
            set {
                const string __id = "setPointColorizer.(Lcom/devexpress/dxcharts/WeightedPointColorizer;)V";
            
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // The cast to Java.Lang.Object means an implementer of IWeightedPointColorizer
                    // must derive from it. Otherwise the cast throws InvalidCastException before
                    // Java is called.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the colorizer alive until setPointColorizer has returned.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Holds the callback delegate for getStyle.
        /// </summary>
        static Delegate? cb_getStyle;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getStyle callback on first request, with an object result.
        /// </summary>
        static Delegate GetGetStyleHandler ()
        {
            if (cb_getStyle == null)
                cb_getStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStyle);
            return cb_getStyle;
        }

        /// <summary>
        /// Returns the managed Style as a local reference that Java owns and frees after the call.
        /// </summary>
        static IntPtr n_GetStyle (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Style);
        }
#pragma warning restore 0169

        static Delegate? cb_setStyle_Lcom_devexpress_dxcharts_BubbleSeriesStyle_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setStyle callback on first request, taking one object argument.
        /// </summary>
        static Delegate GetSetStyle_Lcom_devexpress_dxcharts_BubbleSeriesStyle_Handler ()
        {
            if (cb_setStyle_Lcom_devexpress_dxcharts_BubbleSeriesStyle_ == null)
                cb_setStyle_Lcom_devexpress_dxcharts_BubbleSeriesStyle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStyle_Lcom_devexpress_dxcharts_BubbleSeriesStyle_);
            return cb_setStyle_Lcom_devexpress_dxcharts_BubbleSeriesStyle_;
        }

        /// <summary>
        /// Looks up or creates the managed BubbleSeriesStyle for the borrowed reference, then
        /// assigns it through the virtual setter.
        /// </summary>
        static void n_SetStyle_Lcom_devexpress_dxcharts_BubbleSeriesStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_style)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var style = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeriesStyle> (native_style, JniHandleOwnership.DoNotTransfer)!;
            __this.Style = style;
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps to Java getStyle and setStyle. Each read builds or finds a peer for whatever style
        /// object Java currently holds.
        /// </summary>
        public virtual unsafe global::DevExpress.Android.Charts.BubbleSeriesStyle Style {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='getStyle' and count(parameter)=0]"
            [Register ("getStyle", "()Lcom/devexpress/dxcharts/BubbleSeriesStyle;", "GetGetStyleHandler")]
            get {
                // Key for getStyle with no parameters, returning a BubbleSeriesStyle object.
                const string __id = "getStyle.()Lcom/devexpress/dxcharts/BubbleSeriesStyle;";
            
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Ownership of the returned local reference passes to GetObject, which
                    // releases it after mapping it to the peer.
                    return global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeriesStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='setStyle' and count(parameter)=1 and parameter[1][@type='com.devexpress.dxcharts.BubbleSeriesStyle']]"
            [Register ("setStyle", "(Lcom/devexpress/dxcharts/BubbleSeriesStyle;)V", "GetSetStyle_Lcom_devexpress_dxcharts_BubbleSeriesStyle_Handler")]
            set {
                const string __id = "setStyle.(Lcom/devexpress/dxcharts/BubbleSeriesStyle;)V";
            
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // Null becomes a zero handle. Otherwise the style peer's handle is passed.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // The style must outlive the native call, because Java received only its
                    // handle.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Holds the callback delegate for resetMinMaxSizes.
        /// </summary>
        static Delegate? cb_resetMinMaxSizes;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PP_V describes env and this, with no arguments and no result.
        /// </summary>
        static Delegate GetResetMinMaxSizesHandler ()
        {
            if (cb_resetMinMaxSizes == null)
                cb_resetMinMaxSizes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetMinMaxSizes);
            return cb_resetMinMaxSizes;
        }

        /// <summary>
        /// Forwards a Java call of resetMinMaxSizes to the virtual managed method, so a managed
        /// override runs.
        /// </summary>
        static void n_ResetMinMaxSizes (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ResetMinMaxSizes ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeries']/method[@name='resetMinMaxSizes' and count(parameter)=0]"
        [Register ("resetMinMaxSizes", "()V", "GetResetMinMaxSizesHandler")]
        public virtual unsafe void ResetMinMaxSizes ()
        {
            // Key for resetMinMaxSizes taking no parameters and returning nothing. Which values it
            // restores is decided by the Java method.
            const string __id = "resetMinMaxSizes.()V";
        
            try {
                // No arguments are passed, so the argument pointer is null.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// The member table shared by every accessor in this class. It pairs the JNI class name
        /// with the managed type, and resolves and caches method IDs by their name-plus-descriptor
        /// keys. Static field initializers run before any member of the class is used, so it is
        /// ready despite being declared last.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/BubbleSeries", typeof (BubbleSeries));
    }
}

namespace DevExpress.Android.Charts
{
    /// <summary>
    /// Label type for the bubble series, bound to its Java class in the same way as BubbleSeries
    /// and adding one property, Position, to MarkerSeriesLabel. No Java wrapper class is emitted
    /// for it.
    /// </summary>
    [Register("com/devexpress/dxcharts/BubbleSeriesLabel", DoNotGenerateAcw = true)]
    public class BubbleSeriesLabel : MarkerSeriesLabel
    {
        /// <summary>
        /// Hides the base class_ref so that it yields the Java class handle of the bubble label,
        /// not the marker label.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Supplies this level's member table, so label method keys resolve against the bubble
        /// label's Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The Java class handle for this binding level, which the runtime uses to choose between
        /// virtual and direct calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type for this binding level, taken from the same member table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Activation constructor used when an existing Java label, for example one returned by
        /// getLabel, needs a managed peer.
        /// </summary>
        protected BubbleSeriesLabel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates a Java label through its no-argument constructor, unless a handle is already
        /// bound.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe BubbleSeriesLabel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java instance is already attached to this peer.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniObjectReference o;
                // Allocates an instance of the Java label class, or of a managed subclass's Java
                // wrapper when GetType() is a subclass.
                o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // Binds the handle before the Java constructor runs, so any callback made during
                // construction finds this peer.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                // Finishes construction on the object just bound to this peer.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Holds the callback delegate for getPosition.
        /// </summary>
        static Delegate? cb_getPosition;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getPosition callback on first request, with an object result.
        /// </summary>
        static Delegate GetGetPositionHandler ()
        {
            if (cb_getPosition == null)
                cb_getPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPosition);
            return cb_getPosition;
        }

        /// <summary>
        /// Returns the managed Position as a local reference for the Java caller. A null position
        /// becomes a zero handle.
        /// </summary>
        static IntPtr n_GetPosition (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Position);
        }
#pragma warning restore 0169

        static Delegate? cb_setPosition_Lcom_devexpress_dxcharts_BubbleSeriesLabelPosition_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setPosition callback on first request, taking one object argument.
        /// </summary>
        static Delegate GetSetPosition_Lcom_devexpress_dxcharts_BubbleSeriesLabelPosition_Handler ()
        {
            if (cb_setPosition_Lcom_devexpress_dxcharts_BubbleSeriesLabelPosition_ == null)
                cb_setPosition_Lcom_devexpress_dxcharts_BubbleSeriesLabelPosition_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPosition_Lcom_devexpress_dxcharts_BubbleSeriesLabelPosition_);
            return cb_setPosition_Lcom_devexpress_dxcharts_BubbleSeriesLabelPosition_;
        }

        /// <summary>
        /// Converts the borrowed Java position reference to its peer and assigns it through the
        /// virtual Position setter.
        /// </summary>
        static void n_SetPosition_Lcom_devexpress_dxcharts_BubbleSeriesLabelPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_position)
        {
            var __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var position = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeriesLabelPosition> (native_position, JniHandleOwnership.DoNotTransfer)!;
            __this.Position = position;
        }
#pragma warning restore 0169

        /// <summary>
        /// Nullable property mapping to Java getPosition and setPosition. Null is allowed in both
        /// directions.
        /// </summary>
        public virtual unsafe global::DevExpress.Android.Charts.BubbleSeriesLabelPosition? Position {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeriesLabel']/method[@name='getPosition' and count(parameter)=0]"
            [Register ("getPosition", "()Lcom/devexpress/dxcharts/BubbleSeriesLabelPosition;", "GetGetPositionHandler")]
            get {
                // Key for getPosition with no parameters, returning a BubbleSeriesLabelPosition
                // object.
                const string __id = "getPosition.()Lcom/devexpress/dxcharts/BubbleSeriesLabelPosition;";
            
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // A zero result handle gives null here, because no non-null assertion follows.
                    // Any other handle is mapped to its peer, and the local reference is released.
                    return global::Java.Lang.Object.GetObject<global::DevExpress.Android.Charts.BubbleSeriesLabelPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='BubbleSeriesLabel']/method[@name='setPosition' and count(parameter)=1 and parameter[1][@type='com.devexpress.dxcharts.BubbleSeriesLabelPosition']]"
            [Register ("setPosition", "(Lcom/devexpress/dxcharts/BubbleSeriesLabelPosition;)V", "GetSetPosition_Lcom_devexpress_dxcharts_BubbleSeriesLabelPosition_Handler")]
            set {
                // Key for setPosition with one BubbleSeriesLabelPosition parameter and a void
                // result.
                const string __id = "setPosition.(Lcom/devexpress/dxcharts/BubbleSeriesLabelPosition;)V";
            
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // A null position is sent as a zero handle, which clears the value on the Java
                    // side to null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the position wrapper alive until Java has received and used its
                    // handle.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Member table for the label class. It pairs the JNI class name with BubbleSeriesLabel and
        /// caches method IDs for Position and the constructor.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/BubbleSeriesLabel", typeof (BubbleSeriesLabel));
    }
}

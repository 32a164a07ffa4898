/*
 * Binds the Java OutlinedLayout class, a Layout subclass that managed code can construct, subclass
 * and override. Its six layout calculations work in both directions. A managed call reaches Java
 * through the static _members table. When a managed subclass overrides a calculation, Java reaches
 * that override through a connector method such as GetCalcBoxFrameHandler, which hands back a
 * cached delegate to an n_ method; that method finds the managed peer and calls the override. The
 * nested CompanionStatic wraps the Kotlin companion object that Companion reads from a static Java
 * field.
 */
namespace DevExpress.Android.Editors.Layout2
{
    using global::Android.Runtime;
    using Java.Interop;
    using System;

    // Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='OutlinedLayout']"
    [global::Android.Runtime.Register ("com/devexpress/editors/layout2/OutlinedLayout", DoNotGenerateAcw=true)]
    public class OutlinedLayout : global::DevExpress.Android.Editors.Layout2.Layout
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='OutlinedLayout']/field[@name='SPEC_VERT_PADDING_DIP']"
        [global::Android.Runtime.Register ("SPEC_VERT_PADDING_DIP")]
        public const float SpecVertPaddingDip = 16F;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='OutlinedLayout']/field[@name='Companion']"
        [Register ("Companion")]
        public static global::DevExpress.Android.Editors.Layout2.OutlinedLayout.CompanionStatic Companion {
            get {
                // The static Java field is read again on every access, by name and JNI type
                // signature. The local reference it returns is handed to the wrapper with
                // TransferLocalRef so that the wrapper releases it.
                global::DevExpress.Android.Editors.Layout2.OutlinedLayout.CompanionStatic __result = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Editors.Layout2.OutlinedLayout.CompanionStatic> (_members.StaticFields.GetObjectValue ("Companion.Lcom/devexpress/editors/layout2/OutlinedLayout$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
                return __result;
            }
        }
        /// <summary>
        /// JNI class handle for OutlinedLayout; subclasses hide it with their own, and
        /// ThresholdClass exposes it to the dispatch logic.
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
            // Together with ThresholdType, this lets the base class decide whether a call comes
            // from this exact binding type or from a managed subclass.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType {
            get { return typeof (global::DevExpress.Android.Editors.Layout2.OutlinedLayout); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java OutlinedLayout it already holds, without running a
        /// Java constructor.
        /// </summary>
        protected OutlinedLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/devexpress/editors/EditBase;)V", "")]
        public unsafe OutlinedLayout (global::DevExpress.Android.Editors.EditBase edit) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Subclass constructors pass IntPtr.Zero to this base, so a set handle here can only
            // come from the runtime attaching an existing Java instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((edit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) edit).Handle);
                // Creates the Java object for the runtime type, which may be a managed subclass's
                // Java class. SetHandle must come before FinishCreateInstance so the constructor
                // runs on a bound peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/devexpress/editors/EditBase;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/devexpress/editors/EditBase;)V", this, __args);
            } finally {
                // Keeps the edit wrapper alive across the JNI calls so its handle cannot be
                // released while Java uses it.
                GC.KeepAlive (edit);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on CalcBoxFrame names this method; it is consulted when a managed
        /// subclass overrides CalcBoxFrame and its Java callable wrapper needs a native entry
        /// point. The delegate is created on first request and reused afterwards.
        /// </summary>
        static Delegate GetCalcBoxFrameHandler ()
        {
            // JNINativeWrapper.CreateDelegate wraps n_CalcBoxFrame so that a managed exception
            // raised inside the callback is handled on the managed side instead of unwinding into
            // Java frames.
            if (cb_calcBoxFrame == null)
                cb_calcBoxFrame = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CalcBoxFrame);
            return cb_calcBoxFrame;
        }

        /// <summary>
        /// Entry point Java calls with the JNI environment and the Java this. It has the
        /// _JniMarshal_PP_V shape: two pointers in, no result.
        /// </summary>
        static void n_CalcBoxFrame (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the caller still owns the reference. GetObject returns the
            // managed peer already bound to it, so the virtual call below lands in the subclass
            // override.
            global::DevExpress.Android.Editors.Layout2.OutlinedLayout __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Editors.Layout2.OutlinedLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CalcBoxFrame ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached callback delegate; keeping it in a static field also keeps it from being
        /// collected while Java can still call it.
        /// </summary>
        static Delegate cb_calcBoxFrame;
#pragma warning disable 0169
        /// <summary>
        /// Same pattern for calcContentFrame: the connector named in the Register attribute returns
        /// a delegate built once and then cached.
        /// </summary>
        static Delegate GetCalcContentFrameHandler ()
        {
            if (cb_calcContentFrame == null)
                cb_calcContentFrame = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CalcContentFrame);
            return cb_calcContentFrame;
        }

        /// <summary>
        /// Resolves the managed peer of the Java this and runs its CalcContentFrame, which is the
        /// subclass override when one exists.
        /// </summary>
        static void n_CalcContentFrame (IntPtr jnienv, IntPtr native__this)
        {
            global::DevExpress.Android.Editors.Layout2.OutlinedLayout __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Editors.Layout2.OutlinedLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CalcContentFrame ();
        }
#pragma warning restore 0169

        static Delegate cb_calcContentFrame;
#pragma warning disable 0169
        /// <summary>
        /// Connector for calcFullBounds; its delegate is cached in cb_calcFullBounds after the
        /// first request.
        /// </summary>
        static Delegate GetCalcFullBoundsHandler ()
        {
            if (cb_calcFullBounds == null)
                cb_calcFullBounds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CalcFullBounds);
            return cb_calcFullBounds;
        }

        /// <summary>
        /// Java-side entry for calcFullBounds on a managed subclass; it forwards to the managed
        /// override.
        /// </summary>
        static void n_CalcFullBounds (IntPtr jnienv, IntPtr native__this)
        {
            global::DevExpress.Android.Editors.Layout2.OutlinedLayout __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Editors.Layout2.OutlinedLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CalcFullBounds ();
        }
#pragma warning restore 0169

        static Delegate cb_calcFullBounds;
#pragma warning disable 0169
        /// <summary>
        /// Connector for calcInternalEditorFrame, following the same build-once-then-cache rule.
        /// </summary>
        static Delegate GetCalcInternalEditorFrameHandler ()
        {
            if (cb_calcInternalEditorFrame == null)
                cb_calcInternalEditorFrame = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CalcInternalEditorFrame);
            return cb_calcInternalEditorFrame;
        }

        /// <summary>
        /// Forwards Java's calcInternalEditorFrame call to the managed peer's override.
        /// </summary>
        static void n_CalcInternalEditorFrame (IntPtr jnienv, IntPtr native__this)
        {
            global::DevExpress.Android.Editors.Layout2.OutlinedLayout __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Editors.Layout2.OutlinedLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CalcInternalEditorFrame ();
        }
#pragma warning restore 0169

        static Delegate cb_calcInternalEditorFrame;
#pragma warning disable 0169
        /// <summary>
        /// Connector for calcLabelFrame; the delegate stays cached for the life of the process.
        /// </summary>
        static Delegate GetCalcLabelFrameHandler ()
        {
            if (cb_calcLabelFrame == null)
                cb_calcLabelFrame = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CalcLabelFrame);
            return cb_calcLabelFrame;
        }

        /// <summary>
        /// Forwards Java's calcLabelFrame call to the managed peer.
        /// </summary>
        static void n_CalcLabelFrame (IntPtr jnienv, IntPtr native__this)
        {
            global::DevExpress.Android.Editors.Layout2.OutlinedLayout __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Editors.Layout2.OutlinedLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CalcLabelFrame ();
        }
#pragma warning restore 0169

        static Delegate cb_calcLabelFrame;
#pragma warning disable 0169
        /// <summary>
        /// Unlike the void callbacks, this uses the _JniMarshal_PP_I shape, because calcTopPadding
        /// returns an int to Java.
        /// </summary>
        static Delegate GetCalcTopPaddingHandler ()
        {
            if (cb_calcTopPadding == null)
                cb_calcTopPadding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_CalcTopPadding);
            return cb_calcTopPadding;
        }

        /// <summary>
        /// The int result of the managed override is returned unchanged to the Java caller.
        /// </summary>
        static int n_CalcTopPadding (IntPtr jnienv, IntPtr native__this)
        {
            global::DevExpress.Android.Editors.Layout2.OutlinedLayout __this = global::Java.Lang.Object.GetObject<global::DevExpress.Android.Editors.Layout2.OutlinedLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CalcTopPadding ();
        }
#pragma warning restore 0169

        static Delegate cb_calcTopPadding;
#pragma warning disable 0649
        /// <summary>
        /// Shared by all OutlinedLayout calls. Its Java class name must match the Register
        /// attribute, or method lookups resolve against the wrong class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/editors/layout2/OutlinedLayout", typeof (global::DevExpress.Android.Editors.Layout2.OutlinedLayout));
#pragma warning restore 0649

        [Register ("calcBoxFrame", "()V", "GetCalcBoxFrameHandler")]
        protected override unsafe void CalcBoxFrame ()
        {
            const string __id = "calcBoxFrame.()V";
            try {
                // InvokeVirtualVoidMethod makes a normal virtual call when this object is exactly
                // OutlinedLayout. For a managed subclass it calls OutlinedLayout's Java method
                // nonvirtually, so an override that calls base reaches Java's implementation
                // instead of looping back into itself.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        [Register ("calcContentFrame", "()V", "GetCalcContentFrameHandler")]
        protected override unsafe void CalcContentFrame ()
        {
            const string __id = "calcContentFrame.()V";
            try {
                // Same dispatch rule as CalcBoxFrame: base calls from a managed subclass bypass
                // the Java override, which would lead back here.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        [Register ("calcFullBounds", "()V", "GetCalcFullBoundsHandler")]
        protected override unsafe void CalcFullBounds ()
        {
            const string __id = "calcFullBounds.()V";
            try {
                // Calls the Java calcFullBounds, choosing virtual or nonvirtual dispatch by the
                // object's type as described for CalcBoxFrame.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        [Register ("calcInternalEditorFrame", "()V", "GetCalcInternalEditorFrameHandler")]
        protected override unsafe void CalcInternalEditorFrame ()
        {
            const string __id = "calcInternalEditorFrame.()V";
            try {
                // Calls the Java calcInternalEditorFrame under the same dispatch rule.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        [Register ("calcLabelFrame", "()V", "GetCalcLabelFrameHandler")]
        protected override unsafe void CalcLabelFrame ()
        {
            const string __id = "calcLabelFrame.()V";
            try {
                // Calls the Java calcLabelFrame under the same dispatch rule.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        [Register ("calcTopPadding", "()I", "GetCalcTopPaddingHandler")]
        protected override unsafe int CalcTopPadding ()
        {
            const string __id = "calcTopPadding.()I";
            try {
                // Returns the Java int directly. A subclass that calls base.CalcTopPadding() gets
                // OutlinedLayout's Java value, not its own override's.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            } finally {
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='OutlinedLayout.Companion']"
        [global::Android.Runtime.Register ("com/devexpress/editors/layout2/OutlinedLayout$Companion", DoNotGenerateAcw=true)]
        public sealed class CompanionStatic : global::Java.Lang.Object
        {
            /// <summary>
            /// Hides Java.Lang.Object's class_ref so that the companion reports its own JNI class,
            /// named with the $Companion inner-class suffix.
            /// </summary>
            internal new static IntPtr class_ref {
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
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override System.Type ThresholdType {
                get { return typeof (global::DevExpress.Android.Editors.Layout2.OutlinedLayout.CompanionStatic); }
            }

            /// <summary>
            /// Used when Companion wraps the object read from the static field; no Java constructor
            /// runs on this path.
            /// </summary>
            internal CompanionStatic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Mirrors the Kotlin synthetic constructor that takes a DefaultConstructorMarker; the
            /// companion object itself is obtained through OutlinedLayout.Companion.
            /// </summary>
            [Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe CompanionStatic (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A non-zero handle means the runtime is attaching an existing Java companion, so
                // construction stops here.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null marker is passed as a Java null reference.
                    __args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                } finally {
                    // Keeps the marker wrapper alive so its handle is valid for the duration of
                    // the constructor call.
                    GC.KeepAlive (_constructor_marker);
                }
            }

#pragma warning disable 0649
            /// <summary>
            /// The name uses the $ separator that JNI needs for a nested Java class; it must match
            /// the Register attribute above.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/editors/layout2/OutlinedLayout$Companion", typeof (global::DevExpress.Android.Editors.Layout2.OutlinedLayout.CompanionStatic));
#pragma warning restore 0649
        }

    }
}

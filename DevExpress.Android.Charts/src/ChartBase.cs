/*
 * Exposes a Java chart view to managed code as an abstract ViewGroup subclass, and lets Java reach
 * managed overrides. Each property or method packs its arguments into a JniArgumentValue buffer
 * and calls the Java member through the shared _members table, naming it by a
 * name-plus-JNI-signature string. For each member there is a static n_ callback, built once into a
 * cached delegate by its Get*Handler, that Java uses to reach managed overrides. The constructors
 * create the Java object only when no handle is set yet. The events turn three Java listener
 * interfaces into .NET events: each pair of events shares one implementor object, held weakly and
 * registered through the matching Set*Listener method.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Views;
using Android.Content;
using Android.Util;
using Android.Graphics;

namespace DevExpress.Android.Charts
{
    /// <summary>
    /// Binds this type to the Java class with that path; DoNotGenerateAcw tells the build not to
    /// emit a Java wrapper class for this type, because the Java class already exists.
    /// </summary>
    [Register("com/devexpress/dxcharts/ChartBase", DoNotGenerateAcw = true)]
    public abstract class ChartBase : ViewGroup
    {
        /// <summary>
        /// Shared member table for the Java class: every constructor, property and method in this
        /// type resolves its Java method through it by the "name.signature" id string. Passing
        /// typeof(ChartBase) records which managed type corresponds directly to the Java class, so
        /// the table can tell that type apart from managed subclasses.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/devexpress/dxcharts/ChartBase", typeof(ChartBase));

        /// <summary>
        /// Cached callback delegates, one per overridable Java member; each stays null until its
        /// Get*Handler is first called, and that delegate is returned on every later call.
        /// </summary>
        static Delegate cb_getLegend;
        static Delegate cb_setLegend_Lcom_devexpress_dxcharts_Legend_;
        static Delegate cb_getSelectionKind;
        static Delegate cb_setSelectionKind_Lcom_devexpress_dxcharts_SelectionKind_;
        static Delegate cb_getSelectionMode;
        static Delegate cb_setSelectionMode_Lcom_devexpress_dxcharts_SelectionMode_;
        static Delegate cb_calcHitInfo_FF;
        static Delegate cb_getSelectedItems;
        static Delegate cb_hideHint;
        static Delegate cb_onLayout_ZIIII;
        static Delegate cb_resumeRender;
        static Delegate cb_setDrawingListener_Lcom_devexpress_dxcharts_DrawingListener_;
        static Delegate cb_setHintListener_Lcom_devexpress_dxcharts_HintListener_;
        static Delegate cb_setLoadingDrawable_Lcom_devexpress_dxcharts_Drawable_;
        static Delegate cb_setSelected_IIZ;
        static Delegate cb_setSelectionChangedListener_Lcom_devexpress_dxcharts_SelectionChangedListener_;
        static Delegate cb_setTheme_I;
        static Delegate cb_showHint_Landroid_graphics_Point_;
        static Delegate cb_showHint_II;
        static Delegate cb_suspendRender;

        /// <summary>
        /// Weak references to the listener implementors created by the events below. DrawingStarted
        /// and DrawingFinished share the first, Hide and Show share the second, and
        /// SelectionChanged uses the third. Because the references are weak, these fields do not by
        /// themselves keep an implementor alive.
        /// </summary>
        WeakReference weak_implementor_SetDrawingListener;
        WeakReference weak_implementor_SetHintListener;
        WeakReference weak_implementor_SetSelectionChangedListener;

        /// <summary>
        /// Raw JNI handle of the Java class object, read from the shared member table; it is the
        /// same value that ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one; transfer says whether
        /// this wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected ChartBase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The Register attribute maps this overload to the Java constructor taking only a Context.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe ChartBase(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;)V";
            // A non-zero handle means a Java object is already bound to this wrapper, so creating
            // a second one is skipped.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // The arguments sit in a stack buffer, so they are valid only for the calls made
                // inside this block.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null context is passed to Java as a zero handle, which Java sees as null.
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // Creation is split around SetHandle. StartCreateInstance is given GetType(), so a
                // managed subclass is passed in rather than ChartBase. SetHandle then takes over
                // the returned local reference, binding this wrapper to the new object before
                // FinishCreateInstance completes construction with the same id and arguments.
                // Changing this order would leave the Java object unbound while its constructor
                // finishes.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Keeps the managed context reachable until the JNI calls above have returned, so
                // its handle stays valid for the whole call.
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// The Register attribute maps this overload to the Java constructor taking a Context and
        /// an AttributeSet.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe ChartBase(Context context, IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // attrs is an interface, so it is cast to Java.Lang.Object to read its handle; an
                // implementation that does not derive from Java.Lang.Object makes this cast throw
                // InvalidCastException. A null attrs becomes a zero handle.
                __args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : ((Java.Lang.Object)attrs).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Both reference arguments are kept alive until the Java constructor has run.
                GC.KeepAlive(context);
                GC.KeepAlive(attrs);
            }
        }

        /// <summary>
        /// Same creation sequence, with defStyleAttr appended as a plain int.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe ChartBase(Context context, IAttributeSet attrs, int defStyleAttr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                __args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : ((Java.Lang.Object)attrs).Handle);
                // Passed unchanged as a Java int; an int needs no handle and no keep-alive.
                __args[2] = new JniArgumentValue(defStyleAttr);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(context);
                GC.KeepAlive(attrs);
            }
        }

        /// <summary>
        /// Same creation sequence, with a RenderMode object added after defStyleAttr.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;ILcom/devexpress/dxcharts/RenderMode;)V", "")]
        public unsafe ChartBase(Context context, IAttributeSet attrs, int defStyleAttr, RenderMode renderMode) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;ILcom/devexpress/dxcharts/RenderMode;)V";
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                __args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : ((Java.Lang.Object)attrs).Handle);
                __args[2] = new JniArgumentValue(defStyleAttr);
                // RenderMode is passed by handle after a cast to Java.Lang.Object; null becomes a
                // zero handle.
                __args[3] = new JniArgumentValue(renderMode == null ? IntPtr.Zero : ((Java.Lang.Object)renderMode).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // renderMode is a Java object argument, so it is kept alive along with context and
                // attrs.
                GC.KeepAlive(context);
                GC.KeepAlive(attrs);
                GC.KeepAlive(renderMode);
            }
        }

        /// <summary>
        /// Same creation sequence, with two int style arguments: defStyleAttr and then defStyleRes.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
        public unsafe ChartBase(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;II)V";
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                __args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : ((Java.Lang.Object)attrs).Handle);
                __args[2] = new JniArgumentValue(defStyleAttr);
                __args[3] = new JniArgumentValue(defStyleRes);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Only the two reference arguments need keep-alive; the two ints are copied into
                // the buffer.
                GC.KeepAlive(context);
                GC.KeepAlive(attrs);
            }
        }

        /// <summary>
        /// Five-argument form: the two style ints followed by a RenderMode.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;IILcom/devexpress/dxcharts/RenderMode;)V", "")]
        public unsafe ChartBase(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes, RenderMode renderMode) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;IILcom/devexpress/dxcharts/RenderMode;)V";
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // The buffer holds all five values in the order of the signature string, so
                // reordering them would break the match with the Java constructor.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                __args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : ((Java.Lang.Object)attrs).Handle);
                __args[2] = new JniArgumentValue(defStyleAttr);
                __args[3] = new JniArgumentValue(defStyleRes);
                __args[4] = new JniArgumentValue(renderMode == null ? IntPtr.Zero : ((Java.Lang.Object)renderMode).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(context);
                GC.KeepAlive(attrs);
                GC.KeepAlive(renderMode);
            }
        }

        /// <summary>
        /// Named in the Register attribute on Legend's getter, so the runtime can fetch the
        /// callback when it registers a managed override of getLegend.
        /// </summary>
        static Delegate GetGetLegendHandler()
        {
            // Built on the first request only; every later call returns the same cached delegate.
            if (cb_getLegend == null)
                cb_getLegend = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetLegend);
            return cb_getLegend;
        }

        /// <summary>
        /// Called from Java when getLegend runs on a managed subclass. It finds the managed peer of
        /// the Java this without taking over JNI's reference, reads Legend so that an override is
        /// honoured, and returns a new local reference to the result for the Java caller.
        /// </summary>
        static IntPtr n_GetLegend(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Legend);
        }

        /// <summary>
        /// Callback lookup for the setLegend half of the Legend property.
        /// </summary>
        static Delegate GetSetLegend_Lcom_devexpress_dxcharts_Legend_Handler()
        {
            if (cb_setLegend_Lcom_devexpress_dxcharts_Legend_ == null)
                cb_setLegend_Lcom_devexpress_dxcharts_Legend_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetLegend_Lcom_devexpress_dxcharts_Legend_);
            return cb_setLegend_Lcom_devexpress_dxcharts_Legend_;
        }

        /// <summary>
        /// Java-to-managed entry for setLegend: it wraps the incoming Java legend without owning
        /// its reference and assigns it through the virtual Legend setter.
        /// </summary>
        static void n_SetLegend_Lcom_devexpress_dxcharts_Legend_(IntPtr jnienv, IntPtr native__this, IntPtr native_legend)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var legend = Java.Lang.Object.GetObject<Legend>(native_legend, JniHandleOwnership.DoNotTransfer);
            __this.Legend = legend;
        }

        /// <summary>
        /// Legend object of the underlying Java chart, read and written through the Java getter and
        /// setter on every access; no managed copy is kept in this type.
        /// </summary>
        public virtual unsafe Legend Legend
        {
            [Register("getLegend", "()Lcom/devexpress/dxcharts/Legend;", "GetGetLegendHandler")]
            get
            {
                const string __id = "getLegend.()Lcom/devexpress/dxcharts/Legend;";
                // A null argument buffer means the Java getter takes no parameters.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // TransferLocalRef makes the wrapper take over and release the local reference
                // returned by Java; a Java null comes back as null.
                return Java.Lang.Object.GetObject<Legend>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLegend", "(Lcom/devexpress/dxcharts/Legend;)V", "GetSetLegend_Lcom_devexpress_dxcharts_Legend_Handler")]
            set
            {
                const string __id = "setLegend.(Lcom/devexpress/dxcharts/Legend;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null value reaches Java as a zero handle, so Java receives null.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps value alive until setLegend has returned.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Callback lookup for getSelectionKind, used when a subclass overrides SelectionKind.
        /// </summary>
        static Delegate GetGetSelectionKindHandler()
        {
            if (cb_getSelectionKind == null)
                cb_getSelectionKind = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetSelectionKind);
            return cb_getSelectionKind;
        }

        /// <summary>
        /// Returns the managed SelectionKind to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetSelectionKind(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SelectionKind);
        }

        static Delegate GetSetSelectionKind_Lcom_devexpress_dxcharts_SelectionKind_Handler()
        {
            if (cb_setSelectionKind_Lcom_devexpress_dxcharts_SelectionKind_ == null)
                cb_setSelectionKind_Lcom_devexpress_dxcharts_SelectionKind_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetSelectionKind_Lcom_devexpress_dxcharts_SelectionKind_);
            return cb_setSelectionKind_Lcom_devexpress_dxcharts_SelectionKind_;
        }

        /// <summary>
        /// Wraps the Java kind argument and routes it through the virtual SelectionKind setter.
        /// </summary>
        static void n_SetSelectionKind_Lcom_devexpress_dxcharts_SelectionKind_(IntPtr jnienv, IntPtr native__this, IntPtr native_kind)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var kind = Java.Lang.Object.GetObject<SelectionKind>(native_kind, JniHandleOwnership.DoNotTransfer);
            __this.SelectionKind = kind;
        }

        /// <summary>
        /// Selection kind of the Java chart, read from and written to Java on every access.
        /// </summary>
        public virtual unsafe SelectionKind SelectionKind
        {
            [Register("getSelectionKind", "()Lcom/devexpress/dxcharts/SelectionKind;", "GetGetSelectionKindHandler")]
            get
            {
                const string __id = "getSelectionKind.()Lcom/devexpress/dxcharts/SelectionKind;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Wraps the Java result as a SelectionKind and frees the local reference.
                return Java.Lang.Object.GetObject<SelectionKind>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setSelectionKind", "(Lcom/devexpress/dxcharts/SelectionKind;)V", "GetSetSelectionKind_Lcom_devexpress_dxcharts_SelectionKind_Handler")]
            set
            {
                const string __id = "setSelectionKind.(Lcom/devexpress/dxcharts/SelectionKind;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // SelectionKind is cast to Java.Lang.Object to reach its handle; null becomes
                    // a zero handle.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Callback lookup for getSelectionMode.
        /// </summary>
        static Delegate GetGetSelectionModeHandler()
        {
            if (cb_getSelectionMode == null)
                cb_getSelectionMode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetSelectionMode);
            return cb_getSelectionMode;
        }

        /// <summary>
        /// Reads the possibly overridden SelectionMode and hands it back to Java as a local
        /// reference.
        /// </summary>
        static IntPtr n_GetSelectionMode(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SelectionMode);
        }

        static Delegate GetSetSelectionMode_Lcom_devexpress_dxcharts_SelectionMode_Handler()
        {
            if (cb_setSelectionMode_Lcom_devexpress_dxcharts_SelectionMode_ == null)
                cb_setSelectionMode_Lcom_devexpress_dxcharts_SelectionMode_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetSelectionMode_Lcom_devexpress_dxcharts_SelectionMode_);
            return cb_setSelectionMode_Lcom_devexpress_dxcharts_SelectionMode_;
        }

        /// <summary>
        /// Routes a Java setSelectionMode call into the virtual managed setter.
        /// </summary>
        static void n_SetSelectionMode_Lcom_devexpress_dxcharts_SelectionMode_(IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var mode = Java.Lang.Object.GetObject<SelectionMode>(native_mode, JniHandleOwnership.DoNotTransfer);
            __this.SelectionMode = mode;
        }

        /// <summary>
        /// Selection mode of the Java chart; each get and set makes a fresh Java call.
        /// </summary>
        public virtual unsafe SelectionMode SelectionMode
        {
            [Register("getSelectionMode", "()Lcom/devexpress/dxcharts/SelectionMode;", "GetGetSelectionModeHandler")]
            get
            {
                const string __id = "getSelectionMode.()Lcom/devexpress/dxcharts/SelectionMode;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // TransferLocalRef lets the wrapper free the returned reference.
                return Java.Lang.Object.GetObject<SelectionMode>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setSelectionMode", "(Lcom/devexpress/dxcharts/SelectionMode;)V", "GetSetSelectionMode_Lcom_devexpress_dxcharts_SelectionMode_Handler")]
            set
            {
                const string __id = "setSelectionMode.(Lcom/devexpress/dxcharts/SelectionMode;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // null becomes a zero handle, which Java receives as null.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Callback lookup for calcHitInfo; the handler is typed for two float arguments and an
        /// object result.
        /// </summary>
        static Delegate GetCalcHitInfo_FFHandler()
        {
            if (cb_calcHitInfo_FF == null)
                cb_calcHitInfo_FF = JNINativeWrapper.CreateDelegate((_JniMarshal_PPFF_L)n_CalcHitInfo_FF);
            return cb_calcHitInfo_FF;
        }

        /// <summary>
        /// Passes Java's two floats straight to the managed CalcHitInfo and returns its result as a
        /// local reference.
        /// </summary>
        static IntPtr n_CalcHitInfo_FF(IntPtr jnienv, IntPtr native__this, float x, float y)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CalcHitInfo(x, y));
        }

        /// <summary>
        /// Asks the Java chart for hit-test information at x and y.
        /// </summary>
        [Register("calcHitInfo", "(FF)Lcom/devexpress/dxcharts/HitTestInfo;", "GetCalcHitInfo_FFHandler")]
        public virtual unsafe HitTestInfo CalcHitInfo(float x, float y)
        {
            const string __id = "calcHitInfo.(FF)Lcom/devexpress/dxcharts/HitTestInfo;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            // Both coordinates are passed as Java floats in x, y order, matching the "(FF)"
            // signature.
            __args[0] = new JniArgumentValue(x);
            __args[1] = new JniArgumentValue(y);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // Wraps the returned Java object; a Java null comes back as null.
            return Java.Lang.Object.GetObject<HitTestInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Callback lookup for getSelectedItems.
        /// </summary>
        static Delegate GetGetSelectedItemsHandler()
        {
            if (cb_getSelectedItems == null)
                cb_getSelectedItems = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetSelectedItems);
            return cb_getSelectedItems;
        }

        /// <summary>
        /// Converts the managed array returned by GetSelectedItems into a new Java array for the
        /// Java caller.
        /// </summary>
        static IntPtr n_GetSelectedItems(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.GetSelectedItems());
        }

        /// <summary>
        /// Returns the items the Java chart reports as selected.
        /// </summary>
        [Register("getSelectedItems", "()[Lcom/devexpress/dxcharts/SeriesPointInfo;", "GetGetSelectedItemsHandler")]
        public virtual unsafe SeriesPointInfo[] GetSelectedItems()
        {
            const string __id = "getSelectedItems.()[Lcom/devexpress/dxcharts/SeriesPointInfo;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // Converts the returned Java array into a managed SeriesPointInfo array and frees the
            // local reference to it.
            return (SeriesPointInfo[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(SeriesPointInfo));
        }

        /// <summary>
        /// Callback lookup for hideHint.
        /// </summary>
        static Delegate GetHideHintHandler()
        {
            if (cb_hideHint == null)
                cb_hideHint = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_HideHint);
            return cb_hideHint;
        }

        /// <summary>
        /// Forwards a Java hideHint call to the virtual managed HideHint.
        /// </summary>
        static void n_HideHint(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.HideHint();
        }

        /// <summary>
        /// Calls Java hideHint with no arguments.
        /// </summary>
        [Register("hideHint", "()V", "GetHideHintHandler")]
        public virtual unsafe void HideHint()
        {
            const string __id = "hideHint.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Callback lookup for onLayout; the handler is typed for a boolean and four ints.
        /// </summary>
        static Delegate GetOnLayout_ZIIIIHandler()
        {
            if (cb_onLayout_ZIIII == null)
                cb_onLayout_ZIIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZIIII_V)n_OnLayout_ZIIII);
            return cb_onLayout_ZIIII;
        }

        /// <summary>
        /// Forwards Java's layout callback with the changed flag and the four edges unchanged to
        /// the managed OnLayout.
        /// </summary>
        static void n_OnLayout_ZIIII(IntPtr jnienv, IntPtr native__this, bool changed, int l, int t, int r, int b)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnLayout(changed, l, t, r, b);
        }

        /// <summary>
        /// Overrides the ViewGroup layout hook and passes the same values on to the Java onLayout
        /// of the chart class.
        /// </summary>
        [Register("onLayout", "(ZIIII)V", "GetOnLayout_ZIIIIHandler")]
        protected override unsafe void OnLayout(bool changed, int l, int t, int r, int b)
        {
            const string __id = "onLayout.(ZIIII)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[5];
            // Arguments go in signature order: the changed flag, then left, top, right and bottom.
            __args[0] = new JniArgumentValue(changed);
            __args[1] = new JniArgumentValue(l);
            __args[2] = new JniArgumentValue(t);
            __args[3] = new JniArgumentValue(r);
            __args[4] = new JniArgumentValue(b);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Callback lookup for resumeRender.
        /// </summary>
        static Delegate GetResumeRenderHandler()
        {
            if (cb_resumeRender == null)
                cb_resumeRender = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ResumeRender);
            return cb_resumeRender;
        }

        /// <summary>
        /// Forwards a Java resumeRender call to the virtual managed ResumeRender.
        /// </summary>
        static void n_ResumeRender(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ResumeRender();
        }

        /// <summary>
        /// Calls Java resumeRender with no arguments.
        /// </summary>
        [Register("resumeRender", "()V", "GetResumeRenderHandler")]
        public virtual unsafe void ResumeRender()
        {
            const string __id = "resumeRender.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Callback lookup for setDrawingListener.
        /// </summary>
        static Delegate GetSetDrawingListener_Lcom_devexpress_dxcharts_DrawingListener_Handler()
        {
            if (cb_setDrawingListener_Lcom_devexpress_dxcharts_DrawingListener_ == null)
                cb_setDrawingListener_Lcom_devexpress_dxcharts_DrawingListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetDrawingListener_Lcom_devexpress_dxcharts_DrawingListener_);
            return cb_setDrawingListener_Lcom_devexpress_dxcharts_DrawingListener_;
        }

        /// <summary>
        /// Wraps the incoming Java listener as IDrawingListener and passes it to the virtual
        /// managed setter.
        /// </summary>
        static void n_SetDrawingListener_Lcom_devexpress_dxcharts_DrawingListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<IDrawingListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetDrawingListener(listener);
        }

        /// <summary>
        /// Sets the Java chart's drawing listener; the DrawingStarted and DrawingFinished events
        /// install their implementor through this method.
        /// </summary>
        [Register("setDrawingListener", "(Lcom/devexpress/dxcharts/DrawingListener;)V", "GetSetDrawingListener_Lcom_devexpress_dxcharts_DrawingListener_Handler")]
        public virtual unsafe void SetDrawingListener(IDrawingListener listener)
        {
            const string __id = "setDrawingListener.(Lcom/devexpress/dxcharts/DrawingListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The listener is passed by handle after a cast to Java.Lang.Object; null becomes
                // a zero handle, and the removal paths of the drawing events pass null here.
                __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(listener);
            }
        }

        /// <summary>
        /// Callback lookup for setHintListener.
        /// </summary>
        static Delegate GetSetHintListener_Lcom_devexpress_dxcharts_HintListener_Handler()
        {
            if (cb_setHintListener_Lcom_devexpress_dxcharts_HintListener_ == null)
                cb_setHintListener_Lcom_devexpress_dxcharts_HintListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetHintListener_Lcom_devexpress_dxcharts_HintListener_);
            return cb_setHintListener_Lcom_devexpress_dxcharts_HintListener_;
        }

        /// <summary>
        /// Wraps the incoming Java listener as IHintListener and passes it to the managed setter.
        /// </summary>
        static void n_SetHintListener_Lcom_devexpress_dxcharts_HintListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<IHintListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetHintListener(listener);
        }

        /// <summary>
        /// Sets the Java chart's hint listener; the Hide and Show events register their implementor
        /// through this method.
        /// </summary>
        [Register("setHintListener", "(Lcom/devexpress/dxcharts/HintListener;)V", "GetSetHintListener_Lcom_devexpress_dxcharts_HintListener_Handler")]
        public virtual unsafe void SetHintListener(IHintListener listener)
        {
            const string __id = "setHintListener.(Lcom/devexpress/dxcharts/HintListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Same handle conversion as the other listener setters; null reaches Java as null.
                __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(listener);
            }
        }

        /// <summary>
        /// Callback lookup for setLoadingDrawable.
        /// </summary>
        static Delegate GetSetLoadingDrawable_Lcom_devexpress_dxcharts_Drawable_Handler()
        {
            if (cb_setLoadingDrawable_Lcom_devexpress_dxcharts_Drawable_ == null)
                cb_setLoadingDrawable_Lcom_devexpress_dxcharts_Drawable_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetLoadingDrawable_Lcom_devexpress_dxcharts_Drawable_);
            return cb_setLoadingDrawable_Lcom_devexpress_dxcharts_Drawable_;
        }

        /// <summary>
        /// Wraps the incoming Java object as IDrawable and forwards it.
        /// </summary>
        static void n_SetLoadingDrawable_Lcom_devexpress_dxcharts_Drawable_(IntPtr jnienv, IntPtr native__this, IntPtr native_drawable)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var drawable = Java.Lang.Object.GetObject<IDrawable>(native_drawable, JniHandleOwnership.DoNotTransfer);
            __this.SetLoadingDrawable(drawable);
        }

        /// <summary>
        /// Passes a drawable to Java setLoadingDrawable.
        /// </summary>
        [Register("setLoadingDrawable", "(Lcom/devexpress/dxcharts/Drawable;)V", "GetSetLoadingDrawable_Lcom_devexpress_dxcharts_Drawable_Handler")]
        public virtual unsafe void SetLoadingDrawable(IDrawable drawable)
        {
            const string __id = "setLoadingDrawable.(Lcom/devexpress/dxcharts/Drawable;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The drawable must be a Java.Lang.Object for the cast to succeed; null becomes a
                // zero handle.
                __args[0] = new JniArgumentValue(drawable == null ? IntPtr.Zero : ((Java.Lang.Object)drawable).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(drawable);
            }
        }

        /// <summary>
        /// Callback lookup for setSelected; the handler is typed for two ints and a boolean.
        /// </summary>
        static Delegate GetSetSelected_IIZHandler()
        {
            if (cb_setSelected_IIZ == null)
                cb_setSelected_IIZ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIZ_V)n_SetSelected_IIZ);
            return cb_setSelected_IIZ;
        }

        /// <summary>
        /// Forwards Java's series index, point index and flag unchanged.
        /// </summary>
        static void n_SetSelected_IIZ(IntPtr jnienv, IntPtr native__this, int seriesIndex, int pointIndex, bool isSelect)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetSelected(seriesIndex, pointIndex, isSelect);
        }

        /// <summary>
        /// Calls Java setSelected for the point at pointIndex in the series at seriesIndex, with
        /// isSelect as the third argument.
        /// </summary>
        [Register("setSelected", "(IIZ)V", "GetSetSelected_IIZHandler")]
        public virtual unsafe void SetSelected(int seriesIndex, int pointIndex, bool isSelect)
        {
            const string __id = "setSelected.(IIZ)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            // The order is series index, point index, then flag, matching "(IIZ)".
            __args[0] = new JniArgumentValue(seriesIndex);
            __args[1] = new JniArgumentValue(pointIndex);
            __args[2] = new JniArgumentValue(isSelect);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Callback lookup for setSelectionChangedListener.
        /// </summary>
        static Delegate GetSetSelectionChangedListener_Lcom_devexpress_dxcharts_SelectionChangedListener_Handler()
        {
            if (cb_setSelectionChangedListener_Lcom_devexpress_dxcharts_SelectionChangedListener_ == null)
                cb_setSelectionChangedListener_Lcom_devexpress_dxcharts_SelectionChangedListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetSelectionChangedListener_Lcom_devexpress_dxcharts_SelectionChangedListener_);
            return cb_setSelectionChangedListener_Lcom_devexpress_dxcharts_SelectionChangedListener_;
        }

        /// <summary>
        /// Wraps the incoming Java listener and passes it to the managed setter.
        /// </summary>
        static void n_SetSelectionChangedListener_Lcom_devexpress_dxcharts_SelectionChangedListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<ISelectionChangedListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetSelectionChangedListener(listener);
        }

        /// <summary>
        /// Sets the Java selection-changed listener; the SelectionChanged event installs its
        /// implementor through this method.
        /// </summary>
        [Register("setSelectionChangedListener", "(Lcom/devexpress/dxcharts/SelectionChangedListener;)V", "GetSetSelectionChangedListener_Lcom_devexpress_dxcharts_SelectionChangedListener_Handler")]
        public virtual unsafe void SetSelectionChangedListener(ISelectionChangedListener listener)
        {
            const string __id = "setSelectionChangedListener.(Lcom/devexpress/dxcharts/SelectionChangedListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // null is passed to Java as a zero handle; SelectionChanged's removal path relies
                // on this to clear the listener.
                __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(listener);
            }
        }

        /// <summary>
        /// Callback lookup for setTheme.
        /// </summary>
        static Delegate GetSetTheme_IHandler()
        {
            if (cb_setTheme_I == null)
                cb_setTheme_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetTheme_I);
            return cb_setTheme_I;
        }

        /// <summary>
        /// Forwards Java's int argument to the managed SetTheme.
        /// </summary>
        static void n_SetTheme_I(IntPtr jnienv, IntPtr native__this, int resID)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetTheme(resID);
        }

        /// <summary>
        /// Passes resID to Java setTheme as a plain int.
        /// </summary>
        [Register("setTheme", "(I)V", "GetSetTheme_IHandler")]
        public virtual unsafe void SetTheme(int resID)
        {
            const string __id = "setTheme.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(resID);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Callback lookup for the Point overload of showHint.
        /// </summary>
        static Delegate GetShowHint_Landroid_graphics_Point_Handler()
        {
            if (cb_showHint_Landroid_graphics_Point_ == null)
                cb_showHint_Landroid_graphics_Point_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ShowHint_Landroid_graphics_Point_);
            return cb_showHint_Landroid_graphics_Point_;
        }

        /// <summary>
        /// Wraps the incoming Java point as an Android.Graphics.Point and forwards it to the Point
        /// overload.
        /// </summary>
        static void n_ShowHint_Landroid_graphics_Point_(IntPtr jnienv, IntPtr native__this, IntPtr native_point)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var point = Java.Lang.Object.GetObject<global::Android.Graphics.Point>(native_point, JniHandleOwnership.DoNotTransfer);
            __this.ShowHint(point);
        }

        /// <summary>
        /// Point overload of showHint; it is registered separately from the int overload because
        /// the two JNI signatures differ.
        /// </summary>
        [Register("showHint", "(Landroid/graphics/Point;)V", "GetShowHint_Landroid_graphics_Point_Handler")]
        public virtual unsafe void ShowHint(global::Android.Graphics.Point point)
        {
            const string __id = "showHint.(Landroid/graphics/Point;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null point reaches Java as a zero handle.
                __args[0] = new JniArgumentValue(point == null ? IntPtr.Zero : point.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(point);
            }
        }

        /// <summary>
        /// Callback lookup for the two-int overload of showHint.
        /// </summary>
        static Delegate GetShowHint_IIHandler()
        {
            if (cb_showHint_II == null)
                cb_showHint_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V)n_ShowHint_II);
            return cb_showHint_II;
        }

        /// <summary>
        /// Forwards Java's two indexes to the matching managed overload.
        /// </summary>
        static void n_ShowHint_II(IntPtr jnienv, IntPtr native__this, int seriesIndex, int pointIndex)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ShowHint(seriesIndex, pointIndex);
        }

        /// <summary>
        /// Index overload of showHint: the series index comes first, then the point index.
        /// </summary>
        [Register("showHint", "(II)V", "GetShowHint_IIHandler")]
        public virtual unsafe void ShowHint(int seriesIndex, int pointIndex)
        {
            const string __id = "showHint.(II)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(seriesIndex);
            __args[1] = new JniArgumentValue(pointIndex);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Callback lookup for suspendRender.
        /// </summary>
        static Delegate GetSuspendRenderHandler()
        {
            if (cb_suspendRender == null)
                cb_suspendRender = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_SuspendRender);
            return cb_suspendRender;
        }

        /// <summary>
        /// Forwards a Java suspendRender call to the virtual managed SuspendRender.
        /// </summary>
        static void n_SuspendRender(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ChartBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SuspendRender();
        }

        /// <summary>
        /// Calls Java suspendRender with no arguments.
        /// </summary>
        [Register("suspendRender", "()V", "GetSuspendRenderHandler")]
        public virtual unsafe void SuspendRender()
        {
            const string __id = "suspendRender.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Raised through the shared drawing-listener implementor when its finished callback fires.
        /// </summary>
        public event EventHandler DrawingFinished
        {
            add
            {
                // If no live implementor is held, one is created and registered with
                // SetDrawingListener, and the weak reference is updated; the handler is then
                // attached to that implementor. A second subscription reuses the same implementor.
                EventHelper.AddEventHandler<IDrawingListener, IDrawingListenerImplementor>(
                    ref weak_implementor_SetDrawingListener,
                    __CreateIDrawingListenerImplementor,
                    SetDrawingListener,
                    __h => __h.OnDrawingFinishedHandler += value);
            }
            remove
            {
                // Detaches the handler. Once IDrawingListenerImplementor.__IsEmpty reports no
                // handlers left, the lambda calls SetDrawingListener(null) to clear the Java
                // listener, so removing DrawingFinished while DrawingStarted still has handlers
                // keeps the listener set.
                EventHelper.RemoveEventHandler<IDrawingListener, IDrawingListenerImplementor>(
                    ref weak_implementor_SetDrawingListener,
                    IDrawingListenerImplementor.__IsEmpty,
                    __v => SetDrawingListener(null),
                    __h => __h.OnDrawingFinishedHandler -= value);
            }
        }

        /// <summary>
        /// Shares weak_implementor_SetDrawingListener with DrawingFinished, so both events go
        /// through one Java listener.
        /// </summary>
        public event EventHandler DrawingStarted
        {
            add
            {
                // Same add sequence as DrawingFinished, attaching the handler to the started
                // callback instead.
                EventHelper.AddEventHandler<IDrawingListener, IDrawingListenerImplementor>(
                    ref weak_implementor_SetDrawingListener,
                    __CreateIDrawingListenerImplementor,
                    SetDrawingListener,
                    __h => __h.OnDrawingStartedHandler += value);
            }
            remove
            {
                // Same removal rule: the Java listener is cleared only when the shared implementor
                // has no handlers left.
                EventHelper.RemoveEventHandler<IDrawingListener, IDrawingListenerImplementor>(
                    ref weak_implementor_SetDrawingListener,
                    IDrawingListenerImplementor.__IsEmpty,
                    __v => SetDrawingListener(null),
                    __h => __h.OnDrawingStartedHandler -= value);
            }
        }

        /// <summary>
        /// Factory passed to EventHelper; it gives the implementor this chart as its owner.
        /// </summary>
        IDrawingListenerImplementor __CreateIDrawingListenerImplementor()
        {
            return new IDrawingListenerImplementor(this);
        }

        /// <summary>
        /// Raised through the shared hint-listener implementor's hide callback.
        /// </summary>
        public event EventHandler Hide
        {
            add
            {
                // Creates and registers a hint implementor through SetHintListener only when none
                // is alive, then attaches the handler.
                EventHelper.AddEventHandler<IHintListener, IHintListenerImplementor>(
                    ref weak_implementor_SetHintListener,
                    __CreateIHintListenerImplementor,
                    SetHintListener,
                    __h => __h.OnHideHandler += value);
            }
            remove
            {
                // SetHintListener(null) runs only after the implementor is empty, so Show handlers
                // keep the listener in place when Hide handlers are removed.
                EventHelper.RemoveEventHandler<IHintListener, IHintListenerImplementor>(
                    ref weak_implementor_SetHintListener,
                    IHintListenerImplementor.__IsEmpty,
                    __v => SetHintListener(null),
                    __h => __h.OnHideHandler -= value);
            }
        }

        /// <summary>
        /// Hint-shown event carrying ShowEventArgs; it shares weak_implementor_SetHintListener with
        /// Hide.
        /// </summary>
        public event EventHandler<ShowEventArgs> Show
        {
            add
            {
                // Reuses a live hint implementor if one exists, so Hide and Show subscribers share
                // one Java listener.
                EventHelper.AddEventHandler<IHintListener, IHintListenerImplementor>(
                    ref weak_implementor_SetHintListener,
                    __CreateIHintListenerImplementor,
                    SetHintListener,
                    __h => __h.OnShowHandler += value);
            }
            remove
            {
                // Detaches the Show handler and clears the Java hint listener once neither event
                // has handlers.
                EventHelper.RemoveEventHandler<IHintListener, IHintListenerImplementor>(
                    ref weak_implementor_SetHintListener,
                    IHintListenerImplementor.__IsEmpty,
                    __v => SetHintListener(null),
                    __h => __h.OnShowHandler -= value);
            }
        }

        /// <summary>
        /// Factory for the hint implementor, with this chart as its owner.
        /// </summary>
        IHintListenerImplementor __CreateIHintListenerImplementor()
        {
            return new IHintListenerImplementor(this);
        }

        /// <summary>
        /// Selection-change event with SelectionChangedEventArgs; it is the only event using
        /// weak_implementor_SetSelectionChangedListener.
        /// </summary>
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged
        {
            add
            {
                // On the first subscription an implementor is created and registered through
                // SetSelectionChangedListener; later handlers are added to the same implementor.
                EventHelper.AddEventHandler<ISelectionChangedListener, ISelectionChangedListenerImplementor>(
                    ref weak_implementor_SetSelectionChangedListener,
                    __CreateISelectionChangedListenerImplementor,
                    SetSelectionChangedListener,
                    __h => __h.Handler += value);
            }
            remove
            {
                // Removing the last handler clears the Java listener by passing null.
                EventHelper.RemoveEventHandler<ISelectionChangedListener, ISelectionChangedListenerImplementor>(
                    ref weak_implementor_SetSelectionChangedListener,
                    ISelectionChangedListenerImplementor.__IsEmpty,
                    __v => SetSelectionChangedListener(null),
                    __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Factory for the selection-changed implementor, with this chart as its owner.
        /// </summary>
        ISelectionChangedListenerImplementor __CreateISelectionChangedListenerImplementor()
        {
            return new ISelectionChangedListenerImplementor(this);
        }
    }
}

/*
 * Wraps a Java layout object whose concrete Java class has no managed type of its own, so managed
 * code can still call the six layout calculations on it. The interop runtime builds this wrapper
 * around a JNI handle it already holds. Each override then forwards through the shared static
 * _members table, keyed by method name and JNI signature, and the calculation itself runs in Java.
 */
namespace DevExpress.Android.Editors.Layout2
{
    using global::Android.Runtime;
    using Java.Interop;
    using System;

    /// <summary>
    /// DoNotGenerateAcw stops the build from emitting a Java callable wrapper for this type,
    /// because the Java class already exists and this wrapper reuses its name.
    /// </summary>
    [Register("com/devexpress/editors/layout2/Layout", DoNotGenerateAcw=true)]
    internal class LayoutInvoker : global::DevExpress.Android.Editors.Layout2.Layout
    {

        /// <summary>
        /// The runtime calls this with an existing handle; transfer tells the base class whether to
        /// take over, copy or leave that JNI reference.
        /// </summary>
        public LayoutInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType {
            get { return typeof (global::DevExpress.Android.Editors.Layout2.LayoutInvoker); }
        }


        [Register ("calcBoxFrame", "()V", "GetCalcBoxFrameHandler")]
        protected override unsafe void CalcBoxFrame ()
        {
            const string __id = "calcBoxFrame.()V";
            try {
                // InvokeAbstractVoidMethod makes a virtual JNI call, so the Java object's own
                // calcBoxFrame runs; the null argument pointer matches the empty ()V parameter
                // list.
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
            } finally {
            }
        }


        [Register ("calcContentFrame", "()V", "GetCalcContentFrameHandler")]
        protected override unsafe void CalcContentFrame ()
        {
            const string __id = "calcContentFrame.()V";
            try {
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
            } finally {
            }
        }


        [Register ("calcFullBounds", "()V", "GetCalcFullBoundsHandler")]
        protected override unsafe void CalcFullBounds ()
        {
            const string __id = "calcFullBounds.()V";
            try {
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
            } finally {
            }
        }


        [Register ("calcInternalEditorFrame", "()V", "GetCalcInternalEditorFrameHandler")]
        protected override unsafe void CalcInternalEditorFrame ()
        {
            const string __id = "calcInternalEditorFrame.()V";
            try {
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
            } finally {
            }
        }


        [Register ("calcLabelFrame", "()V", "GetCalcLabelFrameHandler")]
        protected override unsafe void CalcLabelFrame ()
        {
            const string __id = "calcLabelFrame.()V";
            try {
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
            } finally {
            }
        }


        [Register ("calcTopPadding", "()I", "GetCalcTopPaddingHandler")]
        protected override unsafe int CalcTopPadding ()
        {
            const string __id = "calcTopPadding.()I";
            try {
                int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                return __rm;
            } finally {
            }
        }

        /// <summary>
        /// The Java class name here must match the Register attribute; the one instance serves
        /// every call and caches method IDs once they are looked up.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/editors/layout2/Layout", typeof (global::DevExpress.Android.Editors.Layout2.LayoutInvoker));

    }
}

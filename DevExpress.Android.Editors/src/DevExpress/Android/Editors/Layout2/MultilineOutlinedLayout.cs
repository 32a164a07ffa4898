/*
 * Lets managed code create a Java MultilineOutlinedLayout, an OutlinedLayout subclass, for an
 * editor and keep a managed handle to it. The constructor sends the editor's JNI handle to the
 * Java constructor and attaches this object to the resulting instance. The layout calculations
 * themselves are inherited from OutlinedLayout and reach Java through this class's own _members
 * table.
 */
namespace DevExpress.Android.Editors.Layout2
{
    using global::Android.Runtime;
    using Java.Interop;
    using System;

    [Register("com/devexpress/editors/layout2/MultilineOutlinedLayout", DoNotGenerateAcw=true)]
    public class MultilineOutlinedLayout : global::DevExpress.Android.Editors.Layout2.OutlinedLayout
    {
        /// <summary>
        /// new hides the base class's class_ref so that this type reports its own JNI class; the
        /// handle is resolved through _members.
        /// </summary>
        internal static new IntPtr class_ref {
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
            get { return typeof (global::DevExpress.Android.Editors.Layout2.MultilineOutlinedLayout); }
        }

        /// <summary>
        /// Runtime path for wrapping a Java instance that already exists; no Java constructor runs.
        /// </summary>
        protected MultilineOutlinedLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/devexpress/editors/EditBase;)V", "")]
        public unsafe MultilineOutlinedLayout (global::DevExpress.Android.Editors.EditBase edit) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returning early here leaves the existing handle in place when the runtime has
            // already attached this object to a Java instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((edit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) edit).Handle);
                // The created Java class follows this.GetType(), so a managed subclass is backed
                // by its own Java class; TransferLocalRef lets SetHandle take over the local
                // reference before the Java constructor runs.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/devexpress/editors/EditBase;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/devexpress/editors/EditBase;)V", this, __args);
            } finally {
                // Prevents the editor wrapper from being collected, and its handle from being
                // released, while the JNI constructor call still uses it.
                GC.KeepAlive (edit);
            }
        }

#pragma warning disable 0649
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/editors/layout2/MultilineOutlinedLayout", typeof (global::DevExpress.Android.Editors.Layout2.MultilineOutlinedLayout));
#pragma warning restore 0649

    }
}

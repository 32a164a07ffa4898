/*
 * Lets managed code create and hold a Java MultilineFilledLayout, a FilledLayout subclass, for a
 * given editor. Construction passes the editor's JNI handle to the Java constructor and binds this
 * object to the new Java instance. After that, inherited members reach Java through this class's
 * own static _members table and class_ref handle.
 */
namespace DevExpress.Android.Editors.Layout2
{
    using global::Android.Runtime;
    using Java.Interop;
    using System;

    [Register("com/devexpress/editors/layout2/MultilineFilledLayout", DoNotGenerateAcw=true)]
    public class MultilineFilledLayout : global::DevExpress.Android.Editors.Layout2.FilledLayout
    {
        /// <summary>
        /// JNI class handle resolved through _members; ThresholdClass returns it so inherited calls
        /// can tell this binding type apart from managed subclasses.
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
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType {
            get { return typeof (global::DevExpress.Android.Editors.Layout2.MultilineFilledLayout); }
        }

        /// <summary>
        /// The runtime uses this when a Java instance already exists, wrapping the given reference
        /// instead of creating a new object.
        /// </summary>
        protected MultilineFilledLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/devexpress/editors/EditBase;)V", "")]
        public unsafe MultilineFilledLayout (global::DevExpress.Android.Editors.EditBase edit) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the runtime is already binding this object to an existing
            // Java instance, so a second Java object must not be created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((edit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) edit).Handle);
                // StartCreateInstance allocates the Java object for the runtime type of this, so a
                // managed subclass gets its own Java class; SetHandle takes ownership of the local
                // reference before FinishCreateInstance runs the Java constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/devexpress/editors/EditBase;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/devexpress/editors/EditBase;)V", this, __args);
            } finally {
                // Keeps the editor wrapper reachable until the JNI calls finish, so its handle
                // stays valid while Java reads it; a null editor was sent as Java null.
                GC.KeepAlive (edit);
            }
        }

#pragma warning disable 0649
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/editors/layout2/MultilineFilledLayout", typeof (global::DevExpress.Android.Editors.Layout2.MultilineFilledLayout));
#pragma warning restore 0649

    }
}

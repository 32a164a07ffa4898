/*
 * Lets managed code create a Java OutlinedLayoutWithCustomInternalEditor, an OutlinedLayout
 * subclass. Unlike the other layout bindings, its constructor accepts an ItemsEditBase rather than
 * an EditBase. The constructor passes that editor's JNI handle to Java and attaches this object to
 * the new instance. The layout calculations come from OutlinedLayout and reach Java through this
 * class's own _members table.
 */
namespace DevExpress.Android.Editors.Layout2
{
    using global::Android.Runtime;
    using Java.Interop;
    using System;

    [Register("com/devexpress/editors/layout2/OutlinedLayoutWithCustomInternalEditor", DoNotGenerateAcw=true)]
    public class OutlinedLayoutWithCustomInternalEditor : global::DevExpress.Android.Editors.Layout2.OutlinedLayout
    {
        /// <summary>
        /// new hides OutlinedLayout.class_ref so that this type reports its own JNI class, which
        /// ThresholdClass then exposes to the dispatch logic.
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
            get { return typeof (global::DevExpress.Android.Editors.Layout2.OutlinedLayoutWithCustomInternalEditor); }
        }

        /// <summary>
        /// Path the runtime takes to wrap an existing Java instance; the reference is handed to the
        /// base as given.
        /// </summary>
        protected OutlinedLayoutWithCustomInternalEditor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/devexpress/editors/ItemsEditBase;)V", "")]
        public unsafe OutlinedLayoutWithCustomInternalEditor (global::DevExpress.Android.Editors.ItemsEditBase edit) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Stops here when the runtime has already bound this object to a Java instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((edit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) edit).Handle);
                // The JNI signature names ItemsEditBase. It must match the Java constructor
                // exactly, or constructor lookup fails at run time.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/devexpress/editors/ItemsEditBase;)V", this.GetType (), __args);
                // SetHandle takes over the local reference for the runtime type's Java object
                // before FinishCreateInstance runs the Java constructor on it.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/devexpress/editors/ItemsEditBase;)V", this, __args);
            } finally {
                // Keeps the edit wrapper reachable until both JNI calls return, so Java never
                // reads a released handle.
                GC.KeepAlive (edit);
            }
        }

#pragma warning disable 0649
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/editors/layout2/OutlinedLayoutWithCustomInternalEditor", typeof (global::DevExpress.Android.Editors.Layout2.OutlinedLayoutWithCustomInternalEditor));
#pragma warning restore 0649

    }
}

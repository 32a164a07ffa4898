/*
 * Wraps an immutable Java value object that carries a Size with a top and a bottom text margin.
 * Managed code can construct it, read its three values, copy it with new values, or ask Java for
 * sizeWithMargins. Every member is a direct JNI call through the static _members table; no value
 * is stored on the managed side.
 */
namespace DevExpress.Android.Editors.Layout2
{
    using global::Android.Runtime;
    using Java.Interop;
    using System;

    // Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='TextSizeInfo']"
    [global::Android.Runtime.Register ("com/devexpress/editors/layout2/TextSizeInfo", DoNotGenerateAcw=true)]
    public sealed class TextSizeInfo : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI class handle for TextSizeInfo, resolved through _members.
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
            get { return typeof (global::DevExpress.Android.Editors.Layout2.TextSizeInfo); }
        }

        /// <summary>
        /// The runtime uses this when Java returns a TextSizeInfo, wrapping that reference instead
        /// of constructing a new object.
        /// </summary>
        internal TextSizeInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/devexpress/editors/model/Size;II)V", "")]
        public unsafe TextSizeInfo (global::DevExpress.Android.Editors.Model.Size size, int textTopMargin, int textBottomMargin) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when the runtime has already attached this object to an existing Java
            // instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // The argument order must follow the JNI signature (Size, int, int): size first,
                // then the top margin, then the bottom margin. A null size is sent as a Java null.
                __args [0] = new JniArgumentValue ((size == null) ? IntPtr.Zero : size.Handle);
                __args [1] = new JniArgumentValue (textTopMargin);
                __args [2] = new JniArgumentValue (textBottomMargin);
                // The class is sealed, so StartCreateInstance always creates a Java TextSizeInfo.
                // SetHandle then takes over the local reference before FinishCreateInstance runs
                // the Java constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/devexpress/editors/model/Size;II)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/devexpress/editors/model/Size;II)V", this, __args);
            } finally {
                // Only size needs to stay alive here; the two ints were copied into the argument
                // block by value.
                GC.KeepAlive (size);
            }
        }

        public unsafe global::DevExpress.Android.Editors.Model.Size Size {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='TextSizeInfo']/method[@name='getSize' and count(parameter)=0]"
            [Register ("getSize", "()Lcom/devexpress/editors/model/Size;", "")]
            get {
                const string __id = "getSize.()Lcom/devexpress/editors/model/Size;";
                // The class is sealed, so calls go nonvirtually to TextSizeInfo's own Java getter.
                // The returned local reference is handed over to the Size wrapper.
                return global::Java.Lang.Object.GetObject<global::DevExpress.Android.Editors.Model.Size> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe int TextBottomMargin {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='TextSizeInfo']/method[@name='getTextBottomMargin' and count(parameter)=0]"
            [Register ("getTextBottomMargin", "()I", "")]
            get {
                const string __id = "getTextBottomMargin.()I";
                // The int comes back by value on each read; nothing is cached on the managed side.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
            }
        }

        public unsafe int TextTopMargin {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='TextSizeInfo']/method[@name='getTextTopMargin' and count(parameter)=0]"
            [Register ("getTextTopMargin", "()I", "")]
            get {
                const string __id = "getTextTopMargin.()I";
                // Reads the Java value afresh through the nonvirtual getter.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='TextSizeInfo']/method[@name='component1' and count(parameter)=0]"
        [Register ("component1", "()Lcom/devexpress/editors/model/Size;", "")]
        public unsafe global::DevExpress.Android.Editors.Model.Size Component1 ()
        {
            // Kotlin data-class accessor for the first constructor value, size; it returns the
            // same kind of value as the Size property.
            const string __id = "component1.()Lcom/devexpress/editors/model/Size;";
            return global::Java.Lang.Object.GetObject<global::DevExpress.Android.Editors.Model.Size> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='TextSizeInfo']/method[@name='component2' and count(parameter)=0]"
        [Register ("component2", "()I", "")]
        public unsafe int Component2 ()
        {
            // Second constructor value, textTopMargin. For example, new TextSizeInfo(s, 4,
            // 6).Component2() returns 4.
            const string __id = "component2.()I";
            return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='TextSizeInfo']/method[@name='component3' and count(parameter)=0]"
        [Register ("component3", "()I", "")]
        public unsafe int Component3 ()
        {
            // Third constructor value, textBottomMargin; for the example above it returns 6.
            const string __id = "component3.()I";
            return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='TextSizeInfo']/method[@name='copy' and count(parameter)=3 and parameter[1][@type='com.devexpress.editors.model.Size'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register ("copy", "(Lcom/devexpress/editors/model/Size;II)Lcom/devexpress/editors/layout2/TextSizeInfo;", "")]
        public unsafe global::DevExpress.Android.Editors.Layout2.TextSizeInfo Copy (global::DevExpress.Android.Editors.Model.Size size, int textTopMargin, int textBottomMargin)
        {
            // Kotlin callers can leave out arguments to copy, but this method needs all three. To
            // change one value, pass the current values of the others, for example
            // info.Copy(info.Size, 8, info.TextBottomMargin).
            const string __id = "copy.(Lcom/devexpress/editors/model/Size;II)Lcom/devexpress/editors/layout2/TextSizeInfo;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((size == null) ? IntPtr.Zero : size.Handle);
                __args [1] = new JniArgumentValue (textTopMargin);
                __args [2] = new JniArgumentValue (textBottomMargin);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                // The Java method returns a new TextSizeInfo. Its local reference is handed to a
                // wrapper, and this instance is left unchanged.
                return global::Java.Lang.Object.GetObject<global::DevExpress.Android.Editors.Layout2.TextSizeInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the size argument's wrapper alive until the Java copy call has finished
                // with its handle.
                GC.KeepAlive (size);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.editors.layout2']/class[@name='TextSizeInfo']/method[@name='sizeWithMargins' and count(parameter)=0]"
        [Register ("sizeWithMargins", "()Lcom/devexpress/editors/model/Size;", "")]
        public unsafe global::DevExpress.Android.Editors.Model.Size SizeWithMargins ()
        {
            const string __id = "sizeWithMargins.()Lcom/devexpress/editors/model/Size;";
            // The result is computed in Java; the managed side only wraps the returned Size
            // reference.
            return global::Java.Lang.Object.GetObject<global::DevExpress.Android.Editors.Model.Size> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0649
        /// <summary>
        /// Shared by every TextSizeInfo call. Its Java class name must match the Register attribute
        /// on the class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/editors/layout2/TextSizeInfo", typeof (global::DevExpress.Android.Editors.Layout2.TextSizeInfo));
#pragma warning restore 0649

    }
}

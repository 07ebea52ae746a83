/*
 * Wraps static Java image methods for reading, rotating, scaling and skew finding, so C# code can
 * call them through JNI. Each class keeps a static, read-only peer-members object built from a JNI
 * class name, and every member goes through it. A static call packs its arguments into a
 * stack-allocated JNI argument block and invokes the Java method by a "name.descriptor" string.
 * Object results come back as local references, which are wrapped and taken over with
 * TransferLocalRef. Byte arrays are copied into new Java arrays before the call and copied back
 * after it, and GC.KeepAlive holds managed arguments reachable until the call returns.
 */
using System;
using Com.Googlecode.Leptonica.Android;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Leptonica.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='ReadFile']"
	[global::Android.Runtime.Register ("com/googlecode/leptonica/android/ReadFile", DoNotGenerateAcw=true)]
	public class ReadFile : global::Java.Lang.Object {

		/// <summary>
		/// Exposes the raw JNI class handle cached by _members; `new` hides the base class's member
		/// of the same name, so each wrapper type reports its own Java class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				// The handle comes from the JniPeerType lookup done through _members, so it is
				// valid only while the class name given to _members matches a loadable Java class.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java.Lang.Object uses this override to find the members table, so instance work
		/// on a ReadFile resolves against the ReadFile Java class and not the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the interop base class which Java class handle and
		/// which managed type this wrapper is bound to; both read from the same _members, so they
		/// stay consistent.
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
		/// Used when a Java reference already exists and needs a managed wrapper; `transfer`
		/// decides whether this wrapper takes over the reference or leaves it with the caller.
		/// </summary>
		protected ReadFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The base is called with a zero handle and no transfer, so no Java object exists yet when
		/// the body runs; the body creates it.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ReadFile () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the peer was already bound during base construction;
			// creating a new Java object here would leave this wrapper with a second, orphaned
			// Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Creation is split in two because the managed wrapper must own the new reference
				// before the Java constructor finishes; GetType() lets a managed subclass be
				// handled as well as ReadFile itself.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the local reference from StartCreateInstance to this
				// wrapper, which then manages its lifetime; this must happen before
				// FinishCreateInstance, which needs `this` to be bound.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// One shared table per Java class, used by every constructor, property and static method
		/// above and below; the string must be the exact JNI class name, or the first member access
		/// fails when the class cannot be found.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/leptonica/android/ReadFile", typeof (ReadFile));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='ReadFile']/method[@name='readBitmap' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[global::Android.Runtime.Register ("readBitmap", "(Landroid/graphics/Bitmap;)Lcom/googlecode/leptonica/android/Pix;", "")]
		public static unsafe global::Com.Googlecode.Leptonica.Android.Pix ReadBitmap (global::Android.Graphics.Bitmap p0)
		{
			// The JNI argument block is stack-allocated with one slot for each Java parameter, so
			// the count here must match the descriptor's parameter list.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Bitmap is sent to Java as a zero handle, that is a Java null; what the
				// Java method then does with null is up to that method.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The lookup key is the Java method name, a dot, then its JNI descriptor; one
				// wrong character makes the method lookup fail at run time, not at compile time.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readBitmap.(Landroid/graphics/Bitmap;)Lcom/googlecode/leptonica/android/Pix;", __args);
				// The returned local reference is wrapped as a Pix and owned by the wrapper; a
				// zero handle from Java comes back as a null Pix.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Pix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Bitmap wrapper reachable until after the Java call, so the garbage
				// collector cannot finalize it and release its Java reference while the handle in
				// __args is still in use.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='ReadFile']/method[@name='readBytes8' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("readBytes8", "([BII)Lcom/googlecode/leptonica/android/Pix;", "")]
		public static unsafe global::Com.Googlecode.Leptonica.Android.Pix ReadBytes8 (byte[] p0, int p1, int p2)
		{
			// Copies the managed bytes into a new Java byte[] local reference before the call;
			// Java works on this copy, not on the managed array itself.
			var p0_ = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0_);
				// The two ints are passed by value as JNI ints; their meaning and valid range are
				// decided by the Java method.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readBytes8.([BII)Lcom/googlecode/leptonica/android/Pix;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Pix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The guard means the copy-back and the free happen only when a managed array was
				// given; with a null array, no Java array was made for it.
				if (p0 != null) {
					// Copies the Java array back into the managed array, so any writes the Java
					// method made to its bytes show up in p0; this has to come before the local
					// reference is deleted.
					JNIEnv.CopyArray (p0_, p0);
					JNIEnv.DeleteLocalRef (p0_);
				}
				// Keeps p0 reachable through the whole call and copy-back.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='ReadFile']/method[@name='readFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[global::Android.Runtime.Register ("readFile", "(Ljava/io/File;)Lcom/googlecode/leptonica/android/Pix;", "")]
		public static unsafe global::Com.Googlecode.Leptonica.Android.Pix InvokeReadFile (global::Java.IO.File p0)
		{
			// Named InvokeReadFile because C# does not allow a member to share its enclosing
			// type's name, and the Java method is readFile inside class ReadFile.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null File is passed as a Java null, in the same way as the Bitmap in
				// ReadBitmap.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same call pattern as ReadBitmap, with a descriptor that takes a java.io.File.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readFile.(Ljava/io/File;)Lcom/googlecode/leptonica/android/Pix;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Pix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the File wrapper alive so its Java reference stays valid until Java
				// returns.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='ReadFile']/method[@name='readMem' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("readMem", "([B)Lcom/googlecode/leptonica/android/Pix;", "")]
		public static unsafe global::Com.Googlecode.Leptonica.Android.Pix ReadMem (byte[] p0)
		{
			// Same array round trip as ReadBytes8: the whole managed array is copied into a Java
			// byte[] before the call.
			var p0_ = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0_);
				// Only the byte array is passed, so Java receives the full array with no extra int
				// arguments.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readMem.([B)Lcom/googlecode/leptonica/android/Pix;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Pix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back and release run only for a non-null input, after the result has
				// already been wrapped in the try block.
				if (p0 != null) {
					JNIEnv.CopyArray (p0_, p0);
					JNIEnv.DeleteLocalRef (p0_);
				}
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='ReadFile']/method[@name='replaceBytes8' and count(parameter)=4 and parameter[1][@type='com.googlecode.leptonica.android.Pix'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("replaceBytes8", "(Lcom/googlecode/leptonica/android/Pix;[BII)Z", "")]
		public static unsafe bool ReplaceBytes8 (global::Com.Googlecode.Leptonica.Android.Pix p0, byte[] p1, int p2, int p3)
		{
			// The byte array is the second Java parameter, so it gets its own Java copy while the
			// Pix goes across as an existing handle.
			var p1_ = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The Pix wrapper's handle is passed directly; a null Pix becomes a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1_);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// A boolean-returning JNI call gives a plain C# bool, so there is no local
				// reference to wrap or release for the result.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("replaceBytes8.(Lcom/googlecode/leptonica/android/Pix;[BII)Z", __args);
				return __rm;
			} finally {
				if (p1 != null) {
					// Copies the bytes back after the call, so changes the Java side made to the
					// array are seen by the caller.
					JNIEnv.CopyArray (p1_, p1);
					JNIEnv.DeleteLocalRef (p1_);
				}
				// Both managed arguments are held alive: p0 because its handle was passed, and p1
				// because it was read and then written during the call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Rotate']"
	[global::Android.Runtime.Register ("com/googlecode/leptonica/android/Rotate", DoNotGenerateAcw=true)]
	public class Rotate : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Rotate']/field[@name='ROTATE_QUALITY']"
		[global::Android.Runtime.Register ("ROTATE_QUALITY")]
		public const bool RotateQuality = (bool) true;

		/// <summary>
		/// Returns the Rotate Java class handle from its own _members, not ReadFile's, because each
		/// type has its own static table.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds instance operations on Rotate wrappers to the Rotate Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the class handle the interop base class uses for this wrapper type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type recorded in _members, which is typeof(Rotate).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Rotate reference under the ownership rule given by `transfer`.
		/// </summary>
		protected Rotate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Same two-step creation as ReadFile, using this class's _members and its no-argument
		/// constructor descriptor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Rotate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a peer is already bound, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes over the local reference before the constructor call is
				// completed.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Static table for the Rotate Java class, shared by its constructor and its three rotate
		/// overloads plus rotateOrth.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/leptonica/android/Rotate", typeof (Rotate));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Rotate']/method[@name='rotate' and count(parameter)=2 and parameter[1][@type='com.googlecode.leptonica.android.Pix'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("rotate", "(Lcom/googlecode/leptonica/android/Pix;F)Lcom/googlecode/leptonica/android/Pix;", "")]
		public static unsafe global::Com.Googlecode.Leptonica.Android.Pix InvokeRotate (global::Com.Googlecode.Leptonica.Android.Pix p0, float p1)
		{
			// Overloads are told apart on the Java side only by their descriptor strings, so each
			// overload carries its own string and must not reuse another's.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Uses the Pix handle directly; null maps to a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// The float goes over as a JNI float, matching the F in the descriptor.
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("rotate.(Lcom/googlecode/leptonica/android/Pix;F)Lcom/googlecode/leptonica/android/Pix;", __args);
				// The result is a new local reference wrapped as Pix; whether it is the same Java
				// object as p0 is decided by the Java method.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Pix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the Pix wrapper alive so its handle stays valid during the call.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Rotate']/method[@name='rotate' and count(parameter)=3 and parameter[1][@type='com.googlecode.leptonica.android.Pix'] and parameter[2][@type='float'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("rotate", "(Lcom/googlecode/leptonica/android/Pix;FZ)Lcom/googlecode/leptonica/android/Pix;", "")]
		public static unsafe global::Com.Googlecode.Leptonica.Android.Pix InvokeRotate (global::Com.Googlecode.Leptonica.Android.Pix p0, float p1, bool p2)
		{
			// The three-argument form adds a Java boolean, written Z in the descriptor; the slot
			// order must follow Pix, float, boolean.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				// C# bool is passed as a JNI boolean value.
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("rotate.(Lcom/googlecode/leptonica/android/Pix;FZ)Lcom/googlecode/leptonica/android/Pix;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Pix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only p0 needs KeepAlive, because the float and bool are copied by value into the
				// argument block.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Rotate']/method[@name='rotate' and count(parameter)=4 and parameter[1][@type='com.googlecode.leptonica.android.Pix'] and parameter[2][@type='float'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[global::Android.Runtime.Register ("rotate", "(Lcom/googlecode/leptonica/android/Pix;FZZ)Lcom/googlecode/leptonica/android/Pix;", "")]
		public static unsafe global::Com.Googlecode.Leptonica.Android.Pix InvokeRotate (global::Com.Googlecode.Leptonica.Android.Pix p0, float p1, bool p2, bool p3)
		{
			// Four-argument form: Pix, float and two booleans in descriptor order FZZ; swapping p2
			// and p3 would compile but change the meaning on the Java side.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("rotate.(Lcom/googlecode/leptonica/android/Pix;FZZ)Lcom/googlecode/leptonica/android/Pix;", __args);
				// Same wrapping of the result as the other rotate overloads.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Pix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Rotate']/method[@name='rotateOrth' and count(parameter)=2 and parameter[1][@type='com.googlecode.leptonica.android.Pix'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("rotateOrth", "(Lcom/googlecode/leptonica/android/Pix;I)Lcom/googlecode/leptonica/android/Pix;", "")]
		public static unsafe global::Com.Googlecode.Leptonica.Android.Pix RotateOrth (global::Com.Googlecode.Leptonica.Android.Pix p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("rotateOrth.(Lcom/googlecode/leptonica/android/Pix;I)Lcom/googlecode/leptonica/android/Pix;", __args);
				// The returned Pix reference is taken over by the new wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Pix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Pix reachable for the duration of the JNI call.
				GC.KeepAlive (p0);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Scale']"
	[global::Android.Runtime.Register ("com/googlecode/leptonica/android/Scale", DoNotGenerateAcw=true)]
	public class Scale : global::Java.Lang.Object {

		/// <summary>
		/// Class handle for Scale, looked up through this type's _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Directs the base class to the Scale members table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle for the interop base class's checks on Scale instances.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type bound to this table, typeof(Scale).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Scale reference.
		/// </summary>
		protected Scale (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a Java Scale with its no-argument constructor, using the same start, bind,
		/// finish order as the other wrappers.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Scale () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Ownership of the new local reference moves to this wrapper here.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Static table for the Scale Java class; ScaleType keeps its own table for the nested Java
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/leptonica/android/Scale", typeof (Scale));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Scale']/method[@name='scale' and count(parameter)=2 and parameter[1][@type='com.googlecode.leptonica.android.Pix'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("scale", "(Lcom/googlecode/leptonica/android/Pix;F)Lcom/googlecode/leptonica/android/Pix;", "")]
		public static unsafe global::Com.Googlecode.Leptonica.Android.Pix InvokeScale (global::Com.Googlecode.Leptonica.Android.Pix p0, float p1)
		{
			// Single-factor overload: Pix plus one float, matching descriptor (Pix;F).
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				// Resolved by name and descriptor; the two-float overload below has a different
				// key and is a different Java method.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("scale.(Lcom/googlecode/leptonica/android/Pix;F)Lcom/googlecode/leptonica/android/Pix;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Pix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the source Pix alive while Java reads it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Scale']/method[@name='scale' and count(parameter)=3 and parameter[1][@type='com.googlecode.leptonica.android.Pix'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[global::Android.Runtime.Register ("scale", "(Lcom/googlecode/leptonica/android/Pix;FF)Lcom/googlecode/leptonica/android/Pix;", "")]
		public static unsafe global::Com.Googlecode.Leptonica.Android.Pix InvokeScale (global::Com.Googlecode.Leptonica.Android.Pix p0, float p1, float p2)
		{
			// Two-float overload; the first float fills slot 1 and the second fills slot 2, in
			// descriptor order FF.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("scale.(Lcom/googlecode/leptonica/android/Pix;FF)Lcom/googlecode/leptonica/android/Pix;", __args);
				// Wraps the Java result as a Pix that owns the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Pix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds p0 reachable until the call completes.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Scale']/method[@name='scaleToSize' and count(parameter)=4 and parameter[1][@type='com.googlecode.leptonica.android.Pix'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.googlecode.leptonica.android.Scale.ScaleType']]"
		[global::Android.Runtime.Register ("scaleToSize", "(Lcom/googlecode/leptonica/android/Pix;IILcom/googlecode/leptonica/android/Scale$ScaleType;)Lcom/googlecode/leptonica/android/Pix;", "")]
		public static unsafe global::Com.Googlecode.Leptonica.Android.Pix ScaleToSize (global::Com.Googlecode.Leptonica.Android.Pix p0, int p1, int p2, global::Com.Googlecode.Leptonica.Android.Scale.ScaleType p3)
		{
			// Takes a target width and height as ints plus a ScaleType enum object, which is
			// passed as a Java object reference, not as a number.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// The enum wrapper is cast to Java.Lang.Object to read its handle; a null
				// ScaleType is sent as a Java null.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// The nested Java enum appears as Scale$ScaleType in the descriptor, using JNI's
				// `$` form for nested classes.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("scaleToSize.(Lcom/googlecode/leptonica/android/Pix;IILcom/googlecode/leptonica/android/Scale$ScaleType;)Lcom/googlecode/leptonica/android/Pix;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Pix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				// p3 is kept alive as well, because its handle was passed to Java just like p0's.
				GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Scale']/method[@name='scaleWithoutSharpening' and count(parameter)=2 and parameter[1][@type='com.googlecode.leptonica.android.Pix'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("scaleWithoutSharpening", "(Lcom/googlecode/leptonica/android/Pix;F)Lcom/googlecode/leptonica/android/Pix;", "")]
		public static unsafe global::Com.Googlecode.Leptonica.Android.Pix ScaleWithoutSharpening (global::Com.Googlecode.Leptonica.Android.Pix p0, float p1)
		{
			// Single-float scaling through a separate Java method, with its own name in the lookup
			// key.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("scaleWithoutSharpening.(Lcom/googlecode/leptonica/android/Pix;F)Lcom/googlecode/leptonica/android/Pix;", __args);
				// Wraps the returned Pix reference.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Pix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the input Pix reachable through the call.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Scale.ScaleType']"
		[global::Android.Runtime.Register ("com/googlecode/leptonica/android/Scale$ScaleType", DoNotGenerateAcw=true)]
		public sealed class ScaleType : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Scale.ScaleType']/field[@name='FILL']"
			[global::Android.Runtime.Register ("FILL")]
			public static global::Com.Googlecode.Leptonica.Android.Scale.ScaleType Fill {
				// Each read asks JNI for the static enum field again and wraps the reference it
				// gets; this getter caches nothing.
				get {
					// The field key is the field name, a dot, then the field's type descriptor,
					// which here is the enum's own type.
					const string __id = "FILL.Lcom/googlecode/leptonica/android/Scale$ScaleType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// The local reference for the field value is handed to the returned wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Scale.ScaleType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Scale.ScaleType']/field[@name='FIT']"
			[global::Android.Runtime.Register ("FIT")]
			public static global::Com.Googlecode.Leptonica.Android.Scale.ScaleType Fit {
				// Same static-field read as Fill, for the FIT constant.
				get {
					const string __id = "FIT.Lcom/googlecode/leptonica/android/Scale$ScaleType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Wraps the FIT enum reference, taking over its local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Scale.ScaleType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Scale.ScaleType']/field[@name='FIT_SHRINK']"
			[global::Android.Runtime.Register ("FIT_SHRINK")]
			public static global::Com.Googlecode.Leptonica.Android.Scale.ScaleType FitShrink {
				// Same static-field read, for FIT_SHRINK.
				get {
					const string __id = "FIT_SHRINK.Lcom/googlecode/leptonica/android/Scale$ScaleType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Wraps the FIT_SHRINK enum reference.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Scale.ScaleType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class handle for the nested enum, taken from ScaleType's own _members.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Binds ScaleType instances to the enum's members table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Enum class handle reported to the interop base class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type recorded for the enum, typeof(ScaleType).
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal and the only constructor, so outside code cannot create enum wrappers;
			/// instances come only from Java through the field getters, ValueOf or Values.
			/// </summary>
			internal ScaleType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


			/// <summary>
			/// Looks up an enum constant by name through Java's static valueOf.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/googlecode/leptonica/android/Scale$ScaleType;", "")]
			public static unsafe global::Com.Googlecode.Leptonica.Android.Scale.ScaleType ValueOf (string p0)
			{
				// Converts the managed string into a Java string local reference; it is freed in
				// the finally block whether or not the call succeeds.
				var p0_ = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0_);
					// Java's enum valueOf throws for a name that matches no constant, and the
					// finally block still deletes the string reference.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/googlecode/leptonica/android/Scale$ScaleType;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Leptonica.Android.Scale.ScaleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the Java string, which is needed only for the duration of the call.
					JNIEnv.DeleteLocalRef (p0_);
				}
			}

			/// <summary>
			/// Returns every constant of the Java enum as a managed array.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/googlecode/leptonica/android/Scale$ScaleType;", "")]
			public static unsafe global::Com.Googlecode.Leptonica.Android.Scale.ScaleType[] Values ()
			{
				const string __id = "values.()[Lcom/googlecode/leptonica/android/Scale$ScaleType;";
				try {
					// With no arguments, null is passed as the argument block. GetArray takes over
					// the returned Java array reference and builds a ScaleType[] of wrappers, cast
					// from the object it returns.
					return (global::Com.Googlecode.Leptonica.Android.Scale.ScaleType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Googlecode.Leptonica.Android.Scale.ScaleType));
				} finally {
				}
			}

			/// <summary>
			/// Uses the `$` nested-class name so JNI can find the enum inside Scale; it is
			/// initialized before any static member of ScaleType runs.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/leptonica/android/Scale$ScaleType", typeof (ScaleType));
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Skew']"
	[global::Android.Runtime.Register ("com/googlecode/leptonica/android/Skew", DoNotGenerateAcw=true)]
	public class Skew : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Skew']/field[@name='SEARCH_MIN_DELTA']"
		[global::Android.Runtime.Register ("SEARCH_MIN_DELTA")]
		public const float SearchMinDelta = (float) 0.01f;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Skew']/field[@name='SEARCH_REDUCTION']"
		[global::Android.Runtime.Register ("SEARCH_REDUCTION")]
		public const int SearchReduction = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Skew']/field[@name='SWEEP_DELTA']"
		[global::Android.Runtime.Register ("SWEEP_DELTA")]
		public const float SweepDelta = (float) 5f;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Skew']/field[@name='SWEEP_RANGE']"
		[global::Android.Runtime.Register ("SWEEP_RANGE")]
		public const float SweepRange = (float) 30f;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Skew']/field[@name='SWEEP_REDUCTION']"
		[global::Android.Runtime.Register ("SWEEP_REDUCTION")]
		public const int SweepReduction = (int) 8;

		/// <summary>
		/// Class handle for Skew from its own members table.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Sends instance-level lookups on Skew wrappers to the Skew Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle reported for Skew wrappers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type tied to the Skew table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Skew reference under the given ownership rule.
		/// </summary>
		protected Skew (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds a new Java Skew through the no-argument constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Skew () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Leaves an already-bound peer alone, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes over the new reference before FinishCreateInstance runs.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Static table for the Skew Java class, used by both findSkew overloads.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/leptonica/android/Skew", typeof (Skew));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Skew']/method[@name='findSkew' and count(parameter)=1 and parameter[1][@type='com.googlecode.leptonica.android.Pix']]"
		[global::Android.Runtime.Register ("findSkew", "(Lcom/googlecode/leptonica/android/Pix;)F", "")]
		public static unsafe float FindSkew (global::Com.Googlecode.Leptonica.Android.Pix p0)
		{
			// Returns a plain float and no Java object, so there is no result reference to wrap or
			// free.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// InvokeSingleMethod makes the JNI call for a method whose descriptor ends in F
				// and returns it as System.Single.
				var __rm = _members.StaticMethods.InvokeSingleMethod ("findSkew.(Lcom/googlecode/leptonica/android/Pix;)F", __args);
				return __rm;
			} finally {
				// Keeps the Pix wrapper reachable while Java reads it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.leptonica.android']/class[@name='Skew']/method[@name='findSkew' and count(parameter)=6 and parameter[1][@type='com.googlecode.leptonica.android.Pix'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='float']]"
		[global::Android.Runtime.Register ("findSkew", "(Lcom/googlecode/leptonica/android/Pix;FFIIF)F", "")]
		public static unsafe float FindSkew (global::Com.Googlecode.Leptonica.Android.Pix p0, float p1, float p2, int p3, int p4, float p5)
		{
			// Six slots in the fixed order Pix, float, float, int, int, float, matching
			// (Pix;FFIIF); two values of the same type in swapped slots would compile but be read
			// by Java in the wrong places.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				// Returns the float from the six-argument Java overload, picked by its full
				// descriptor.
				var __rm = _members.StaticMethods.InvokeSingleMethod ("findSkew.(Lcom/googlecode/leptonica/android/Pix;FFIIF)F", __args);
				return __rm;
			} finally {
				// Only p0 is a reference; the numbers are copied into the argument block and need
				// no KeepAlive.
				GC.KeepAlive (p0);
			}
		}
	}
}

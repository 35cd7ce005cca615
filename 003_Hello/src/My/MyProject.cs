/*
 * Supplies the Visual Basic My objects for this project: application, computer, user, forms and
 * web-services objects, each created lazily and held per thread by ThreadSafeObjectProvider.
 * MyForms hands out one default HelloForm, creating it on first read or after it has been
 * disposed, and disposing it when the property is set to null. A thread-static table stops a
 * form's construction from re-entering its own default-instance property. MyWebServices holds no
 * services and only offers the creation and disposal helpers named in its attribute. Main reads
 * MyProject.Forms.HelloForm to get the form it runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Hello.My
{

    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase
    {
        public MyApplication()
        {
        }

    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
    {

        [System.Diagnostics.DebuggerHidden()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public MyComputer()
        {
        }
    }

    [Microsoft.VisualBasic.HideModuleName()]
    [StandardModule]
    internal sealed class MyProject
    {
        /// <summary>
        /// Each provider yields one object per thread, created on the first read of GetInstance; a
        /// read from another thread builds a separate object.
        /// </summary>
        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();
        private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();
        private static readonly ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User>();
        /// <summary>
        /// Forms are per thread as well, so a second thread gets its own MyForms and therefore its
        /// own default HelloForm.
        /// </summary>
        private static ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>();
        private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();

        /// <summary>
        /// Returns the application object for the running application
        /// </summary>
        internal static MyApplication Application
        {
            [System.Diagnostics.DebuggerHidden()]
            get { return m_AppObjectProvider.GetInstance; }
        }

        /// <summary>
        /// Returns information about the host computer.
        /// </summary>
        internal static MyComputer Computer
        {
            [System.Diagnostics.DebuggerHidden()]
            get { return m_ComputerObjectProvider.GetInstance; }
        }


        /// <summary>
        /// Returns information about the current user
        /// </summary>
        internal static Microsoft.VisualBasic.ApplicationServices.User User
        {
            [System.Diagnostics.DebuggerHidden()]
            get { return m_UserObjectProvider.GetInstance; }
        }

        /// <summary>
        /// Returns the default instances of the project's forms
        /// </summary>
        internal static MyForms Forms
        {
            [System.Diagnostics.DebuggerHidden()]
            get { return m_MyFormsObjectProvider.GetInstance; }
        }

        /// <summary>
        /// Returns the default instances of the project's web services
        /// </summary>
        internal static MyWebServices WebServices
        {
            [System.Diagnostics.DebuggerHidden()]
            get { return m_MyWebServicesObjectProvider.GetInstance; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Microsoft.VisualBasic.MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        internal sealed class MyForms
        {
            /// <summary>
            /// Backing field for the default form; it may still hold a disposed form, which the
            /// getter then replaces.
            /// </summary>
            public HelloForm m_HelloForm;

            /// <summary>
            /// Per-thread set of form types currently under construction; it is created on the
            /// first creation attempt made on that thread.
            /// </summary>
            [ThreadStatic()]
            private static Hashtable m_FormBeingCreated;

            public HelloForm HelloForm
            {
                get
                {
                    // Every read goes through Create__Instance__, which returns the stored form
                    // unless it is null or disposed, so a closed form is replaced by a new one
                    // without notice.
                    m_HelloForm = Create__Instance__(m_HelloForm);
                    return m_HelloForm;
                }
                set
                {
                    // Assigning the current value does nothing, including null when no form
                    // exists. Any other non-null value is rejected, so only null gets through, and
                    // it disposes the stored form and clears the field.
                    if (value == m_HelloForm)
                    {
                        return;
                    }
                    if (value != null)
                    {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref m_HelloForm);
                }
            }

            [System.Diagnostics.DebuggerHidden]
            private static T Create__Instance__<T>(T Instance) where T : System.Windows.Forms.Form, new()
            {
                // Used only in the exception filter: it records the exception with ProjectData and
                // returns true, so the filter matches whenever the type test passes.
                bool SetProjectError(System.Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    return true;
                }
                if ((Instance == null) || Instance.IsDisposed)
                {
                    // If this type is already being created on this thread, its constructor has
                    // read its own default-instance property again; throwing here stops endless
                    // recursion.
                    if (m_FormBeingCreated != null)
                    {
                        if (m_FormBeingCreated.ContainsKey(typeof(T)))
                        {
                            throw new System.InvalidOperationException(Utils.GetResourceString("WinForms_RecursiveFormCreate"));
                        }
                    }
                    else
                    {
                        m_FormBeingCreated = new Hashtable();
                    }

                    // The type is registered before construction and removed in the finally block
                    // whether the constructor succeeds or throws, so a later attempt is not
                    // mistaken for recursion.
                    m_FormBeingCreated.Add(typeof(T), null);
                    try
                    {
                        try
                        {
                            return new T();
                        }
                        catch (Exception ex) when (ex is System.Reflection.TargetInvocationException && SetProjectError(ex))
                        {
                            // Only TargetInvocationException reaches this block, and other
                            // exception types pass through unrecorded. One carrying an inner
                            // exception is rethrown as InvalidOperationException with the inner
                            // message and the inner exception attached; any other is rethrown
                            // unchanged.
                            if (ex.InnerException != null)
                            {
                                throw new System.InvalidOperationException(Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message), ex.InnerException);
                            }
                            else
                            {
                                throw;
                            }
                        }
                    }
                    finally
                    {
                        m_FormBeingCreated.Remove(typeof(T));
                    }

                }
                return Instance;
            }
            [System.Diagnostics.DebuggerHidden]
            private void Dispose__Instance__<T>(ref T instance) where T : System.Windows.Forms.Form
            {
                // Only reached with a non-null instance, because the HelloForm setter returns
                // early when both the new value and the stored form are null.
                instance.Dispose();
                instance = null;
            }
            [System.Diagnostics.DebuggerHidden]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public MyForms()
            {
            }
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                // GetObjectValue returns a copy of a boxed value type and any other object
                // unchanged; equality is still by reference through object.Equals.
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            internal new System.Type GetType()
            {
                return typeof(MyForms);
            }
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
        }

        [Microsoft.VisualBasic.MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class MyWebServices
        { 
           [EditorBrowsable(EditorBrowsableState.Never), System.Diagnostics.DebuggerHidden()]
        public override bool Equals(object o)
        {
            return base.Equals(RuntimeHelpers.GetObjectValue(o));
        }

        [EditorBrowsable(EditorBrowsableState.Never), System.Diagnostics.DebuggerHidden()]
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        [EditorBrowsable(EditorBrowsableState.Never), System.Diagnostics.DebuggerHidden()]
        new internal System.Type GetType()
        {
            return typeof(MyWebServices);
        }

        [EditorBrowsable(EditorBrowsableState.Never), System.Diagnostics.DebuggerHidden()]
        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// Returns a new instance only when the given one is null; unlike the form helper, it has
        /// no disposal check and no recursion guard.
        /// </summary>
        [System.Diagnostics.DebuggerHidden()]
        private static T Create__Instance__<T>(T instance) where T : new()
        {
            if (instance == null)
            {
                return new T();
            }
            else
            {
                return instance;
            }
        }

        [System.Diagnostics.DebuggerHidden()]
        private void Dispose__Instance__<T>(ref T instance)
        {
            // Only clears the reference; nothing is disposed.
            instance = default(T);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerHidden()]
        public MyWebServices()
        {
        }
        }

        [ComVisible(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]

        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {

            /// <summary>
            /// ThreadStatic on a static field of a generic class gives one slot per thread for each
            /// T. All providers with the same T share that slot on a given thread, and on each
            /// thread it starts out null.
            /// </summary>
            [ThreadStatic()]
            private static T m_ThreadStaticValue;

            internal T GetInstance
            {
                [System.Diagnostics.DebuggerHidden()]
                get
                {
                    // Creates the object on the first read from each thread; no lock is taken,
                    // since the slot is never shared between threads.
                    if (m_ThreadStaticValue == null)
                    {
                        m_ThreadStaticValue = new T();
                    }
                    return m_ThreadStaticValue;
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerHidden()]
            public ThreadSafeObjectProvider()
            {
            }
        }
    }
}

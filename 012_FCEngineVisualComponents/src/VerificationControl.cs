using System;
using System.ComponentModel;
using System.Windows.Forms;
using FCEngine.VisualComponents.Resources;
using FCEngine.VisualComponents.UndoRedoFramework;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Verifies a batch on screen. StartVerification opens the batch's verification session and
    /// walks its work sets one after another; each work set is shown by the context verification
    /// control (a field at a time) or by the group verification control (characters of one kind
    /// together), whichever the current verification group needs, and is committed when done.
    /// VerificationCompleted tells when the last work set is done.
    /// </summary>
    public class VerificationView : UserControl
    {
        private ContextVerificationControl _contextVerificationControl;
        private GroupVerificationControl _groupVerificationControl;
        private IEngine _engine;
        private IVerificationSession _session;
        private IVerificationWorkSet _workSet;
        private VerificationNavigator _navigator;
        private Control _activeControl;
        private bool _nothingToVerify;

        /// <summary>
        /// Occurs when the last work set of the session is done; the session is closed by then.
        /// </summary>
        public event EventHandler<VerificationCompletedEventArgs> VerificationCompleted;

        public VerificationView()
        {
            InitializeComponent();
            _contextVerificationControl.VerificationCompleted += workSetCompleted;
            _contextVerificationControl.GroupVerificationRequired += groupVerificationRequired;
            _groupVerificationControl.VerificationCompleted += workSetCompleted;
            _groupVerificationControl.ContextVerificationRequired += contextVerificationRequired;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEngine Engine
        {
            get { return _engine; }
            set
            {
                _engine = value;
                _contextVerificationControl.Engine = value;
                _groupVerificationControl.Engine = value;
            }
        }

        /// <summary>
        /// Gets whether a session is open: its changes are kept only by SaveChanges or by
        /// verifying to the end.
        /// </summary>
        [Browsable(false)]
        public bool IsVerifying
        {
            get { return _session != null; }
        }

        /// <summary>
        /// Distance of the splitter between the characters and the field image, in both controls.
        /// </summary>
        public int SplitterDistance
        {
            get { return _contextVerificationControl.SplitterDistance; }
            set
            {
                // The hidden control is not laid out: it gets the size it will have when shown,
                // so that its splitter can go there too.
                _contextVerificationControl.Size = ClientSize;
                _groupVerificationControl.Size = ClientSize;
                _contextVerificationControl.SplitterDistance = value;
                _groupVerificationControl.SplitterDistance = value;
            }
        }

        /// <summary>
        /// Starts verifying the documents of the batch with these IDs (all of them when null).
        /// </summary>
        public void StartVerification(IBatch batch, IIntsCollection documentIds)
        {
            if (batch == null)
            {
                throw new ArgumentNullException(string.Format(Localizer.Error_ArgumentNullException, "batch", "VerificationView.StartVerification"));
            }
            if (_engine == null)
            {
                throw new InvalidOperationException(Localizer.EngineNull);
            }
            endSession();
            _session = batch.StartVerification(documentIds);
            _nothingToVerify = true;
            nextWorkSet();
        }

        /// <summary>
        /// Keeps what was verified so far (the current field's edits too) and ends the session.
        /// </summary>
        public void SaveChanges()
        {
            if (_session != null)
            {
                if (_activeControl == _contextVerificationControl && _contextVerificationControl.CurrentField != null)
                {
                    _contextVerificationControl.SaveCurrentTextChanges();
                }
                if (_workSet != null)
                {
                    _workSet.Commit();
                }
                endSession();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                endSession();
            }
            base.Dispose(disposing);
        }

        private void nextWorkSet()
        {
            disposeNavigator();
            _workSet = _session.NextWorkSet();
            if (_workSet == null)
            {
                endSession();
                if (VerificationCompleted != null)
                {
                    VerificationCompleted(this, new VerificationCompletedEventArgs(_nothingToVerify));
                }
                return;
            }
            _navigator = new VerificationNavigator(_session, _workSet, _engine);
            _navigator.CurrentVerificationDescriptorChanged += currentVerificationDescriptorChanged;
            start(_contextVerificationControl);
        }

        /// <summary>
        /// Shows the control instead of the other and hands it the work set. When the session
        /// ended meanwhile (the control's start went through to the last work set), the control is
        /// ended again.
        /// </summary>
        private void start(Control control)
        {
            _activeControl = control;
            _contextVerificationControl.Visible = control == _contextVerificationControl;
            _groupVerificationControl.Visible = control == _groupVerificationControl;
            IVerificationControl verificationControl = (IVerificationControl)control;
            verificationControl.StartVerification(_session, _workSet, _navigator);
            if (_session == null)
            {
                verificationControl.EndVerification();
            }
        }

        private void endSession()
        {
            disposeNavigator();
            if (_session != null)
            {
                IVerificationSession session = _session;
                _session = null;
                _workSet = null;
                _contextVerificationControl.EndVerification();
                _groupVerificationControl.EndVerification();
                session.Close();
            }
            UndoRedoManager.FlushHistory();
        }

        private void disposeNavigator()
        {
            if (_navigator != null)
            {
                _navigator.CurrentVerificationDescriptorChanged -= currentVerificationDescriptorChanged;
                _navigator.Dispose();
                _navigator = null;
            }
        }

        private void currentVerificationDescriptorChanged(object sender, EventArgs e)
        {
            if (_navigator.CurrentVerificationDescriptor != null)
            {
                _nothingToVerify = false;
            }
        }

        private void workSetCompleted(object sender, EventArgs e)
        {
            if (_session == null)
            {
                return;
            }
            _workSet.Commit();
            nextWorkSet();
        }

        private void groupVerificationRequired(object sender, EventArgs e)
        {
            start(_groupVerificationControl);
        }

        private void contextVerificationRequired(object sender, EventArgs e)
        {
            start(_contextVerificationControl);
        }

        private void InitializeComponent()
        {
            _contextVerificationControl = new ContextVerificationControl();
            _groupVerificationControl = new GroupVerificationControl();
            SuspendLayout();
            _contextVerificationControl.Dock = DockStyle.Fill;
            _contextVerificationControl.Name = "_contextVerificationControl";
            _groupVerificationControl.Dock = DockStyle.Fill;
            _groupVerificationControl.Name = "_groupVerificationControl";
            _groupVerificationControl.Visible = false;
            Controls.Add(_contextVerificationControl);
            Controls.Add(_groupVerificationControl);
            Name = "VerificationView";
            Size = new System.Drawing.Size(852, 668);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

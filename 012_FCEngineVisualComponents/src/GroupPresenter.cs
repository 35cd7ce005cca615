/*
 * Presents a group of fields as a bold caption and a thin separator line above a content panel
 * that holds the child presenters. Children are added through AddControl. GetChildPresenters and
 * ContentControl both look inside the first control of that panel, so that control must be added
 * before either is used. SelectFirstContentPresenter walks down through nested groups to focus the
 * first presenter that is not a group. The group holds no value of its own, so NeedUpdate is
 * always false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    internal class GroupPresenter : FieldPresenterBase
    {

        private Label _caption = new Label();
        private Panel _contentPanel = new Panel();

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if ((disposing && components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            //GroupPresenter
            //
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(262, 177);
            this.ResumeLayout(false);

        }

        public GroupPresenter(IField field, IEngine engine)
        {
            InitializeComponent();

            Engine = engine;
            Field = field;
        }

        public override bool NeedUpdate
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// This property must not be a property of this control.
        /// Just get a reference to some part of this control and return it.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public override System.Windows.Forms.Control ContentControl
        {
            get
            {
                return (TableLayoutPanel)_contentPanel.Controls[0];
            }
        }

        /// <summary>
        /// Adds new control to the content panel
        /// </summary>
        /// <param name="control"></param>
        /// <remarks></remarks>
        public void AddControl(System.Windows.Forms.Control control)
        {
            _contentPanel.Controls.Add(control);
        }

        public void SelectFirstContentPresenter()
        {
            FieldPresenterBase firstPresenter = getFirstContentPresenter(GetChildPresenters());

            if (firstPresenter != null)
            {
                firstPresenter.Select();
                firstPresenter.Focus();
            }
        }

        public IEnumerable<FieldPresenterBase> GetChildPresenters()
        {
            List<FieldPresenterBase> presenters = new List<FieldPresenterBase>();

            // Returns only direct children of the panel's first control and skips controls that
            // are not presenters; if the content panel is empty, the Controls[0] access throws.
            foreach (Control t in _contentPanel.Controls[0].Controls)
            {
                var c = t as FieldPresenterBase;

                if (c != null)
                {
                    presenters.Add(c);
                }
            }

            return presenters;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Copies the presenter's Text into the caption label, so setting Text sets the visible
            // heading.
            _caption.Text = Text;
        }

        protected override void SetupControls()
        {
            Panel captionContainer = new Panel();
            captionContainer.Height = 15;
            captionContainer.Dock = DockStyle.Top;
            _caption.Dock = DockStyle.Fill;
            _caption.Font = new Font(_caption.Font, FontStyle.Bold);
            captionContainer.Controls.Add(_caption);

            // Docked controls added later are laid out first, so the caption container, added
            // after the separator, sits at the very top with the 1-pixel line under it.
            Panel separator = new Panel { BorderStyle = BorderStyle.None, BackColor = Color.Silver, Height = 1, Dock = DockStyle.Top };
            this.Controls.Add(separator);
            this.Controls.Add(captionContainer);

            _contentPanel.AutoSize = true;
            // The content panel is not docked; it is placed by hand 5 pixels below the separator's
            // bottom as it stands when this runs.
            _contentPanel.Location = new Point(0, separator.Bottom + 5);
            this.Controls.Add(_contentPanel);
        }

        private FieldPresenterBase getFirstContentPresenter(IEnumerable<FieldPresenterBase> presenters)
        {
            // Only the first presenter is examined: a group sends the search into its own
            // children, and anything else is returned. For children [group with A and B, C] the
            // result is A; if that group were empty, the result would be null.
            foreach (FieldPresenterBase presenter in presenters)
            {
                var groupPresenter = presenter as GroupPresenter;

                if (groupPresenter != null)
                {
                    return getFirstContentPresenter(groupPresenter.GetChildPresenters());
                }
                else
                {
                    return presenter;
                }
            }

            return null;
        }
    }
}

// Stand-in for DevComponents DotNetBar (a commercial WinForms control suite that can't be had here):
// the Wizard control and its pages. Back and Next move between pages (the code may redirect or
// cancel a change); Finish and Cancel raise their events and then close the form.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class WizardCancelPageChangeEventArgs : EventArgs
    {
        public WizardCancelPageChangeEventArgs(WizardPage oldPage, WizardPage newPage, eWizardPageChangeSource source)
        {
            OldPage = oldPage; NewPage = newPage; PageChangeSource = source;
        }
        public WizardPage OldPage { get; }
        public WizardPage NewPage { get; set; }
        public eWizardPageChangeSource PageChangeSource { get; }
        public bool Cancel { get; set; }
    }
    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);


    /// <summary>One page of a wizard: title and description for the header, controls for the body.</summary>
    public class WizardPage : Panel
    {
        public string PageTitle { get; set; }
        public string PageDescription { get; set; }
        public Image PageHeaderImage { get; set; }
        public bool InteriorPage { get; set; } = true;
        public bool AntiAlias { get; set; }
        /// <summary>
        /// Style and its mouse-down and mouse-over variants are only stored here, as is AntiAlias.
        /// DotNetBar's Wizard draws the page with them.
        /// </summary>
        public ElementStyle Style { get; set; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; set; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; set; } = new ElementStyle();

        private eWizardButtonState _next;
        public eWizardButtonState NextButtonEnabled { get { return _next; } set { _next = value; ParentWizard?.UpdateButtons(); } }

        internal Wizard ParentWizard => Parent as Wizard;
    }

    public class WizardPageCollection : Collection<WizardPage>
    {
        private readonly Wizard _owner;
        internal WizardPageCollection(Wizard owner) { _owner = owner; }

        public void AddRange(WizardPage[] pages) { foreach (var p in pages) Add(p); }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            _owner.PageAdded(item);
        }
    }

    /// <summary>A wizard: header with the page's title, the page, and Back/Next/Finish/Cancel/Help along the bottom.</summary>
    public class Wizard : Panel, ISupportInitialize
    {
        private readonly Panel _header = new Panel { Height = 60, BackColor = Color.White };
        private readonly Label _title = new Label { AutoSize = false, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label _description = new Label { AutoSize = false };
        private readonly PictureBox _image = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Panel _footer = new Panel { Height = 44 };
        private readonly Button _back = new Button { Text = "< Back" };
        private readonly Button _next = new Button { Text = "Next >" };
        private readonly Button _finish = new Button { Text = "Finish" };
        private readonly Button _cancel = new Button { Text = "Cancel" };
        private readonly Button _help = new Button { Text = "Help" };
        private WizardPage _selected;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            _header.Controls.AddRange(new Control[] { _title, _description, _image });
            _footer.Controls.AddRange(new Control[] { _help, _back, _next, _finish, _cancel });
            Controls.Add(_header);
            Controls.Add(_footer);
            _back.Click += (s, e) => Go(-1, eWizardPageChangeSource.BackButton);
            _next.Click += (s, e) => Go(1, eWizardPageChangeSource.NextButton);
            _finish.Click += (s, e) => Close(FinishButtonClick, DialogResult.OK);
            _cancel.Click += (s, e) => Close(CancelButtonClick, DialogResult.Cancel);
        }

        public WizardPageCollection WizardPages { get; }
        /// <summary>
        /// FooterStyle and HeaderStyle are only stored here, so the header stays white and the
        /// footer plain. DotNetBar's Wizard paints both with these styles.
        /// </summary>
        public ElementStyle FooterStyle { get; set; } = new ElementStyle();
        public ElementStyle HeaderStyle { get; set; } = new ElementStyle();
        public Font HeaderCaptionFont { get { return _title.Font; } set { _title.Font = value; } }
        public Font HeaderDescriptionFont { get { return _description.Font; } set { _description.Font = value; } }
        public int HeaderDescriptionIndent { get; set; } = 16;
        public int HeaderTitleIndent { get; set; } = 8;
        public string LicenseKey { get; set; }
        public string CancelButtonText { get { return _cancel.Text; } set { _cancel.Text = value; } }
        public bool HelpButtonVisible { get { return _help.Visible; } set { _help.Visible = value; } }
        public int FinishButtonTabIndex { get { return _finish.TabIndex; } set { _finish.TabIndex = value; } }

        public event CancelEventHandler CancelButtonClick;
        public event CancelEventHandler FinishButtonClick;
        public event WizardCancelPageChangeEventHandler WizardPageChanging;


        internal void PageAdded(WizardPage page)
        {
            if (page.Parent != this) Controls.Add(page);
            page.Dock = DockStyle.None;
            if (_selected == null) Show(page); else page.Visible = false;
            UpdateButtons();
            PerformLayout();
        }

        private void Go(int step, eWizardPageChangeSource source)
        {
            int i = WizardPages.IndexOf(_selected) + step;
            if (i < 0 || i >= WizardPages.Count) return;
            var args = new WizardCancelPageChangeEventArgs(_selected, WizardPages[i], source);
            WizardPageChanging?.Invoke(this, args);
            if (args.Cancel || args.NewPage == null || args.NewPage == _selected) return;
            Show(args.NewPage);
        }

        private void Show(WizardPage page)
        {
            _selected = page;
            foreach (var p in WizardPages) p.Visible = p == page;
            _title.Text = page?.PageTitle;
            _description.Text = page?.PageDescription;
            _image.Image = page?.PageHeaderImage;
            _header.Visible = page == null || page.InteriorPage;
            UpdateButtons();
            PerformLayout();
        }

        internal void UpdateButtons()
        {
            int i = WizardPages.IndexOf(_selected);
            bool last = i == WizardPages.Count - 1;
            _back.Enabled = i > 0;
            _next.Enabled = Allowed(_selected?.NextButtonEnabled, !last);
            _finish.Enabled = last;
        }

        private static bool Allowed(eWizardButtonState? state, bool auto)
        {
            return state == eWizardButtonState.True || (state != eWizardButtonState.False && auto);
        }

        private void Close(CancelEventHandler handler, DialogResult result)
        {
            var args = new CancelEventArgs();
            handler?.Invoke(this, args);
            if (args.Cancel) return;
            var form = FindForm();
            if (form == null) return;
            form.DialogResult = result;
            form.Close();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_footer == null) return;
            var area = ClientRectangle;
            int top = _header.Visible ? _header.Height : 0;
            _header.Bounds = new Rectangle(0, 0, area.Width, _header.Height);
            _image.Bounds = new Rectangle(area.Width - 56, 6, 48, 48);
            _title.Bounds = new Rectangle(HeaderTitleIndent, 8, Math.Max(0, area.Width - 70 - HeaderTitleIndent), 18);
            _description.Bounds = new Rectangle(HeaderDescriptionIndent, 28, Math.Max(0, area.Width - 70 - HeaderDescriptionIndent), 30);
            _footer.Bounds = new Rectangle(0, area.Height - _footer.Height, area.Width, _footer.Height);
            int x = area.Width - 8;
            foreach (var b in new[] { _cancel, _finish, _next, _back })
            {
                x -= 80;
                b.Bounds = new Rectangle(x, 10, 75, 24);
            }
            _help.Bounds = new Rectangle(8, 10, 75, 24);
            foreach (var p in WizardPages)
                p.Bounds = new Rectangle(0, top, area.Width, Math.Max(0, area.Height - top - _footer.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - _footer.Height, Width, Height - _footer.Height);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

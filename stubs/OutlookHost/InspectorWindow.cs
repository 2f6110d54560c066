// Part of the stand-in host playing Outlook's part: the inspector window of an opened item, with the
// add-in's mail-read ribbon (and Reply and Forward buttons) for a received item or its mail-compose
// ribbon (and a Send button) for an unsent one. Closing the window closes the item (InspectorClose);
// it also closes when the item's inspector was closed by the add-in or by sending.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Outlook;
using Ol = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public class InspectorWindow : Form
    {
        readonly Ol.Application _app;
        readonly Inspector _insp;
        readonly OlItemBase _item;
        readonly bool _compose;
        readonly RibbonBar _ribbon;
        readonly TextBox _to, _cc, _subject, _body;

        public InspectorWindow(Ol.Application app, Inspector insp, ADXAddinModule module, Action changed)
        {
            _app = app;
            _insp = insp;
            _item = (OlItemBase)insp.CurrentItem;
            _compose = !_item.Sent;
            Text = (_item.Subject.Length > 0 ? _item.Subject : "Untitled") + (_compose ? " - Message" : " - Message (Read)");
            Size = new Size(760, 560);

            var fields = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true, Padding = new Padding(4) };
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            TextBox Field(string label, string value)
            {
                var box = new TextBox { Text = value ?? "", ReadOnly = !_compose, Dock = DockStyle.Fill };
                fields.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
                fields.Controls.Add(box);
                return box;
            }
            if (!_compose)
            {
                Field("From:", _item.SenderName + " <" + _item.SenderEmailAddress + ">");
                Field("Received:", _item.ReceivedTime.Year < 4501 ? _item.ReceivedTime.ToString("F") : "");
            }
            _to = Field("To:", _item.To);
            _cc = Field("Cc:", _item.CC);
            _subject = Field("Subject:", _item.Subject);
            if (_item.Attachments.Count > 0) Field("Attached:", string.Join("; ", _item.Attachments.Cast<Attachment>().Select(a => a.FileName)));
            _body = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, ReadOnly = !_compose, Text = _item.Body.Replace("\r\n", "\n").Replace("\n", "\r\n") };

            _ribbon = new RibbonBar(_compose ? ADXRibbons.msrOutlookMailCompose : ADXRibbons.msrOutlookMailRead, () => _insp, Apply, () => { Reload(); changed(); });
            Controls.Add(_body);
            Controls.Add(fields);
            Controls.Add(_ribbon.Build(module.RibbonTabs));
            if (_compose)
            {
                var bar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                bar.Items.Add("Send", null, (o, e) => { Apply(); RibbonBar.Guard(Send); CheckOpen(); changed(); });
                Controls.Add(bar);
            }
            else
            {
                var bar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                bar.Items.Add("Reply", null, (o, e) => RibbonBar.Guard(() => _item.Reply()?.Display()));
                bar.Items.Add("Forward", null, (o, e) => RibbonBar.Guard(() => _item.Forward()?.Display()));
                Controls.Add(bar);
            }
            Activated += (o, e) => RibbonBar.Guard(_insp.Activate);
            fields.TabIndex = 0;
            _body.TabIndex = 1;
            Shown += (o, e) => { if (_compose) _to.Focus(); else { _body.Focus(); _body.Select(0, 0); } };
        }

        /// <summary>An unsent item takes what was typed before the add-in or Send looks at it.</summary>
        void Apply()
        {
            if (!_compose) return;
            // Unchanged recipient lines keep their resolved recipients (a reply's sender).
            if (_to.Text != _item.To) _item.To = _to.Text;
            if (_cc.Text != _item.CC) _item.CC = _cc.Text;
            _item.Subject = _subject.Text;
            _item.Body = _body.Text;
        }

        /// <summary>A refused send is told, as Outlook does; the message stays open.</summary>
        void Send()
        {
            try { _item.Send(); }
            catch (System.Runtime.InteropServices.COMException e) { MessageBox.Show(this, e.Message, "Microsoft Outlook", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        void Reload()
        {
            if (_compose) return;
            _subject.Text = _item.Subject;
            _body.Text = _item.Body.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        bool IsOpen => _app.Inspectors.Cast<Inspector>().Contains(_insp);

        /// <summary>Closes the window when its inspector has been closed; keeps the ribbon current.</summary>
        public void CheckOpen()
        {
            if (!IsOpen) Close();
            else _ribbon.Sync();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (IsOpen)
            {
                Apply();
                RibbonBar.Guard(() => _item.Close(OlInspectorClose.olDiscard));
                e.Cancel = IsOpen;
            }
            base.OnFormClosing(e);
        }
    }
}

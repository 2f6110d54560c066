// Stand-in for Add-in Express's command bar components (AddinExpress.MSO): a bar, its popups and
// controls (button, combo box, drop-down list, edit box), kept as a tree the add-in adds to, finds by
// tag and clears. The stand-in Outlook shows no command bars, so nothing draws them; a host can
// raise a control's Click or Change with RaiseClick / RaiseChange.
namespace AddinExpress.MSO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public delegate void ADXClick_EventHandler(object sender);
    public delegate void ADXChange_EventHandler(object sender);

    public enum ADXMsoButtonStyle
    {
        adxMsoButtonAutomatic = 0,
        adxMsoButtonIcon = 1,
        adxMsoButtonCaption = 2,
        adxMsoButtonIconAndCaption = 3
    }

    public class ADXCommandBar : Component
    {
        public ADXCommandBar() { }
        public ADXCommandBar(IContainer container) { container?.Add(this); }

        public ADXBaseControlCollection Controls { get; } = new ADXBaseControlCollection();
    }

    public class ADXBaseControlCollection
    {
        readonly List<ADXCommandBarControl> _list = new List<ADXCommandBarControl>();

        public int Count => _list.Count;
        public ADXCommandBarControl this[int index] => _list[index];

        /// <summary>Adds a control of the given ADXCommandBar* type with a control tag, before the
        /// 1-based position (appended when it is 0 or past the end).</summary>
        public ADXCommandBarControl Add(Type controlType, string controlTag, int id, int before, bool temporary)
        {
            var c = (ADXCommandBarControl)Activator.CreateInstance(controlType, true);
            c.ControlTag = controlTag;
            c.Temporary = temporary;
            if (before >= 1 && before <= _list.Count) _list.Insert(before - 1, c);
            else _list.Add(c);
            return c;
        }

        /// <summary>The control with the given control tag (searching popups when recursive), or null.</summary>
        public ADXCommandBarControl GetControlByControlTag(string controlTag, bool recursive)
        {
            foreach (var c in _list)
            {
                if (c.ControlTag == controlTag) return c;
                if (recursive && c is ADXCommandBarPopup p && p.Controls.GetControlByControlTag(controlTag, true) is ADXCommandBarControl inner) return inner;
            }
            return null;
        }

        public void Clear() => _list.Clear();
    }

    public class ADXCommandBarControl : Component
    {
        public string ControlTag { get; set; }
        public string Tag { get; set; }
        public string Caption { get; set; }
        public bool BeginGroup { get; set; }
        public bool Temporary { get; set; }

        public ADXCommandBarButton AsButton => this as ADXCommandBarButton;
        public ADXCommandBarComboBox AsComboBox => this as ADXCommandBarComboBox;
        public ADXCommandBarDropDownList AsDropDownList => this as ADXCommandBarDropDownList;
        public ADXCommandBarEdit AsEdit => this as ADXCommandBarEdit;
    }

    public class ADXCommandBarButton : ADXCommandBarControl
    {
        public ADXMsoButtonStyle Style { get; set; }
        public event ADXClick_EventHandler Click;

        /// <summary>Host side: the button was clicked.</summary>
        public void RaiseClick() => Click?.Invoke(this);
    }

    public class ADXCommandBarComboBox : ADXCommandBarControl
    {
        public event ADXChange_EventHandler Change;

        /// <summary>Host side: the control's text changed.</summary>
        public void RaiseChange() => Change?.Invoke(this);
    }

    public class ADXCommandBarDropDownList : ADXCommandBarControl
    {
        public event ADXChange_EventHandler Change;

        /// <summary>Host side: the control's text changed.</summary>
        public void RaiseChange() => Change?.Invoke(this);
    }

    public class ADXCommandBarEdit : ADXCommandBarControl
    {
        public event ADXChange_EventHandler Change;

        /// <summary>Host side: the control's text changed.</summary>
        public void RaiseChange() => Change?.Invoke(this);
    }

    public class ADXCommandBarPopup : ADXCommandBarControl
    {
        public ADXBaseControlCollection Controls { get; } = new ADXBaseControlCollection();
    }
}

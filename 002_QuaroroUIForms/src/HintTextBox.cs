/*
 * Adds a hint (placeholder) to a Windows Forms text box and a designer smart-tag panel for editing
 * it. HintTextBox keeps the user's real value in _InternalText, while Text shows either that value
 * or the hint in HintColor. OnEnter swaps the hint out for the real value, and OnLeave calls
 * ProcessText to decide which of the two to show again. ColorLabelDesigner attaches
 * HintTextBoxDesignerActionList, whose properties write through property descriptors and then
 * refresh the smart-tag panel.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;

namespace Quaroro.UI.Forms
{
    #region Designer Code
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    internal class ColorLabelDesigner : ControlDesigner
    {
        /// <summary>
        /// Built on the first read of ActionLists and reused afterwards, so the action list is
        /// created once per designer.
        /// </summary>
        DesignerActionListCollection actionLists;

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new HintTextBoxDesignerActionList(this.Component));
                }

                return actionLists;
            }
        }
    }

    internal class HintTextBoxDesignerActionList : DesignerActionList
    {
        /// <summary>
        /// The designed component; every action-list property reads from and writes to it.
        /// </summary>
        HintTextBox _BaseControl;
        DesignerActionUIService designerActionUISvc = null;

        public HintTextBoxDesignerActionList(IComponent component)
            : base(component)
        {
            try
            {
                _BaseControl = (HintTextBox)component;
                designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks the property up by name on the live control and throws ArgumentException when none
        /// matches, so a misspelled name fails loudly.
        /// </summary>
        private PropertyDescriptor GetPropertyByName(String propName)
        {
            PropertyDescriptor prop;
            prop = TypeDescriptor.GetProperties(_BaseControl)[propName];
            if (prop == null)
            {
                throw new ArgumentException("Matching property not found!", propName);
            }
            else
            {
                return prop;
            }
        }

        public bool IsPassword
        {
            get { return _BaseControl.IsPassword; }
            set
            {
                // IsPassword and Multiline are kept mutually exclusive: turning on password clears
                // Multiline directly on the control.
                GetPropertyByName("IsPassword").SetValue(_BaseControl, value);
                _BaseControl.Multiline = false;
                // Redraws the smart-tag panel so the cleared Multiline value shows immediately.
                designerActionUISvc.Refresh(Component);
            }
        }

        public bool MultiLine
        {
            get { return _BaseControl.Multiline; }
            set
            {
                GetPropertyByName("Multiline").SetValue(_BaseControl, value);
                // The reverse rule: changing Multiline always clears IsPassword.
                _BaseControl.IsPassword = false;
                designerActionUISvc.Refresh(Component);
            }
        }

        public string Hint
        {
            get { return _BaseControl.Hint; }
            set
            {
                GetPropertyByName("Hint").SetValue(_BaseControl, value);
                designerActionUISvc.Refresh(Component);
            }
        }

        public Color HintColor
        {
            get { return _BaseControl.HintColor; }
            set
            {
                GetPropertyByName("HintColor").SetValue(_BaseControl, value);
                designerActionUISvc.Refresh(Component);
            }
        }

        public HorizontalAlignment HintAlignment
        {
            get { return _BaseControl.HintAlignment; }
            set
            {
                GetPropertyByName("HintAlignment").SetValue(_BaseControl, value);
                designerActionUISvc.Refresh(Component);
            }
        }


    }
    #endregion

    //Code to make HintTextBox a little more intelligent
    [DesignerAttribute(typeof(ColorLabelDesigner))]
    public class HintTextBox : TextBox
    {
        //Menambahkan Hint pada HintTextBox
        private string _Hint;
        /// <summary>
        /// The user's real value. It holds "" whenever the hint is showing, which is how the other
        /// members tell hint from content.
        /// </summary>
        private string _InternalText;
        private Color _HintColor;
        /// <summary>
        /// Captured once in the constructor and restored whenever real text is shown.
        /// </summary>
        private Color _TextColor;
        private bool _IsPassword;
        private HorizontalAlignment _HintAlignment; //Hanya Berlaku Ketika Hint Tampil
        /// <summary>
        /// Alignment for real text, saved when HintAlignment switches TextAlign over to the hint
        /// alignment.
        /// </summary>
        private HorizontalAlignment _TextAlignment_temp; //Menyimpan Text Align

        public HorizontalAlignment HintAlignment
        {
            get { return _HintAlignment; }
            set
            {
                _HintAlignment = value;
                _TextAlignment_temp = this.TextAlign;
                this.TextAlign = _HintAlignment;
            }
        }

        [DefaultValue(false)]
        public bool IsPassword
        {
            get { return _IsPassword; }
            set
            {
                _IsPassword = value;
            }
        }

        public string Hint
        {
            get { return _Hint; }
            set
            {
                _Hint = value;
                // Shows the new hint right away only when there is no real value to hide.
                if (string.IsNullOrEmpty(_InternalText))
                {
                    this.Text = _Hint;
                }
            }
        }

        [DefaultValue(typeof(Color), "Color.Gray")]
        public Color HintColor
        {
            get { return _HintColor; }
            set { _HintColor = value; }
        }

        [Browsable(false)]
        public string InternalText
        {
            // While the box is focused and editable, Text is the live value being typed; otherwise
            // Text may be the hint, so the stored value is returned.
            get { return (this.Focused && !this.ReadOnly) ? this.Text : _InternalText; }
            set
            {
                _InternalText = value;
                // The masking character is applied only when there is a value; an empty value
                // keeps the hint readable.
                if (_IsPassword && !string.IsNullOrEmpty(_InternalText))
                {
                    this.PasswordChar = '\u25CF';
                }

                // Assigning null or "" stores it but leaves the displayed text as it is; a
                // non-empty value is shown and restyled through ProcessText.
                if (!string.IsNullOrEmpty(_InternalText))
                {
                    this.Text = _InternalText;
                    ProcessText();
                }
            }
        }


        public HintTextBox()
        {
            _HintColor = Color.Gray;
            _TextColor = this.ForeColor;
            _IsPassword = false;
            _HintAlignment = HorizontalAlignment.Left;
            _TextAlignment_temp = this.TextAlign;
        }

        protected override void InitLayout()
        {
            //Proses Initialize Dilakukan Ketika Program Pertama Kali Dijalankan
            base.InitLayout();
            // Starts the control in its hint state, before the user has focused it.
            this.Text = _Hint;
            this.ForeColor = _HintColor;
        }

        protected override void OnEnter(EventArgs e)
        {
            // Read-only boxes skip the swap, so their hint or value stays as displayed.
            if (!this.ReadOnly)
            {
                this.ForeColor = _TextColor;
                this.TextAlign = _TextAlignment_temp;
                // Clears the hint so the user starts typing into an empty box.
                if (string.IsNullOrEmpty(_InternalText))
                {
                    this.Text = "";
                }
                else
                {
                    this.Text = _InternalText;
                }

                // Masking begins on entry for an empty password box, since OnLeave removed it to
                // show the hint.
                if (_IsPassword && string.IsNullOrEmpty(_InternalText))
                {
                    this.PasswordChar = '\u25CF';
                }
            }
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            ProcessText();

            if (_IsPassword && string.IsNullOrEmpty(_InternalText))
            {
                // Removes masking so the hint shows as plain text instead of dots.
                this.PasswordChar = '\0';
            }
            base.OnLeave(e);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override string Text
        {
            // Plain pass-through; the attributes only hide Text from the property grid and
            // IntelliSense.
            get { return base.Text; }
            set { base.Text = value; }
        }

        private void ProcessText()
        {
            // Shows the hint when the box is empty. For a read-only box whose stored value is
            // empty and whose Text already equals the hint, it stays in the hint state. Example:
            // the user clears "abc" and leaves; Text is "", so the hint returns and _InternalText
            // becomes "".
            if (string.IsNullOrEmpty(this.Text) || (this.ReadOnly && string.IsNullOrEmpty(_InternalText) && this.Text == _Hint))
            {
                this.Text = _Hint;
                this.ForeColor = _HintColor;
                _InternalText = "";
                this.TextAlign = _HintAlignment;
            }
            else
            {
                this.ForeColor = _TextColor;
                // Anything else is real content. Typing "abc" and leaving stores "abc" and
                // restores the text color and alignment.
                _InternalText = this.Text;
                this.TextAlign = _TextAlignment_temp;
            }
        }
    }
}

// Stand-in for the Infragistics control library (not the real library): the editor controls
// (date, text, combo, masked, picture box) and the combo editor with its editor buttons. Written
// from this program's callers only. Style settings are kept and change nothing on screen.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win
{
    /// <summary>
    /// The editor of a combo editor control. A grid column whose editor control is an
    /// UltraComboEditor resolves its cells to this editor, setting Context to the cell; its buttons
    /// are the control's ButtonsRight.
    /// </summary>
    public class EditorWithCombo : EmbeddableEditorBase
    {
        private readonly EditorButtonsCollection buttonsRight;

        internal EditorWithCombo()
            : this(null)
        {
        }

        internal EditorWithCombo(UltraComboEditor owner)
        {
            Owner = owner;
            buttonsRight = new EditorButtonsCollection(this);
        }

        public EditorButtonsCollection ButtonsRight
        {
            get { return buttonsRight; }
        }

        /// <summary>What the editor is editing at the moment (a grid cell); passed to button events.</summary>
        internal object Context { get; set; }

        /// <summary>The control whose editor this is, if any; it raises the button events.</summary>
        internal UltraComboEditor Owner { get; private set; }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A button shown at the side of an editor.</summary>
    public class EditorButtonBase : KeyedSubObjectBase
    {
        /// <summary>The editor whose button collection holds this button.</summary>
        internal EditorWithCombo Editor { get; set; }
    }

    /// <summary>
    /// An editor button that drops down. DropDown() raises the owning UltraComboEditor's
    /// EditorButtonClick with this button and the editor's Context.
    /// </summary>
    public class DropDownEditorButton : EditorButtonBase
    {
        public DropDownEditorButton()
        {
        }

        public void DropDown()
        {
            EditorWithCombo editor = Editor;
            if (editor == null || editor.Owner == null) return;
            editor.Owner.RaiseEditorButtonClick(new EditorButtonEventArgs(this, editor.Context));
        }
    }

    /// <summary>The buttons of an editor; a button added here learns its editor.</summary>
    public class EditorButtonsCollection : KeyedSubObjectsCollectionBase<EditorButtonBase>
    {
        private readonly EditorWithCombo editor;

        internal EditorButtonsCollection(EditorWithCombo editor)
        {
            this.editor = editor;
        }

        protected override void OnAdded(EditorButtonBase item)
        {
            item.Editor = editor;
        }

        protected override void OnRemoved(EditorButtonBase item)
        {
            if (item.Editor == editor) item.Editor = null;
        }
    }

    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButtonBase button, object context)
        {
            Button = button;
            Context = context;
        }

        public EditorButtonBase Button { get; private set; }

        public object Context { get; private set; }
    }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    /// <summary>
    /// A combo editor. The program uses it only as a grid column's editor control, for its editor
    /// buttons: the grid shows the buttons and a click raises EditorButtonClick.
    /// </summary>
    public class UltraComboEditor : Control
    {
        private readonly EditorWithCombo editor;

        public UltraComboEditor()
        {
            editor = new EditorWithCombo(this);
        }

        public EditorButtonsCollection ButtonsRight
        {
            get { return editor.ButtonsRight; }
        }

        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        public EditorWithCombo Editor
        {
            get { return editor; }
        }

        public event EditorButtonEventHandler EditorButtonClick;

        internal void RaiseEditorButtonClick(EditorButtonEventArgs e)
        {
            EditorButtonClick?.Invoke(this, e);
        }
    }

    /// <summary>The editor inside a date editor control: the value being typed and whether it is a date.</summary>
    public class DateTimeEditor : EmbeddableEditorBase
    {
        private readonly UltraDateTimeEditor owner;

        internal DateTimeEditor(UltraDateTimeEditor owner)
        {
            this.owner = owner;
        }

        /// <summary>While editing, the typed value (a DateTime, or null when empty); else the control's Value.</summary>
        public object Value
        {
            get { return owner.IsInEditMode ? owner.ParseTyped() : owner.Value; }
        }

        /// <summary>Whether the typed text is empty or a date.</summary>
        public bool IsValid
        {
            get
            {
                if (!owner.IsInEditMode) return true;
                object typed = owner.ParseTyped();
                return typed != null || owner.TypedText.Trim().Length == 0;
            }
        }
    }

    /// <summary>
    /// A date (or date and time) editor: a text box to type in, and a button that drops down a
    /// calendar. Value is null (shown as NullText) or a DateTime. Typed text becomes the Value when
    /// the editor is left, on Enter, or when a date is picked. Value and ValueChanged make it
    /// two-way bindable.
    /// </summary>
    public class UltraDateTimeEditor : Control, ISupportInitialize
    {
        private const int ButtonWidth = 17;

        private readonly TextBox textBox;
        private readonly DateTimeEditor editor;
        private object value;
        private DateTime dateTime = DateTime.Today;
        private string maskInput;
        private string nullText = string.Empty;
        private string reportedText = string.Empty;
        private bool showingNullText;
        private bool settingText;
        private bool droppedDown;
        private bool editing;
        private bool selectOnMouseUp;
        private ButtonDisplayStyle dropDownButtonDisplayStyle;
        private ToolStripDropDown dropDown;
        private MonthCalendar calendar;

        public UltraDateTimeEditor()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            editor = new DateTimeEditor(this);
            textBox = new TextBox();
            textBox.BorderStyle = BorderStyle.None;
            BackColor = SystemColors.Window;
            textBox.TextChanged += OnTextBoxTextChanged;
            textBox.Enter += OnTextBoxEnter;
            textBox.Leave += OnTextBoxLeave;
            textBox.KeyDown += OnTextBoxKeyDown;
            // A click that gave the focus places the caret after Enter: typing still replaces the date.
            textBox.MouseUp += delegate
            {
                if (selectOnMouseUp) textBox.SelectAll();
                selectOnMouseUp = false;
            };
            Controls.Add(textBox);
            ShowValue();
        }

        protected override Size DefaultSize
        {
            get { return new Size(144, 21); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Null or a DateTime. Accepts null, DBNull, a DateTime or a date string ("" is null).</summary>
        [Bindable(true)]
        public object Value
        {
            get { return value; }
            set { SetValue(ToValue(value)); }
        }

        /// <summary>The date shown; while Value is null, the last date the editor had.</summary>
        public DateTime DateTime
        {
            get { return value is DateTime ? (DateTime)value : dateTime; }
            set { SetValue(value); }
        }

        public event EventHandler ValueChanged;

        /// <summary>"{date}" edits a date, "{date} {time}" a date and time.</summary>
        public string MaskInput
        {
            get { return maskInput; }
            set
            {
                maskInput = value;
                ShowValue();
            }
        }

        /// <summary>The text shown while Value is null and the editor is not being typed in.</summary>
        public string NullText
        {
            get { return nullText; }
            set
            {
                nullText = value ?? string.Empty;
                ShowValue();
            }
        }

        public DateTimeEditor Editor
        {
            get { return editor; }
        }

        /// <summary>True while the text box has the focus (text typed there is not yet the Value).</summary>
        public bool IsInEditMode
        {
            get { return editing; }
        }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        /// <summary>Never hides the drop-down button; the other styles show it.</summary>
        public ButtonDisplayStyle DropDownButtonDisplayStyle
        {
            get { return dropDownButtonDisplayStyle; }
            set
            {
                dropDownButtonDisplayStyle = value;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>Raised after the drop-down calendar closed.</summary>
        public event EventHandler AfterCloseUp;

        /// <summary>The text in the editor ("" while NullText is shown).</summary>
        public override string Text
        {
            get { return textBox == null ? base.Text : TypedText; }
            set
            {
                if (textBox == null)
                {
                    base.Text = value;
                    return;
                }
                ShowText(value ?? string.Empty, false);
                if (!editing) Commit();
            }
        }

        internal string TypedText
        {
            get { return showingNullText ? string.Empty : textBox.Text; }
        }

        private bool HasTime
        {
            get { return maskInput != null && maskInput.IndexOf("{time}", StringComparison.OrdinalIgnoreCase) >= 0; }
        }

        private bool ShowsButton
        {
            get { return dropDownButtonDisplayStyle != ButtonDisplayStyle.Never; }
        }

        private static object ToValue(object input)
        {
            if (input == null || input is DBNull) return null;
            if (input is DateTime) return input;
            var text = input as string;
            if (text != null)
            {
                if (text.Trim().Length == 0) return null;
                return System.DateTime.Parse(text, CultureInfo.CurrentCulture);
            }
            return Convert.ToDateTime(input, CultureInfo.CurrentCulture);
        }

        private void SetValue(object newValue)
        {
            if (newValue is DateTime) dateTime = (DateTime)newValue;
            bool changed = !Equals(value, newValue);
            value = newValue;
            ShowValue();
            if (changed) OnValueChanged(EventArgs.Empty);
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }

        private string Format(DateTime date)
        {
            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
            return HasTime ? date.ToString(info.ShortDatePattern + " " + info.ShortTimePattern, info)
                : date.ToString(info.ShortDatePattern, info);
        }

        /// <summary>The typed text as a value: null when empty or not a date.</summary>
        internal object ParseTyped()
        {
            string text = TypedText.Trim();
            DateTime date;
            if (text.Length == 0 || !System.DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date))
                return null;
            return HasTime ? date : date.Date;
        }

        /// <summary>Makes the typed text the Value: empty text is null, a date is the date; other text is dropped.</summary>
        private void Commit()
        {
            string text = TypedText.Trim();
            object typed = ParseTyped();
            if (text.Length == 0)
                SetValue(null);
            else if (typed != null)
                SetValue(SameAsShown(typed) ? value : typed);
            else
                ShowValue();
        }

        /// <summary>True when the typed date is what the current Value shows (keeps hidden time parts).</summary>
        private bool SameAsShown(object typed)
        {
            return value is DateTime && Format((DateTime)value) == Format((DateTime)typed);
        }

        private void ShowValue()
        {
            if (value == null)
            {
                if (editing || nullText.Length == 0)
                    ShowText(string.Empty, false);
                else
                    ShowText(nullText, true);
            }
            else
            {
                ShowText(Format((DateTime)value), false);
            }
        }

        private void ShowText(string text, bool isNullText)
        {
            settingText = true;
            try
            {
                showingNullText = isNullText;
                textBox.ForeColor = isNullText ? SystemColors.GrayText : ForeColor;
                if (textBox.Text != text) textBox.Text = text;
            }
            finally
            {
                settingText = false;
            }
            ReportText();
        }

        private void ReportText()
        {
            string text = Text;
            if (text == reportedText) return;
            reportedText = text;
            OnTextChanged(EventArgs.Empty);
        }

        private void OnTextBoxTextChanged(object sender, EventArgs e)
        {
            if (settingText) return;
            if (showingNullText)
            {
                showingNullText = false;
                textBox.ForeColor = ForeColor;
            }
            ReportText();
        }

        private void OnTextBoxEnter(object sender, EventArgs e)
        {
            editing = true;
            if (showingNullText) ShowText(string.Empty, false);
            textBox.SelectAll();
            selectOnMouseUp = true;
        }

        private void OnTextBoxLeave(object sender, EventArgs e)
        {
            selectOnMouseUp = false;
            if (droppedDown) return;
            editing = false;
            Commit();
        }

        private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Commit();
                textBox.SelectAll();
            }
            else if (e.KeyCode == Keys.F4 || (e.KeyCode == Keys.Down && e.Alt))
            {
                ShowCalendar();
                e.Handled = true;
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // The typed text becomes the Value before anyone (a data binding) reads it.
            Commit();
            base.OnValidating(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            textBox.Focus();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            if (textBox != null && !showingNullText) textBox.ForeColor = ForeColor;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (textBox != null) textBox.BackColor = BackColor.A < 255 ? SystemColors.Window : BackColor;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int right = ShowsButton ? ButtonWidth + 2 : 2;
            int height = textBox.PreferredHeight;
            textBox.SetBounds(3, Math.Max(2, (Height - height) / 2), Math.Max(1, Width - 4 - right), height);
        }

        private Rectangle ButtonBounds
        {
            get { return new Rectangle(Width - ButtonWidth - 2, 2, ButtonWidth, Math.Max(1, Height - 4)); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color back = Enabled ? textBox.BackColor : SystemColors.Control;
            using (var brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
            if (ShowsButton)
                ControlPaint.DrawComboButton(e.Graphics, ButtonBounds, Enabled ? ButtonState.Normal : ButtonState.Inactive);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            textBox.Focus();
            if (e.Button == MouseButtons.Left && Enabled && ShowsButton && ButtonBounds.Contains(e.Location))
                ShowCalendar();
        }

        /// <summary>Drops down a calendar under the editor; picking a date sets the Value.</summary>
        private void ShowCalendar()
        {
            if (!Enabled || droppedDown) return;
            if (dropDown == null)
            {
                calendar = new MonthCalendar();
                calendar.MaxSelectionCount = 1;
                calendar.DateSelected += OnCalendarDateSelected;
                var host = new ToolStripControlHost(calendar);
                host.Margin = Padding.Empty;
                host.Padding = Padding.Empty;
                dropDown = new ToolStripDropDown();
                dropDown.Padding = Padding.Empty;
                dropDown.Items.Add(host);
                dropDown.Closed += OnDropDownClosed;
            }
            object typed = editing ? ParseTyped() : value;
            DateTime shown = typed is DateTime ? (DateTime)typed : System.DateTime.Today;
            calendar.SetDate(shown.Date);
            droppedDown = true;
            dropDown.Show(this, new Point(0, Height));
        }

        private void OnCalendarDateSelected(object sender, DateRangeEventArgs e)
        {
            DateTime picked = e.Start.Date;
            if (HasTime)
            {
                DateTime time = value is DateTime ? (DateTime)value : dateTime;
                picked = picked.Add(time.TimeOfDay);
            }
            SetValue(picked);
            if (editing) textBox.SelectAll();
            dropDown.Close();
        }

        private void OnDropDownClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            droppedDown = false;
            if (editing && !textBox.Focused)
            {
                // The focus went elsewhere while the calendar was open.
                editing = false;
                Commit();
            }
            OnAfterCloseUp(EventArgs.Empty);
        }

        protected virtual void OnAfterCloseUp(EventArgs e)
        {
            AfterCloseUp?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && dropDown != null)
            {
                dropDown.Dispose();
                dropDown = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A text box; ValueChanged is raised with TextChanged.</summary>
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public UltraTextEditor()
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public event EventHandler ValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A picture box showing its Image (an Image object) scaled to fit.</summary>
    public class UltraPictureBox : Control
    {
        private object image;

        public UltraPictureBox()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
        }

        public object Image
        {
            get { return image; }
            set
            {
                image = value;
                Invalidate();
            }
        }

        public Color BorderShadowColor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var img = image as Image;
            if (img == null || img.Width == 0 || img.Height == 0) return;
            float scale = Math.Min(1f, Math.Min((float)Width / img.Width, (float)Height / img.Height));
            int w = (int)(img.Width * scale), h = (int)(img.Height * scale);
            e.Graphics.DrawImage(img, new Rectangle((Width - w) / 2, (Height - h) / 2, w, h));
        }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum EditAsType { Text }

    /// <summary>A text box with an input mask. The mask is kept; the text is edited as typed.</summary>
    public class UltraMaskedEdit : TextBox
    {
        public UltraMaskedEdit()
        {
        }

        public string InputMask { get; set; }

        public EditAsType EditAs { get; set; }
    }
}

// Stand-in for the Infragistics control library (not the real library): Infragistics.Win core
// types (appearances, value lists, selection, editors base, enums), written from this program's
// callers only. Appearance and style members are accepted and change nothing on screen.
using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum UIElementBorderStyle
    {
        Default, None, Solid, Dotted, Etched, Raised, RaisedSoft, Rounded1, Rounded4Thick, Rounded4Top,
        RoundedSoft, RoundedSoftRectangle, RoundedSolid, SolidAutoColor, SolidAutoErase, StrongIn, WindowsVista
    }

    public enum GradientStyle
    {
        Default, None, Vertical, Horizontal, BackwardDiagonal, VerticalBump, HorizontalBump, DiagonalRight,
        DiagonalLeftReflection, GlassTop25, GlassTop50, VerticalWithGlassRight50
    }

    public enum GradientAlignment { Default, Element, Container, Form }

    public enum HAlign { Default, Left, Center, Right }

    public enum VAlign { Default, Top, Middle, Bottom }

    public enum TextTrimming { Default, None, Word, Character, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public enum TextPlacement { Default, Beside, NextToImage, RightOfImage, BelowImage }

    public enum HeaderStyle { Default, Standard, XPThemed, WindowsXPCommand }

    public enum UIElementButtonStyle { Default, Button, FlatBorderless, VisualStudio2005Toolbox, WindowsVistaToolbarButton }

    public enum ButtonDisplayStyle { Always, Never, OnMouseEnter, OnMouseHover }

    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2007 }

    public enum ValueListDisplayStyle { Default, DisplayText, Picture, DisplayTextAndPicture }

    public enum AlphaBlendMode { Standard, Disabled }

    /// <summary>Font settings of an appearance.</summary>
    public class FontData : SubObjectBase
    {
        public DefaultableBoolean Bold { get; set; }
        public DefaultableBoolean Italic { get; set; }
        public DefaultableBoolean Underline { get; set; }
        public string Name { get; set; }
        public float SizeInPoints { get; set; }

        public string BoldAsString
        {
            get { return Bold.ToString(); }
            set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
        }

        public string UnderlineAsString
        {
            get { return Underline.ToString(); }
            set { Underline = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
        }

        /// <summary>The font these settings make of a base font.</summary>
        public Font Apply(Font baseFont)
        {
            if (baseFont == null) return null;
            FontStyle style = baseFont.Style;
            if (Bold == DefaultableBoolean.True) style |= FontStyle.Bold;
            if (Bold == DefaultableBoolean.False) style &= ~FontStyle.Bold;
            if (Italic == DefaultableBoolean.True) style |= FontStyle.Italic;
            if (Underline == DefaultableBoolean.True) style |= FontStyle.Underline;
            if (Underline == DefaultableBoolean.False) style &= ~FontStyle.Underline;
            float size = SizeInPoints > 0 ? SizeInPoints : baseFont.SizeInPoints;
            string name = string.IsNullOrEmpty(Name) ? baseFont.FontFamily.Name : Name;
            if (style == baseFont.Style && size == baseFont.SizeInPoints && name == baseFont.FontFamily.Name)
                return baseFont;
            return new Font(name, size, style);
        }
    }

    /// <summary>
    /// Colours, image and font of an element. Only colours, font and image are used by the
    /// stand-in controls where they can show them; the rest is kept and ignored.
    /// </summary>
    public class Appearance : KeyedSubObjectBase
    {
        private Color backColor = Color.Empty, foreColor = Color.Empty;
        private object image;

        public Appearance() { }

        public Appearance(string key) : base(key) { }

        /// <summary>Moves the handler from the old appearance to the new one; returns the new one.</summary>
        internal static Appearance MoveHandler(Appearance old, Appearance value, EventHandler handler)
        {
            if (old != null) old.SubObjectPropChanged -= handler;
            if (value != null) value.SubObjectPropChanged += handler;
            return value;
        }

        public Color BackColor { get { return backColor; } set { backColor = value; NotifyPropChange(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; NotifyPropChange(); } }
        /// <summary>
        /// Unlike BackColor, ForeColor and Image, these properties never call NotifyPropChange in
        /// this stub, so a handler hooked through MoveHandler hears nothing when they change;
        /// Infragistics appearances report changes to these properties as well.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color MouseOverBackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }

        /// <summary>An Image, or an index or key into the owner's image list.</summary>
        public object Image { get { return image; } set { image = value; NotifyPropChange(); } }

        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public TextTrimming TextTrimming { get; set; }

        public string TextHAlignAsString
        {
            get { return TextHAlign.ToString(); }
            set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
        }

        public string TextVAlignAsString
        {
            get { return TextVAlign.ToString(); }
            set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); }
        }

        private FontData fontData;

        public FontData FontData { get { return fontData ?? (fontData = new FontData()); } }

        /// <summary>The image itself, resolving an index or key against an image list.</summary>
        public Image GetImage(System.Windows.Forms.ImageList imageList)
        {
            var img = image as Image;
            if (img != null || image == null || imageList == null) return img;
            if (image is int)
            {
                int i = (int)image;
                return i >= 0 && i < imageList.Images.Count ? imageList.Images[i] : null;
            }
            var key = image as string;
            return key != null && imageList.Images.ContainsKey(key) ? imageList.Images[key] : null;
        }
    }

    /// <summary>Lets a grid be told which row starts a shift-range selection.</summary>
    public interface ISelectionManager
    {
        void SetPivotItem(object item, bool shift);
    }

    /// <summary>A list of data values with display texts; ValueList and UltraDropDown are ones.</summary>
    public interface IValueList
    {
        int ItemCount { get; }

        object GetValue(int index);

        string GetText(int index);
    }

    public class ValueListItem : SubObjectBase
    {
        private Appearance appearance;

        public ValueListItem() { }

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }

        public string DisplayText { get; set; }

        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }

        public override string ToString()
        {
            return DisplayText ?? (DataValue == null ? string.Empty : DataValue.ToString());
        }
    }

    public class ValueListItemsCollection : KeyedSubObjectsCollectionBase<ValueListItem>
    {
        public ValueListItem Add(object dataValue, string displayText)
        {
            return base.Add(new ValueListItem(dataValue, displayText));
        }

        public ValueListItem Add(object dataValue)
        {
            return base.Add(new ValueListItem(dataValue, dataValue == null ? string.Empty : dataValue.ToString()));
        }
    }

    public class ValueList : KeyedSubObjectBase, IValueList
    {
        private readonly ValueListItemsCollection items = new ValueListItemsCollection();

        public ValueList() { }

        public ValueList(int contextID) { }

        public ValueListItemsCollection ValueListItems { get { return items; } }

        public ValueListDisplayStyle DisplayStyle { get; set; }

        public bool ShouldDisplayText { get { return DisplayStyle != ValueListDisplayStyle.Picture; } }

        public int ItemCount { get { return items.Count; } }

        public object GetValue(int index) { return items[index].DataValue; }

        public string GetText(int index) { return items[index].ToString(); }

        public ValueListItem FindByDataValue(object dataValue)
        {
            foreach (var item in items)
                if (Equals(item.DataValue, dataValue) ||
                    (item.DataValue != null && dataValue != null && item.DataValue.ToString() == dataValue.ToString()))
                    return item;
            return null;
        }

        public void ResetValueListItems()
        {
            items.Clear();
        }
    }

    public class ValueListsCollection : KeyedSubObjectsCollectionBase<ValueList>
    {
        public ValueList Add(string key)
        {
            return Add(new ValueList { Key = key });
        }
    }

    /// <summary>The editor a cell or control uses; the stand-ins pick one by column style.</summary>
    public class EmbeddableEditorBase
    {
    }

    /// <summary>The check box editor of boolean cells.</summary>
    public class CheckEditor : EmbeddableEditorBase
    {
    }
}

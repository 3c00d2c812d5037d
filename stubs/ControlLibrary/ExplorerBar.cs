// Stand-in for the Infragistics control library (not the real library): the explorer bar (a
// side bar of groups with clickable items). Written from this program's callers only. Colours,
// images and fonts of the appearances are shown; the other style settings change nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum GroupStyle { Default, LargeImages }

    public enum ItemStyle { Default, Checkbox }

    public enum ItemHotTrackStyle { Default, Background }

    public enum StateButtonCheckStyle { Default, ExclusiveWithinGroup }

    public enum UltraExplorerBarStyle { Default, ExplorerBar }

    public enum UltraExplorerBarViewStyle { Default, Office2007 }

    /// <summary>The appearances of a group or an item in its states.</summary>
    public class AppearancesSet
    {
        private Appearance appearance, activeAppearance, hotTrackAppearance, itemAreaAppearance;

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        public Appearance ActiveAppearance
        {
            get { return activeAppearance ?? (activeAppearance = new Appearance()); }
            set { activeAppearance = value; }
        }

        public Appearance HotTrackAppearance
        {
            get { return hotTrackAppearance ?? (hotTrackAppearance = new Appearance()); }
            set { hotTrackAppearance = value; }
        }

        public Appearance ItemAreaAppearance
        {
            get { return itemAreaAppearance ?? (itemAreaAppearance = new Appearance()); }
            set { itemAreaAppearance = value; }
        }

        internal Appearance AppearanceIfSet
        {
            get { return appearance; }
        }

        internal Appearance ActiveAppearanceIfSet
        {
            get { return activeAppearance; }
        }
    }

    public class GroupSettings
    {
        private readonly AppearancesSet appearancesSmall = new AppearancesSet();

        public AppearancesSet AppearancesSmall
        {
            get { return appearancesSmall; }
        }

        public DefaultableBoolean HotTracking { get; set; }

        public DefaultableBoolean NavigationAllowHide { get; set; }

        public GroupStyle Style { get; set; }
    }

    public class ItemSettings
    {
        private readonly AppearancesSet appearancesSmall = new AppearancesSet();
        private readonly AppearancesSet appearancesLarge = new AppearancesSet();

        public AppearancesSet AppearancesSmall
        {
            get { return appearancesSmall; }
        }

        public AppearancesSet AppearancesLarge
        {
            get { return appearancesLarge; }
        }

        public UIElementBorderStyle HotTrackBorderStyle { get; set; }

        public ItemHotTrackStyle HotTrackStyle { get; set; }

        /// <summary>The most text lines an item shows (0: no limit).</summary>
        public int MaxLines { get; set; }

        public ItemStyle Style { get; set; }

        public DefaultableBoolean AllowEdit { get; set; }

        public DefaultableBoolean ReserveImageSpace { get; set; }

        public DefaultableBoolean UseDefaultImage { get; set; }
    }

    /// <summary>An entry of a group; clicking it makes it the active item and raises ItemClick.</summary>
    public class UltraExplorerBarItem : KeyedSubObjectBase
    {
        private string text = string.Empty;
        private readonly ItemSettings settings = new ItemSettings();

        public UltraExplorerBarItem()
        {
        }

        internal UltraExplorerBarItem(string key, string text)
            : base(key)
        {
            this.text = text ?? string.Empty;
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                Changed();
            }
        }

        /// <summary>Data the program attaches to the item.</summary>
        public object Value { get; set; }

        /// <summary>
        /// Clicking an item never changes Checked in this stub, and no check box is drawn even when
        /// the item style is Checkbox or the check style is ExclusiveWithinGroup. In the library,
        /// such items show a check box that a click toggles.
        /// </summary>
        public bool Checked { get; set; }

        /// <summary>Whether this is the bar's active item; setting true makes it so (no click is raised).</summary>
        public bool Active
        {
            get { return Bar != null && Bar.ActiveItem == this; }
            set
            {
                if (Bar == null) return;
                if (value)
                    Bar.SetActiveItem(this);
                else if (Bar.ActiveItem == this)
                    Bar.SetActiveItem(null);
            }
        }

        /// <summary>The group whose Items hold this item.</summary>
        public UltraExplorerBarGroup Group { get; internal set; }

        public ItemSettings Settings
        {
            get { return settings; }
        }

        internal UltraExplorerBar Bar
        {
            get { return Group != null ? Group.Bar : null; }
        }

        private void Changed()
        {
            if (Bar != null) Bar.ContentChanged();
        }
    }

    public class UltraExplorerBarItemsCollection : KeyedSubObjectsCollectionBase<UltraExplorerBarItem>
    {
        private readonly UltraExplorerBarGroup group;

        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group)
        {
            this.group = group;
        }

        public UltraExplorerBarItem Add(string key, string text)
        {
            return Add(new UltraExplorerBarItem(key, text));
        }

        protected override void OnAdded(UltraExplorerBarItem item)
        {
            item.Group = group;
            if (group.Bar != null) group.Bar.ContentChanged();
        }

        protected override void OnRemoved(UltraExplorerBarItem item)
        {
            UltraExplorerBar bar = group.Bar;
            if (bar != null) bar.ItemWasRemoved(item);
            if (item.Group == group) item.Group = null;
            if (bar != null) bar.ContentChanged();
        }
    }

    /// <summary>A group of the bar: a header with its items below it.</summary>
    public class UltraExplorerBarGroup : KeyedSubObjectBase
    {
        private string text = string.Empty;
        private bool visible = true;
        private readonly UltraExplorerBarItemsCollection items;
        private readonly GroupSettings settings = new GroupSettings();
        private readonly ItemSettings itemSettings = new ItemSettings();

        public UltraExplorerBarGroup()
        {
            items = new UltraExplorerBarItemsCollection(this);
        }

        internal UltraExplorerBar Bar { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                if (Bar != null) Bar.ContentChanged();
            }
        }

        public UltraExplorerBarItemsCollection Items
        {
            get { return items; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Bar != null) Bar.ContentChanged();
            }
        }

        /// <summary>Whether this is the bar's selected group; setting true selects it (no click is raised).</summary>
        public bool Selected
        {
            get { return Bar != null && Bar.SelectedGroup == this; }
            set
            {
                if (Bar == null) return;
                if (value)
                    Bar.SelectedGroup = this;
                else if (Bar.SelectedGroup == this)
                    Bar.SelectedGroup = null;
            }
        }

        public GroupSettings Settings
        {
            get { return settings; }
        }

        /// <summary>Settings for the items of this group.</summary>
        public ItemSettings ItemSettings
        {
            get { return itemSettings; }
        }
    }

    public class UltraExplorerBarGroupsCollection : KeyedSubObjectsCollectionBase<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar bar;

        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar)
        {
            this.bar = bar;
        }

        protected override void OnAdded(UltraExplorerBarGroup item)
        {
            item.Bar = bar;
            bar.ContentChanged();
        }

        protected override void OnRemoved(UltraExplorerBarGroup item)
        {
            if (bar.ActiveItem != null && bar.ActiveItem.Group == item) bar.SetActiveItem(null);
            if (bar.SelectedGroup == item) bar.SelectedGroup = null;
            if (item.Bar == bar) item.Bar = null;
            bar.ContentChanged();
        }
    }

    public class GroupEventArgs : EventArgs
    {
        public GroupEventArgs(UltraExplorerBarGroup group)
        {
            Group = group;
        }

        public UltraExplorerBarGroup Group { get; private set; }
    }

    public class GroupClickEventArgs : GroupEventArgs
    {
        public GroupClickEventArgs(UltraExplorerBarGroup group)
            : base(group)
        {
        }
    }

    public delegate void GroupClickEventHandler(object sender, GroupClickEventArgs e);

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item)
        {
            Item = item;
        }

        public UltraExplorerBarItem Item { get; private set; }
    }

    public class ItemClickEventArgs : ItemEventArgs
    {
        public ItemClickEventArgs(UltraExplorerBarItem item)
            : base(item)
        {
        }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemRemovedEventArgs : ItemEventArgs
    {
        public ItemRemovedEventArgs(UltraExplorerBarItem item)
            : base(item)
        {
        }
    }

    public delegate void ItemRemovedEventHandler(object sender, ItemRemovedEventArgs e);

    /// <summary>
    /// A side bar: each visible group is a header with its items listed below it. Clicking an item
    /// makes it the active (highlighted) item and raises ItemClick; clicking a header selects the
    /// group and raises GroupClick. Removing an item raises ItemRemoved. A context menu set on
    /// the control (ContextMenuStrip) opens on right-click. Scrolls when the items do not fit.
    /// </summary>
    public class UltraExplorerBar : ScrollableControl, ISupportInitialize
    {
        private const int Margin8 = 8;
        private const int ImageSize = 16;

        private readonly UltraExplorerBarGroupsCollection groups;
        private readonly GroupSettings groupSettings = new GroupSettings();
        private readonly ItemSettings itemSettings = new ItemSettings();
        private Appearance appearance;
        private UltraExplorerBarItem activeItem;
        private UltraExplorerBarGroup selectedGroup;
        private readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        private object pressed;

        public UltraExplorerBar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            groups = new UltraExplorerBarGroupsCollection(this);
            AutoScroll = true;
            BackColor = Color.FromArgb(214, 227, 242);
        }

        protected override Size DefaultSize
        {
            get { return new Size(175, 300); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ContentChanged();
        }

        public UltraExplorerBarGroupsCollection Groups
        {
            get { return groups; }
        }

        /// <summary>The highlighted item; null when none.</summary>
        public UltraExplorerBarItem ActiveItem
        {
            get { return activeItem; }
        }

        internal UltraExplorerBarGroup SelectedGroup
        {
            get { return selectedGroup; }
            set
            {
                selectedGroup = value;
                Invalidate();
            }
        }

        public DefaultableBoolean AcceptsFocus { get; set; }

        /// <summary>The bar's appearance; its back colour and font are shown.</summary>
        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set
            {
                appearance = value;
                ContentChanged();
            }
        }

        public GroupSettings GroupSettings
        {
            get { return groupSettings; }
        }

        public ItemSettings ItemSettings
        {
            get { return itemSettings; }
        }

        /// <summary>Images of items whose appearance names an image by key or index.</summary>
        public ImageList ImageListSmall { get; set; }

        public StateButtonCheckStyle StateButtonCheckStyle { get; set; }

        public UltraExplorerBarStyle Style { get; set; }

        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        public event ItemClickEventHandler ItemClick;

        public event GroupClickEventHandler GroupClick;

        public event ItemRemovedEventHandler ItemRemoved;

        protected virtual void OnItemClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }

        protected virtual void OnGroupClick(GroupClickEventArgs e)
        {
            GroupClick?.Invoke(this, e);
        }

        protected virtual void OnItemRemoved(ItemRemovedEventArgs e)
        {
            ItemRemoved?.Invoke(this, e);
        }

        internal void SetActiveItem(UltraExplorerBarItem item)
        {
            if (activeItem == item) return;
            activeItem = item;
            if (item != null) ScrollToItem(item);
            Invalidate();
        }

        internal void ItemWasRemoved(UltraExplorerBarItem item)
        {
            if (activeItem == item) activeItem = null;
            if (pressed == item) pressed = null;
            OnItemRemoved(new ItemRemovedEventArgs(item));
        }

        internal void ContentChanged()
        {
            UpdateScrollSize();
            Invalidate();
        }

        // ---- layout --------------------------------------------------------------------------

        /// <summary>Where a group header or an item is drawn (in content coordinates).</summary>
        private struct Entry
        {
            public object Target;
            public Rectangle Bounds;
            public Rectangle Area;
        }

        /// <summary>The control's font changed by the font settings of the given appearances, in order.</summary>
        private Font ResolveFont(FontStyle extra, params Appearance[] chain)
        {
            string name = Font.FontFamily.Name;
            float size = Font.SizeInPoints;
            FontStyle style = Font.Style | extra;
            foreach (Appearance a in chain)
            {
                if (a == null) continue;
                FontData d = a.FontData;
                if (!string.IsNullOrEmpty(d.Name)) name = d.Name;
                if (d.SizeInPoints > 0) size = d.SizeInPoints;
                if (d.Bold == DefaultableBoolean.True) style |= FontStyle.Bold;
                if (d.Bold == DefaultableBoolean.False) style &= ~FontStyle.Bold;
                if (d.Italic == DefaultableBoolean.True) style |= FontStyle.Italic;
                if (d.Italic == DefaultableBoolean.False) style &= ~FontStyle.Italic;
                if (d.Underline == DefaultableBoolean.True) style |= FontStyle.Underline;
                if (d.Underline == DefaultableBoolean.False) style &= ~FontStyle.Underline;
            }
            if (name == Font.FontFamily.Name && size == Font.SizeInPoints && style == Font.Style) return Font;
            string key = name + "|" + size + "|" + (int)style;
            Font font;
            if (!fonts.TryGetValue(key, out font))
            {
                font = new Font(name, size, style);
                fonts.Add(key, font);
            }
            return font;
        }

        private Font HeaderFont()
        {
            return ResolveFont(FontStyle.Bold, appearance);
        }

        private Font ItemFont(UltraExplorerBarItem item, bool active)
        {
            AppearancesSet[] sets = { itemSettings.AppearancesSmall, item.Group.ItemSettings.AppearancesSmall, item.Settings.AppearancesSmall };
            var chain = new List<Appearance> { appearance };
            foreach (AppearancesSet set in sets) chain.Add(set.AppearanceIfSet);
            if (active)
                foreach (AppearancesSet set in sets) chain.Add(set.ActiveAppearanceIfSet);
            return ResolveFont(FontStyle.Regular, chain.ToArray());
        }

        private int MaxLines(UltraExplorerBarItem item)
        {
            if (item.Settings.MaxLines > 0) return item.Settings.MaxLines;
            if (item.Group.ItemSettings.MaxLines > 0) return item.Group.ItemSettings.MaxLines;
            return itemSettings.MaxLines;
        }

        private Image ItemImage(UltraExplorerBarItem item)
        {
            AppearancesSet[] sets = { item.Settings.AppearancesSmall, item.Group.ItemSettings.AppearancesSmall, itemSettings.AppearancesSmall };
            foreach (AppearancesSet set in sets)
                if (set.AppearanceIfSet != null && set.AppearanceIfSet.Image != null)
                    return set.AppearanceIfSet.GetImage(ImageListSmall);
            return null;
        }

        private static string[] Lines(string text)
        {
            return text.Replace("\r\n", "\n").Split('\n');
        }

        private List<Entry> Arrange()
        {
            var entries = new List<Entry>();
            int width = Math.Max(20, ClientSize.Width - 2 * Margin8);
            int y = Margin8;
            Font headerFont = HeaderFont();
            foreach (UltraExplorerBarGroup group in groups)
            {
                if (!group.Visible) continue;
                int headerHeight = TextRenderer.MeasureText("Ag", headerFont).Height + 10;
                var header = new Rectangle(Margin8, y, width, headerHeight);
                y += headerHeight;
                int areaTop = y;
                var itemEntries = new List<Entry>();
                y += 4;
                foreach (UltraExplorerBarItem item in group.Items)
                {
                    Font font = ItemFont(item, item == activeItem);
                    string[] lines = Lines(item.Text);
                    int max = MaxLines(item);
                    int count = max > 0 ? Math.Min(max, lines.Length) : lines.Length;
                    int textWidth = width - 12 - (ItemImage(item) != null ? ImageSize + 4 : 0);
                    int height = 0;
                    for (int i = 0; i < count; i++)
                        height += TextRenderer.MeasureText(lines[i].Length == 0 ? " " : lines[i], font,
                            new Size(textWidth, int.MaxValue), TextFormatFlags.WordBreak).Height;
                    height = Math.Max(height, ImageSize) + 8;
                    itemEntries.Add(new Entry { Target = item, Bounds = new Rectangle(Margin8 + 4, y, width - 8, height) });
                    y += height + 2;
                }
                y += 4;
                var area = new Rectangle(Margin8, areaTop, width, y - areaTop);
                entries.Add(new Entry { Target = group, Bounds = header, Area = area });
                entries.AddRange(itemEntries);
                y += Margin8;
            }
            return entries;
        }

        private void UpdateScrollSize()
        {
            if (!IsHandleCreated) return;
            List<Entry> entries = Arrange();
            int bottom = 0;
            foreach (Entry entry in entries)
                bottom = Math.Max(bottom, Math.Max(entry.Bounds.Bottom, entry.Area.Bottom));
            var size = new Size(0, bottom + Margin8);
            if (AutoScrollMinSize != size) AutoScrollMinSize = size;
        }

        private void ScrollToItem(UltraExplorerBarItem item)
        {
            if (!IsHandleCreated) return;
            foreach (Entry entry in Arrange())
            {
                if (entry.Target != item) continue;
                int top = -AutoScrollPosition.Y;
                if (entry.Bounds.Top < top || entry.Bounds.Bottom > top + ClientSize.Height)
                    AutoScrollPosition = new Point(0, Math.Max(0, entry.Bounds.Top - Margin8));
                return;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateScrollSize();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateScrollSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ClearFonts();
            ContentChanged();
        }

        private void ClearFonts()
        {
            foreach (Font font in fonts.Values) font.Dispose();
            fonts.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ClearFonts();
            base.Dispose(disposing);
        }

        // ---- painting ------------------------------------------------------------------------

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color back = appearance != null && !appearance.BackColor.IsEmpty ? appearance.BackColor : BackColor;
            using (var brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(0, AutoScrollPosition.Y);
            Font headerFont = HeaderFont();
            foreach (Entry entry in Arrange())
            {
                var group = entry.Target as UltraExplorerBarGroup;
                if (group != null)
                    PaintGroup(g, group, entry, headerFont);
                else
                    PaintItem(g, (UltraExplorerBarItem)entry.Target, entry.Bounds);
            }
            g.ResetTransform();
            if (Focused) ControlPaint.DrawFocusRectangle(g, new Rectangle(1, 1, ClientSize.Width - 2, ClientSize.Height - 2));
        }

        private void PaintGroup(Graphics g, UltraExplorerBarGroup group, Entry entry, Font headerFont)
        {
            g.FillRectangle(Brushes.White, entry.Area);
            g.DrawRectangle(Pens.SteelBlue, entry.Area.X, entry.Area.Y, entry.Area.Width - 1, entry.Area.Height - 1);
            Rectangle header = entry.Bounds;
            Color top = group == SelectedGroup ? Color.FromArgb(190, 212, 240) : Color.FromArgb(227, 239, 255);
            using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(header, top, Color.FromArgb(173, 203, 238),
                System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                g.FillRectangle(brush, header);
            g.DrawRectangle(Pens.SteelBlue, header.X, header.Y, header.Width - 1, header.Height - 1);
            var textBounds = new Rectangle(header.X + 6, header.Y, header.Width - 12, header.Height);
            TextRenderer.DrawText(g, group.Text, headerFont, textBounds, Color.FromArgb(21, 66, 139),
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }

        private void PaintItem(Graphics g, UltraExplorerBarItem item, Rectangle bounds)
        {
            bool active = item == activeItem;
            if (active)
            {
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, Color.White, Color.LightBlue,
                    System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                    g.FillRectangle(brush, bounds);
                g.DrawRectangle(Pens.Black, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
            int x = bounds.X + 4;
            Image image = ItemImage(item);
            if (image != null)
            {
                g.DrawImage(image, new Rectangle(x, bounds.Y + 4, ImageSize, ImageSize));
                x += ImageSize + 4;
            }
            Font font = ItemFont(item, active);
            string[] lines = Lines(item.Text);
            int max = MaxLines(item);
            int count = max > 0 ? Math.Min(max, lines.Length) : lines.Length;
            var text = new Rectangle(x, bounds.Y + 4, bounds.Right - 4 - x, bounds.Height - 8);
            TextRenderer.DrawText(g, string.Join("\n", lines, 0, count), font, text,
                Enabled ? Color.FromArgb(21, 66, 139) : SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
        }

        // ---- mouse ---------------------------------------------------------------------------

        private object HitTest(Point point)
        {
            var content = new Point(point.X, point.Y - AutoScrollPosition.Y);
            foreach (Entry entry in Arrange())
                if (entry.Bounds.Contains(content)) return entry.Target;
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            if (AcceptsFocus != DefaultableBoolean.False) Focus();
            pressed = HitTest(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            object target = HitTest(e.Location);
            object down = pressed;
            pressed = null;
            if (target == null || target != down) return;
            var item = target as UltraExplorerBarItem;
            if (item != null)
            {
                SetActiveItem(item);
                OnItemClick(new ItemClickEventArgs(item));
                return;
            }
            var group = (UltraExplorerBarGroup)target;
            // Groups never collapse in this stub: a header click only selects the group and raises
            // GroupClick. In the library's explorer-bar style, a header click expands or collapses
            // the group.
            SelectedGroup = group;
            Invalidate();
            OnGroupClick(new GroupClickEventArgs(group));
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}

// Stand-in for the Infragistics control library (not the real library): the tools, toolbars,
// ribbon and their collections of Infragistics.Win.UltraWinToolbars, written from this program's
// callers only. The manager is in ToolbarsManager.cs and the WinForms views in ToolbarsView.cs.
//
// Root/instance model: the manager's Tools holds the root tools. A toolbar, ribbon group, popup
// menu or application-menu area holds instances: tools with the key of a root tool, made by
// Tools.AddTool(key) or put there by designer code. An instance reads SharedProps (caption,
// visibility, shortcut, ...) and its state (checked, text, items, sub tools) from its root.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Top, Bottom, Left, Right }

    public enum DropDownArrowStyle { Default, None }

    public enum FormDisplayStyle { Default, StandardBorders, RoundedFloating }

    public enum GrabHandleStyle { Default, None }

    public enum ItemStyle { Default, MarkSelected }

    public enum MenuAnimationStyle { Default, Slide }

    public enum MenuMergeType { Default, MergeItems }

    public enum PopupStyle { Default, Menu }

    public enum RibbonGroupToolLayoutDirection { Default, Horizontal }

    public enum RibbonToolSize { Default, Normal }

    public enum RuntimeCustomizationOptions { Default, None }

    public enum StateButtonMenuDisplayStyle { Default, DisplayToolImage }

    public enum ToolDisplayStyle { Default, ImageAndText, ImageOnlyOnToolbars, TextOnlyAlways, TextOnlyInMenus }

    public enum ToolbarStyle { Default, Office2000, Office2003, Office2007 }

    // ---------------------------------------------------------------------------------------
    // Event arguments and handlers
    // ---------------------------------------------------------------------------------------

    public class ToolEventArgs : EventArgs
    {
        private readonly ToolBase tool;

        public ToolEventArgs(ToolBase tool)
        {
            this.tool = tool;
        }

        public ToolBase Tool { get { return tool; } }
    }

    /// <summary>A tool was clicked (or its shortcut pressed). Tool is the clicked instance.</summary>
    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool) : base(tool) { }
    }

    public class BeforeShortcutKeyProcessedEventArgs : CancelEventArgs
    {
        private readonly ToolBase tool;

        public BeforeShortcutKeyProcessedEventArgs(ToolBase tool)
        {
            this.tool = tool;
        }

        public ToolBase Tool { get { return tool; } }
    }

    public class BeforeToolDropdownEventArgs : CancelEventArgs
    {
        private readonly ToolBase tool;

        public BeforeToolDropdownEventArgs(ToolBase tool)
        {
            this.tool = tool;
        }

        public ToolBase Tool { get { return tool; } }
    }

    /// <summary>A key went down in a tool's edit box (a text box tool).</summary>
    public class ToolKeyEventArgs : KeyEventArgs
    {
        private readonly ToolBase tool;

        public ToolKeyEventArgs(ToolBase tool, Keys keyData) : base(keyData)
        {
            this.tool = tool;
        }

        public ToolBase Tool { get { return tool; } }
    }

    /// <summary>A character was typed in a tool's edit box (a text box tool).</summary>
    public class ToolKeyPressEventArgs : KeyPressEventArgs
    {
        private readonly ToolBase tool;

        public ToolKeyPressEventArgs(ToolBase tool, char keyChar) : base(keyChar)
        {
            this.tool = tool;
        }

        public ToolBase Tool { get { return tool; } }
    }

    public class BeforeMiniToolbarShownEventArgs : CancelEventArgs
    {
    }

    public class TearawayToolbarCreatedEventArgs : EventArgs
    {
    }

    public delegate void ToolEventHandler(object sender, ToolEventArgs e);

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public delegate void BeforeShortcutKeyProcessedEventHandler(object sender, BeforeShortcutKeyProcessedEventArgs e);

    public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);

    public delegate void ToolKeyEventHandler(object sender, ToolKeyEventArgs e);

    public delegate void ToolKeyPressEventHandler(object sender, ToolKeyPressEventArgs e);

    public delegate void BeforeMiniToolbarShownEventHandler(object sender, BeforeMiniToolbarShownEventArgs e);

    public delegate void TearawayToolbarCreatedEventHandler(object sender, TearawayToolbarCreatedEventArgs e);

    // ---------------------------------------------------------------------------------------
    // Settings and appearance holders (kept, not shown, except where noted)
    // ---------------------------------------------------------------------------------------

    /// <summary>The appearance of a tool; its Image is shown on the tool's button or menu item.</summary>
    public class AppearanceHolder : SubObjectBase
    {
        private Appearance appearance;
        private Appearance appearanceOnToolbar;

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        public Appearance AppearanceOnToolbar
        {
            get { return appearanceOnToolbar ?? (appearanceOnToolbar = new Appearance()); }
            set { appearanceOnToolbar = value; }
        }

        internal Image GetImage(ImageList imageList)
        {
            Image img = appearanceOnToolbar != null ? appearanceOnToolbar.GetImage(imageList) : null;
            if (img == null && appearance != null) img = appearance.GetImage(imageList);
            return img;
        }
    }

    public class ToolbarSettings : SubObjectBase
    {
        private Appearance hotTrackAppearance;
        private Appearance toolAppearance;

        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public TextPlacement CaptionPlacement { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
        public GrabHandleStyle GrabHandleStyle { get; set; }
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
        public DefaultableBoolean UseLargeImages { get; set; }

        public Appearance HotTrackAppearance
        {
            get { return hotTrackAppearance ?? (hotTrackAppearance = new Appearance()); }
            set { hotTrackAppearance = value; }
        }

        public Appearance ToolAppearance
        {
            get { return toolAppearance ?? (toolAppearance = new Appearance()); }
            set { toolAppearance = value; }
        }
    }

    public class PopupMenuSettings : SubObjectBase
    {
        private Appearance sideStripAppearance;

        public DefaultableBoolean IsSideStripVisible { get; set; }
        public PopupStyle PopupStyle { get; set; }

        public Appearance SideStripAppearance
        {
            get { return sideStripAppearance ?? (sideStripAppearance = new Appearance()); }
            set { sideStripAppearance = value; }
        }
    }

    /// <summary>
    /// The properties every instance of a tool shares: they live on the root tool. Caption,
    /// Visible, Enabled, Shortcut, DisplayStyle, ToolTipText and the small image are shown;
    /// changing them updates the menus and toolbars at once.
    /// </summary>
    public class SharedProps : SubObjectBase
    {
        private readonly ToolBase owner;
        private string caption;
        private bool visible = true;
        private bool enabled = true;
        private Shortcut shortcut = Shortcut.None;
        private ToolDisplayStyle displayStyle;
        private string toolTipText;
        private readonly AppearanceHolder appearancesSmall = new AppearanceHolder();
        private readonly AppearanceHolder appearancesLarge = new AppearanceHolder();

        internal SharedProps(ToolBase owner)
        {
            this.owner = owner;
        }

        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public Shortcut Shortcut { get { return shortcut; } set { shortcut = value; Changed(); } }
        public ToolDisplayStyle DisplayStyle { get { return displayStyle; } set { displayStyle = value; Changed(); } }
        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; Changed(); } }

        public AppearanceHolder AppearancesSmall { get { return appearancesSmall; } }
        public AppearanceHolder AppearancesLarge { get { return appearancesLarge; } }

        public int MergeOrder { get; set; }
        public MenuMergeType MergeType { get; set; }
        public bool Spring { get; set; }
        public string ToolTipTextFormatted { get; set; }
        public string ToolTipTitle { get; set; }
        public int Width { get; set; }

        private void Changed()
        {
            NotifyPropChange();
            owner.OnStateChanged();
        }
    }

    /// <summary>Properties of one instance (one placement) of a tool.</summary>
    public class InstanceProps : SubObjectBase
    {
        private readonly ToolBase owner;
        private DefaultableBoolean visible;
        private AppearanceHolder appearancesSmall;

        internal InstanceProps(ToolBase owner)
        {
            this.owner = owner;
        }

        /// <summary>False hides this placement only (the root's SharedProps.Visible hides all).</summary>
        public DefaultableBoolean Visible
        {
            get { return visible; }
            set { visible = value; owner.OnStateChanged(); }
        }

        /// <summary>Shown as a separator before the tool.</summary>
        public bool IsFirstInGroup { get; set; }

        public AppearanceHolder AppearancesSmall { get { return appearancesSmall ?? (appearancesSmall = new AppearanceHolder()); } }
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
        public DefaultableBoolean Spring { get; set; }
        public int Width { get; set; }

        internal AppearanceHolder AppearancesSmallIfSet { get { return appearancesSmall; } }
    }

    // ---------------------------------------------------------------------------------------
    // Tools
    // ---------------------------------------------------------------------------------------

    /// <summary>
    /// A tool: a root tool when it is in the manager's Tools, otherwise an instance placed on a
    /// toolbar, ribbon group, popup menu or application menu area.
    /// </summary>
    public abstract class ToolBase : KeyedSubObjectBase
    {
        private readonly SharedProps sharedPropsInternal;
        private InstanceProps instanceProps;
        internal ToolsCollection ParentCollection;

        protected ToolBase(string key) : base(key)
        {
            sharedPropsInternal = new SharedProps(this);
        }

        /// <summary>This object's own shared properties (designer code sets them on root tools).</summary>
        public SharedProps SharedPropsInternal { get { return sharedPropsInternal; } }

        /// <summary>The shared properties of the root tool with this key.</summary>
        public SharedProps SharedProps { get { return Root.sharedPropsInternal; } }

        public InstanceProps InstanceProps { get { return instanceProps ?? (instanceProps = new InstanceProps(this)); } }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return ParentCollection != null ? ParentCollection.Manager : null; }
        }

        /// <summary>
        /// What holds this tool: the popup menu tool, toolbar, ribbon group or application menu
        /// area of an instance, or the manager for a root tool.
        /// </summary>
        public object Owner
        {
            get { return ParentCollection != null ? ParentCollection.Owner : null; }
        }

        public Shortcut ShortcutResolved { get { return SharedProps.Shortcut; } }

        internal InstanceProps InstancePropsIfSet { get { return instanceProps; } }

        internal bool IsRoot
        {
            get { return ParentCollection != null && ParentCollection.IsRoot; }
        }

        /// <summary>The root tool with this key (this tool itself while there is none).</summary>
        internal ToolBase Root
        {
            get
            {
                if (IsRoot) return this;
                UltraToolbarsManager manager = ToolbarsManager;
                ToolBase root = manager != null ? manager.Tools.FindRoot(Key) : null;
                return root ?? this;
            }
        }

        /// <summary>A new instance of this (root) tool, for Tools.AddTool.</summary>
        internal abstract ToolBase CreateInstance();

        internal void OnStateChanged()
        {
            UltraToolbarsManager manager = ToolbarsManager;
            if (manager != null) manager.OnToolStateChanged(this);
        }

        public override string ToString()
        {
            return "[" + Key + "] - " + GetType().Name;
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }

        internal override ToolBase CreateInstance()
        {
            return new ButtonTool(Key);
        }
    }

    /// <summary>A button that stays pressed; tools sharing an OptionSetKey are exclusive.</summary>
    public class StateButtonTool : ToolBase
    {
        private bool isChecked;

        public StateButtonTool(string key, string optionSetKey) : base(key)
        {
            OptionSetKey = optionSetKey;
        }

        public string OptionSetKey { get; set; }

        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        public bool Checked
        {
            get
            {
                var root = Root as StateButtonTool;
                return root != null && root != this ? root.Checked : isChecked;
            }
            set
            {
                var root = Root as StateButtonTool;
                if (root != null && root != this)
                {
                    root.Checked = value;
                    return;
                }
                if (isChecked == value) return;
                isChecked = value;
                UltraToolbarsManager manager = ToolbarsManager;
                if (value && manager != null && !string.IsNullOrEmpty(OptionSetKey))
                {
                    foreach (ToolBase tool in manager.Tools)
                    {
                        var other = tool as StateButtonTool;
                        if (other != null && other != this && other.isChecked &&
                            string.Equals(other.OptionSetKey, OptionSetKey, StringComparison.OrdinalIgnoreCase))
                        {
                            other.isChecked = false;
                            other.OnStateChanged();
                        }
                    }
                }
                OnStateChanged();
            }
        }

        internal override ToolBase CreateInstance()
        {
            return new StateButtonTool(Key, OptionSetKey);
        }
    }

    /// <summary>A drop-down menu of tools. An instance shows the root's Tools.</summary>
    public class PopupMenuTool : ToolBase
    {
        private readonly ToolsCollection tools;
        private readonly PopupMenuSettings settings = new PopupMenuSettings();

        public PopupMenuTool(string key) : base(key)
        {
            tools = new ToolsCollection(this, false);
        }

        public ToolsCollection Tools
        {
            get
            {
                var root = Root as PopupMenuTool;
                return root != null ? root.tools : tools;
            }
        }

        public PopupMenuSettings Settings { get { return settings; } }

        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        internal override ToolBase CreateInstance()
        {
            return new PopupMenuTool(Key);
        }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }

        internal override ToolBase CreateInstance()
        {
            return new LabelTool(Key);
        }
    }

    /// <summary>An edit box on a toolbar (a TextBox).</summary>
    public class TextBoxTool : ToolBase
    {
        private string text = string.Empty;
        private Appearance editAppearance;
        internal bool EditFocused;

        public TextBoxTool(string key) : base(key) { }

        public string Text
        {
            get
            {
                var root = Root as TextBoxTool;
                return root != null && root != this ? root.Text : text;
            }
            set
            {
                var root = Root as TextBoxTool;
                if (root != null && root != this)
                {
                    root.Text = value;
                    return;
                }
                if (text == (value ?? string.Empty)) return;
                text = value ?? string.Empty;
                OnStateChanged();
            }
        }

        /// <summary>True while one of the tool's edit boxes has the focus.</summary>
        public bool IsInEditMode
        {
            get
            {
                var root = Root as TextBoxTool;
                return root != null && root != this ? root.IsInEditMode : EditFocused;
            }
        }

        public int MaxLength { get; set; }

        public Appearance EditAppearance
        {
            get { return editAppearance ?? (editAppearance = new Appearance()); }
            set { editAppearance = value; }
        }

        internal override ToolBase CreateInstance()
        {
            return new TextBoxTool(Key);
        }
    }

    /// <summary>A combo box on a toolbar, filled from its ValueList.</summary>
    public class ComboBoxTool : ToolBase
    {
        public ComboBoxTool(string key) : base(key) { }

        public bool AutoComplete { get; set; }

        public string Text { get; set; }

        public ValueList ValueList { get; set; }

        internal override ToolBase CreateInstance()
        {
            return new ComboBoxTool(Key);
        }
    }

    /// <summary>
    /// Hosts a control on a toolbar: the control named ControlName, found in the manager's
    /// DockWithinContainer.
    /// </summary>
    public class ControlContainerTool : ToolBase
    {
        private string controlName;
        private Control control;

        public ControlContainerTool(string key) : base(key) { }

        public string ControlName
        {
            get
            {
                if (controlName != null) return controlName;
                var root = Root as ControlContainerTool;
                return root != null && root != this ? root.ControlName : null;
            }
            set
            {
                controlName = value;
                control = null;
            }
        }

        /// <summary>The hosted control (null while no control of that name is in the container).</summary>
        public Control Control
        {
            get
            {
                if (control != null && !control.IsDisposed) return control;
                control = null;
                string name = ControlName;
                // Instances share the root's control, which it keeps while it is moved around.
                var root = Root as ControlContainerTool;
                if (root != null && root != this && string.Equals(root.ControlName, name, StringComparison.Ordinal))
                    return root.Control;
                UltraToolbarsManager manager = ToolbarsManager;
                Control container = manager != null ? manager.DockWithinContainer : null;
                if (string.IsNullOrEmpty(name) || container == null) return null;
                if (container.Name == name) return control = container;
                Control[] found = container.Controls.Find(name, true);
                if (found.Length > 0) control = found[0];
                return control;
            }
        }

        internal override ToolBase CreateInstance()
        {
            return new ControlContainerTool(Key);
        }
    }

    /// <summary>A list of items shown as menu entries; clicking one selects it and clicks the tool.</summary>
    public class ListTool : ToolBase
    {
        private readonly ListToolItemsCollection items;
        private ListToolItem selectedItem;

        public ListTool(string key) : base(key)
        {
            items = new ListToolItemsCollection(this);
            DisplayCheckmark = true;
        }

        public ListToolItemsCollection ListToolItems
        {
            get
            {
                var root = Root as ListTool;
                return root != null ? root.items : items;
            }
        }

        public ListToolItem SelectedItem
        {
            get
            {
                if (selectedItem != null) return selectedItem;
                var root = Root as ListTool;
                return root != null && root != this ? root.selectedItem : null;
            }
        }

        public bool DisplayCheckmark { get; set; }

        public int MaxItemsToDisplay { get; set; }

        internal void Select(ListToolItem item)
        {
            selectedItem = item;
            var root = Root as ListTool;
            if (root != null) root.selectedItem = item;
        }

        internal override ToolBase CreateInstance()
        {
            return new ListTool(Key);
        }
    }

    public class ListToolItem : KeyedSubObjectBase
    {
        private Appearance appearance;

        internal ListToolItem(string key, string text) : base(key)
        {
            Text = text;
        }

        internal string Text { get; set; }

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        internal Image Image { get { return appearance != null ? appearance.GetImage(null) : null; } }
    }

    public class ListToolItemsCollection : KeyedSubObjectsCollectionBase<ListToolItem>
    {
        private readonly ListTool owner;

        internal ListToolItemsCollection(ListTool owner)
        {
            this.owner = owner;
            CollectionChanged += delegate { owner.OnStateChanged(); };
        }

        public ListToolItem Add(string key, string text)
        {
            return Add(new ListToolItem(key, text));
        }
    }

    /// <summary>A gallery drop-down; shown as a menu of its items' titles.</summary>
    public class PopupGalleryTool : ToolBase
    {
        private readonly GalleryToolItemCollection itemsInternal = new GalleryToolItemCollection();

        public PopupGalleryTool(string key) : base(key) { }

        public ItemStyle ItemStyle { get; set; }

        public GalleryToolItemCollection ItemsInternal
        {
            get
            {
                var root = Root as PopupGalleryTool;
                return root != null ? root.itemsInternal : itemsInternal;
            }
        }

        internal override ToolBase CreateInstance()
        {
            return new PopupGalleryTool(Key);
        }
    }

    public class GalleryToolItem : KeyedSubObjectBase
    {
        public GalleryToolItem(string key, string title) : base(key)
        {
            Title = title;
        }

        internal string Title { get; private set; }
    }

    public class GalleryToolItemCollection : KeyedSubObjectsCollectionBase<GalleryToolItem>
    {
    }

    public class OptionSet : KeyedSubObjectBase
    {
        public OptionSet(string key) : base(key)
        {
            AllowAllUp = true;
        }

        /// <summary>False keeps one tool of the set checked (clicking the checked one does nothing).</summary>
        public bool AllowAllUp { get; set; }
    }

    public class OptionSetCollection : KeyedSubObjectsCollectionBase<OptionSet>
    {
    }

    // ---------------------------------------------------------------------------------------
    // Collections of tools
    // ---------------------------------------------------------------------------------------

    /// <summary>
    /// Tools: the manager's root tools (keys unique), or the instances on a toolbar, ribbon
    /// group, popup menu or application-menu area (a key may repeat, e.g. spacer labels).
    /// </summary>
    public class ToolsCollection : KeyedSubObjectsCollectionBase<ToolBase>
    {
        internal readonly object Owner;
        internal readonly bool IsRoot;

        internal ToolsCollection(object owner, bool isRoot)
        {
            Owner = owner;
            IsRoot = isRoot;
            CollectionChanged += delegate
            {
                UltraToolbarsManager manager = Manager;
                if (manager != null) manager.OnToolsCollectionChanged(this);
            };
        }

        internal UltraToolbarsManager Manager
        {
            get
            {
                var manager = Owner as UltraToolbarsManager;
                if (manager != null) return manager;
                var toolbar = Owner as UltraToolbar;
                if (toolbar != null) return toolbar.Manager;
                var group = Owner as RibbonGroup;
                if (group != null) return group.Manager;
                var area = Owner as ApplicationMenuArea;
                if (area != null) return area.Manager;
                var tool = Owner as ToolBase;
                return tool != null ? tool.ToolbarsManager : null;
            }
        }

        /// <summary>Places an instance of the root tool with this key.</summary>
        public ToolBase AddTool(string key)
        {
            UltraToolbarsManager manager = Manager;
            ToolBase root = manager != null ? manager.Tools.FindRoot(key) : null;
            if (root == null)
                throw new ArgumentException("No root tool has the key '" + key + "'.", "key");
            return Add(root.CreateInstance());
        }

        /// <summary>
        /// Removes the tool, or (root collection) the root tool with the same key as the given
        /// instance, which also removes that tool's instances everywhere.
        /// </summary>
        public new void Remove(ToolBase tool)
        {
            if (tool == null) return;
            int i = List.IndexOf(tool);
            if (i < 0) i = IndexOfKey(tool.Key);
            if (i >= 0) RemoveAt(i);
        }

        internal ToolBase FindRoot(string key)
        {
            int i = IndexOfKey(key);
            return i < 0 ? null : List[i];
        }

        protected override void InsertItem(int index, ToolBase item)
        {
            if (IsRoot)
            {
                base.InsertItem(index, item);
                return;
            }
            if (item == null) throw new ArgumentNullException("item");
            List.Insert(index, item);
            OnAdded(item);
            OnChanged();
        }

        protected override void OnAdded(ToolBase item)
        {
            item.ParentCollection = this;
        }

        protected override void OnRemoved(ToolBase item)
        {
            if (item.ParentCollection == this) item.ParentCollection = null;
            if (IsRoot)
            {
                var manager = (UltraToolbarsManager)Owner;
                manager.OnRootToolRemoved(item);
            }
        }
    }

    // ---------------------------------------------------------------------------------------
    // Toolbars
    // ---------------------------------------------------------------------------------------

    /// <summary>A toolbar, shown as a tool strip (a menu bar when IsMainMenuBar) while Visible.</summary>
    public class UltraToolbar : KeyedSubObjectBase
    {
        private readonly ToolsCollection tools;
        private readonly ToolbarSettings settings = new ToolbarSettings();
        private bool visible = true;
        internal UltraToolbarsManager Manager;

        public UltraToolbar(string key) : base(key)
        {
            tools = new ToolsCollection(this, false);
        }

        public ToolsCollection Tools { get { return tools; } }

        /// <summary>
        /// Tools and NonInheritedTools return the same collection in this stub. In the library,
        /// NonInheritedTools holds only the tools placed on this toolbar itself, and Tools is the
        /// resolved set that also takes in inherited or merged tools.
        /// </summary>
        public ToolsCollection NonInheritedTools { get { return tools; } }

        public ToolbarSettings Settings { get { return settings; } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Manager != null) Manager.OnLayoutChanged();
            }
        }

        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public bool IsMainMenuBar { get; set; }
        public bool IsStockToolbar { get; set; }
        public bool ShowInToolbarList { get; set; }
    }

    /// <summary>
    /// The toolbars, ribbon tabs or ribbon groups of an owner: an item added learns its owner (null
    /// again when removed), and any change lays out the manager's toolbars and ribbon again.
    /// </summary>
    public abstract class OwnedLayoutCollection<TOwner, T> : KeyedSubObjectsCollectionBase<T> where TOwner : class where T : class
    {
        private readonly TOwner owner;
        private readonly Action<T, TOwner> setOwner;

        internal OwnedLayoutCollection(TOwner owner, Func<UltraToolbarsManager> manager, Action<T, TOwner> setOwner)
        {
            this.owner = owner;
            this.setOwner = setOwner;
            CollectionChanged += delegate
            {
                if (manager() != null) manager().OnLayoutChanged();
            };
        }

        protected override void OnAdded(T item)
        {
            setOwner(item, owner);
        }

        protected override void OnRemoved(T item)
        {
            setOwner(item, null);
        }
    }

    public class ToolbarsCollection : OwnedLayoutCollection<UltraToolbarsManager, UltraToolbar>
    {
        internal ToolbarsCollection(UltraToolbarsManager manager) : base(manager, () => manager, (item, owner) => item.Manager = owner) { }
    }

    // ---------------------------------------------------------------------------------------
    // Ribbon
    // ---------------------------------------------------------------------------------------

    /// <summary>
    /// The ribbon: a strip with the application menu button and the tab captions, over the
    /// groups of the selected tab. A non-empty Caption becomes the host form's title.
    /// </summary>
    public class Ribbon : SubObjectBase
    {
        private readonly UltraToolbarsManager manager;
        private readonly RibbonTabCollection tabs;
        private readonly ApplicationMenu applicationMenu;
        private Appearance captionAreaAppearance;
        private string caption;
        private bool visible;

        internal Ribbon(UltraToolbarsManager manager)
        {
            this.manager = manager;
            tabs = new RibbonTabCollection(this);
            applicationMenu = new ApplicationMenu(this);
        }

        internal UltraToolbarsManager Manager { get { return manager; } }

        public RibbonTabCollection Tabs { get { return tabs; } }

        /// <summary>
        /// Tabs and NonInheritedRibbonTabs return the same collection in this stub. In the library,
        /// NonInheritedRibbonTabs holds only this ribbon's own tabs, and Tabs also takes in
        /// inherited or merged ones.
        /// </summary>
        public RibbonTabCollection NonInheritedRibbonTabs { get { return tabs; } }

        public ApplicationMenu ApplicationMenu { get { return applicationMenu; } }

        public Image ApplicationMenuButtonImage { get; set; }

        public Appearance CaptionAreaAppearance
        {
            get { return captionAreaAppearance ?? (captionAreaAppearance = new Appearance()); }
            set { captionAreaAppearance = value; }
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                manager.OnRibbonCaptionChanged();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                manager.OnLayoutChanged();
            }
        }
    }

    public class RibbonTab : KeyedSubObjectBase
    {
        private readonly RibbonGroupCollection groups;
        private string caption;
        internal Ribbon Ribbon;

        public RibbonTab(string key) : base(key)
        {
            groups = new RibbonGroupCollection(this);
        }

        public RibbonGroupCollection Groups { get { return groups; } }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                if (Manager != null) Manager.OnLayoutChanged();
            }
        }

        internal UltraToolbarsManager Manager { get { return Ribbon != null ? Ribbon.Manager : null; } }
    }

    public class RibbonTabCollection : OwnedLayoutCollection<Ribbon, RibbonTab>
    {
        internal RibbonTabCollection(Ribbon ribbon) : base(ribbon, () => ribbon.Manager, (item, owner) => item.Ribbon = owner) { }
    }

    /// <summary>A group of tools on a ribbon tab, shown as a captioned box holding a tool strip.</summary>
    public class RibbonGroup : KeyedSubObjectBase
    {
        private readonly ToolsCollection tools;
        private string caption;
        internal RibbonTab Tab;

        public RibbonGroup(string key) : base(key)
        {
            tools = new ToolsCollection(this, false);
        }

        public ToolsCollection Tools { get { return tools; } }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                if (Manager != null) Manager.OnLayoutChanged();
            }
        }

        public RibbonGroupToolLayoutDirection LayoutDirection { get; set; }

        public RibbonToolSize PreferredToolSize { get; set; }

        internal UltraToolbarsManager Manager { get { return Tab != null ? Tab.Manager : null; } }
    }

    public class RibbonGroupCollection : OwnedLayoutCollection<RibbonTab, RibbonGroup>
    {
        internal RibbonGroupCollection(RibbonTab tab) : base(tab, () => tab.Manager, (item, owner) => item.Tab = owner) { }
    }

    /// <summary>The ribbon's application menu, shown as a drop-down: left area, right area, footer.</summary>
    public class ApplicationMenu : SubObjectBase
    {
        private readonly Ribbon ribbon;
        private readonly ApplicationMenuArea toolAreaLeft;
        private readonly ApplicationMenuArea toolAreaRight;
        private readonly ApplicationMenuArea footerToolbar;

        internal ApplicationMenu(Ribbon ribbon)
        {
            this.ribbon = ribbon;
            toolAreaLeft = new ApplicationMenuArea(this);
            toolAreaRight = new ApplicationMenuArea(this);
            footerToolbar = new ApplicationMenuArea(this);
        }

        internal Ribbon Ribbon { get { return ribbon; } }

        public ApplicationMenuArea ToolAreaLeft { get { return toolAreaLeft; } }

        public ApplicationMenuArea ToolAreaRight { get { return toolAreaRight; } }

        public ApplicationMenuArea FooterToolbar { get { return footerToolbar; } }
    }

    public class ApplicationMenuArea : SubObjectBase
    {
        private readonly ApplicationMenu menu;
        private readonly ToolsCollection tools;
        private readonly ToolbarSettings settings = new ToolbarSettings();

        internal ApplicationMenuArea(ApplicationMenu menu)
        {
            this.menu = menu;
            tools = new ToolsCollection(this, false);
        }

        internal UltraToolbarsManager Manager { get { return menu.Ribbon.Manager; } }

        public ToolsCollection NonInheritedTools { get { return tools; } }

        public ToolbarSettings Settings { get { return settings; } }

        public int MinWidth { get; set; }
    }
}

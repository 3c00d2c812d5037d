// Stand-in for the Infragistics control library (not the real library): the toolbars manager and
// its dock areas (Infragistics.Win.UltraWinToolbars), written from this program's callers only.
// The manager shows its ribbon, visible toolbars and context menus as WinForms tool strips on
// DockWithinContainer (see ToolbarsView.cs), raises ToolClick for clicks and shortcut keys, and
// keeps the root/instance tool model of Toolbars.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly ToolsCollection tools;
        private readonly ToolbarsCollection toolbars;
        private readonly Ribbon ribbon;
        private readonly OptionSetCollection optionSets = new OptionSetCollection();
        private readonly ToolbarSettings toolbarSettings = new ToolbarSettings();
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private readonly Dictionary<Control, string> contextMenuKeys = new Dictionary<Control, string>();
        private readonly ToolbarsView view;
        private Appearance appearance;
        private Control dockWithinContainer;
        private bool initializing;
        private bool enabled = true;
        private bool visible = true;
        private bool hideToolbars;

        public UltraToolbarsManager(IContainer container)
        {
            if (container != null) container.Add(this);
            tools = new ToolsCollection(this, true);
            toolbars = new ToolbarsCollection(this);
            ribbon = new Ribbon(this);
            view = new ToolbarsView(this);
        }

        // ---- events ------------------------------------------------------------------------

        public event ToolClickEventHandler ToolClick;
        public event ToolKeyEventHandler ToolKeyDown;
        public event ToolKeyPressEventHandler ToolKeyPress;
        public event BeforeShortcutKeyProcessedEventHandler BeforeShortcutKeyProcessed;
        public event BeforeToolDropdownEventHandler BeforeToolDropdown;
        public event ToolEventHandler ToolValueChanged;
        public event BeforeMiniToolbarShownEventHandler BeforeMiniToolbarShown;
        public event TearawayToolbarCreatedEventHandler TearawayToolbarCreated;

        // ---- content -----------------------------------------------------------------------

        /// <summary>The root tools.</summary>
        public ToolsCollection Tools { get { return tools; } }

        public ToolbarsCollection Toolbars { get { return toolbars; } }

        public Ribbon Ribbon { get { return ribbon; } }

        public OptionSetCollection OptionSets { get { return optionSets; } }

        /// <summary>The toolbar whose tool was clicked last (null before any).</summary>
        public UltraToolbar ActiveToolbar { get; private set; }

        /// <summary>The control (form, user control or panel) the toolbars and ribbon are shown on.</summary>
        public Control DockWithinContainer
        {
            get { return dockWithinContainer; }
            set
            {
                if (dockWithinContainer == value) return;
                dockWithinContainer = value;
                if (!initializing) view.Build();
            }
        }

        public Type DockWithinContainerBaseType { get; set; }

        /// <summary>False disables every tool and shortcut of this manager.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value) return;
                enabled = value;
                if (!initializing) view.RefreshAll();
            }
        }

        /// <summary>False shows nothing of this manager and turns its shortcuts off.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                OnLayoutChanged();
            }
        }

        /// <summary>True shows no toolbar (the ribbon is still shown).</summary>
        public bool HideToolbars
        {
            get { return hideToolbars; }
            set
            {
                if (hideToolbars == value) return;
                hideToolbars = value;
                OnLayoutChanged();
            }
        }

        public ImageList ImageListSmall { get; set; }
        public ImageList ImageListLarge { get; set; }

        /// <summary>Shows the named popup menu tool as the control's context menu.</summary>
        public void SetContextMenuUltra(Control control, string popupMenuToolKey)
        {
            if (control == null) return;
            if (string.IsNullOrEmpty(popupMenuToolKey))
                contextMenuKeys.Remove(control);
            else
                contextMenuKeys[control] = popupMenuToolKey;
            view.AttachContextMenu(control, popupMenuToolKey);
        }

        // ---- appearance and behaviour settings (kept, not shown) ----------------------------

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        public ToolbarSettings ToolbarSettings { get { return toolbarSettings; } }
        public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }
        public int DesignerFlags { get; set; }
        public FormDisplayStyle FormDisplayStyle { get; set; }
        public Color ImageTransparentColor { get; set; }
        public bool IsGlassSupported { get; set; }
        public bool LockToolbars { get; set; }
        public bool MdiMergeable { get; set; }
        public MenuAnimationStyle MenuAnimationStyle { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public DefaultableBoolean ShowMenuShadows { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        /// <summary>
        /// Setting Style only stores the value and does not rebuild or redraw anything here,
        /// whereas the Infragistics manager redraws its toolbars in the newly chosen style.
        /// </summary>
        public ToolbarStyle Style { get; set; }

        // ---- ISupportInitialize --------------------------------------------------------------

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            view.Build();
            ApplyRibbonCaption();
        }

        protected override void Dispose(bool disposing)
        {
            // The strips stay in the container, which disposes them (and hosted controls) itself.
            if (disposing) ShortcutFilter.Unregister(this);
            base.Dispose(disposing);
        }

        // ---- internal plumbing ---------------------------------------------------------------

        internal bool IsInitializing { get { return initializing; } }

        internal List<UltraToolbarsDockArea> DockAreas { get { return dockAreas; } }

        internal Dictionary<Control, string> ContextMenuKeys { get { return contextMenuKeys; } }

        internal void RegisterDockArea(UltraToolbarsDockArea area)
        {
            if (!dockAreas.Contains(area)) dockAreas.Add(area);
        }

        internal void UnregisterDockArea(UltraToolbarsDockArea area)
        {
            dockAreas.Remove(area);
        }

        /// <summary>Something that decides which strips exist changed: rebuild the view.</summary>
        internal void OnLayoutChanged()
        {
            if (!initializing) view.Build();
        }

        internal void OnToolsCollectionChanged(ToolsCollection collection)
        {
            if (!initializing) view.OnToolsChanged(collection);
        }

        /// <summary>A root tool was removed: its instances go too.</summary>
        internal void OnRootToolRemoved(ToolBase root)
        {
            foreach (ToolsCollection collection in InstanceCollections())
            {
                for (int i = collection.Count - 1; i >= 0; i--)
                {
                    if (string.Equals(collection[i].Key, root.Key, StringComparison.OrdinalIgnoreCase))
                        collection.RemoveAt(i);
                }
            }
        }

        internal void OnToolStateChanged(ToolBase tool)
        {
            if (!initializing) view.RefreshTool(tool.Key);
        }

        internal void OnRibbonCaptionChanged()
        {
            if (!initializing) ApplyRibbonCaption();
        }

        /// <summary>Every collection of tool instances (toolbars, ribbon groups, menus).</summary>
        internal IEnumerable<ToolsCollection> InstanceCollections()
        {
            foreach (UltraToolbar toolbar in toolbars) yield return toolbar.Tools;
            foreach (RibbonTab tab in ribbon.Tabs)
                foreach (RibbonGroup group in tab.Groups) yield return group.Tools;
            yield return ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools;
            yield return ribbon.ApplicationMenu.ToolAreaRight.NonInheritedTools;
            yield return ribbon.ApplicationMenu.FooterToolbar.NonInheritedTools;
            foreach (ToolBase tool in tools)
            {
                var popup = tool as PopupMenuTool;
                if (popup != null) yield return popup.Tools;
            }
        }

        internal void FireToolClick(ToolBase tool)
        {
            var toolbar = tool.Owner as UltraToolbar;
            if (toolbar != null) ActiveToolbar = toolbar;
            if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
        }

        internal bool FireBeforeToolDropdown(ToolBase tool)
        {
            if (BeforeToolDropdown == null) return true;
            var e = new BeforeToolDropdownEventArgs(tool);
            BeforeToolDropdown(this, e);
            return !e.Cancel;
        }

        internal void FireToolKeyDown(ToolKeyEventArgs e)
        {
            if (ToolKeyDown != null) ToolKeyDown(this, e);
        }

        internal void FireToolKeyPress(ToolKeyPressEventArgs e)
        {
            if (ToolKeyPress != null) ToolKeyPress(this, e);
        }

        internal void FireToolValueChanged(ToolBase tool)
        {
            if (ToolValueChanged != null) ToolValueChanged(this, new ToolEventArgs(tool));
        }

        /// <summary>
        /// A key went down somewhere in DockWithinContainer's form. The first enabled, visible
        /// root tool with that shortcut that can be reached on screen gets a ToolClick, after
        /// BeforeShortcutKeyProcessed (cancelling it leaves the key to others).
        /// </summary>
        internal bool ProcessShortcut(Keys keyData)
        {
            if (!enabled || !visible || dockWithinContainer == null || dockWithinContainer.IsDisposed ||
                !dockWithinContainer.Visible)
                return false;
            var shortcut = (Shortcut)(int)keyData;
            // Shortcuts belong to the root tools: a tool shown somewhere wins, then one that is
            // only on a hidden toolbar or menu.
            HashSet<string> reachable = ReachableKeys();
            var candidates = new List<ToolBase>();
            int shown = 0;
            foreach (ToolBase tool in tools)
            {
                SharedProps props = tool.SharedPropsInternal;
                if (props.Shortcut != shortcut || !props.Enabled || !props.Visible) continue;
                if (tool is PopupMenuTool) continue;
                candidates.Insert(reachable.Contains(tool.Key) ? shown++ : candidates.Count, tool);
            }
            foreach (ToolBase tool in candidates)
            {
                if (BeforeShortcutKeyProcessed != null)
                {
                    var e = new BeforeShortcutKeyProcessedEventArgs(tool);
                    BeforeShortcutKeyProcessed(this, e);
                    if (e.Cancel) return false;
                }
                ClickFromUser(tool);
                return true;
            }
            return false;
        }

        /// <summary>The user clicked a tool (or pressed its shortcut).</summary>
        internal void ClickFromUser(ToolBase tool)
        {
            var state = tool as StateButtonTool;
            if (state != null)
            {
                OptionSet set = string.IsNullOrEmpty(state.OptionSetKey) ? null : optionSets[state.OptionSetKey];
                if (!(state.Checked && set != null && !set.AllowAllUp)) state.Checked = !state.Checked;
            }
            FireToolClick(tool);
        }

        /// <summary>Keys of the tools shown somewhere (ribbon, visible toolbars, their menus, context menus).</summary>
        internal HashSet<string> ReachableKeys()
        {
            var keys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (!visible) return keys;
            var popups = new Queue<string>();
            Action<ToolsCollection> addAll = delegate (ToolsCollection collection)
            {
                foreach (ToolBase tool in collection)
                {
                    if (tool.InstancePropsIfSet != null && tool.InstancePropsIfSet.Visible == DefaultableBoolean.False) continue;
                    if (!tool.SharedProps.Visible) continue;
                    if (keys.Add(tool.Key) && (tool is PopupMenuTool)) popups.Enqueue(tool.Key);
                }
            };
            if (ribbon.Visible)
            {
                foreach (RibbonTab tab in ribbon.Tabs)
                    foreach (RibbonGroup group in tab.Groups) addAll(group.Tools);
                addAll(ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools);
                addAll(ribbon.ApplicationMenu.ToolAreaRight.NonInheritedTools);
                addAll(ribbon.ApplicationMenu.FooterToolbar.NonInheritedTools);
            }
            if (!hideToolbars)
            {
                foreach (UltraToolbar toolbar in toolbars)
                    if (toolbar.Visible) addAll(toolbar.Tools);
            }
            foreach (string key in contextMenuKeys.Values) popups.Enqueue(key);
            var expanded = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            while (popups.Count > 0)
            {
                string key = popups.Dequeue();
                if (!expanded.Add(key)) continue;
                var popup = tools.FindRoot(key) as PopupMenuTool;
                if (popup != null) addAll(popup.Tools);
            }
            return keys;
        }

        /// <summary>A non-empty ribbon caption is the host form's title.</summary>
        private void ApplyRibbonCaption()
        {
            if (!ribbon.Visible || string.IsNullOrEmpty(ribbon.Caption) || dockWithinContainer == null) return;
            Form form = dockWithinContainer as Form ?? dockWithinContainer.FindForm();
            if (form != null && form.Text != ribbon.Caption) form.Text = ribbon.Caption;
        }
    }

    /// <summary>
    /// A dock area of the manager. The top one holds the manager's ribbon and toolbars; it is
    /// exactly as tall as they are (zero when there are none). The others stay zero-sized.
    /// </summary>
    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;
        private int extent;

        public UltraToolbarsDockArea()
        {
            DockedPosition = DockedPosition.Top;
        }

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                switch (value)
                {
                    case DockedPosition.Bottom: Dock = DockStyle.Bottom; break;
                    case DockedPosition.Left: Dock = DockStyle.Left; break;
                    case DockedPosition.Right: Dock = DockStyle.Right; break;
                    default: Dock = DockStyle.Top; break;
                }
                ApplyExtent();
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
            set
            {
                if (toolbarsManager == value) return;
                if (toolbarsManager != null) toolbarsManager.UnregisterDockArea(this);
                toolbarsManager = value;
                if (value != null) value.RegisterDockArea(this);
            }
        }

        public int InitialResizeAreaExtent { get; set; }

        /// <summary>The thickness the shown strips need.</summary>
        internal int Extent
        {
            get { return extent; }
            set
            {
                extent = Math.Max(0, value);
                ApplyExtent();
            }
        }

        private void ApplyExtent()
        {
            if (dockedPosition == DockedPosition.Top || dockedPosition == DockedPosition.Bottom)
            {
                if (Height != extent) Height = extent;
            }
            else if (Width != extent)
            {
                Width = extent;
            }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (dockedPosition == DockedPosition.Top || dockedPosition == DockedPosition.Bottom)
                height = extent;
            else
                width = extent;
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }
}

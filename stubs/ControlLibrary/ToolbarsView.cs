// Stand-in for the Infragistics control library (not the real library): how the toolbars manager
// of Infragistics.Win.UltraWinToolbars shows itself on plain WinForms, written from this
// program's callers only.
//   * The ribbon is a panel docked at the top of DockWithinContainer (inside the manager's top
//     dock area when there is one): a strip with the application menu drop-down and the tab
//     captions, over one captioned box per group of the selected tab, each holding a tool strip.
//   * Each visible toolbar is a tool strip (a menu strip when it is the main menu bar).
//   * Popup menu tools are drop-downs whose entries are rebuilt each time they open; list tools
//     show one entry per item. A toolbar or group is a row of tool-strip segments with the
//     controls of its control container tools placed between them.
//   * SetContextMenuUltra gives the control a context menu built from the popup menu tool.
//   * Shortcut keys are read by a message filter and handed to the managers of the form that
//     has the focus, innermost container first.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    internal sealed class ToolbarsView
    {
        private const int MaxMenuDepth = 8;

        private sealed class GroupView
        {
            public RibbonGroup Group;
            public GroupBox Box;
            public ToolRow Row;
        }

        /// <summary>A control shown for a control container tool.</summary>
        private sealed class HostedControl
        {
            public ToolBase Tool;
            public Control Control;
        }

        /// <summary>Tag of a menu entry that stands for one item of a list tool.</summary>
        private sealed class ListEntry
        {
            public ListTool Tool;
            public ListToolItem Item;
        }

        /// <summary>Tag of a menu entry that stands for one item of a gallery tool.</summary>
        private sealed class GalleryEntry
        {
            public PopupGalleryTool Tool;
        }

        /// <summary>Tag of the separator drawn before a tool marked IsFirstInGroup.</summary>
        private sealed class SeparatorEntry
        {
            public ToolBase Tool;
        }

        private readonly UltraToolbarsManager manager;
        private readonly List<GroupView> groupViews = new List<GroupView>();
        private readonly Dictionary<UltraToolbar, ToolRow> toolbarRows = new Dictionary<UltraToolbar, ToolRow>();
        private readonly List<HostedControl> hostedControls = new List<HostedControl>();
        private readonly Dictionary<Control, ContextMenuStrip> contextMenus = new Dictionary<Control, ContextMenuStrip>();
        private readonly HashSet<Control> contextMenuWatched = new HashSet<Control>();
        private readonly HashSet<Control> ownHosted = new HashSet<Control>();
        private readonly List<IDisposable> disposeLater = new List<IDisposable>();
        private Panel host;
        private UltraToolbarsDockArea hostArea;
        private Panel ribbonPanel;
        private ToolStrip ribbonHeader;
        private ToolStripDropDownButton appMenuButton;
        private Panel groupPanel;
        private RibbonTab selectedTab;
        private bool relayingOut;
        private bool relayoutPending;
        private int relayoutRequests;

        public ToolbarsView(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        // ---- building --------------------------------------------------------------------------

        /// <summary>Drops the shown strips (hosted controls move to the next build).</summary>
        public void Teardown()
        {
            if (host != null)
            {
                foreach (GroupView view in groupViews) DetachRow(view.Row);
                foreach (ToolRow row in toolbarRows.Values) DetachRow(row);
                host.SizeChanged -= HostSizeChanged;
                if (host.Parent != null) host.Parent.Controls.Remove(host);
                DisposeLater(host);
            }
            if (hostArea != null) hostArea.Extent = 0;
            host = null;
            hostArea = null;
            ribbonPanel = null;
            ribbonHeader = null;
            appMenuButton = null;
            groupPanel = null;
            groupViews.Clear();
            toolbarRows.Clear();
            hostedControls.Clear();
        }

        /// <summary>Builds the ribbon and toolbar strips from the model.</summary>
        public void Build()
        {
            Teardown();
            Control container = manager.DockWithinContainer;
            if (container == null || container.IsDisposed || manager.IsInitializing) return;
            ShortcutFilter.Register(manager);
            if (!manager.Visible) return;

            var parts = new List<Control>();
            if (manager.Ribbon.Visible) parts.Add(BuildRibbon());
            if (!manager.HideToolbars)
            {
                var shown = new List<UltraToolbar>();
                foreach (UltraToolbar toolbar in manager.Toolbars)
                    if (toolbar.Visible) shown.Add(toolbar);
                var order = new List<UltraToolbar>(shown);
                shown.Sort(delegate (UltraToolbar a, UltraToolbar b)
                {
                    int c = a.DockedRow.CompareTo(b.DockedRow);
                    if (c == 0) c = a.DockedColumn.CompareTo(b.DockedColumn);
                    return c != 0 ? c : order.IndexOf(a).CompareTo(order.IndexOf(b));
                });
                foreach (UltraToolbar toolbar in shown) parts.Add(BuildToolbar(toolbar));
            }
            if (parts.Count == 0) return;

            host = new Panel();
            host.Name = "_toolbarsHost";
            foreach (UltraToolbarsDockArea area in manager.DockAreas)
            {
                // Only top dock areas hold the view, so every visible toolbar appears at the top
                // whatever its docked position, and none floats. Infragistics docks toolbars on
                // the top, bottom, left or right edge, or floats them.
                if (area.IsDisposed || area.DockedPosition != DockedPosition.Top) continue;
                if (area.Parent == container || (hostArea == null && area.Parent == null)) hostArea = area;
            }
            // Docked controls added last take their edge first, so the first part is added last.
            for (int i = parts.Count - 1; i >= 0; i--)
            {
                // Each toolbar gets a full-width line of its own, even when several share a
                // DockedRow. Infragistics places toolbars with the same docked row side by side,
                // ordered by their docked column.
                parts[i].Dock = DockStyle.Top;
                host.Controls.Add(parts[i]);
            }
            if (hostArea != null)
            {
                host.Dock = DockStyle.Fill;
                hostArea.Controls.Add(host);
            }
            else
            {
                host.Dock = DockStyle.Top;
                container.Controls.Add(host);
            }
            host.SizeChanged += HostSizeChanged;
            host.HandleCreated += delegate { RequestRelayout(); };
            Relayout();
        }

        private Control BuildRibbon()
        {
            Ribbon ribbon = manager.Ribbon;
            ribbonPanel = new Panel();
            ribbonPanel.Name = "_ribbon";

            ribbonHeader = NewStrip();
            ribbonHeader.Dock = DockStyle.Top;
            appMenuButton = new ToolStripDropDownButton("File");
            try
            {
                if (ribbon.ApplicationMenuButtonImage != null)
                {
                    appMenuButton.Image = ribbon.ApplicationMenuButtonImage;
                    appMenuButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                }
            }
            catch (Exception)
            {
                appMenuButton.Image = null;
            }
            appMenuButton.DropDownOpening += delegate { FillApplicationMenu(); };
            ribbonHeader.Items.Add(appMenuButton);
            FillApplicationMenu();
            if (ribbon.Tabs.Count > 0) ribbonHeader.Items.Add(new ToolStripSeparator());
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                var tabButton = new ToolStripButton(tab.Caption ?? tab.Key);
                tabButton.Tag = tab;
                tabButton.Click += delegate (object sender, EventArgs e)
                {
                    ShowTab((RibbonTab)((ToolStripItem)sender).Tag);
                    Relayout();
                };
                ribbonHeader.Items.Add(tabButton);
            }

            groupPanel = new Panel();
            groupPanel.Dock = DockStyle.Fill;
            ribbonPanel.Controls.Add(groupPanel);
            ribbonPanel.Controls.Add(ribbonHeader);

            if (selectedTab == null || !ribbon.Tabs.Contains(selectedTab))
                selectedTab = ribbon.Tabs.Count > 0 ? ribbon.Tabs[0] : null;
            ShowTab(selectedTab);
            return ribbonPanel;
        }

        private void ShowTab(RibbonTab tab)
        {
            selectedTab = tab;
            foreach (ToolStripItem item in ribbonHeader.Items)
            {
                var tabButton = item as ToolStripButton;
                if (tabButton != null && tabButton.Tag is RibbonTab) tabButton.Checked = tabButton.Tag == tab;
            }
            foreach (GroupView view in groupViews) DetachRow(view.Row);
            groupViews.Clear();
            var oldBoxes = new List<Control>();
            foreach (Control box in groupPanel.Controls) oldBoxes.Add(box);
            groupPanel.Controls.Clear();
            foreach (Control box in oldBoxes) DisposeLater(box);
            if (tab == null) return;
            foreach (RibbonGroup group in tab.Groups)
            {
                var view = new GroupView();
                view.Group = group;
                view.Box = new GroupBox();
                view.Box.Text = group.Caption ?? group.Key;
                view.Row = new ToolRow();
                view.Row.Location = new Point(4, 16);
                view.Box.Controls.Add(view.Row);
                FillRow(view.Row, group.Tools, false);
                groupViews.Add(view);
                groupPanel.Controls.Add(view.Box);
            }
        }

        private Control BuildToolbar(UltraToolbar toolbar)
        {
            var row = new ToolRow();
            row.Name = "_toolbar_" + toolbar.Key;
            row.Tag = toolbar;
            FillRow(row, toolbar.Tools, toolbar.IsMainMenuBar);
            toolbarRows[toolbar] = row;
            return row;
        }

        private static ToolStrip NewStrip()
        {
            var strip = new ToolStrip();
            strip.GripStyle = ToolStripGripStyle.Hidden;
            return strip;
        }

        /// <summary>
        /// Fills a toolbar or group row: runs of tools become tool-strip segments, and the control
        /// of a control container tool is placed between them.
        /// </summary>
        private void FillRow(ToolRow row, ToolsCollection tools, bool menuBar)
        {
            DetachRow(row);
            ToolStrip segment = null;
            foreach (ToolBase tool in tools)
            {
                if (tool is ControlContainerTool || tool is TextBoxTool || tool is ComboBoxTool)
                {
                    Control control = CreateHostedControl(tool);
                    if (control == null) continue;
                    hostedControls.RemoveAll(delegate (HostedControl h) { return h.Control == control; });
                    row.Controls.Add(control);
                    hostedControls.Add(new HostedControl { Tool = tool, Control = control });
                    ApplyHostedState(tool, control);
                    segment = null;
                    continue;
                }
                if (segment == null)
                {
                    segment = NewStrip();
                    segment.Layout += SegmentLayout;
                    segment.AutoSize = false;
                    // A segment never overflows, so tools that do not fit are cut off.
                    // Infragistics toolbars instead move them behind a drop-down at the end of the
                    // toolbar.
                    segment.CanOverflow = false;
                    segment.Dock = DockStyle.None;
                    row.Controls.Add(segment);
                }
                AddItem(segment.Items, tool, 0, menuBar);
            }
        }

        /// <summary>
        /// Empties a row: its segments and own edit boxes are disposed once the current event is
        /// over; hosted controls of the program are only taken out (they move to the next row).
        /// </summary>
        private void DetachRow(ToolRow row)
        {
            hostedControls.RemoveAll(delegate (HostedControl h) { return h.Control.Parent == row; });
            var old = new List<Control>();
            foreach (Control c in row.Controls) old.Add(c);
            foreach (Control c in old)
            {
                row.Controls.Remove(c);
                if (c is ToolStrip || ownHosted.Remove(c)) DisposeLater(c);
            }
            row.ClearShown();
        }

        private void FillApplicationMenu()
        {
            if (appMenuButton == null) return;
            ApplicationMenu menu = manager.Ribbon.ApplicationMenu;
            ToolStripItemCollection items = appMenuButton.DropDownItems;
            ClearItems(items);
            AddItems(items, menu.ToolAreaLeft.NonInheritedTools, 1);
            if (items.Count > 0 && menu.ToolAreaRight.NonInheritedTools.Count > 0) items.Add(new ToolStripSeparator());
            AddItems(items, menu.ToolAreaRight.NonInheritedTools, 1);
            AddItems(items, menu.FooterToolbar.NonInheritedTools, 1);
        }

        /// <summary>Adds the items showing these tool instances (depth: menu nesting level).</summary>
        private void AddItems(ToolStripItemCollection items, ToolsCollection tools, int depth)
        {
            foreach (ToolBase tool in tools) AddItem(items, tool, depth, false);
        }

        private void AddItem(ToolStripItemCollection items, ToolBase tool, int depth, bool menuBar)
        {
            bool inMenu = depth > 0;
            bool separator = tool.InstancePropsIfSet != null && tool.InstancePropsIfSet.IsFirstInGroup && items.Count > 0;
            var list = tool as ListTool;
            if (inMenu && list != null)
            {
                if (separator) AddSeparator(items, tool);
                AddListEntries(items, list);
                return;
            }
            ToolStripItem item = CreateItem(tool, inMenu, menuBar, depth);
            if (item == null) return;
            if (separator) AddSeparator(items, tool);
            items.Add(item);
            ApplyState(item);
        }

        /// <summary>Removes the items; they are disposed once the current event is over.</summary>
        private void ClearItems(ToolStripItemCollection items)
        {
            var old = new List<ToolStripItem>();
            foreach (ToolStripItem item in items) old.Add(item);
            items.Clear();
            foreach (ToolStripItem item in old) DisposeLater(item);
        }

        /// <summary>
        /// Disposes a removed strip, item or control after the event being handled (which may
        /// be a click on it) has finished.
        /// </summary>
        private void DisposeLater(IDisposable disposable)
        {
            Control container = manager.DockWithinContainer;
            if (container == null || container.IsDisposed || !container.IsHandleCreated)
            {
                disposable.Dispose();
                return;
            }
            disposeLater.Add(disposable);
            if (disposeLater.Count > 1) return;
            container.BeginInvoke((MethodInvoker)delegate
            {
                var pending = disposeLater.ToArray();
                disposeLater.Clear();
                foreach (IDisposable item in pending) item.Dispose();
            });
        }

        private void AddSeparator(ToolStripItemCollection items, ToolBase tool)
        {
            var separator = new ToolStripSeparator();
            separator.Tag = new SeparatorEntry { Tool = tool };
            items.Add(separator);
            ApplyState(separator);
        }

        private ToolStripItem CreateItem(ToolBase tool, bool inMenu, bool menuBar, int depth)
        {
            ToolStripItem item;
            if (tool is PopupMenuTool || tool is ListTool || tool is PopupGalleryTool)
            {
                ToolStripDropDownItem dropDown = inMenu || menuBar
                    ? (ToolStripDropDownItem)new ToolStripMenuItem()
                    : new ToolStripDropDownButton();
                dropDown.Tag = tool;
                if (depth < MaxMenuDepth) FillDropDown(dropDown, tool, depth + 1);
                dropDown.DropDownOpening += DropDownOpening;
                item = dropDown;
            }
            else if (tool is ButtonTool || tool is StateButtonTool)
            {
                item = inMenu || menuBar ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                item.Click += ItemClick;
            }
            else if (tool is LabelTool)
            {
                if (inMenu && string.IsNullOrEmpty(tool.SharedProps.Caption)) return null;
                item = new ToolStripLabel();
            }
            else
            {
                // Tool types other than these are not shown at all in this stub. Infragistics also
                // draws others, such as font list, progress bar and masked edit tools.
                return null;
            }
            item.Tag = tool;
            return item;
        }

        /// <summary>The control shown on a row for a control container, text box or combo box tool.</summary>
        private Control CreateHostedControl(ToolBase tool)
        {
            var container = tool as ControlContainerTool;
            if (container != null)
            {
                Control control = container.Control;
                if (control == null || control.IsDisposed || control == manager.DockWithinContainer) return null;
                return control;
            }
            int width = tool.InstancePropsIfSet != null ? tool.InstancePropsIfSet.Width : 0;
            if (width <= 0) width = tool.SharedProps.Width;
            if (width <= 0) width = 120;
            Control own = null;
            var textBoxTool = tool as TextBoxTool;
            if (textBoxTool != null) own = CreateTextBox(textBoxTool, width);
            var comboBoxTool = tool as ComboBoxTool;
            if (comboBoxTool != null) own = CreateComboBox(comboBoxTool, width);
            if (own != null) ownHosted.Add(own);
            return own;
        }

        private Control CreateTextBox(TextBoxTool tool, int width)
        {
            var textBox = new TextBox();
            textBox.Width = width;
            var root = (TextBoxTool)tool.Root;
            if (root.MaxLength > 0) textBox.MaxLength = root.MaxLength;
            textBox.Text = tool.Text;
            textBox.TextChanged += delegate
            {
                if (tool.Text == textBox.Text) return;
                tool.Text = textBox.Text;
                manager.FireToolValueChanged(tool);
            };
            textBox.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                var args = new ToolKeyEventArgs(tool, e.KeyData);
                manager.FireToolKeyDown(args);
                if (args.Handled) e.Handled = true;
                if (args.SuppressKeyPress) e.SuppressKeyPress = true;
            };
            textBox.KeyPress += delegate (object sender, KeyPressEventArgs e)
            {
                var args = new ToolKeyPressEventArgs(tool, e.KeyChar);
                manager.FireToolKeyPress(args);
                if (args.Handled) e.Handled = true;
            };
            textBox.GotFocus += delegate { ((TextBoxTool)tool.Root).EditFocused = true; };
            textBox.LostFocus += delegate { ((TextBoxTool)tool.Root).EditFocused = false; };
            return textBox;
        }

        private Control CreateComboBox(ComboBoxTool tool, int width)
        {
            var root = (ComboBoxTool)tool.Root;
            var comboBox = new ComboBox();
            comboBox.Width = width;
            if (root.ValueList != null)
            {
                foreach (ValueListItem listItem in root.ValueList.ValueListItems)
                    comboBox.Items.Add(listItem.DisplayText ?? Convert.ToString(listItem.DataValue));
            }
            comboBox.Text = root.Text ?? string.Empty;
            comboBox.TextChanged += delegate
            {
                if (root.Text == comboBox.Text) return;
                root.Text = comboBox.Text;
                manager.FireToolValueChanged(tool);
            };
            return comboBox;
        }

        private void FillDropDown(ToolStripDropDownItem dropDown, ToolBase tool, int depth)
        {
            ToolStripItemCollection items = dropDown.DropDownItems;
            ClearItems(items);
            var popup = tool as PopupMenuTool;
            if (popup != null)
            {
                AddItems(items, popup.Tools, depth);
                return;
            }
            var list = tool as ListTool;
            if (list != null)
            {
                AddListEntries(items, list);
                return;
            }
            var gallery = tool as PopupGalleryTool;
            if (gallery != null)
            {
                foreach (GalleryToolItem galleryItem in gallery.ItemsInternal)
                {
                    var entry = new ToolStripMenuItem(galleryItem.Title ?? galleryItem.Key);
                    entry.Tag = new GalleryEntry { Tool = gallery };
                    entry.Click += delegate { manager.ClickFromUser(gallery); };
                    items.Add(entry);
                }
            }
        }

        private void AddListEntries(ToolStripItemCollection items, ListTool list)
        {
            int max = list.MaxItemsToDisplay;
            int count = 0;
            foreach (ListToolItem listItem in list.ListToolItems)
            {
                if (max > 0 && count++ >= max) break;
                var entry = new ToolStripMenuItem(listItem.Text ?? listItem.Key);
                entry.Tag = new ListEntry { Tool = list, Item = listItem };
                try
                {
                    entry.Image = listItem.Image;
                }
                catch (Exception)
                {
                    entry.Image = null;
                }
                entry.Click += ListEntryClick;
                items.Add(entry);
                ApplyState(entry);
            }
        }

        // ---- user actions ------------------------------------------------------------------------

        private void ItemClick(object sender, EventArgs e)
        {
            var tool = ((ToolStripItem)sender).Tag as ToolBase;
            if (tool != null) manager.ClickFromUser(tool);
        }

        private void ListEntryClick(object sender, EventArgs e)
        {
            var entry = (ListEntry)((ToolStripItem)sender).Tag;
            entry.Tool.Select(entry.Item);
            manager.FireToolClick(entry.Tool);
        }

        private void DropDownOpening(object sender, EventArgs e)
        {
            var dropDown = (ToolStripDropDownItem)sender;
            var tool = dropDown.Tag as ToolBase;
            if (tool == null) return;
            int depth = 1;
            for (ToolStripItem owner = dropDown.OwnerItem; owner != null; owner = owner.OwnerItem) depth++;
            if (!manager.FireBeforeToolDropdown(tool))
            {
                // Nothing to show this time; the entries come back for the next opening.
                ClearItems(dropDown.DropDownItems);
                Control container = manager.DockWithinContainer;
                if (container != null && container.IsHandleCreated)
                    container.BeginInvoke((MethodInvoker)delegate { FillDropDown(dropDown, tool, depth); });
                return;
            }
            FillDropDown(dropDown, tool, depth);
        }

        // ---- context menus -------------------------------------------------------------------------

        public void AttachContextMenu(Control control, string popupKey)
        {
            ContextMenuStrip menu;
            if (string.IsNullOrEmpty(popupKey))
            {
                if (contextMenus.TryGetValue(control, out menu))
                {
                    if (control.ContextMenuStrip == menu) control.ContextMenuStrip = null;
                    contextMenus.Remove(control);
                }
                return;
            }
            if (!contextMenus.TryGetValue(control, out menu))
            {
                menu = new ContextMenuStrip();
                menu.Tag = control;
                menu.Opening += ContextMenuOpening;
                contextMenus[control] = menu;
            }
            control.ContextMenuStrip = menu;
            ShareContextMenu(control, menu);
        }

        /// <summary>Child controls without a context menu of their own show the parent's.</summary>
        private void ShareContextMenu(Control control, ContextMenuStrip menu)
        {
            foreach (Control child in control.Controls)
            {
                if (child.ContextMenuStrip == null) child.ContextMenuStrip = menu;
                ShareContextMenu(child, menu);
            }
            if (contextMenuWatched.Add(control))
            {
                control.ControlAdded += delegate (object sender, ControlEventArgs e)
                {
                    ContextMenuStrip parentMenu = ((Control)sender).ContextMenuStrip;
                    if (parentMenu == null || !contextMenus.ContainsValue(parentMenu)) return;
                    if (e.Control.ContextMenuStrip == null) e.Control.ContextMenuStrip = parentMenu;
                    ShareContextMenu(e.Control, parentMenu);
                };
            }
        }

        private void ContextMenuOpening(object sender, CancelEventArgs e)
        {
            var menu = (ContextMenuStrip)sender;
            string key;
            var control = (Control)menu.Tag;
            manager.ContextMenuKeys.TryGetValue(control, out key);
            var popup = key != null ? manager.Tools.FindRoot(key) as PopupMenuTool : null;
            if (popup == null || !manager.Enabled || !manager.FireBeforeToolDropdown(popup))
            {
                e.Cancel = true;
                return;
            }
            ClearItems(menu.Items);
            AddItems(menu.Items, popup.Tools, 1);
            bool any = false;
            foreach (ToolStripItem item in menu.Items)
                if (item.Available && !(item is ToolStripSeparator)) any = true;
            if (!any) e.Cancel = true;
        }

        // ---- updates from the model ------------------------------------------------------------------

        /// <summary>A tools collection changed: rebuild what shows it.</summary>
        public void OnToolsChanged(ToolsCollection collection)
        {
            if (collection.IsRoot) return;
            object owner = collection.Owner;
            var group = owner as RibbonGroup;
            if (group != null)
            {
                foreach (GroupView view in groupViews)
                {
                    if (view.Group == group) FillRow(view.Row, group.Tools, false);
                }
            }
            var toolbar = owner as UltraToolbar;
            ToolRow row;
            if (toolbar != null && toolbarRows.TryGetValue(toolbar, out row)) FillRow(row, toolbar.Tools, toolbar.IsMainMenuBar);
            if (owner is ApplicationMenuArea) FillApplicationMenu();
            var tool = owner as ToolBase;
            if (tool != null) RefillDropDowns(tool.Key);
            Relayout();
        }

        /// <summary>A tool's shared properties or state changed: update every item showing it.</summary>
        public void RefreshTool(string key)
        {
            var matches = new List<ToolStripItem>();
            foreach (ToolStripItem item in AllItems())
            {
                if (string.Equals(KeyOf(item.Tag), key, StringComparison.OrdinalIgnoreCase)) matches.Add(item);
            }
            var refill = new List<ToolStripDropDownItem>();
            foreach (ToolStripItem item in matches)
            {
                if (item.Tag is ListEntry)
                {
                    // The list's items may have changed: rebuild the menu that shows them.
                    var parent = item.OwnerItem as ToolStripDropDownItem;
                    if (parent != null && !refill.Contains(parent)) refill.Add(parent);
                    continue;
                }
                ApplyState(item);
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown != null && (dropDown.Tag is ListTool || dropDown.Tag is PopupGalleryTool) && !refill.Contains(dropDown))
                    refill.Add(dropDown);
            }
            foreach (ToolStripDropDownItem dropDown in refill) Refill(dropDown);
            foreach (HostedControl hosted in hostedControls)
            {
                if (string.Equals(hosted.Tool.Key, key, StringComparison.OrdinalIgnoreCase))
                    ApplyHostedState(hosted.Tool, hosted.Control);
            }
            Relayout();
        }

        /// <summary>The manager's Enabled changed (or everything may have): update every item.</summary>
        public void RefreshAll()
        {
            foreach (ToolStripItem item in AllItems()) ApplyState(item);
            foreach (HostedControl hosted in hostedControls) ApplyHostedState(hosted.Tool, hosted.Control);
            Relayout();
        }

        private void RefillDropDowns(string key)
        {
            var refill = new List<ToolStripDropDownItem>();
            foreach (ToolStripItem item in AllItems())
            {
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown != null && dropDown.Tag is ToolBase &&
                    string.Equals(((ToolBase)dropDown.Tag).Key, key, StringComparison.OrdinalIgnoreCase))
                    refill.Add(dropDown);
            }
            foreach (ToolStripDropDownItem dropDown in refill) Refill(dropDown);
        }

        private void Refill(ToolStripDropDownItem dropDown)
        {
            if (dropDown.IsDisposed) return;
            if (dropDown == appMenuButton)
            {
                FillApplicationMenu();
                return;
            }
            var tool = dropDown.Tag as ToolBase;
            if (tool == null) return;
            int depth = 1;
            for (ToolStripItem owner = dropDown.OwnerItem; owner != null; owner = owner.OwnerItem) depth++;
            if (depth <= MaxMenuDepth) FillDropDown(dropDown, tool, depth);
        }

        private static string KeyOf(object tag)
        {
            var tool = tag as ToolBase;
            if (tool != null) return tool.Key;
            var listEntry = tag as ListEntry;
            if (listEntry != null) return listEntry.Tool.Key;
            var galleryEntry = tag as GalleryEntry;
            if (galleryEntry != null) return galleryEntry.Tool.Key;
            var separator = tag as SeparatorEntry;
            return separator != null ? separator.Tool.Key : null;
        }

        /// <summary>Every item currently shown or built, menus included.</summary>
        private List<ToolStripItem> AllItems()
        {
            var result = new List<ToolStripItem>();
            if (ribbonHeader != null) Collect(ribbonHeader.Items, result);
            foreach (GroupView view in groupViews) CollectRow(view.Row, result);
            foreach (ToolRow row in toolbarRows.Values) CollectRow(row, result);
            foreach (ContextMenuStrip menu in contextMenus.Values) Collect(menu.Items, result);
            return result;
        }

        private static void CollectRow(ToolRow row, List<ToolStripItem> result)
        {
            foreach (Control c in row.Controls)
            {
                var strip = c as ToolStrip;
                if (strip != null) Collect(strip.Items, result);
            }
        }

        private static void Collect(ToolStripItemCollection items, List<ToolStripItem> result)
        {
            foreach (ToolStripItem item in items)
            {
                result.Add(item);
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown != null && dropDown.HasDropDownItems) Collect(dropDown.DropDownItems, result);
            }
        }

        // ---- item state ------------------------------------------------------------------------------

        private static bool IsShown(ToolBase tool)
        {
            if (!tool.SharedProps.Visible) return false;
            return tool.InstancePropsIfSet == null || tool.InstancePropsIfSet.Visible != DefaultableBoolean.False;
        }

        private void ApplyHostedState(ToolBase tool, Control control)
        {
            var row = control.Parent as ToolRow;
            if (row != null)
                row.SetShown(control, IsShown(tool));
            else
                control.Visible = IsShown(tool);
            control.Enabled = manager.Enabled && tool.SharedProps.Enabled;
            var textBoxTool = tool as TextBoxTool;
            if (textBoxTool != null && control.Text != textBoxTool.Text) control.Text = textBoxTool.Text;
        }

        private void ApplyState(ToolStripItem item)
        {
            object tag = item.Tag;
            var separator = tag as SeparatorEntry;
            if (separator != null)
            {
                item.Available = IsShown(separator.Tool);
                return;
            }
            ToolBase tool = tag as ToolBase;
            if (tool == null)
            {
                var listEntry = tag as ListEntry;
                if (listEntry != null)
                {
                    tool = listEntry.Tool;
                    var entry = (ToolStripMenuItem)item;
                    entry.Checked = listEntry.Tool.DisplayCheckmark && listEntry.Tool.SelectedItem == listEntry.Item;
                }
                var galleryEntry = tag as GalleryEntry;
                if (galleryEntry != null) tool = galleryEntry.Tool;
                if (tool == null) return;
                item.Available = IsShown(tool);
                item.Enabled = manager.Enabled && tool.SharedProps.Enabled;
                return;
            }

            SharedProps props = tool.SharedProps;
            item.Available = IsShown(tool);
            item.Enabled = manager.Enabled && props.Enabled;
            item.ToolTipText = props.ToolTipText;


            string caption = props.Caption;
            if (caption == null) caption = tool is LabelTool ? string.Empty : tool.Key;
            item.Text = caption;

            bool inMenu = item.IsOnDropDown;
            Image image = null;
            try
            {
                if (tool.InstancePropsIfSet != null && tool.InstancePropsIfSet.AppearancesSmallIfSet != null)
                    image = tool.InstancePropsIfSet.AppearancesSmallIfSet.GetImage(manager.ImageListSmall);
                // Only the small image is read, so a ribbon tool meant to show large never gets
                // its AppearancesLarge or ImageListLarge image here, unlike Infragistics.
                if (image == null) image = props.AppearancesSmall.GetImage(manager.ImageListSmall);
            }
            catch (Exception)
            {
                image = null;
            }
            item.Image = image;
            item.DisplayStyle = DisplayStyleFor(EffectiveDisplayStyle(tool), inMenu, image != null);

            var menuItem = item as ToolStripMenuItem;
            if (menuItem != null && item.IsOnDropDown)
            {
                menuItem.ShortcutKeyDisplayString = props.Shortcut != Shortcut.None ? ShortcutText(props.Shortcut) : null;
                menuItem.ShowShortcutKeys = props.Shortcut != Shortcut.None;
            }
            var state = tool as StateButtonTool;
            if (state != null)
            {
                if (menuItem != null) menuItem.Checked = state.Checked;
                var button = item as ToolStripButton;
                if (button != null) button.Checked = state.Checked;
            }
        }

        /// <summary>
        /// The tool's display style, else its toolbar's, else the manager's toolbar setting;
        /// toolbar buttons with an image show only the image unless a setting says otherwise.
        /// </summary>
        private ToolDisplayStyle EffectiveDisplayStyle(ToolBase tool)
        {
            ToolDisplayStyle style = tool.SharedProps.DisplayStyle;
            if (style != ToolDisplayStyle.Default) return style;
            var toolbar = tool.Owner as UltraToolbar;
            if (toolbar == null) return ToolDisplayStyle.ImageAndText;
            style = toolbar.Settings.ToolDisplayStyle;
            if (style == ToolDisplayStyle.Default) style = manager.ToolbarSettings.ToolDisplayStyle;
            return style == ToolDisplayStyle.Default ? ToolDisplayStyle.ImageOnlyOnToolbars : style;
        }

        private static ToolStripItemDisplayStyle DisplayStyleFor(ToolDisplayStyle style, bool inMenu, bool hasImage)
        {
            if (!hasImage) return ToolStripItemDisplayStyle.Text;
            switch (style)
            {
                case ToolDisplayStyle.TextOnlyAlways:
                    return ToolStripItemDisplayStyle.Text;
                case ToolDisplayStyle.ImageOnlyOnToolbars:
                    return inMenu ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                case ToolDisplayStyle.TextOnlyInMenus:
                    return inMenu ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
                default:
                    return ToolStripItemDisplayStyle.ImageAndText;
            }
        }

        private static string ShortcutText(Shortcut shortcut)
        {
            try
            {
                return TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)(int)shortcut);
            }
            catch (Exception)
            {
                return shortcut.ToString();
            }
        }

        // ---- sizes -----------------------------------------------------------------------------------

        /// <summary>
        /// Items measure differently once their strip has a handle: a segment that no longer
        /// fits its content asks for a new layout.
        /// </summary>
        private void SegmentLayout(object sender, LayoutEventArgs e)
        {
            var strip = (ToolStrip)sender;
            if (strip.Visible && ToolRow.MeasureStrip(strip) != strip.Size) RequestRelayout();
        }

        private void RequestRelayout()
        {
            // A bounded number of follow-up layouts per change, in case sizes never settle.
            if (relayoutPending || host == null || !host.IsHandleCreated || relayoutRequests > 20) return;
            relayoutPending = true;
            relayoutRequests++;
            host.BeginInvoke((MethodInvoker)delegate
            {
                relayoutPending = false;
                LayoutNow();
            });
        }

        private void HostSizeChanged(object sender, EventArgs e)
        {
            Relayout();
        }

        /// <summary>
        /// Sizes the group boxes (wrapping them onto more rows when the width is short), the
        /// strips, the ribbon, and the dock area or panel holding them.
        /// </summary>
        private void Relayout()
        {
            relayoutRequests = 0;
            LayoutNow();
        }

        private void LayoutNow()
        {
            if (host == null || relayingOut) return;
            relayingOut = true;
            try
            {
                int width = host.Width > 0 ? host.Width : (hostArea != null ? hostArea.Width : 0);
                if (width <= 0 && manager.DockWithinContainer != null) width = manager.DockWithinContainer.ClientSize.Width;
                if (ribbonPanel != null)
                {
                    int headerHeight = ribbonHeader.GetPreferredSize(Size.Empty).Height;
                    ribbonHeader.AutoSize = false;
                    ribbonHeader.Height = headerHeight;
                    int x = 2, y = 2, rowHeight = 0;
                    foreach (GroupView view in groupViews)
                    {
                        Size preferred = view.Row.Measure();
                        view.Row.Size = preferred;
                        int captionWidth = TextRenderer.MeasureText(view.Box.Text, view.Box.Font).Width + 16;
                        var size = new Size(Math.Max(Math.Max(preferred.Width + 8, captionWidth), 60), Math.Max(preferred.Height, 20) + 22);
                        // Groups that run past the width wrap onto further rows in this stub. The
                        // Infragistics ribbon keeps all groups of a tab on one line and shrinks or
                        // collapses them when space is short.
                        if (x > 2 && x + size.Width > width)
                        {
                            x = 2;
                            y += rowHeight + 2;
                            rowHeight = 0;
                        }
                        view.Box.Bounds = new Rectangle(new Point(x, y), size);
                        x += size.Width + 4;
                        rowHeight = Math.Max(rowHeight, size.Height);
                    }
                    int groupsHeight = groupViews.Count > 0 ? y + rowHeight + 4 : 4;
                    ribbonPanel.Height = headerHeight + groupsHeight;
                }
                foreach (ToolRow row in toolbarRows.Values)
                    row.Height = row.Measure().Height;
                int total = 0;
                foreach (Control part in host.Controls) total += part.Height;
                if (hostArea != null)
                    hostArea.Extent = total;
                else
                    host.Height = total;
            }
            finally
            {
                relayingOut = false;
            }
        }
    }

    /// <summary>
    /// A row of tool-strip segments and hosted controls, laid out left to right and centred
    /// vertically.
    /// </summary>
    internal sealed class ToolRow : Panel
    {
        private const int Gap = 2;
        private readonly HashSet<Control> hidden = new HashSet<Control>();

        /// <summary>Shows or hides a hosted control (kept apart from Visible, which reads false
        /// for every control while the form is not shown).</summary>
        public void SetShown(Control control, bool shown)
        {
            if (shown) hidden.Remove(control);
            else hidden.Add(control);
            control.Visible = shown;
        }

        public void ClearShown()
        {
            hidden.Clear();
        }

        private bool IsShown(Control c)
        {
            var strip = c as ToolStrip;
            if (strip == null) return !hidden.Contains(c);
            foreach (ToolStripItem item in strip.Items)
                if (item.Available) return true;
            return false;
        }

        /// <summary>Sizes the segments to their content and returns the size the row needs.</summary>
        public Size Measure()
        {
            int width = 0, height = 0;
            foreach (Control c in Controls)
            {
                bool shown = IsShown(c);
                var strip = c as ToolStrip;
                if (strip != null)
                {
                    strip.Visible = shown;
                    if (shown) strip.Size = MeasureStrip(strip);
                }
                if (!shown) continue;
                width += c.Width + Gap;
                height = Math.Max(height, c.Height);
            }
            PerformLayout();
            return new Size(width, height);
        }

        /// <summary>
        /// The size a one-line strip needs for its shown items (at least what the strip itself
        /// asks for, which may leave out an image set after the items were laid out).
        /// </summary>
        internal static Size MeasureStrip(ToolStrip strip)
        {
            Size preferred = strip.GetPreferredSize(Size.Empty);
            int width = strip.Padding.Horizontal + 4, height = 0;
            foreach (ToolStripItem item in strip.Items)
            {
                if (!item.Available) continue;
                Size size = item.GetPreferredSize(Size.Empty);
                width += size.Width + item.Margin.Horizontal;
                height = Math.Max(height, size.Height + item.Margin.Vertical);
            }
            height += strip.Padding.Vertical;
            return new Size(Math.Max(preferred.Width, width), Math.Max(preferred.Height, height));
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = 0;
            foreach (Control c in Controls)
            {
                if (!IsShown(c)) continue;
                c.Location = new Point(x, Math.Max(0, (Height - c.Height) / 2));
                x += c.Width + Gap;
            }
        }
    }

    /// <summary>
    /// Reads key presses before any control does and offers them as shortcuts to the toolbars
    /// managers on the focused control's form: first those whose container holds the focused
    /// control (innermost first), then the others. The first manager that clicks a tool eats
    /// the key.
    /// </summary>
    internal sealed class ShortcutFilter : IMessageFilter
    {
        private const int WmKeyDown = 0x100;
        private const int WmSysKeyDown = 0x104;
        private static ShortcutFilter instance;
        private static readonly List<UltraToolbarsManager> Managers = new List<UltraToolbarsManager>();

        internal static void Register(UltraToolbarsManager manager)
        {
            if (!Managers.Contains(manager)) Managers.Add(manager);
            if (instance == null)
            {
                instance = new ShortcutFilter();
                Application.AddMessageFilter(instance);
            }
        }

        internal static void Unregister(UltraToolbarsManager manager)
        {
            Managers.Remove(manager);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if ((m.Msg != WmKeyDown && m.Msg != WmSysKeyDown) || Managers.Count == 0) return false;
            Keys code = (Keys)(int)(m.WParam.ToInt64() & 0xFFFF) & Keys.KeyCode;
            if (code == Keys.ShiftKey || code == Keys.ControlKey || code == Keys.Menu ||
                code == Keys.LWin || code == Keys.RWin || code == Keys.None)
                return false;
            Control target = Control.FromChildHandle(m.HWnd);
            Form form = target != null ? target.FindForm() : null;
            if (form == null) return false;
            Keys keyData = code | Control.ModifierKeys;

            Managers.RemoveAll(delegate (UltraToolbarsManager x)
            {
                return x.DockWithinContainer != null && x.DockWithinContainer.IsDisposed;
            });
            var ordered = new List<UltraToolbarsManager>();
            for (Control c = target; c != null; c = c.Parent)
            {
                foreach (UltraToolbarsManager manager in Managers)
                    if (manager.DockWithinContainer == c && !ordered.Contains(manager)) ordered.Add(manager);
            }
            foreach (UltraToolbarsManager manager in Managers)
            {
                Control container = manager.DockWithinContainer;
                if (container != null && !ordered.Contains(manager) && container.FindForm() == form) ordered.Add(manager);
            }
            try
            {
                foreach (UltraToolbarsManager manager in ordered)
                    if (manager.ProcessShortcut(keyData)) return true;
            }
            catch (Exception ex)
            {
                Application.OnThreadException(ex);
                return true;
            }
            return false;
        }
    }
}

#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinScrollBar;

using Infragistics.Win.Misc;
using Infragistics.Win.Misc.Design;

#endregion // Using directives

namespace Infragistics.Win.Misc
{
    /// <summary>
	/// A class which represent the client area of the <see cref="Infragistics.Win.Misc.UltraPanel"/>
	/// control.
	/// </summary>
	/// <remarks>
	/// <para class="body">It is within the client area that child controls are displayed when they are added to the <see cref="Infragistics.Win.Misc.UltraPanel"/>'s <see cref="Infragistics.Win.Misc.UltraPanel.Controls"/> collection.</para>
	/// </remarks>
	[DesignerAttribute(typeof(Infragistics.Win.Misc.Design.UltraPanelClientAreaDesigner), typeof(IDesigner))]
	[ToolboxItem(false)]    
	public class UltraPanelClientArea : IGPanel, IUltraControlElement
	{
		#region Private Members

		/// <summary>
		/// Fixed at construction. Every forwarded setter and every Owner-based getter depends on
		/// this reference, so it is never reassigned.
		/// </summary>
		private readonly UltraPanel owner;
		/// <summary>
		/// While true, AllowDrop writes go to this control instead of the owner. The flag is
		/// toggled only through InitializingDesigner.
		/// </summary>
		private bool				initializingDesigner;

		/// <summary>
		/// Created lazily by ControlUIElement and released in Dispose. A null value means no
		/// element has been needed yet.
		/// </summary>
		private UltraPanelClientAreaUIElement controlElement;

		#endregion Private Members

		#region Constructor

        /// <summary>
        /// Internal so only the owning panel can create its client area. A null panel is not
        /// checked here but would fail on the first forwarded call.
        /// </summary>
        internal UltraPanelClientArea(UltraPanel panel)
		{
			this.owner = panel;

			// Let the owner override the control settings.
			//
			base.Margin = new Padding(0);
			// Matches the ImeMode getter, which always reports Inherit, and the ImeMode setter,
			// which throws. The base value has to be set here because the public setter can't be
			// used.
			base.ImeMode = ImeMode.Inherit;
		}
		#endregion Constructor

		#region Overrides
		#region Public Overrides

		#region AllowDrop

		/// <summary>
		/// See <see cref="Control.AllowDrop"/>.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]	
		public override bool AllowDrop
		{
			get
			{
				return base.AllowDrop;
			}
			// Outside designer initialization the value goes to the owner. The getter still reads
			// the base value, so the two can differ until something sets the base.
			set
			{
				// While the designer is initializing set the value directly,
				// otherwise forward it to the owner.
				//
				if (this.initializingDesigner)
					base.AllowDrop = value;
				else
					this.Owner.AllowDrop = value;
			}
		}

		#endregion AllowDrop

		#region AutoScroll

		/// <summary>
		/// See <see cref="Control.AutoScroll"/>.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool AutoScroll
		{
			get
			{
				return base.AutoScroll;
			}
			set
			{
				// The base AutoScroll value is not changed here. It changes only through
				// InternalSetAutoScroll, so a read right after this write can still return the old
				// value.
				this.Owner.AutoScroll = value;
			}

		}

		#endregion AutoScroll

		#region AutoSize

		/// <summary>
		/// See <see cref="Control.AutoSize"/>.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool AutoSize
		{
			get
			{
				return base.AutoSize;
			}
            set
            {
                // Setting the value directly on the base wouldn't cause the owner to be notified.
                // The owner overides this property and calls OnAutoSizeChanged.
                //
                this.owner.AutoSize = value;
            }
		}

		#endregion AutoSize

		#region AutoSizeMode

		/// <summary>
		/// See <see cref="Control.AutoSizeMode"/>.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override AutoSizeMode AutoSizeMode
		{
			get
			{
				return base.AutoSizeMode;
			}
			set
			{
                // Setting the value directly on the base wouldn't cause the owner to be notified.
                // The owner overrides this property and calls OnAutoSizeModeChanged.
                //
				this.owner.AutoSizeMode = value;
			}
		}

		#endregion AutoSizeMode

		#region BackColor

		/// <summary>
		/// See <see cref="Control.BackColor"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Color BackColor
		{
			get
			{
				// The color comes from the owner rather than base.BackColor. InternalSetBackColor
				// changes what the base paints with, but this getter will not show it.
				return this.Owner.BackColor;
			}
			set
			{
			    // The color can only be changed through the owner, or through InternalSetBackColor
			    // from inside the assembly.
			    throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaBackColor") );
			}

		}

		#endregion BackColor

		#region BackgroundImage

		/// <summary>
		/// See <see cref="Control.BackgroundImage"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				// Let it go, its ignored anyway
				base.BackgroundImage = value;
			}

		}

		#endregion BackgroundImage

		#region BackgroundImageLayout

		/// <summary>
		/// See <see cref="Control.BackgroundImageLayout"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override ImageLayout BackgroundImageLayout
		{
			get
			{
				return base.BackgroundImageLayout;
			}
			set
			{
				// Let it go, its ignored anyway
				base.BackgroundImageLayout = value;
			}

		}

		#endregion BackgroundImageLayout

		#region ContextMenu

		/// <summary>
		/// See <see cref="Control.ContextMenu"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public override ContextMenu ContextMenu
		{
			get
			{
				return base.ContextMenu;
			}
			set
			{
				// Just let the set go through for now and we'll ignore it
				// when we redirect the call to the ClientAreaUIElement
				//
				base.ContextMenu = value;
			}
		}
		#endregion ContextMenu
	
		#region ContextMenuStrip

		/// <summary>
		/// See <see cref="Control.ContextMenuStrip"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public override ContextMenuStrip ContextMenuStrip
		{
			get
			{
				return base.ContextMenuStrip;
			}
			set
			{
				// Just let the set go through for now and we'll ignore it
				// when we redirect the call to the ClientAreaUIElement
				//
				base.ContextMenuStrip = value;
			}
		}

		#endregion ContextMenuStrip
	
		#region Cursor

		/// <summary>
		/// See <see cref="Control.Cursor"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Cursor Cursor
		{
			get
			{
				return base.Cursor;
			}
			set
			{
				// Just let the set go through for now and we'll ignore it
				// when we redirect the call to the ClientAreaUIElement
				//
				base.Cursor = value;
			}
		}

		#endregion Cursor
		#endregion Public Overrides

		#region Protected Overrides

		/// <summary>
		/// See <see cref="Control.Dispose(bool)"/>.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			// Releases the UI element only on an explicit dispose. On the finalizer path it is
			// left alone, because it is a managed object.
			if ( disposing )
			{
				if (this.controlElement != null)
				{
					this.controlElement.Dispose();
					// Cleared so that a later call to ControlUIElement would build a new element
					// instead of returning the disposed one.
					this.controlElement = null;
				}
			}

			// Called last so the UI element is released while this control is still intact.
			base.Dispose(disposing);
		}

		#region GetPreferredSize

		// We need to make sure this overrides the base 
		// GetPreferredSize method as well. 
		//
		public override Size GetPreferredSize(Size proposedSize)
		{
			// Since the OwnerPanel's PreferredSize is needed by the 
			// OwnerPanel itself, we can't use the OwnerPanel to call these methods,
			// or the call to the OwnerPanel's GetPreferredSize keeps poking back 
			// to the ClientArea's GetPreferredSize, back to the OwnerPanel's, etc. 
			// 
			return this.Size;
		}

		#endregion //GetPreferredSize

		#region MaximumSize

		/// <summary>
		/// See <see cref="Control.MaximumSize"/>.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override Size MaximumSize
		{
			get
			{
				return Size.Empty;
			}
			set
			{
				// Empty is accepted without throwing, so resetting or assigning the default value
				// still works. Any real limit is rejected.
				if ( value.IsEmpty == false )
					throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaMaximumSize") );
			}
		}

		#endregion MaximumSize

		#region MinimumSize

		/// <summary>
		/// See <see cref="Control.MinimumSize"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Size MinimumSize
		{
			set
			{
				// Same rule as MaximumSize: only Size.Empty is allowed, and it is not stored.
				if ( value.IsEmpty == false )
					throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaMinimumSize") );
			}
			get
			{
				// Always empty. Size limits for the client area are not kept on this control.
				return Size.Empty;
			}
		}
		#endregion MinimumSize

		#region OnClick
		/// <summary>
		/// See <see cref="Control.OnClick"/>.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			// The base call comes first, so handlers attached to this control run before the owner
			// raises its own client event.
			base.OnClick( e );

			// Gives the owning panel a chance to raise its own event for clicks that land in the
			// client area.
			this.Owner.OnClickClient( e );

		}
		#endregion OnClick
		
		#region OnDoubleClick
		/// <summary>
		/// See <see cref="Control.OnDoubleClick"/>.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick( e );
			this.Owner.OnDoubleClickClient( e );
		}
		#endregion OnDoubleClick
	
		#region OnMouseClick 
		/// <summary>
		/// See <see cref="Control.OnMouseClick"/>.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick( e );
			this.Owner.OnMouseClickClient( e );
		}
		#endregion OnMouseClick 
	
		#region OnMouseDoubleClick 
		/// <summary>
		/// See <see cref="Control.OnMouseDoubleClick"/>.
		/// </summary>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick( e );
			this.Owner.OnMouseDoubleClickClient( e );
		}
		#endregion OnMouseDoubleClick 
	
		#region OnMouseDown
		/// <summary>
		/// See <see cref="Control.OnMouseDown"/>.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown( e );

			this.Owner.OnMouseDownClient(e);

		}
		#endregion OnMouseDown
	
		#region OnMouseEnter
		/// <summary>
		/// See <see cref="Control.OnMouseEnter"/>.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			this.Owner.OnMouseEnterClient(e);
		}
		#endregion OnMouseEnter
	
		#region OnMouseHover
		/// <summary>
		/// See <see cref="Control.OnMouseHover"/>.
		/// </summary>
		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			this.Owner.OnMouseHoverClient(e);
		}
		#endregion OnMouseHover
	
		#region OnMouseLeave
		/// <summary>
		/// See <see cref="Control.OnMouseLeave"/>.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.Owner.OnMouseLeaveClient(e);
		}
		#endregion OnMouseLeave
	
		#region OnMouseMove

		/// <summary>
		/// See <see cref="Control.OnMouseMove"/>.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			this.Owner.OnMouseMoveClient(e);
		}
		#endregion OnMouseMove

		#region OnMouseUp

		/// <summary>
		/// See <see cref="Control.OnMouseUp"/>.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp( e );

			this.Owner.OnMouseUpClient(e);
		}
		#endregion OnMouseUp

		#region OnPaint

		/// <summary>
		/// See <see cref="Control.OnPaint"/>.
		/// </summary>
		protected override void OnPaint( PaintEventArgs e )
		{
			// Check if we are filling the client then
			// redo the postions.
			if ( this.Size == this.Owner.Size )
				this.Owner.ControlUIElementInternal.VerifyChildElements( true );

			((UIElement)this.ControlUIElement).Draw( e.Graphics, 
				e.ClipRectangle, 
				!this.GetStyle( ControlStyles.OptimizedDoubleBuffer ),
				this.Owner.AlphaBlendMode );
			
			// Called after the element has been drawn, so any Paint handlers on this control draw
			// on top of it.
			base.OnPaint( e );

			// Runs last, so the owner's client paint work draws over both the element and this
			// control's own handlers.
			this.Owner.OnPaintClient( e );
		}
		#endregion OnPaint
	
		#region OnScroll

		/// <summary>
		/// See <see cref="Control.OnScroll"/>.
		/// </summary>
		protected override void OnScroll(ScrollEventArgs se)
		{
			// Let the parent panel handle the scroll first
			this.Owner.OnScroll( se );
			// The owner handles the scroll before this control raises its own Scroll event.
			base.OnScroll( se );
		}
		#endregion OnScroll

		#region RightToLeft

		/// <summary>
		/// See <see cref="Control.RightToLeft"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				// Forwarded to the owner. The getter still returns this control's own value, which
				// may come from its parent.
				this.owner.RightToLeft = value;
			}
		}

		#endregion RightToLeft

		#region SetClientSizeCore

		/// <summary>
		/// See <see cref="Control.SetClientSizeCore"/>.
		/// </summary>
		protected override void SetClientSizeCore( int x, int y )
		{
			// Blocks ClientSize changes. Size changes go through InternalSetSize or
			// InternalSetBounds instead.
			throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaClientSize") );
		}

		#endregion SetClientSizeCore

		#region ScrollToControl

		/// <summary>
		/// See <see cref="ScrollableControl.ScrollToControl"/>.
		/// </summary>
		protected override Point ScrollToControl( Control activeControl )
		{
			// Scroll-into-view is delegated to the owner. InternalScrollToControl gives access to
			// the base calculation without this override.
			return this.Owner.ScrollToControl( activeControl );
		}
		#endregion ScrollToControl

		#endregion Protected Overrides

		#endregion Overrides	
		
		#region IUltraControlElement
		ControlUIElementBase IUltraControlElement.MainUIElement
		{
			get
			{
				// Lets shared UI-element code find this control's element. Reading it creates the
				// element if it doesn't exist yet.
				return this.ControlUIElement;
			}
		}

        #endregion IUltraControlElement

		#region Internal Methods
		internal void DirtyControlElement()
		{
			// If no element exists, there is nothing to dirty. This check avoids creating one just
			// to mark it dirty.
			if (this.controlElement == null)
				return;

			this.controlElement.DirtyChildElements();
		}
		#endregion Internal Methods

		#region Internal Virtual Methods
		/// <summary>
		/// Returns null by default. A derived class may supply its own scrollbar info.
		/// </summary>
		internal virtual UltraWinScrollBar.ScrollBarInfo GetHorizontalScrollbarInfo()
		{
			return null;
		}

		internal virtual UltraWinScrollBar.ScrollBarInfo GetVerticalScrollbarInfo()
		{
			return null;
		}

		internal Size InternalGetPreferredSize(Size proposedSize)
		{
			// Runs the base sizing logic. The public GetPreferredSize returns the current Size so
			// that the owner's own preferred-size call doesn't recurse back into this control.
			return base.GetPreferredSize(proposedSize);
		}

		internal void InternalSetAutoScroll(bool autoScrollValue)
		{
			// The internal setters below write directly to the base. They skip the public
			// overrides, which either throw or forward to the owner.
			base.AutoScroll = autoScrollValue;
		}

		internal void InternalSetAutoScrollMargin(Size autoScrollMargin)
		{
			base.AutoScrollMargin = autoScrollMargin;
		}

		internal void InternalSetAutoScrollMinSize(Size autoScrollMinSize)
		{
			base.AutoScrollMinSize = autoScrollMinSize;
		}

		// Added an internal method to set this value.
		//
		internal void InternalSetAutoSize(bool autoSize)
		{
			// The public AutoSize setter forwards to the owner, so this is the only way to change
			// the base value.
			base.AutoSize = autoSize;
		}

		// Added an internal method to set this value.
		//
		internal void InternalSetAutoSizeMode(AutoSizeMode autoSizeMode)
		{
			base.AutoSizeMode = autoSizeMode;
		}

		internal void InternalSetBackColor(Color color)
		{
			// Changes the color the base control holds. The public BackColor getter still reports
			// the owner's color.
			base.BackColor = color;
		}

		internal void InternalSetBounds( Rectangle bounds )
		{
			// Writing base.Bounds directly avoids the public Bounds setter, which throws.
			base.Bounds = bounds;

			// If the control is alreay created recalculate it's scrollbars
			//
			if ( this.IsHandleCreated )
				this.AdjustFormScrollbars( this.AutoScroll );
		}

		internal void InternalSetLocation( Point location )
		{
			base.Location = location;
		}

		internal void InternalSetSize( Size size )
		{
			// The public Size setter throws, so resizing the client area must go through here or
			// through InternalSetBounds.
			base.Size = size;
		}

		internal Point InternalScrollToControl( Control activeControl )
		{
			return base.ScrollToControl( activeControl );
		}

		/// <summary>
		/// Does nothing by default. It exists as a hook for derived classes.
		/// </summary>
		internal virtual void OnScrollBarLookChanged()
		{
		}
		#endregion Internal Virtual Methods

		#region Hidden Public Properties

		#region Anchor
		/// <summary>
		/// See <see cref="Control.Anchor"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new AnchorStyles Anchor
		{
			get
			{
				return base.Anchor;
			}
			set
			{
				throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaAnchor") );
			}
		}
		#endregion Anchor
	
		#region AutoScrollMargin
		/// <summary>
		/// See <see cref="ScrollableControl.AutoScrollMargin"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Size AutoScrollMargin
		{
			get
			{
				return base.AutoScrollMargin;
			}
			set
			{
				throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaAutoScrollMargin") );
			}
		}
		#endregion AutoScrollMargin

		#region AutoScrollMinSize
		/// <summary>
		/// See <see cref="ScrollableControl.AutoScrollMinSize"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Size AutoScrollMinSize
		{
			get
			{
				return base.AutoScrollMinSize;
			}
			set
			{
				throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaAutoScrollMinSize") );
			}
		}
		#endregion AutoScrollMinSize

		#region BorderStyle
		/// <summary>
		/// See <see cref="Control.BorderStyle"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new BorderStyle BorderStyle
		{
			get
			{
				// Always None. The client area draws no border of its own.
				return BorderStyle.None;
			}
			set
			{
				throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaBorderStyle") );
			}
		}
		#endregion BorderStyle

		#region Bounds

		/// <summary>
		/// See <see cref="Control.Bounds"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Rectangle Bounds
		{
			get
			{
				return base.Bounds;
			}
			set
			{
				throw new InvalidOperationException(SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaBounds") );
			}
		}

		#endregion Bounds

		#region Dock

		/// <summary>
		/// See <see cref="Control.Dock"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new DockStyle Dock
		{
			get
			{
				// Always reports None, whatever the base value is. Placement is handled by the
				// owner through InternalSetBounds.
				return DockStyle.None;
			}
			set
			{
				throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaDock") );
			}
		}

		#endregion Dock

		#region Enabled
		/// <summary>
		/// See <see cref="Control.Enabled"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				// Enabled is passed to the base unchanged. Unlike the other hidden properties, it
				// is not blocked.
				base.Enabled = value;
			}
		}
		#endregion Enabled

		#region ImeMode

		/// <summary>
		/// See <see cref="Control.ImeMode"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new ImeMode ImeMode
		{
			get
			{
				return ImeMode.Inherit;
			}
			set
			{
				throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaImeMode") );
			}
		}
		#endregion ImeMode
	
		#region Location
		/// <summary>
		/// See <see cref="Control.Location"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Point Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				throw new InvalidOperationException(SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaLocation"));
			}
		}
		#endregion Location

		#region Margin
		/// <summary>
		/// See <see cref="Control.Margin"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Padding Margin
		{
			get
			{
				return base.Margin;
			}
			set
			{
                // This property makes no sense for the client area, since its 
                // visibility/size is controlled via the owner, and will always 
                // be stretching/adjusting to fit the owner. Margins don't apply. 

                throw new InvalidOperationException(SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaMargin"));
			}
		}
		#endregion Margin
			
		#region Name
		/// <summary>
		/// See <see cref="Control.Name"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new string Name
		{
			get
			{
				// Derived from the owner's name, so "panel1" gives "panel1.ClientArea". If the
				// owner's name is empty, the result is ".ClientArea".
				return this.Owner.Name + ".ClientArea";
			}
			set
			{
				throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaName") );
			}
		}
		#endregion Name

		#region Size

		/// <summary>
		/// See <see cref="Control.Size"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaSize") );
			}
		}

		#endregion Size

		#region TabIndex
		/// <summary>
		/// See <see cref="Control.TabIndex"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new int TabIndex
		{
			get
			{
				// Always zero, since the client area is not a tab stop of its own within the
				// owner.
				return 0;
			}
			set
			{
				throw new InvalidOperationException( SR.GetString("UltraPanel_InvalidOperationException_CannotModifyClientAreaTabIndex") );
			}
		}
		#endregion TabIndex

		#region Visible
		/// <summary>
		/// See <see cref="Control.Visible"/>.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				// Passed straight to the base, like Enabled.
				base.Visible = value;
			}
		}
		#endregion Visible
		#endregion Hidden Public Properties

		#region ControlUIElement
		internal UltraPanelClientAreaUIElement ControlUIElement
		{
			get
			{
				// The element is created on first use, including the first call from OnPaint or
				// from IUltraControlElement.MainUIElement.
				if (this.controlElement == null)
					this.controlElement = new UltraPanelClientAreaUIElement(this);

				return this.controlElement;
			}
		}
		#endregion ControlUIElement 

		#region DesignPanel
		internal bool InitializingDesigner
		{
			get 
			{
				return this.initializingDesigner;
			}
			
			set 
			{
				this.initializingDesigner = value;
			}
		}
		#endregion DesignPanel

		#region IsFullTrust
		internal virtual bool IsFullTrust
		{
			get
			{
				return false;
			}
		}
		#endregion IsFullTrust

		#region IsHorizontalScrollbarVisible

		internal bool IsHorizontalScrollbarVisible
		{
			get
			{
				// Checking AutoScroll property is much faster than getting the AutoScroll dimension
				if (this.AutoScroll)
					return this.HScroll;

				// When AutoScroll is off, scrollbars can only be shown manually through
				// HorizontalScroll, so its Visible flag is checked instead.
				return this.HorizontalScroll.Visible;
			}
		}

		#endregion IsHorizontalScrollbarVisible

		#region IsVerticalScrollbarVisible

		internal bool IsVerticalScrollbarVisible
		{
			get
			{
				// Checking AutoScroll property is much faster than getting the AutoScroll dimension
				if (this.AutoScroll)
					return this.VScroll;

				// Same as the horizontal case: with AutoScroll off, the VerticalScroll object
				// reports visibility.
				return this.VerticalScroll.Visible;
			}
		}

		#endregion IsVerticalScrollbarVisible

		#region Owner

		internal UltraPanel Owner
		{
			get
			{
				return this.owner;
			}
		}

		#endregion Owner


	}
}

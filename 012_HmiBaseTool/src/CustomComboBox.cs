/*
 * Replaces the native ComboBox drop-down with a DropsPanel list hosted inside a PopupControl. Two
 * intercepted window messages route opening and closing to ShowDropDown and HideDropDown, which
 * size the host, configure and show the popup, and raise the events. Data arrives through the
 * hidden DataSource, either as a non-generic IList bound through the panel or as a string list
 * stored as the panel's InternalList. Items, SelectedValue and SelectedIndex read from whichever
 * source is set. A pick in the panel flows back through Panel_SelectedChanged, and many ComboBox
 * members are hidden with new and forwarded to the panel or popup, so native and custom values can
 * differ.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Hmi.BaseTool
{
	[global::System.Security.Permissions.SecurityPermission(global::System.Security.Permissions.SecurityAction.LinkDemand, Flags = global::System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
	public class CustomComboBox : ComboBox
	{
		/// <summary>
		/// Sizing rule for AutoSizeDropDown. The field starts as UseComboSize, and each sizing pass
		/// ends in UseDropDownSize, after which AutoSizeDropDown changes no size.
		/// </summary>
		internal enum SizeMode
		{
			UseComboSize,
			UseControlSize,
			UseDropDownSize
		}

		private DropsPanel panel;

		/// <summary>
		/// Set by a ShowDropDown that raised DropDown and cleared by HideDropDown. It keeps
		/// DropDown from being raised twice and makes HideDropDown do nothing when nothing is open.
		/// </summary>
		private bool m_bDroppedDown;

		private readonly PopupControl m_popupCtrl;

		private Control m_dropDownCtrl;

		private CustomComboBox.SizeMode m_sizeMode;

		/// <summary>
		/// Size recorded by AssignControl or ControlSize and applied only in UseControlSize mode.
		/// </summary>
		private Size m_sizeOriginal;

		private Size m_sizeCombo;

		public const uint WM_COMMAND = 273u;

		public const uint WM_USER = 1024u;

		public const uint WM_REFLECT = 8192u;

		public const uint WM_LBUTTONDOWN = 513u;

		public const uint CBN_DROPDOWN = 7u;

		public const uint CBN_CLOSEUP = 8u;

		/// <summary>
		/// Backing store for the hidden DataSource; native ComboBox data binding is not used.
		/// </summary>
		private object _dataSource;

		private string _displayMember = "";

		private string _valuemember;

		private static uint HIWORD(int n)
		{
			return ((uint)n) >> 16 & 65535U;
		}

		public CustomComboBox()
		{
			// The panel gets a reference to the native item collection, which BaseItems also
			// exposes.
			this.panel = new DropsPanel { OwnerItems = base.Items };
			this.m_popupCtrl = new PopupControl();
			base.VisibleChanged += new EventHandler(this.CustomComboBox_VisibleChanged);
			this.panel.SelectedChanged += new EventHandler(this.Panel_SelectedChanged);
			if (!base.DesignMode)
			{
				base.BackColor = Color.White;
				base.ForeColor = CustomComboColorTable.Instance.BackColorEntering;
				base.Font = UIFontDefine.BaseSmallStyle;
				// Owner-draw on the native control makes OnDrawItem below render its items.
				base.DrawMode = DrawMode.OwnerDrawVariable;
				// SetBase needs both panel and m_popupCtrl to exist, since it parents the panel
				// and assigns the popup's control.
				this.SetBase();
			}
		}

		private void CustomComboBox_VisibleChanged(object sender, EventArgs e)
		{
			if (!base.DesignMode)
			{
				this.panel.Visible = base.Visible;
			}
		}

		private void Panel_SelectedChanged(object sender, EventArgs e)
		{
			// The SelectedIndex setter also writes the panel's index and raises
			// SelectedValueChanged and SelectedIndexChanged, so each panel selection change ends
			// in both events.
			this.SelectedValue = this.panel.SelectedValue;
			this.Text = this.panel.Text;
			this.SelectedIndex = this.panel.SelectedIndex;
		}

		private void SetBase()
		{
			// The host Panel becomes both m_dropDownCtrl and the popup's control, and DropsPanel
			// is docked inside it. AutoDropDown later finds this host as the panel's Parent.
			this.DropDownControl = this.m_dropDownCtrl = new Panel
			{
				BorderStyle = BorderStyle.None,
				BackColor = Color.Red,
				ForeColor = Color.White,
				Dock = DockStyle.Fill
			};
			this.m_dropDownCtrl.Padding = new Padding(0);
			this.m_dropDownCtrl.Margin = new Padding(0);
			this.m_dropDownCtrl.Controls.Add(this.panel);
			// Resolves an item by index from the IList DataSource when one is set, otherwise from
			// this class's Items. The index arrives as object and must be a boxed int.
			this.panel.ItemDataBind += delegate(object index)
			{
				IList list = this._dataSource as IList;
				if (list == null)
				{
					return this.Items[(int)index];
				}
				return list[(int)index];
			};
			// IntegralHeight is the hidden property, so this reads the panel's own setting. Fixed
			// mode copies the native item height.
			if (this.IntegralHeight)
			{
				this.panel.DrawMode = DrawMode.OwnerDrawVariable;
			}
			else
			{
				this.panel.DrawMode = DrawMode.OwnerDrawFixed;
				this.panel.ItemHeight = this.ItemHeight;
			}
			if (this.Sorted)
			{
				this.panel.IsSorted = this.Sorted;
			}
			// Copies the native limit. Afterwards, the hidden MaxDropDownItems property reads and
			// writes only the panel value.
			if (base.MaxDropDownItems > 0)
			{
				this.panel.MaxItemsToShow = base.MaxDropDownItems;
			}
			this.panel.Dock = DockStyle.Fill;
			this.panel.BorderStyle = BorderStyle.None;
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.Cursor = Cursors.Hand;
			base.KeyDown += new KeyEventHandler(this.CustomComboBox_KeyDown);
			base.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The panel is nulled after disposal; m_popupCtrl is readonly and stays
				// referenced.
				if (this.panel != null)
				{
					this.panel.Dispose();
					this.panel = null;
				}
				if (this.m_popupCtrl != null)
				{
					this.m_popupCtrl.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// DrawMode is owner-drawn: each native item, and the selected one in the box, shows its text.
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			// An index outside the native items, such as -1, gets only the background and focus
			// rectangle.
			if (e.Index >= 0 && e.Index < base.Items.Count)
			{
				TextRenderer.DrawText(e.Graphics, base.GetItemText(base.Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}

		public bool RaiseDropDownEvent()
		{
			// The panel is shown on every call. Returns true only when this call raised DropDown,
			// which ShowDropDown ORs into m_bDroppedDown.
			this.panel.Show();
			if (!this.m_bDroppedDown)
			{
				this.OnDropDown(new EventArgs());
				return true;
			}
			return false;
		}

		public void RaiseDropDownClosedEvent()
		{
			this.panel.Hide();
			// OnDropDownClosed raises the base ComboBox event, and the next line raises the event
			// declared here with new. Handlers attached through either type are therefore called;
			// the two methods below follow the same pattern.
			this.OnDropDownClosed(new EventArgs());
			if (this.DropDownClosed != null)
			{
				this.DropDownClosed(this, EventArgs.Empty);
			}
		}

		public void RaiseSelectedValueChangedEvent()
		{
			this.OnSelectedValueChanged(new EventArgs());
			if (this.SelectedValueChanged != null)
			{
				this.SelectedValueChanged(this, EventArgs.Empty);
			}
		}

		public void RaiseSelectedIndexChangedEvent()
		{
			this.OnSelectedIndexChanged(new EventArgs());
			if (this.SelectedIndexChanged != null)
			{
				this.SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		private void CustomComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Acts only while the native list is open: it sets the popup's selection flag, then
			// closes the native list.
			if (e.KeyCode == Keys.Return && base.DroppedDown)
			{
				this.m_popupCtrl.m_bSelect = true;
				base.DroppedDown = false;
			}
		}

		public override bool PreProcessMessage(ref Message m)
		{
			// Pre-processing goes wholly to the panel, and the ComboBox implementation is not
			// called.
			return this.panel.PreProcessMessage(ref m);
		}

		protected override void WndProc(ref Message m)
		{
			// Two message ids are diverted to the custom drop-down and never reach the base
			// procedure; every other message goes to base.WndProc.
			if (m.Msg == 708)
			{
				this.ShowDropDown();
				return;
			}
			if (m.Msg == 709)
			{
				this.HideDropDown();
				return;
			}
			base.WndProc(ref m);
		}

		public virtual void ShowDropDown()
		{
			// Skips when the native list is already open. Otherwise it sizes and shows the popup
			// first, then raises DropDown at most once.
			if (base.DroppedDown)
			{
				return;
			}
			this.AutoDropDown();
			this.m_bDroppedDown |= this.RaiseDropDownEvent();
		}

		public virtual void HideDropDown()
		{
			// Closing events are raised before the popup is hidden.
			if (!this.m_bDroppedDown)
			{
				return;
			}
			this.RaiseDropDownClosedEvent();
			this.m_bDroppedDown = false;
			this.m_popupCtrl.Hide();
		}

		protected void AutoSizeDropDown()
		{
			// The starting size is the drop-down control's size, or the combo's own when there is
			// no control.
			Size size;
			if (this.m_dropDownCtrl != null)
			{
				size = this.m_dropDownCtrl.Size;
			}
			else
			{
				size = base.Size;
			}
			// Each dimension is clamped to at least 1 before assignment, e.g. 0x120 becomes 1x120.
			if (this.m_sizeMode == CustomComboBox.SizeMode.UseComboSize)
			{
				if (size.Height <= 0)
				{
					size.Height = 1;
				}
				if (size.Width <= 0)
				{
					size.Width = 1;
				}
				this.m_dropDownCtrl.Size = size;
				this.m_sizeMode = CustomComboBox.SizeMode.UseDropDownSize;
			}
			else if (this.m_sizeMode == CustomComboBox.SizeMode.UseControlSize)
			{
				// Positive recorded dimensions are written to the control. The control is then set
				// to size, with 1 for each dimension whose recorded value is not positive.
				if (this.m_sizeOriginal.Height > 0)
				{
					this.m_dropDownCtrl.Height = this.m_sizeOriginal.Height;
				}
				else
				{
					size.Height = 1;
				}
				if (this.m_sizeOriginal.Width > 0)
				{
					this.m_dropDownCtrl.Width = this.m_sizeOriginal.Width;
				}
				else
				{
					size.Width = 1;
				}
				this.m_dropDownCtrl.Size = size;
				this.m_sizeMode = CustomComboBox.SizeMode.UseDropDownSize;
			}
			// Runs in every mode, including UseDropDownSize, where no size changes.
			this.OnDropDownStyleChanged(EventArgs.Empty);
		}

		protected virtual void AssignControl(Control control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			// Types without a parameterless constructor are rejected before any state changes.
			if (control.GetType().GetConstructor(Type.EmptyTypes) == null)
			{
				throw new NotSupportedException(string.Format("The drop-down control type '{0}' must have a parameterless constructor, preferably public.", control.GetType().Name));
			}
			// For a non-list control, the first AutoSizeDropDown applies the recorded size in
			// UseControlSize mode and m_sizeCombo takes the result; the second finds
			// UseDropDownSize and changes nothing. A ListControl is accepted only if it is the
			// panel itself, and then nothing is stored.
			if (!(control is ListControl))
			{
				control.Margin = Padding.Empty;
				this.m_sizeOriginal = control.Size;
				this.m_dropDownCtrl = control;
				this.m_sizeMode = CustomComboBox.SizeMode.UseControlSize;
				this.AutoSizeDropDown();
				this.m_sizeCombo = this.m_dropDownCtrl.Size;
				this.AutoSizeDropDown();
				return;
			}
			if (!ReferenceEquals(control, this.panel))
			{
				throw new NotSupportedException("The specified control is not supported. You may only use 'ListBox' derived controls or your own custom controls.");
			}
		}

		private void AutoDropDown()
		{
			// After SetBase the panel sits in the host Panel, so the host is normally used; the
			// bare panel is used only when it has no parent.
			if (this.panel.Parent == null)
			{
				this.DropDownControl = this.panel;
			}
			else
			{
				this.DropDownControl = this.panel.Parent;
			}
			Size popupControlBaseSize = base.Size;
			// Each item adds 70 plus the amount the first item's rectangle exceeds 23, for at most
			// 7 items. With 23-pixel items, 3 items give 210 and 10 give 490; with 30-pixel items,
			// 7 or more give 539. Width stays the combo's, and a missing or empty string list
			// keeps the panel's height.
			if (this.panel.InternalList != null && Enumerable.Count<string>(this.panel.InternalList) > 0)
			{
				if (this.panel.InternalList.Count <= 7)
				{
					popupControlBaseSize.Height = (70 + (this.panel.GetItemRectangle(0).Height - 23)) * this.panel.InternalList.Count;
				}
				else
				{
					popupControlBaseSize.Height = (70 + (this.panel.GetItemRectangle(0).Height - 23)) * 7;
				}
			}
			else
			{
				popupControlBaseSize.Height = this.panel.Height;
			}
			this.DropDownControl.Size = popupControlBaseSize;
			bool scroll = true;
			// Uses the native MaxDropDownItems, not the hidden property. With a native limit of 8,
			// 8 items show no scroll and 9 items scroll.
			int maxDropDownItems = base.MaxDropDownItems;
			int itemCount = (this.panel.InternalList == null) ? 0 : Enumerable.Count<string>(this.panel.InternalList);
			if (itemCount <= maxDropDownItems)
			{
				scroll = false;
			}
			// HasTip and ShowSearch are read at every opening.
			this.m_popupCtrl.SetDropDown(this, this.DropDownControl, scroll, this.HasTip, this.ShowSearch);
			this.m_popupCtrl.Show();
		}

		protected virtual void SetSources(IList listObj)
		{
			// Selection is carried over by the current SelectedValue as a string. When the panel
			// reports a non-empty value, the combo's Text and index follow it.
			this.panel.SelectedValue = Convert.ToString(this.SelectedValue);
			if (!string.IsNullOrEmpty(this.panel.SelectedValue))
			{
				this.Text = this.panel.Text;
				this.SelectedIndex = this.panel.SelectedIndex;
			}
			// The panel is rebound only when DisplayMember is non-empty.
			if (this.DisplayMember != null && this.DisplayMember != "")
			{
				this.panel.DataBind();
			}
			this.AutoSizeDropDown();
		}

		protected void SetPanelSource(IList<string> sources)
		{
			// AutoDropDown counts this list for sizing, and the SelectedIndex setter searches it
			// by text.
			this.panel.InternalList = sources;
			this.AutoSizeDropDown();
		}

		[DefaultValue(CustomComboBox.SizeMode.UseComboSize), Description("Indicates current sizing mode."), Category("Custom Drop-Down")]
		private CustomComboBox.SizeMode DropDownSizeMode
		{
			get
			{
				return this.m_sizeMode;
			}
			set
			{
				this.m_sizeMode = value;
			}
		}

		[Category("Custom Drop-Down")]
		protected Size DropSize
		{
			get
			{
				return this.m_dropDownCtrl.Size;
			}
			set
			{
				this.m_dropDownCtrl.Size = value;
			}
		}

		[Category("Custom Drop-Down"), Browsable(false)]
		protected Size ControlSize
		{
			get
			{
				return this.m_dropDownCtrl.Size;
			}
			set
			{
				// Also records the size as the original that UseControlSize applies.
				this.m_dropDownCtrl.Size = value;
				this.m_sizeOriginal = value;
			}
		}

		public new event EventHandler DropDownClosed;

		public new event EventHandler SelectedValueChanged;

		public new event EventHandler SelectedIndexChanged;

		[Browsable(false)]
		public bool IsDroppedDown
		{
			get
			{
				// Reports popup visibility, not native DroppedDown or m_bDroppedDown.
				return this.m_popupCtrl != null && this.m_popupCtrl.Visible;
			}
		}

		[Browsable(false)]
		protected Control DropDownControl
		{
			get
			{
				return this.m_popupCtrl.Control;
			}
			set
			{
				this.m_popupCtrl.Control = value;
			}
		}

		public new object DataSource
		{
			get
			{
				return this._dataSource;
			}
			set
			{
				this._dataSource = value;
				object dataSource = this._dataSource;
				// IList is tested first, so string lists that also implement IList, such as
				// List<string> or string[], go to SetSources. Any other value is stored but not
				// applied.
				if (dataSource is IList)
				{
					IList listObj = (IList)dataSource;
					this.SetSources(listObj);
					return;
				}
				if (dataSource is IList<string>)
				{
					IList<string> sources = (IList<string>)dataSource;
					this.SetPanelSource(sources);
				}
			}
		}

		public new string DisplayMember
		{
			get
			{
				return this._displayMember;
			}
			set
			{
				// Sizing runs before the new member is stored; with a data source set, the panel
				// is rebound at once.
				this.AutoSizeDropDown();
				this._displayMember = value;
				this.panel.DisplayMember = value;
				if (this._dataSource != null)
				{
					this.panel.DataBind();
				}
			}
		}

		[Browsable(false), ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new IList Items
		{
			get
			{
				// Source priority is the IList DataSource, then the panel's string list, then the
				// native items. The string case returns a fresh List<object> copy on each read, so
				// changing that copy does not reach the panel.
				IList list = this._dataSource as IList;
				if (list == null && this.panel.InternalList == null)
				{
					return base.Items;
				}
				if (list == null)
				{
					IEnumerable<string> source = this.panel.InternalList;
					return Enumerable.ToList<object>(Enumerable.Cast<string>(source));
				}
				return list;
			}
		}

		public ObjectCollection BaseItems
		{
			get
			{
				return base.Items;
			}
		}

		public new int SelectedIndex
		{
			get
			{
				int maxIndex = (this.Items.Count == 0) ? -1 : (this.Items.Count - 1);
				// Clamps into 0..Count-1 of the listed items (as the setter checks), so a native -1
				// reads as 0 while items exist; only an empty list yields -1.
				return Math.Min(Math.Max(base.SelectedIndex, 0), maxIndex);
			}
			set
			{
				// Out-of-range values, including -1, become 0: with 3 items, 5 or -1 selects index
				// 0. With a string list, the native index is the position of the panel's text in
				// it, or -1 if absent. Both selection events fire on every set.
				int selectedIndex = value;
				if (selectedIndex < 0 || selectedIndex >= this.Items.Count)
				{
					selectedIndex = -1;
				}
				if (selectedIndex <= -1)
				{
					selectedIndex = 0;
				}
				this.panel.SelectedIndex = selectedIndex;
				if (this.panel.InternalList != null)
				{
					base.SelectedIndex = this.panel.InternalList.IndexOf(this.panel.Text);
				}
				else
				{
					base.SelectedIndex = selectedIndex;
				}
				this.RaiseSelectedValueChangedEvent();
				this.RaiseSelectedIndexChangedEvent();
			}
		}

		public override string Text
		{
			get
			{
				// The getter returns the panel's text; the setter is not overridden, so
				// assignments go to the base ComboBox.
				return this.panel.Text;
			}
		}

		[ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new int ItemHeight
		{
			get
			{
				return base.ItemHeight;
			}
			set
			{
				// Keeps native and panel item heights equal.
				base.ItemHeight = value;
				this.panel.ItemHeight = value;
			}
		}

		public new object SelectedItem
		{
			get
			{
				// Null when the list has no item at the index (an empty list), as a ComboBox's.
				return this.SelectedIndex < 0 || this.SelectedIndex >= this.Items.Count ? null : this.Items[this.SelectedIndex];
			}
			set
			{
			}
		}

		public new string SelectedValue
		{
			get
			{
				// A string-list DataSource returns the panel's value. For an IList with a string
				// list and ValueMember set, the selected item's named property is read, or the
				// item itself if it lacks that property. Otherwise the property named ValueMember
				// is read, so Id 42 gives "42", and a missing property or null value gives "". An
				// empty IList or non-list DataSource gives null.
				if (!(this.DataSource is IList<string>))
				{
					if (this.DataSource is IList)
					{
						if (this.panel.InternalList != null && !string.IsNullOrEmpty(this._valuemember))
						{
							object selected = this.Items[this.SelectedIndex];
							PropertyInfo valueProperty = selected.GetType().GetProperty(this._valuemember);
							return Convert.ToString((valueProperty != null) ? valueProperty.GetValue(selected, null) : selected);
						}
						if (this.Items.Count > 0)
						{
							object item = this.Items[this.SelectedIndex];
							PropertyInfo[] properties = item.GetType().GetProperties();
							PropertyInfo propertyInfo = Enumerable.FirstOrDefault<PropertyInfo>(properties, (PropertyInfo p) => p.Name == this.ValueMember);
							if (propertyInfo != null)
							{
								object value = propertyInfo.GetValue(item, null);
								if (value != null)
								{
									return Convert.ToString(value);
								}
							}
							return "";
						}
					}
					return null;
				}
				return this.panel.SelectedValue;
			}
			set
			{
				this.panel.SelectedValue = value;
			}
		}

		[ReadOnly(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int MaxDropDownItems
		{
			get
			{
				// Panel value only; AutoDropDown's scroll decision still uses the native value.
				return this.panel.MaxItemsToShow;
			}
			set
			{
				this.panel.MaxItemsToShow = value;
			}
		}

		public new string ValueMember
		{
			get
			{
				return this._valuemember;
			}
			set
			{
				this._valuemember = value;
			}
		}

		[ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new int DropDownWidth
		{
			get
			{
				return this.panel.Width;
			}
			set
			{
				this.panel.Width = value;
			}
		}

		[ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new int DropDownHeight
		{
			get
			{
				// Height of the popup's current control, normally the host Panel.
				return this.DropDownControl.Height;
			}
			set
			{
				this.DropDownControl.Height = value;
			}
		}

		[ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new bool IntegralHeight
		{
			get
			{
				return this.panel.IntegralHeight;
			}
			set
			{
				this.panel.IntegralHeight = value;
			}
		}

		[ReadOnly(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Sorted
		{
			get
			{
				return this.panel.IsSorted;
			}
			set
			{
				this.panel.IsSorted = value;
			}
		}

		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				// Keeps the panel font in step with the combo.
				base.Font = value;
				this.panel.Font = value;
			}
		}

		[Browsable(false), DefaultValue(false)]
		public virtual bool HasTip
		{
			get
			{
				// Stored on the popup and passed to SetDropDown whenever the list opens.
				return this.m_popupCtrl.HasTip;
			}
			set
			{
				this.m_popupCtrl.HasTip = value;
			}
		}

		[Browsable(false), DefaultValue(true)]
		public virtual bool ShowSearch
		{
			get
			{
				return this.m_popupCtrl.IsSearchRequired;
			}
			set
			{
				this.m_popupCtrl.IsSearchRequired = value;
			}
		}
	}
}

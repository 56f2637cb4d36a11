/*
 * A button that opens a palette popup and reports the color chosen in it. ColorPicker owns one
 * ColorPickerPopup at a time, built from OfficeColors or BasicColors by CreateNewColorPickerPopup
 * and rebuilt when Palette changes or AllowFullOpen is set, with the current Color and
 * CustomColors carried across. Color and CustomColors read and write straight through to that
 * popup, so it must exist before either is used. Clicks toggle the popup through ShowHidePopUp,
 * losing focus closes it, and the popup's ColorChanged and CloseUp events are re-raised with the
 * button as sender.
 */
namespace NORSALIO
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using System.ComponentModel;

	public class ColorPicker : Button
	{
		private System.ComponentModel.IContainer components;
		private ColorPickerPopup m_colorPickerPopup = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Events

		private EventHandler m_ColorChanged = null;

		public event EventHandler ColorChanged
		{
			add
			{
				m_ColorChanged = (EventHandler)System.Delegate.Combine(m_ColorChanged, value);
			}
			remove
			{
				m_ColorChanged = (EventHandler)System.Delegate.Remove(m_ColorChanged, value);
			}
		}

		private EventHandler m_CloseUp = null;

		public event EventHandler CloseUp
		{
			add
			{
				m_CloseUp = (EventHandler)System.Delegate.Combine(m_CloseUp, value);
			}
			remove
			{
				m_CloseUp = (EventHandler)System.Delegate.Remove(m_CloseUp, value);
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// Passes through to the popup; the value survives palette and AllowFullOpen changes
		/// because CreateNewColorPickerPopup copies it into the replacement.
		/// </summary>
		public int[] CustomColors
		{
			get { return m_colorPickerPopup.CustomColors; }
			set { m_colorPickerPopup.CustomColors = value; }
		}

		private bool m_AllowFullOpen = true;

		public bool AllowFullOpen
		{
			get { return m_AllowFullOpen; }
			set
			{
				m_AllowFullOpen = value;
				// Rebuilds the popup on every set, even when the value is unchanged, since the
				// flag is only handed to the popup's constructor.
				CreateNewColorPickerPopup();
			}
		}

		public Color Color
		{
			get { return m_colorPickerPopup.Color; }
			set { m_colorPickerPopup.Color = value; }
		}

		public enum ColorPalette
		{
			Basic,
			Office
		}

		private ColorPalette m_paletteEnumSelected = ColorPalette.Basic;

		public ColorPalette Palette
		{
			get { return m_paletteEnumSelected; }
			set
			{
				if (m_paletteEnumSelected != value) {
					m_paletteEnumSelected = value;
					CreateNewColorPickerPopup();
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// ShowHidePopUp toggles, so ClosePopUp and OpenPopUp guard on Visible to make repeated
		/// calls do nothing.
		/// </summary>
		public void ClosePopUp()
		{
			if (m_colorPickerPopup.Visible) {
				ShowHidePopUp();
			}
		}

		public void OpenPopUp()
		{
			if (m_colorPickerPopup.Visible == false) {
				ShowHidePopUp();
			}
		}
		#endregion

		public ColorPicker()
		{
			// The popup is created before InitializeComponent so Color and CustomColors, which
			// dereference it, work from the start.
			CreateNewColorPickerPopup();
			InitializeComponent();
		}

		private void CreateNewColorPickerPopup()
		{
			// Kept so its Color and CustomColors can be copied and its handlers detached after the
			// replacement is wired up.
			ColorPickerPopup oldPopup = m_colorPickerPopup;
			switch (m_paletteEnumSelected) {
				case ColorPalette.Office:
					m_colorPickerPopup = new ColorPickerPopup(OfficeColors, m_AllowFullOpen);
					break;
				case ColorPalette.Basic:
					m_colorPickerPopup = new ColorPickerPopup(BasicColors, m_AllowFullOpen);
					break;
			}

			m_colorPickerPopup.Visible = false;
			m_colorPickerPopup.ColorChanged += this.OnColorPickerColorChanged;
			m_colorPickerPopup.CloseUp += this.OnColorPickerCloseUp;

			if (oldPopup != null) {
				m_colorPickerPopup.Color = oldPopup.Color;
				m_colorPickerPopup.CustomColors = oldPopup.CustomColors;
				// Detaching before Dispose leaves the discarded popup holding no reference to this
				// button's handlers.
				oldPopup.ColorChanged -= this.OnColorPickerColorChanged;
				oldPopup.CloseUp -= this.OnColorPickerCloseUp;
				oldPopup.Dispose();
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);

			ShowHidePopUp();
		}

		private void ShowHidePopUp()
		{
			Point popUpLocation;

			// Added to the top-level control on first use, so the popup is positioned in that
			// control's client coordinates and can extend past this button's parent.
			if (m_colorPickerPopup.Parent == null)
				this.TopLevelControl.Controls.Add(m_colorPickerPopup);

			popUpLocation = new Point(this.Left, this.Bottom + 1);

			Point basePoint = this.Parent.PointToScreen(this.Parent.Location);
			Point basePoint2 = this.TopLevelControl.PointToScreen(this.Parent.Location);

			// Both PointToScreen calls map the same point, so their difference is the parent's
			// client origin relative to the top-level client origin. Example: parent origin on
			// screen at (300,200), top-level at (250,150), Left 10 and Bottom 30 give (10,31)
			// shifted by (50,50) to (60,81).
			popUpLocation.Offset(basePoint.X - basePoint2.X, basePoint.Y - basePoint2.Y);

			// When the popup would run past the bottom of the top-level client area it flips above
			// the button, ending one pixel above its top. Example: client height 300, popup height
			// 120, button height 23 and Y 200 give 200 - 145 = 55.
			if ((popUpLocation.Y + m_colorPickerPopup.Size.Height) > this.TopLevelControl.ClientRectangle.Height) {
				popUpLocation.Y = popUpLocation.Y - (this.Height + m_colorPickerPopup.Size.Height + 2);
				// With no room above either, the popup's bottom is pinned to the client bottom,
				// e.g. 300 - 120 = 180, which may cover the button.
				if (popUpLocation.Y < 0) {
					Rectangle r = this.TopLevelControl.ClientRectangle;
					popUpLocation.Y = r.Height - m_colorPickerPopup.Size.Height;
				}
			}

			// Shifts left so the popup's right edge meets the client area's right edge.
			if ((popUpLocation.X + m_colorPickerPopup.Size.Width) > this.TopLevelControl.ClientRectangle.Width) {
				popUpLocation.X = this.TopLevelControl.ClientRectangle.Width - m_colorPickerPopup.Size.Width;
			}

			// Passes the opposite of the current visibility, so this one method serves both
			// opening and closing.
			m_colorPickerPopup.Display(!m_colorPickerPopup.Visible, popUpLocation.X, popUpLocation.Y);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);

			// ClosePopUp ignores the call when the popup is already hidden, so every focus loss
			// can call it.
			ClosePopUp();
		}

		/// <summary>
		/// Re-raises the popup's event with this button as sender, so subscribers never see the
		/// popup object.
		/// </summary>
		private void OnColorPickerColorChanged(object sender, EventArgs e)
		{
			if (m_ColorChanged != null)
				m_ColorChanged(this, e);
		}

		private void OnColorPickerCloseUp(object sender, EventArgs e)
		{
			if (m_CloseUp != null)
				m_CloseUp(this, e);
		}

		#region Color Arrays

		/// <summary>
		/// Forty rows of three ints, passed unchanged to ColorPickerPopup when Palette is Office.
		/// </summary>
		static int[,] OfficeColors = new int[,] {
			{
				0,
				0,
				0
			},
			{
				153,
				51,
				0
			},
			{
				51,
				51,
				0
			},
			{
				0,
				51,
				0
			},
			{
				0,
				51,
				102
			},
			{
				0,
				0,
				128
			},
			{
				51,
				51,
				153
			},
			{
				51,
				51,
				51
			},
			{
				128,
				0,
				0
			},
			{
				255,
				102,
				0
			},
			{
				128,
				128,
				0
			},
			{
				0,
				128,
				0
			},
			{
				0,
				128,
				128
			},
			{
				0,
				0,
				255
			},
			{
				102,
				102,
				153
			},
			{
				128,
				128,
				128
			},
			{
				255,
				0,
				0
			},
			{
				255,
				153,
				0
			},
			{
				153,
				204,
				0
			},
			{
				51,
				153,
				102
			},
			{
				51,
				204,
				204
			},
			{
				51,
				102,
				255
			},
			{
				128,
				0,
				128
			},
			{
				153,
				153,
				153
			},
			{
				255,
				0,
				255
			},
			{
				255,
				204,
				0
			},
			{
				255,
				255,
				0
			},
			{
				0,
				255,
				0
			},
			{
				0,
				255,
				255
			},
			{
				0,
				204,
				255
			},
			{
				153,
				51,
				102
			},
			{
				192,
				192,
				192
			},
			{
				255,
				153,
				204
			},
			{
				255,
				204,
				153
			},
			{
				255,
				255,
				153
			},
			{
				204,
				255,
				204
			},
			{
				204,
				255,
				255
			},
			{
				153,
				204,
				255
			},
			{
				204,
				153,
				255
			},
			{
				255,
				255,
				255
			}
		};

		/// <summary>
		/// Forty-eight rows of three ints, passed unchanged to ColorPickerPopup when Palette is
		/// Basic.
		/// </summary>
		static int[,] BasicColors = new int[,] {
			{
				255,
				128,
				128
			},
			{
				255,
				255,
				128
			},
			{
				128,
				255,
				128
			},
			{
				0,
				255,
				128
			},
			{
				128,
				255,
				255
			},
			{
				0,
				128,
				255
			},
			{
				255,
				128,
				192
			},
			{
				255,
				128,
				255
			},
			{
				255,
				0,
				0
			},
			{
				255,
				255,
				0
			},
			{
				128,
				255,
				0
			},
			{
				0,
				255,
				64
			},
			{
				0,
				255,
				255
			},
			{
				0,
				128,
				192
			},
			{
				128,
				128,
				192
			},
			{
				255,
				0,
				255
			},
			{
				128,
				64,
				64
			},
			{
				255,
				128,
				64
			},
			{
				0,
				255,
				0
			},
			{
				0,
				128,
				128
			},
			{
				0,
				64,
				128
			},
			{
				128,
				128,
				255
			},
			{
				128,
				0,
				64
			},
			{
				255,
				0,
				128
			},
			{
				128,
				0,
				0
			},
			{
				255,
				128,
				0
			},
			{
				0,
				128,
				0
			},
			{
				0,
				128,
				64
			},
			{
				0,
				0,
				255
			},
			{
				0,
				0,
				160
			},
			{
				128,
				0,
				128
			},
			{
				128,
				0,
				255
			},
			{
				64,
				0,
				0
			},
			{
				128,
				64,
				0
			},
			{
				0,
				64,
				0
			},
			{
				0,
				64,
				64
			},
			{
				0,
				0,
				128
			},
			{
				0,
				0,
				64
			},
			{
				64,
				0,
				64
			},
			{
				64,
				0,
				128
			},
			{
				0,
				0,
				0
			},
			{
				128,
				128,
				0
			},
			{
				128,
				128,
				64
			},
			{
				128,
				128,
				128
			},
			{
				64,
				128,
				128
			},
			{
				192,
				192,
				192
			},
			{
				64,
				0,
				64
			},
			{
				255,
				255,
				255
			}
		};
		#endregion
	}
}

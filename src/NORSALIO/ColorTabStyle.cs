/*
 * Holds the look of a color tab control: the fonts, the text, back, gradient, border and separator
 * colors for normal and selected tabs, and two switches for gradients and separators. Every
 * property only reads or writes its field, with no checks and no change event. Whoever changes a
 * value must therefore ask the control to redraw itself, as the demo form does with Refresh after
 * each change. Each instance creates two Font objects of its own, and a setter simply replaces the
 * reference it holds.
 */
using System.Drawing;
using System.Windows.Forms;
namespace NORSALIO
{
	public class ColorTabStyle
	{
		/// <summary>
		/// Has no initializer, so gradients start off (false) on a new instance; the demo form's
		/// designer code turns them on.
		/// </summary>
		protected bool _ShowGradient;
		protected Font _Font = new Font("Tahoma", 9, FontStyle.Regular);
		protected Font _FontSelected = new Font("Tahoma", 9, FontStyle.Regular);
		protected Color _ForeColor = Color.Black;
		protected Color _ForeColorSelected = Color.Black;
		protected Color _GradientStartColor = Color.SteelBlue;
		protected Color _GradientEndColor = Color.WhiteSmoke;
		/// <summary>
		/// The selected-tab gradient defaults run the other way from the normal ones, WhiteSmoke to
		/// SteelBlue instead of SteelBlue to WhiteSmoke, so a selected tab shows the normal fill
		/// reversed.
		/// </summary>
		protected Color _GradientEndColorSelected = Color.SteelBlue;
		protected Color _GradientStartColorSelected = Color.WhiteSmoke;
		protected Color _BackColor = Color.White;
		protected Color _BackColorSelected = Color.WhiteSmoke;
		protected Color _BorderColor = Color.Black;
		protected int _ImageIndex = -1;
		/// <summary>
		/// Separators start on, unlike gradients, so a fresh style draws separators but no
		/// gradient.
		/// </summary>
		protected bool _ShowSeparator = true;
		protected Color _SeparatorColor = Color.Gray;
		
		public ColorTabStyle()
		{
		}

		public Font Font
		{
			get { return _Font; }
			set { _Font = value; }
		}

		public Font FontSelected
		{
			get { return _FontSelected; }
			set { _FontSelected = value; }
		}

		public bool ShowGradient
		{
			get { return _ShowGradient; }
			set { _ShowGradient = value; }
		}

		public Color GradientStartColor
		{
			get { return _GradientStartColor; }
			set { _GradientStartColor = value; }
		}

		public Color GradientEndColor
		{
			get { return _GradientEndColor; }
			set { _GradientEndColor = value; }
		}

		public Color GradientStartColorSelected
		{
			get { return _GradientStartColorSelected; }
			set { _GradientStartColorSelected = value; }
		}

		public Color GradientEndColorSelected
		{
			get { return _GradientEndColorSelected; }
			set { _GradientEndColorSelected = value; }
		}

		public Color ForeColor
		{
			get { return _ForeColor; }
			set { _ForeColor = value; }
		}

		public Color ForeColorSelected
		{
			get { return _ForeColorSelected; }
			set { _ForeColorSelected = value; }
		}

		public bool ShowSeparator
		{
			get { return _ShowSeparator; }
			set { _ShowSeparator = value; }
		}

		public Color SeparatorColor
		{
			get { return _SeparatorColor; }
			set { _SeparatorColor = value; }
		}

		public Color BackColor
		{
			get { return _BackColor; }
			set { _BackColor = value; }
		}

		public Color BackColorSelected
		{
			get { return _BackColorSelected; }
			set { _BackColorSelected = value; }
		}

		public Color BorderColor
		{
			get { return _BorderColor; }
			set { _BorderColor = value; }
		}


	}
}

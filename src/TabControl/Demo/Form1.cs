/*
 * Builds a demo form around one ColorTab with three pages: Gradient, Position and Colors. All the
 * settings controls write into the single ColorTabStyle object held by colorTab1 and then call
 * Refresh, because the style's setters only store values. Color pickers apply their value when
 * their drop-down closes, check boxes when their state changes, and radio buttons when Checked
 * flips. InitializeComponent must run before any handler, since every handler uses the fields it
 * creates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NORSALIO;

namespace TabControl.Demo
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private NORSALIO.ColorTab colorTab1;
		private ColorTabPage colorTabPage3;
		private ColorTabPage colorTabPage4;
		private ColorTabPage colorTabPage5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.CheckBox cbGradient;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rbBottom;
		private System.Windows.Forms.RadioButton rbTop;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private ColorPicker cpGradStart;
		private ColorPicker cpGradSelEnd;
		private ColorPicker cpGradSelStart;
		private ColorPicker cpGradEnd;
		private System.Windows.Forms.CheckBox checkBox1;
		private ColorPicker cpSeparatorColor;
		private System.Windows.Forms.Label label10;
		private ColorPicker cpForeColorSel;
		private ColorPicker cpForeColor;
		private ColorPicker cpBackColorSel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private ColorPicker cpBackColor;

		/// <summary>
		/// Disposes the components container only on an explicit Dispose; on the finalizer path
		/// (disposing false) only the base class cleans up.
		/// </summary>
		protected override void Dispose(bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Layout is suspended on every container before the controls are set up and resumed at the
		/// end, so sizes and positions apply in one pass. Every picker starts with Color.Empty, so
		/// the tabs keep the style values set here until the user picks a color.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			NORSALIO.ColorTabStyle colorTabStyle1 = new NORSALIO.ColorTabStyle();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.label6 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.colorTab1 = new NORSALIO.ColorTab();
			this.colorTabPage5 = new NORSALIO.ColorTabPage();
			this.cpGradSelEnd = new NORSALIO.ColorPicker();
			this.cpGradSelStart = new NORSALIO.ColorPicker();
			this.cpGradEnd = new NORSALIO.ColorPicker();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cpGradStart = new NORSALIO.ColorPicker();
			this.cbGradient = new System.Windows.Forms.CheckBox();
			this.colorTabPage4 = new NORSALIO.ColorTabPage();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rbBottom = new System.Windows.Forms.RadioButton();
			this.rbTop = new System.Windows.Forms.RadioButton();
			this.colorTabPage3 = new NORSALIO.ColorTabPage();
			this.cpSeparatorColor = new NORSALIO.ColorPicker();
			this.label10 = new System.Windows.Forms.Label();
			this.cpForeColorSel = new NORSALIO.ColorPicker();
			this.cpForeColor = new NORSALIO.ColorPicker();
			this.cpBackColorSel = new NORSALIO.ColorPicker();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.cpBackColor = new NORSALIO.ColorPicker();
			this.colorTab1.SuspendLayout();
			this.colorTabPage5.SuspendLayout();
			this.colorTabPage4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.colorTabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// label6
			// 
			this.label6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label6.Location = new System.Drawing.Point(0, 232);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(240, 36);
			this.label6.Text = "Create your own look, change colors to suit your application!";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// imageList1
			// 
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add((System.Drawing.Icon)(resources.GetObject("resource")));
			this.imageList1.Images.Add((System.Drawing.Icon)(resources.GetObject("resource1")));
			this.imageList1.Images.Add((System.Drawing.Icon)(resources.GetObject("resource2")));
			this.imageList1.Images.Add((System.Drawing.Icon)(resources.GetObject("resource3")));
			// 
			// colorTab1
			// 
			this.colorTab1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.colorTab1.ColorTabPosition = NORSALIO.ColorTabPosition.Top;
			colorTabStyle1.BackColor = System.Drawing.Color.White;
			colorTabStyle1.BackColorSelected = System.Drawing.Color.LightGray;
			colorTabStyle1.BorderColor = System.Drawing.Color.Black;
			colorTabStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			colorTabStyle1.FontSelected = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			colorTabStyle1.ForeColor = System.Drawing.Color.Black;
			colorTabStyle1.ForeColorSelected = System.Drawing.Color.Black;
			colorTabStyle1.GradientEndColor = System.Drawing.Color.WhiteSmoke;
			colorTabStyle1.GradientEndColorSelected = System.Drawing.Color.SteelBlue;
			colorTabStyle1.GradientStartColor = System.Drawing.Color.SteelBlue;
			colorTabStyle1.GradientStartColorSelected = System.Drawing.Color.WhiteSmoke;
			colorTabStyle1.SeparatorColor = System.Drawing.Color.DimGray;
			colorTabStyle1.ShowGradient = true;
			colorTabStyle1.ShowSeparator = true;
			this.colorTab1.ColorTabStyle = colorTabStyle1;
			this.colorTab1.Controls.Add(this.colorTabPage5);
			this.colorTab1.Controls.Add(this.colorTabPage4);
			this.colorTab1.Controls.Add(this.colorTabPage3);
			this.colorTab1.ImageList = this.imageList1;
			this.colorTab1.Location = new System.Drawing.Point(0, 0);
			this.colorTab1.Name = "colorTab1";
			this.colorTab1.SelectedIndex = 0;
			this.colorTab1.SelectedTab = this.colorTabPage5;
			this.colorTab1.ShowTabSelector = NORSALIO.ShowTabSelector.Automatic;
			this.colorTab1.Size = new System.Drawing.Size(240, 223);
			this.colorTab1.SelectedTabChanged += new System.EventHandler(this.colorTab1_SelectedTabChanged);
			this.colorTab1.GotFocus += new System.EventHandler(this.colorTab1_GotFocus);
			// 
			// colorTabPage5
			// 
			this.colorTabPage5.BackColor = System.Drawing.Color.White;
			this.colorTabPage5.Controls.Add(this.cpGradSelEnd);
			this.colorTabPage5.Controls.Add(this.cpGradSelStart);
			this.colorTabPage5.Controls.Add(this.cpGradEnd);
			this.colorTabPage5.Controls.Add(this.label4);
			this.colorTabPage5.Controls.Add(this.label3);
			this.colorTabPage5.Controls.Add(this.label2);
			this.colorTabPage5.Controls.Add(this.label1);
			this.colorTabPage5.Controls.Add(this.cpGradStart);
			this.colorTabPage5.Controls.Add(this.cbGradient);
			this.colorTabPage5.ImageIndex = -1;
			this.colorTabPage5.Location = new System.Drawing.Point(2, 21);
			this.colorTabPage5.Name = "colorTabPage5";
			this.colorTabPage5.Size = new System.Drawing.Size(236, 200);
			this.colorTabPage5.TabText = "Gradient";
			// 
			// cpGradSelEnd
			// 
			this.cpGradSelEnd.AllowFullOpen = true;
			this.cpGradSelEnd.Color = System.Drawing.Color.Empty;
			this.cpGradSelEnd.CustomColors = new int[5];
			this.cpGradSelEnd.Location = new System.Drawing.Point(137, 97);
			this.cpGradSelEnd.Name = "cpGradSelEnd";
			this.cpGradSelEnd.Palette = NORSALIO.ColorPicker.ColorPalette.Office;
			this.cpGradSelEnd.Size = new System.Drawing.Size(84, 18);
			this.cpGradSelEnd.TabIndex = 17;
			this.cpGradSelEnd.Text = "End";
			this.cpGradSelEnd.CloseUp += new System.EventHandler(this.cpGradSelEnd_CloseUp);
			// 
			// cpGradSelStart
			// 
			this.cpGradSelStart.AllowFullOpen = true;
			this.cpGradSelStart.Color = System.Drawing.Color.Empty;
			this.cpGradSelStart.CustomColors = new int[5];
			this.cpGradSelStart.Location = new System.Drawing.Point(137, 77);
			this.cpGradSelStart.Name = "cpGradSelStart";
			this.cpGradSelStart.Palette = NORSALIO.ColorPicker.ColorPalette.Office;
			this.cpGradSelStart.Size = new System.Drawing.Size(84, 18);
			this.cpGradSelStart.TabIndex = 16;
			this.cpGradSelStart.Text = "Start";
			this.cpGradSelStart.CloseUp += new System.EventHandler(this.cpGradSelStart_CloseUp);
			// 
			// cpGradEnd
			// 
			this.cpGradEnd.AllowFullOpen = true;
			this.cpGradEnd.Color = System.Drawing.Color.Empty;
			this.cpGradEnd.CustomColors = new int[5];
			this.cpGradEnd.Location = new System.Drawing.Point(137, 57);
			this.cpGradEnd.Name = "cpGradEnd";
			this.cpGradEnd.Palette = NORSALIO.ColorPicker.ColorPalette.Office;
			this.cpGradEnd.Size = new System.Drawing.Size(84, 18);
			this.cpGradEnd.TabIndex = 15;
			this.cpGradEnd.Text = "End";
			this.cpGradEnd.CloseUp += new System.EventHandler(this.cpGradEnd_CloseUp);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(13, 97);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(117, 18);
			this.label4.Text = "Gradient Selected";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(14, 77);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(116, 18);
			this.label3.Text = "Gradient Selected";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(14, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 18);
			this.label2.Text = "Gradient";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(14, 37);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 18);
			this.label1.Text = "Gradient";
			// 
			// cpGradStart
			// 
			this.cpGradStart.AllowFullOpen = true;
			this.cpGradStart.Color = System.Drawing.Color.Empty;
			this.cpGradStart.CustomColors = new int[5];
			this.cpGradStart.Location = new System.Drawing.Point(137, 37);
			this.cpGradStart.Name = "cpGradStart";
			this.cpGradStart.Palette = NORSALIO.ColorPicker.ColorPalette.Office;
			this.cpGradStart.Size = new System.Drawing.Size(84, 18);
			this.cpGradStart.TabIndex = 7;
			this.cpGradStart.Text = "Start";
			this.cpGradStart.CloseUp += new System.EventHandler(this.cpGradStart_CloseUp);
			// 
			// cbGradient
			// 
			this.cbGradient.Checked = true;
			this.cbGradient.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbGradient.Location = new System.Drawing.Point(63, 8);
			this.cbGradient.Name = "cbGradient";
			this.cbGradient.Size = new System.Drawing.Size(112, 20);
			this.cbGradient.TabIndex = 6;
			this.cbGradient.Text = "Show Gradient";
			this.cbGradient.CheckStateChanged += new System.EventHandler(this.cbGradient_CheckStateChanged);
			// 
			// colorTabPage4
			// 
			this.colorTabPage4.BackColor = System.Drawing.Color.White;
			this.colorTabPage4.Controls.Add(this.checkBox1);
			this.colorTabPage4.Controls.Add(this.panel1);
			this.colorTabPage4.ImageIndex = 3;
			this.colorTabPage4.Location = new System.Drawing.Point(2, 21);
			this.colorTabPage4.Name = "colorTabPage4";
			this.colorTabPage4.Size = new System.Drawing.Size(0, 200);
			this.colorTabPage4.TabText = "Position";
			// 
			// checkBox1
			// 
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(53, 74);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(134, 20);
			this.checkBox1.TabIndex = 1;
			this.checkBox1.Text = "Show Separators";
			this.checkBox1.CheckStateChanged += new System.EventHandler(this.checkBox1_CheckStateChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rbBottom);
			this.panel1.Controls.Add(this.rbTop);
			this.panel1.Location = new System.Drawing.Point(63, 5);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(109, 46);
			// 
			// rbBottom
			// 
			this.rbBottom.Location = new System.Drawing.Point(4, 23);
			this.rbBottom.Name = "rbBottom";
			this.rbBottom.Size = new System.Drawing.Size(70, 20);
			this.rbBottom.TabIndex = 1;
			this.rbBottom.TabStop = false;
			this.rbBottom.Text = "Bottom";
			this.rbBottom.CheckedChanged += new System.EventHandler(this.rbTop_CheckedChanged);
			// 
			// rbTop
			// 
			this.rbTop.Checked = true;
			this.rbTop.Location = new System.Drawing.Point(4, 2);
			this.rbTop.Name = "rbTop";
			this.rbTop.Size = new System.Drawing.Size(73, 20);
			this.rbTop.TabIndex = 0;
			this.rbTop.Text = "Top";
			this.rbTop.CheckedChanged += new System.EventHandler(this.rbTop_CheckedChanged);
			// 
			// colorTabPage3
			// 
			this.colorTabPage3.BackColor = System.Drawing.Color.White;
			this.colorTabPage3.Controls.Add(this.cpSeparatorColor);
			this.colorTabPage3.Controls.Add(this.label10);
			this.colorTabPage3.Controls.Add(this.cpForeColorSel);
			this.colorTabPage3.Controls.Add(this.cpForeColor);
			this.colorTabPage3.Controls.Add(this.cpBackColorSel);
			this.colorTabPage3.Controls.Add(this.label5);
			this.colorTabPage3.Controls.Add(this.label7);
			this.colorTabPage3.Controls.Add(this.label8);
			this.colorTabPage3.Controls.Add(this.label9);
			this.colorTabPage3.Controls.Add(this.cpBackColor);
			this.colorTabPage3.ImageIndex = 2;
			this.colorTabPage3.Location = new System.Drawing.Point(2, 21);
			this.colorTabPage3.Name = "colorTabPage3";
			this.colorTabPage3.Size = new System.Drawing.Size(0, 200);
			this.colorTabPage3.TabText = "Colors";
			// 
			// cpSeparatorColor
			// 
			this.cpSeparatorColor.AllowFullOpen = true;
			this.cpSeparatorColor.Color = System.Drawing.Color.Empty;
			this.cpSeparatorColor.CustomColors = new int[5];
			this.cpSeparatorColor.Location = new System.Drawing.Point(137, 93);
			this.cpSeparatorColor.Name = "cpSeparatorColor";
			this.cpSeparatorColor.Palette = NORSALIO.ColorPicker.ColorPalette.Office;
			this.cpSeparatorColor.Size = new System.Drawing.Size(84, 18);
			this.cpSeparatorColor.TabIndex = 31;
			this.cpSeparatorColor.Text = "...";
			this.cpSeparatorColor.CloseUp += new System.EventHandler(this.cpSeparatorColor_CloseUp);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(13, 93);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(101, 18);
			this.label10.Text = "Separator Color";
			// 
			// cpForeColorSel
			// 
			this.cpForeColorSel.AllowFullOpen = true;
			this.cpForeColorSel.Color = System.Drawing.Color.Empty;
			this.cpForeColorSel.CustomColors = new int[5];
			this.cpForeColorSel.Location = new System.Drawing.Point(137, 73);
			this.cpForeColorSel.Name = "cpForeColorSel";
			this.cpForeColorSel.Palette = NORSALIO.ColorPicker.ColorPalette.Office;
			this.cpForeColorSel.Size = new System.Drawing.Size(84, 18);
			this.cpForeColorSel.TabIndex = 25;
			this.cpForeColorSel.Text = "...";
			this.cpForeColorSel.CloseUp += new System.EventHandler(this.cpForeColorSel_CloseUp);
			// 
			// cpForeColor
			// 
			this.cpForeColor.AllowFullOpen = true;
			this.cpForeColor.Color = System.Drawing.Color.Empty;
			this.cpForeColor.CustomColors = new int[5];
			this.cpForeColor.Location = new System.Drawing.Point(137, 53);
			this.cpForeColor.Name = "cpForeColor";
			this.cpForeColor.Palette = NORSALIO.ColorPicker.ColorPalette.Office;
			this.cpForeColor.Size = new System.Drawing.Size(84, 18);
			this.cpForeColor.TabIndex = 24;
			this.cpForeColor.Text = "...";
			this.cpForeColor.CloseUp += new System.EventHandler(this.cpForeColor_CloseUp);
			// 
			// cpBackColorSel
			// 
			this.cpBackColorSel.AllowFullOpen = true;
			this.cpBackColorSel.Color = System.Drawing.Color.Empty;
			this.cpBackColorSel.CustomColors = new int[5];
			this.cpBackColorSel.Location = new System.Drawing.Point(137, 33);
			this.cpBackColorSel.Name = "cpBackColorSel";
			this.cpBackColorSel.Palette = NORSALIO.ColorPicker.ColorPalette.Office;
			this.cpBackColorSel.Size = new System.Drawing.Size(84, 18);
			this.cpBackColorSel.TabIndex = 23;
			this.cpBackColorSel.Text = "...";
			this.cpBackColorSel.CloseUp += new System.EventHandler(this.cpBackColorSel_CloseUp);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(13, 73);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(117, 18);
			this.label5.Text = "Fore Color Selected";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(14, 53);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(117, 18);
			this.label7.Text = "Fore Color";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(14, 33);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(116, 18);
			this.label8.Text = "Back Color Selected";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(14, 13);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 18);
			this.label9.Text = "Back Color";
			// 
			// cpBackColor
			// 
			this.cpBackColor.AllowFullOpen = true;
			this.cpBackColor.Color = System.Drawing.Color.Empty;
			this.cpBackColor.CustomColors = new int[5];
			this.cpBackColor.Location = new System.Drawing.Point(137, 13);
			this.cpBackColor.Name = "cpBackColor";
			this.cpBackColor.Palette = NORSALIO.ColorPicker.ColorPalette.Office;
			this.cpBackColor.Size = new System.Drawing.Size(84, 18);
			this.cpBackColor.TabIndex = 22;
			this.cpBackColor.Text = "...";
			this.cpBackColor.CloseUp += new System.EventHandler(this.cpBackColor_CloseUp);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.colorTab1);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.Text = "ColorTab Demo";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.colorTab1.ResumeLayout(false);
			this.colorTabPage5.ResumeLayout(false);
			this.colorTabPage4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.colorTabPage3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Copies the check box state into the shared style and redraws, since setting ShowGradient
		/// alone paints nothing.
		/// </summary>
		private void cbGradient_CheckStateChanged(object sender, System.EventArgs e)
		{
			colorTab1.ColorTabStyle.ShowGradient = cbGradient.Checked;
			colorTab1.Refresh();		
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Both radio buttons share this handler, so one switch raises it once per button. Each run
		/// reads only rbTop.Checked, so the result depends on rbTop's state and not on the sender.
		/// </summary>
		private void rbTop_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbTop.Checked)
			{
				colorTab1.ColorTabPosition = ColorTabPosition.Top;
			}
			else
			{
				colorTab1.ColorTabPosition = ColorTabPosition.Bottom;
			}
			colorTab1.Refresh();
		}

		/// <summary>
		/// Writes the picked color into the style when the picker closes and then redraws; the
		/// other picker handlers below follow the same pattern, each for one style property.
		/// </summary>
		private void cpGradStart_CloseUp(object sender, System.EventArgs e)
		{
			colorTab1.ColorTabStyle.GradientStartColor = cpGradStart.Color;			
			colorTab1.Refresh();
		}

		private void cpGradEnd_CloseUp(object sender, System.EventArgs e)
		{
			colorTab1.ColorTabStyle.GradientEndColor = cpGradEnd.Color;
			colorTab1.Refresh();
		}

		private void cpGradSelStart_CloseUp(object sender, System.EventArgs e)
		{
			colorTab1.ColorTabStyle.GradientStartColorSelected = cpGradSelStart.Color;
			colorTab1.Refresh();
		}

		private void cpGradSelEnd_CloseUp(object sender, System.EventArgs e)
		{
			colorTab1.ColorTabStyle.GradientEndColorSelected = cpGradSelEnd.Color;
			colorTab1.Refresh();
		}

		private void cpSeparatorColor_CloseUp(object sender, System.EventArgs e)
		{
			colorTab1.ColorTabStyle.SeparatorColor = cpSeparatorColor.Color;
			colorTab1.Refresh();
		}

		private void cpForeColorSel_CloseUp(object sender, System.EventArgs e)
		{
			colorTab1.ColorTabStyle.ForeColorSelected = cpForeColorSel.Color;
			colorTab1.Refresh();
		}

		private void cpForeColor_CloseUp(object sender, System.EventArgs e)
		{
			colorTab1.ColorTabStyle.ForeColor = cpForeColor.Color;
			colorTab1.Refresh();
		}

		private void cpBackColorSel_CloseUp(object sender, System.EventArgs e)
		{
			colorTab1.ColorTabStyle.BackColorSelected = cpBackColorSel.Color;
			colorTab1.Refresh();
		}

		private void cpBackColor_CloseUp(object sender, System.EventArgs e)
		{
			colorTab1.ColorTabStyle.BackColor = cpBackColor.Color;
			colorTab1.Refresh();
		}

		/// <summary>
		/// Drives ShowSeparator, which starts true both in the style and in this check box.
		/// </summary>
		private void checkBox1_CheckStateChanged(object sender, System.EventArgs e)
		{
			colorTab1.ColorTabStyle.ShowSeparator = checkBox1.Checked;
			colorTab1.Refresh();
		}

		private void colorTab1_GotFocus(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Puts focus back on the tab control after every page change.
		/// </summary>
		private void colorTab1_SelectedTabChanged(object sender, System.EventArgs e)
		{
			colorTab1.Focus();
		}


	}
}

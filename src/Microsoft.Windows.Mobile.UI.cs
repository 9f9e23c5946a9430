/*
 * Draws a header control: a bold title, an optional description, an optional large icon on the
 * left, an optional tiny icon on the right and a separator line at the bottom. Everything is
 * painted onto an offscreen bitmap and then copied to the screen in one call. OnPaint records
 * where the tiny icon was drawn, and OnMouseDown uses that position to raise the help-requested
 * event, so a press can only hit the icon after a paint has run. A static helper loads icons
 * embedded in the assembly at a requested size.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.ComponentModel;

namespace Microsoft.Windows.Mobile.UI
{
	public class Forfait
	{
		public string Name { get; set; }
		public string CurentTime { get; set; }
		public string TotalTime { get; set; }
	}

	public class PropertyHeader : UserControl
	{
		/// <summary>
		/// Layout values are written in 96-DPI units and scaled by actual DPI / 96, so at 192 DPI
		/// the 5-pixel margin becomes 10.
		/// </summary>
		private const int DESIGNPOINTSPERINCH = 96;
		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if ((disposing) && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PropertyHeader
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "PropertyHeader";
			this.Size = new System.Drawing.Size(240, 40);
			this.ResumeLayout(false);

		}

		private string _title = "<Title goes here>";
		private string _desc = "<Description goes here>";

		public PropertyHeader()
		{
			InitializeComponent();
			ShowLineSeparator = true;
			ShowTinyIcon = true;
		}

		public string Title
		{
			get { return _title; }
			set
			{
				_title = value;
				Invalidate();
			}
		}
		public string Description
		{
			get { return _desc; }
			set
			{
				_desc = value;
				Invalidate();
			}
		}
		public Icon Icon { get; set; }
		public Icon TinyIcon { get; set; }
		public Boolean ShowTinyIcon { get; set; }
		public Boolean ShowLineSeparator { get; set; }

		/// <summary>
		/// Top-left corner of the tiny icon as placed by the last paint, or null when it was not
		/// drawn.
		/// </summary>
		private Point? TinyIconPoint { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{

			Graphics g = e.Graphics;
			Bitmap offscreen = new Bitmap(ClientSize.Width, ClientSize.Height);
			Graphics bg = Graphics.FromImage(offscreen);



			SolidBrush textBrush = new SolidBrush(Color.Black);
			Pen linePen = new Pen(Color.Black, 1 * bg.DpiY / DESIGNPOINTSPERINCH);
			SolidBrush background = new SolidBrush(BackColor);

			bg.FillRectangle(background, ClientRectangle);

			int xIconPoint = 0;
			// With a 32-pixel Icon at 96 DPI, the text starts at 10 + 32 = 42, leaving a 5-unit
			// gap on each side of the icon.
			xIconPoint = (Icon == null) ? 
				Convert.ToInt32(5 * bg.DpiY / DESIGNPOINTSPERINCH) :
				Convert.ToInt32(5 * bg.DpiY / DESIGNPOINTSPERINCH * 2) + Icon.Width;
			using (Font titleFont = new Font(Font.Name, 9, FontStyle.Bold))
				bg.DrawString(Title, titleFont, textBrush, xIconPoint, 4 * bg.DpiY / DESIGNPOINTSPERINCH);
			if (Description.Length > 0)
			{
				using (Font descFont = new Font(Font.Name, 8.5f))
					bg.DrawString(Description, descFont, textBrush, xIconPoint, 19 * bg.DpiY / DESIGNPOINTSPERINCH);
			}

			int yIconPoint = 0;
			int xIconPoint2 = 0;
			if (Icon != null)
			{
				yIconPoint = (Height - Icon.Height) / 2;
				// Centers the icon within the text offset, so (42 - 32) / 2 = 5 in the example
				// above.
				xIconPoint2 = (xIconPoint - Icon.Width) / 2;
				bg.DrawIcon(Icon, xIconPoint2, yIconPoint);
			}

			// The tiny icon is skipped when it is not shorter than the control, and then
			// TinyIconPoint is cleared so that no press hits where nothing is drawn.
			TinyIconPoint = null;
			if ((ShowTinyIcon) && (TinyIcon != null) && (Height > TinyIcon.Height))
			{
				yIconPoint = (Height - TinyIcon.Height) / 2;
				xIconPoint = Convert.ToInt32(5 * bg.DpiX / DESIGNPOINTSPERINCH);
				// Right-aligns the tiny icon with a 5-unit margin: a 240-wide control and a
				// 16-wide icon give x = 240 - 5 - 16 = 219.
				xIconPoint2 = Width - xIconPoint - TinyIcon.Width;
				bg.DrawIcon(TinyIcon, xIconPoint2, yIconPoint);
				TinyIconPoint = new Point(xIconPoint2, yIconPoint);
			}

			if (ShowLineSeparator)
			{
				// The line sits one scaled unit above the bottom edge, for example y = 39 for a
				// 40-high control at 96 DPI.
				bg.DrawLine(linePen, 0, Convert.ToInt32(Height - (2 * bg.DpiY / DESIGNPOINTSPERINCH) / 2), Width, Convert.ToInt32(Height - (2 * bg.DpiY / DESIGNPOINTSPERINCH) / 2));
			}
			g.DrawImage(offscreen, 0, 0);

			textBrush.Dispose();
			linePen.Dispose();
			offscreen.Dispose();
			background.Dispose();
			bg.Dispose();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			//Did they press the menu icon?
			if (!((ShowTinyIcon == true) && (TinyIcon != null) && (TinyIconPoint != null))) return;

			// Hit bounds are half-open, so a press exactly one icon width to the right of the
			// corner misses.
			if ((e.X >= TinyIconPoint.Value.X) && (e.X < TinyIconPoint.Value.X + TinyIcon.Width))
				if ((e.Y >= TinyIconPoint.Value.Y) && (e.Y < TinyIconPoint.Value.Y + TinyIcon.Height))
				{
					//This fires the help button request event which is basically 
					//exactly the same thing.  There isn't a built-in event for the
					//menu icon being pressed so we'll just overload the help one.

					OnHelpRequested(new HelpEventArgs(new Point(e.X, e.Y)));
				}
		}

	}


	class Resources
	{
		private static readonly Assembly _assembly = Assembly.GetExecutingAssembly();

		/// <summary>
		/// Validates the arguments, resolves the embedded resource stream and builds the icon at
		/// the given size; the stream is disposed once the Icon is constructed.
		/// </summary>
		internal static Icon GetIcon(string name, int width, int height)
		{
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException("name", "Icon name cannot be null");
			}
			if (width <= 0)
			{
				throw new ArgumentException("The width of the icon must be greater than 0", "width");
			}
			if (height <= 0)
			{
				throw new ArgumentException("The height of the icon must be greater than 0", "height");
			}

			// A name of "menu.ico" resolves to "Microsoft.Windows.Mobile.UI.Resources.menu.ico".
			string resourceKey = string.Format("Microsoft.Windows.Mobile.UI.Resources.{0}", name);
			Stream stream = _assembly.GetManifestResourceStream(resourceKey);
			if (stream == null)
			{
				throw new NullReferenceException(string.Format("The Icon {0} could not be loaded, check that it exists and is of the correct name.", resourceKey));
			}
			using (stream)
			{
				Icon icon = new Icon(stream, width, height);
				return icon;
			}
		}
	}
}

/*
 * Tests PropertyHeader by drawing a white 240 by 40 header to a bitmap and checking pixel regions,
 * by simulating left-button presses through a subclass, and by checking the argument errors of
 * Resources.GetIcon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Windows.Mobile.UI;
using Xunit;

public class PropertyHeaderTests
{
	/// <summary>
	/// Exposes the protected OnMouseDown so a test can press at chosen coordinates.
	/// </summary>
	class Header : PropertyHeader
	{
		public void Press(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
	}

	static Header Make()
	{
		return new Header { Size = new Size(240, 40), BackColor = Color.White, Title = "Forfait", Description = "1h / 2h",
			Icon = SystemIcons.Information, TinyIcon = SystemIcons.Question };
	}

	static Bitmap Draw(Control c)
	{
		Bitmap b = new Bitmap(c.Width, c.Height);
		c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
		return b;
	}

	// True when every pixel of the rectangle is white.
	static bool Blank(Bitmap b, int x, int y, int w, int h)
	{
		for (int i = x; i < x + w; i++)
			for (int j = y; j < y + h; j++)
				if (b.GetPixel(i, j).ToArgb() != Color.White.ToArgb()) return false;
		return true;
	}

	[Fact]
	public void Paint()
	{
		Header h = Make();
		Bitmap b = Draw(h);
		// While the separator is shown, the bottom row (y 39) must be black across the whole
		// width.
		for (int x = 0; x < 240; x++) Assert.Equal(Color.Black.ToArgb(), b.GetPixel(x, 39).ToArgb());
		Assert.False(Blank(b, 5, 4, 32, 32));
		// Tiny icon area: 203 + 32 = 235 leaves a 5 pixel margin on the right, matching the left
		// icon at x 5.
		Assert.False(Blank(b, 203, 4, 32, 32));
		Assert.False(Blank(b, 42, 22, 150, 14));
		h.ShowLineSeparator = false;
		h.Description = "";
		b = Draw(h);
		Assert.True(Blank(b, 0, 39, 240, 1));
		Assert.True(Blank(b, 42, 22, 150, 14));
	}

	[Fact]
	public void Press()
	{
		Header h = Make();
		int raised = 0;
		h.HelpRequested += (s, e) => raised++;
		Draw(h);
		h.Press(210, 10);
		Assert.Equal(1, raised);
		// Presses at x 235, just past the tiny icon, and anywhere once it is hidden must not raise
		// HelpRequested, so the count stays 1.
		h.Press(203 + 32, 10);
		h.ShowTinyIcon = false;
		h.Press(210, 10);
		Assert.Equal(1, raised);
	}

	[Fact]
	public void GetIconChecks()
	{
		Assert.Throws<ArgumentNullException>(() => Resources.GetIcon("", 16, 16));
		Assert.Throws<ArgumentException>(() => Resources.GetIcon("a.ico", 0, 16));
		Assert.Throws<ArgumentException>(() => Resources.GetIcon("a.ico", 16, 0));
		Assert.Throws<NullReferenceException>(() => Resources.GetIcon("a.ico", 16, 16));
	}
}

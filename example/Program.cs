/*
 * Builds a form whose top-docked PropertyHeader shows a plan's name as the title and its current
 * and total time as the description; asking for help shows a message naming the plan.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Windows.Mobile.UI;

static class Program
{
	[STAThread]
	static void Main()
	{
		Forfait plan = new Forfait { Name = "Forfait Duo", CurentTime = "1h20", TotalTime = "2h00" };
		Form form = new Form { Text = "PropertyHeader" };
		PropertyHeader header = new PropertyHeader
		{
			Dock = DockStyle.Top,
			Title = plan.Name,
			Description = plan.CurentTime + " / " + plan.TotalTime,
			Icon = SystemIcons.Information,
			TinyIcon = SystemIcons.Question
		};
		header.HelpRequested += (s, e) => MessageBox.Show("Menu of " + plan.Name);
		form.Controls.Add(header);
		Application.Run(form);
	}
}

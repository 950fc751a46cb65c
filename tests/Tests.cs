/*
 * Drives two Windows Forms programs, reached through extern aliases, by queuing timer steps before
 * calling each program's Main, so the steps run inside its message loop and can close its form.
 * Main returns the failure count.
 */
extern alias Hello;
extern alias Photo;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

class Tests
{
	static int passed, failed;

	static void Check(string name, bool ok)
	{
		if (ok) passed++; else { failed++; Console.WriteLine("FAIL: " + name); }
	}

	// Runs each step on a timer tick of its own, so a step may open a modal dialog that the next one answers
	static void Steps(params Action[] steps)
	{
		Timer timer = new Timer { Interval = 300 };
		// The next step's timer starts before this step runs, so it still fires when this step
		// blocks in a modal dialog.
		timer.Tick += (s, e) => { timer.Stop(); if (steps.Length > 1) Steps(steps.Skip(1).ToArray()); steps[0](); };
		timer.Start();
	}

	static Form Dialog() { return Application.OpenForms[1]; }

	static int Main()
	{
		// Lets a step's exception propagate instead of being handled by the default exception
		// dialog.
		Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);

		string title = null;
		Steps(() => { title = Application.OpenForms[0].Text; Application.OpenForms[0].Close(); });
		Hello::MyNamespace.MyForm.Main();
		Check("Hello Form shows, and returns once closed", title == "Hello Form");

		string file = Path.Combine(Path.GetTempPath(), "Tests.png");
		new Bitmap(7, 5).Save(file);
		Form form = null;
		Image loaded = null;
		Steps(
			() => {
				form = Application.OpenForms[0];
				Check("photo starts half the form, centred", form.Controls[1].Bounds == new Rectangle(75, 75, 150, 150));
				form.Size = new Size(400, 360);
				// Growing the form by 100 by 60 should grow the photo by the same amounts
				// (150+100=250, 150+60=210), keeping its 75-pixel offsets.
				Check("photo grows with the form", form.Controls[1].Bounds == new Rectangle(75, 75, 250, 210));
				((Button)form.Controls[0]).PerformClick();
			},
			() => { Dialog().ActiveControl.Text = file; Dialog().AcceptButton.PerformClick(); },
			() => {
				loaded = ((PictureBox)form.Controls[1]).Image;
				Check("Load shows the chosen photo", loaded.Size == new Size(7, 5));
				((Button)form.Controls[0]).PerformClick();
			},
			() => Dialog().CancelButton.PerformClick(),
			() => { Check("Cancel keeps the photo", ((PictureBox)form.Controls[1]).Image == loaded); form.Close(); });
		Photo::MyNamespace.MyForm.Main();
		File.Delete(file);

		Console.WriteLine("{0} passed, {1} failed", passed, failed);
		// Any failed check gives a nonzero exit code.
		return failed;
	}
}

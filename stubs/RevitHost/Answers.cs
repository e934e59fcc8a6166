// Stand-in for Revit as a host program: the user's answers to the dialogs that open while the add-in runs,
// in turn: "<button> [<Property>=<value> ...] [<text>]" sets the dialog's properties, types the text into its
// first text field and presses the button (by its text or its DialogResult). No answer left presses Cancel.
// A form the run leaves open (Show()) gets a message loop until it closes and is answered the same way. With the
// setting REVITHOST_SCREENSHOTS (a folder) each form is saved there as a PNG before it is answered.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RevitHost
{
	public class Answers : List<string>
	{
		private readonly HashSet<Form> m_answered = new HashSet<Form>();
		private TextWriter m_log;
		private bool m_modeless;

		public T Run<T>(TextWriter log, Func<T> action)
		{
			m_log = log;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += Answer;
				timer.Start();
				T result = action();
				Form shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
				m_modeless = shown != null;
				if (m_modeless)
					Application.Run(shown);
				return result;
			}
		}

		private void Answer(object sender, EventArgs e)
		{
			Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f.Modal || m_modeless) && !f.InvokeRequired);
			if (form == null || !m_answered.Add(form))
				return;
			string answer = Count > 0 ? this[0] : "Cancel";
			if (Count > 0)
				RemoveAt(0);
			string message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as string;
			m_log.WriteLine("Dialog '{0}'{1}: {2}", form.Text, message == null ? "" : " \"" + message.Replace("\n", " ") + "\"", answer);
			string shots = Environment.GetEnvironmentVariable("REVITHOST_SCREENSHOTS");
			if (!string.IsNullOrEmpty(shots))
				using (Bitmap shot = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
				{
					Application.DoEvents();
					using (Graphics g = Graphics.FromImage(shot))
						g.CopyFromScreen(form.PointToScreen(Point.Empty), Point.Empty, form.ClientSize);
					shot.Save(Path.Combine(shots, form.Text + ".png"), ImageFormat.Png);
				}
			string[] words = answer.Split(' ');
			foreach (string w in words.Skip(1).Where(w => w.IndexOf('=') > 0))
			{
				object target = form.GetType().GetProperty(w.Substring(0, w.IndexOf('='))) != null ? form : form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
				PropertyInfo p = target.GetType().GetProperty(w.Substring(0, w.IndexOf('=')));
				string v = w.Substring(w.IndexOf('=') + 1);
				p.SetValue(target, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, v) : Convert.ChangeType(v, p.PropertyType, CultureInfo.InvariantCulture));
			}
			string text = string.Join(" ", words.Skip(1).Where(w => w.IndexOf('=') <= 0));
			if (text.Length > 0)
				All(form).First(c => (c is TextBox && !((TextBox)c).ReadOnly) || (c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList)).Text = text;
			Button button = All(form).OfType<Button>().FirstOrDefault(b => string.Equals(b.Text.Replace("&", ""), words[0], StringComparison.OrdinalIgnoreCase))
				?? All(form).OfType<Button>().FirstOrDefault(b => string.Equals(b.DialogResult.ToString(), words[0], StringComparison.OrdinalIgnoreCase));
			DialogResult result;
			if (button != null)
				form.BeginInvoke(new Action(button.PerformClick));
			else
				form.DialogResult = Enum.TryParse(words[0], true, out result) ? result : DialogResult.Cancel;
		}

		private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
	}
}

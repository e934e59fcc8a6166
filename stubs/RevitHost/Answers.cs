// Stand-in for Revit as a host program: the user's answers to the dialogs that open while the add-in runs,
// in turn: "<button> [<Property>=<value> ...] [<text>]" sets the dialog's properties, types the text into its
// first text field and presses the button (by its text or its DialogResult). No answer left presses Cancel.
using System;
using System.Collections.Generic;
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

		public T Run<T>(TextWriter log, Func<T> action)
		{
			m_log = log;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += Answer;
				timer.Start();
				return action();
			}
		}

		private void Answer(object sender, EventArgs e)
		{
			Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !f.InvokeRequired);
			if (form == null || !m_answered.Add(form))
				return;
			string answer = Count > 0 ? this[0] : "Cancel";
			if (Count > 0)
				RemoveAt(0);
			string message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as string;
			m_log.WriteLine("Dialog '{0}'{1}: {2}", form.Text, message == null ? "" : " \"" + message.Replace("\n", " ") + "\"", answer);
			string[] words = answer.Split(' ');
			foreach (string w in words.Skip(1).Where(w => w.IndexOf('=') > 0))
			{
				PropertyInfo p = form.GetType().GetProperty(w.Substring(0, w.IndexOf('=')));
				string v = w.Substring(w.IndexOf('=') + 1);
				p.SetValue(form, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, v) : Convert.ChangeType(v, p.PropertyType, CultureInfo.InvariantCulture));
			}
			string text = string.Join(" ", words.Skip(1).Where(w => w.IndexOf('=') <= 0));
			if (text.Length > 0)
				All(form).First(c => (c is TextBox && !((TextBox)c).ReadOnly) || (c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList)).Text = text;
			Button button = All(form).OfType<Button>().FirstOrDefault(b => string.Equals(b.Text.Replace("&", ""), words[0], StringComparison.OrdinalIgnoreCase))
				?? All(form).OfType<Button>().FirstOrDefault(b => string.Equals(b.DialogResult.ToString(), words[0], StringComparison.OrdinalIgnoreCase));
			DialogResult result;
			if (button != null)
				button.PerformClick();
			else
				form.DialogResult = Enum.TryParse(words[0], true, out result) ? result : DialogResult.Cancel;
		}

		private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
	}
}

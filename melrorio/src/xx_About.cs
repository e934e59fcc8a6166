using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace melrorio
{
	// Shows the product, version and copyright of an assembly.
	public class xx_About : Form
	{
		public xx_About(Assembly assembly)
		{
			AssemblyProductAttribute product = Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute)) as AssemblyProductAttribute;
			AssemblyCopyrightAttribute copyright = Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute)) as AssemblyCopyrightAttribute;
			String productName = product != null ? product.Product : assembly.GetName().Name;

			this.Text = String.Format(xx_Translate.AboutValue, productName);
			this.Icon = xx_Translate.IconTs;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ClientSize = new Size(320, 130);

			AddLabel(productName, 12, new Font(this.Font, FontStyle.Bold));
			AddLabel(String.Format(xx_Translate.VersionValue, assembly.GetName().Version), 40, this.Font);
			AddLabel(copyright != null ? copyright.Copyright : String.Empty, 64, this.Font);

			Button ok = new Button();
			ok.Text = xx_Translate.Ok;
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(233, 95, 75, 23);
			this.Controls.Add(ok);
			this.AcceptButton = ok;
			this.CancelButton = ok;
		}

		private void AddLabel(String text, int top, Font font)
		{
			Label label = new Label();
			label.Text = text;
			label.Font = font;
			label.SetBounds(12, top, 296, 20);
			this.Controls.Add(label);
		}
	}
}

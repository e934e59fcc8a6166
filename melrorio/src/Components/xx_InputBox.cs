/*
 * Builds and shows a modal, auto-sizing WinForms dialog in the style of a message box: an icon, a
 * bold message, an optional extra control, an input field and a row of buttons. It returns the
 * pressed button's result and, through a ref parameter, the entered text. The public Show
 * overloads fill in defaults and all end in one private Show, which lays out the form and wires
 * every button to button_Click. When no input control is supplied, Show creates a TextBox whose
 * Tag holds a regular expression. On any button other than the form's CancelButton, button_Click
 * runs validation, which checks the text against that pattern in textBoxInput_Validating; an
 * invalid entry keeps the dialog open and shows a warning.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace melrorio.Components
{
	/// <summary>
	/// MessageBox replacement, using WinForms controls.
	/// </summary>
	public static class xx_InputBox
	{
		#region Private Properties
		/// <summary>
		/// Spacing in pixels, reused for the margins of the panels, buttons and input control and
		/// for the message label's right padding.
		/// </summary>
		private const int BORDERMARGIN = 10;
		#endregion

		//----------------------------------------

		#region Public Methods
		public static DialogResult Show(
			Control msgControl,
			Control inputControl,
			string message,
			string caption,
			MessageBoxButtons buttons,
			MessageBoxIcon icon)
		{
			return Show(
				msgControl,
				inputControl,
				message,
				caption,
				buttons,
				icon,
				MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(
			Control msgControl,
			Control inputControl,
			string message,
			string caption,
			MessageBoxButtons buttons,
			MessageBoxIcon icon,
			MessageBoxDefaultButton defaultButton)
		{
			// The text read back from the custom input control lands in this local and is dropped,
			// so the caller must read its own control after the call.
			string input = "";
			return Show(
				msgControl,
				inputControl,
				message,
				caption,
				null,
				buttons,
				icon,
				defaultButton,
				ref input);
		}

		public static DialogResult Show(
			string message,
			string caption,
			string regex,
			MessageBoxButtons buttons,
			MessageBoxIcon icon,
			ref string input)
		{
			// Passes a fresh, empty Label as the extra control, so row 1 of the layout holds that
			// label.
			return Show(
				new Label(),
				message,
				caption,
				regex,
				buttons,
				icon,
				ref input);
		}

		public static DialogResult Show(
			Control msgControl,
			string message,
			string caption,
			string regex,
			MessageBoxButtons buttons,
			MessageBoxIcon icon,
			ref string input)
		{
			return Show(
				msgControl,
				message,
				caption,
				regex,
				buttons,
				icon,
				MessageBoxDefaultButton.Button1,
				ref input);
		}

		public static DialogResult Show(
			Control msgControl,
			string message,
			string caption,
			string regex,
			MessageBoxButtons buttons,
			MessageBoxIcon icon,
			MessageBoxDefaultButton defaultButton,
			ref string input)
		{
			// A null input control makes the private Show create a regex-checked TextBox seeded
			// with the incoming input.
			return Show(
				msgControl,
				null,
				message,
				caption,
				regex,
				buttons,
				icon,
				defaultButton,
				ref input);
		}
		#endregion

		//----------------------------------------

		#region Private Methods
		private static DialogResult Show(
			Control msgControl,
			Control inputControl,
			string message,
			string caption,
			string regex,
			MessageBoxButtons buttons,
			MessageBoxIcon icon,
			MessageBoxDefaultButton defaultButton,
			ref string input)
		{
			//------
			//メッセージボックス（フォーム）生成。
			Form inputBoxForm = new Form();
			//フォーム表示に関する設定。
			inputBoxForm.ShowInTaskbar = false;
			inputBoxForm.ShowIcon = false;//メッセージボックスにアイコンは表示しない。
			inputBoxForm.TopLevel = true;
			inputBoxForm.TopMost = true;
			//リサイズ出来ないフォームにする。
			inputBoxForm.FormBorderStyle = FormBorderStyle.FixedDialog;
			inputBoxForm.AutoSize = true;
			inputBoxForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			// A height of 0 sets no height floor; the form is at least 350 pixels wide and
			// otherwise grows or shrinks with its content.
			inputBoxForm.MinimumSize = new Size(350, 0);
			//最小化ボタン、最大化ボタン、閉じるボタンの表示は無しとする。
			inputBoxForm.MaximizeBox = false;
			inputBoxForm.MinimizeBox = false;
			// Without a control box, the dialog can only close through button_Click, reached by a
			// click or by Escape and Enter through CancelButton and AcceptButton.
			inputBoxForm.ControlBox = false;
			//親となるメッセージボックス（フォーム）の中央に、子となるこのダイアログを出す（表示する）。
			inputBoxForm.StartPosition = FormStartPosition.CenterParent;
			//------
			//フォームのぶら下がるコントロールに対する設定。
			FlowLayoutPanel buttonsFlowLayoutPanel = new FlowLayoutPanel();
			// Right-to-left flow puts child index 0 at the right edge, which AddButton uses to
			// keep buttons in the order they were added.
			buttonsFlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
			buttonsFlowLayoutPanel.Dock = DockStyle.Fill;
			buttonsFlowLayoutPanel.AutoSize = true;
			buttonsFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			buttonsFlowLayoutPanel.Margin = new Padding(BORDERMARGIN);

			// These three variables are position slots for the first, second and third button, not
			// the kinds of button they hold; the default-button switch below picks from them.
			Button okButton = null;
			Button cancelButton = null;
			Button ignoreButton = null;

			switch (buttons)
			{
				case MessageBoxButtons.AbortRetryIgnore:
					// Here Abort, the first button, is the Escape target and Retry is the Enter
					// target; Ignore gets neither role.
					inputBoxForm.CancelButton = okButton = AddButton(buttonsFlowLayoutPanel, DialogResult.Abort);
					inputBoxForm.AcceptButton = cancelButton = AddButton(buttonsFlowLayoutPanel, DialogResult.Retry);
					ignoreButton = AddButton(buttonsFlowLayoutPanel, DialogResult.Ignore);
					break;

				case MessageBoxButtons.OK:
					inputBoxForm.AcceptButton = okButton = AddButton(buttonsFlowLayoutPanel, DialogResult.OK);
					break;

				case MessageBoxButtons.OKCancel:
					inputBoxForm.AcceptButton = okButton = AddButton(buttonsFlowLayoutPanel, DialogResult.OK);
					inputBoxForm.CancelButton = cancelButton = AddButton(buttonsFlowLayoutPanel, DialogResult.Cancel);
					break;

				case MessageBoxButtons.RetryCancel:
					inputBoxForm.AcceptButton = okButton = AddButton(buttonsFlowLayoutPanel, DialogResult.Retry);
					inputBoxForm.CancelButton = cancelButton = AddButton(buttonsFlowLayoutPanel, DialogResult.Cancel);
					break;

				case MessageBoxButtons.YesNo:
					inputBoxForm.AcceptButton = okButton = AddButton(buttonsFlowLayoutPanel, DialogResult.Yes);
					inputBoxForm.CancelButton = cancelButton = AddButton(buttonsFlowLayoutPanel, DialogResult.No);
					break;

				case MessageBoxButtons.YesNoCancel:
					inputBoxForm.AcceptButton = okButton = AddButton(buttonsFlowLayoutPanel, DialogResult.Yes);
					cancelButton = AddButton(buttonsFlowLayoutPanel, DialogResult.No);
					// Cancel sits in the third slot, so Button3 as default makes it both the
					// Escape and the Enter target.
					inputBoxForm.CancelButton = ignoreButton = AddButton(buttonsFlowLayoutPanel, DialogResult.Cancel);
					break;
			}
			//デフォルトのボタンのＴａｂインデックス等を設定する。
			switch (defaultButton)
			{
				// Tab order follows slot order, and the Enter target stays as set by the buttons
				// switch above.
				case MessageBoxDefaultButton.Button1:
					if (okButton != null)
					{
						okButton.TabIndex = 1;
					}
					if (cancelButton != null)
					{
						cancelButton.TabIndex = 2;
					}
					if (ignoreButton != null)
					{
						ignoreButton.TabIndex = 3;
					}
					break;

				case MessageBoxDefaultButton.Button2:
					if (okButton != null)
					{
						okButton.TabIndex = 2;
					}
					if (cancelButton != null)
					{
						cancelButton.TabIndex = 1;
						// For OK-only dialogs the second slot is empty, so the accept button stays
						// on OK.
						inputBoxForm.AcceptButton = cancelButton;
					}
					if (ignoreButton != null)
					{
						ignoreButton.TabIndex = 3;
					}
					break;

				case MessageBoxDefaultButton.Button3:
					if (okButton != null)
					{
						okButton.TabIndex = 3;
					}
					if (cancelButton != null)
					{
						cancelButton.TabIndex = 2;
					}
					if (ignoreButton != null)
					{
						ignoreButton.TabIndex = 1;
						inputBoxForm.AcceptButton = ignoreButton;
					}
					break;
			}
			//------
			Label messageLabel = new Label();
			messageLabel.AutoSize = true;
			// Filling the cell lets the white background cover the whole message area next to the
			// icon.
			messageLabel.Dock = DockStyle.Fill;//満たすように横幅を広げる。
			messageLabel.BackColor = Color.White;
			messageLabel.Font = new Font(inputBoxForm.Font, FontStyle.Bold);
			//メッセージラベルコントロールの上下と右に余白を設ける。
			messageLabel.Padding = new Padding(0, 26, BORDERMARGIN, 26);
			messageLabel.Margin = new Padding(0);

			PictureBox iconPictureBox = new PictureBox();
			// A width of 64 in both limits fixes the icon column's width, and the 0 height leaves
			// the row height to Dock.Fill.
			iconPictureBox.MinimumSize = new Size(64, 0);
			iconPictureBox.MaximumSize = new Size(64, 0);
			iconPictureBox.BackColor = Color.White;
			//アイコンは縦横中央に寄せて表示。
			iconPictureBox.BackgroundImageLayout = ImageLayout.Center;
			//アイコンコントロールの周りは余白無し。
			iconPictureBox.Padding = new Padding(0);
			iconPictureBox.Dock = DockStyle.Fill;
			iconPictureBox.Margin = new Padding(0);
			//アイコンの画像は、コントロールのサイズの縦横中央が表示されるように調整する。
			iconPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			//指定されたアイコンを取得して設定する。
			switch (icon)
			{
				// Hand shares its enum value with Error, Exclamation with Warning and Asterisk
				// with Information; None or any other value leaves the image empty.
				case MessageBoxIcon.Hand:
					iconPictureBox.Image = SystemIcons.Error.ToBitmap();
					break;
				case MessageBoxIcon.Question:
					iconPictureBox.Image = SystemIcons.Question.ToBitmap();
					break;
				case MessageBoxIcon.Exclamation:
					iconPictureBox.Image = SystemIcons.Exclamation.ToBitmap();
					break;
				case MessageBoxIcon.Asterisk:
					iconPictureBox.Image = SystemIcons.Information.ToBitmap();
					break;
			}
			//------
			if (inputControl == null)
			{
				TextBox inputTextBox = new TextBox();
				inputTextBox.Dock = DockStyle.Fill;
				// The pattern travels in Tag because the shared static validation handler has no
				// other link to it; a null pattern turns validation off.
				inputTextBox.Tag = regex;
				inputTextBox.Text = input;
				inputTextBox.Validating += new System.ComponentModel.CancelEventHandler(textBoxInput_Validating);
				inputControl = inputTextBox;
			}
			// Applied to caller-supplied controls as well, replacing any margin they had.
			inputControl.Margin = new Padding(BORDERMARGIN, BORDERMARGIN, BORDERMARGIN, BORDERMARGIN);
			//------
			TableLayoutPanel dialogTableLayoutPanel = new TableLayoutPanel();
			// Row 0 holds the icon and the message, row 1 the optional extra control, row 2 the
			// input and row 3 the buttons; rows 1 to 3 span both columns.
			dialogTableLayoutPanel.RowCount = 4;
			dialogTableLayoutPanel.ColumnCount = 2;
			dialogTableLayoutPanel.Dock = DockStyle.Fill;
			dialogTableLayoutPanel.Margin = new Padding(BORDERMARGIN);
			dialogTableLayoutPanel.AutoSize = true;
			dialogTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;

			xx_WinFormUtil.TableLayoutPanelInitColumnStyles(dialogTableLayoutPanel, SizeType.AutoSize, 0f);
			xx_WinFormUtil.TableLayoutPanelInitRowStyles(dialogTableLayoutPanel, SizeType.AutoSize, 0f);

			dialogTableLayoutPanel.Controls.Add(messageLabel, 1, 0);
			dialogTableLayoutPanel.Controls.Add(iconPictureBox, 0, 0);
			dialogTableLayoutPanel.Controls.Add(inputControl, 0, 2);
			dialogTableLayoutPanel.SetColumnSpan(inputControl, dialogTableLayoutPanel.ColumnCount);
			dialogTableLayoutPanel.Controls.Add(buttonsFlowLayoutPanel, 0, 3);
			dialogTableLayoutPanel.SetColumnSpan(buttonsFlowLayoutPanel, dialogTableLayoutPanel.ColumnCount);
			// When absent, row 1 stays empty and its auto-sized height collapses.
			if (msgControl != null)
			{
				msgControl.Dock = DockStyle.Fill;
				msgControl.Margin = new Padding(BORDERMARGIN);
				dialogTableLayoutPanel.Controls.Add(msgControl, 0, 1);
				dialogTableLayoutPanel.SetColumnSpan(msgControl, dialogTableLayoutPanel.ColumnCount);
			}
			inputBoxForm.Controls.Add(dialogTableLayoutPanel);
			//------
			messageLabel.Text = message;
			inputBoxForm.Text = caption;
			inputBoxForm.PerformLayout();
			// This allows focus to leave invalid text, so the Cancel button can still be clicked;
			// validation then runs only through ValidateChildren in button_Click.
			inputBoxForm.AutoValidate = AutoValidate.EnableAllowFocusChange;
			inputBoxForm.ShowDialog();
			//選択されたボタンの戻り値を返す。
			DialogResult dlgResult = inputBoxForm.DialogResult;
			// The text is copied back whatever button closed the dialog, including Cancel.
			input = inputControl.Text;
			return dlgResult;
		}

		private static void textBoxInput_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBox tb = sender as TextBox;
			// Tag is not a string when the pattern was null, and then every text passes.
			if ((tb != null) && (tb.Tag is string))
			{
				try
				{
					// Regex.IsMatch matches anywhere in the text unless the pattern is anchored,
					// e.g. "[0-9]+" accepts "a1" but "^[0-9]+$" does not.
					e.Cancel = (Regex.IsMatch(tb.Text, (string)tb.Tag) == false);
				}
				catch (Exception ex)
				{
					// A pattern that fails to run, such as one with bad syntax, blocks the input
					// instead of letting it through.
					e.Cancel = true;
					xx_Debug.Fail("Unable to execute regex '{0}' on text '{1}'", -1, ex, tb.Tag, tb.Text);
				}
			}
		}

		private static Button AddButton(FlowLayoutPanel flowLayoutPanel, DialogResult dialogResult)
		{
			Button button = new Button();
			// The result is kept in Tag rather than in Button.DialogResult, so clicking does not
			// close the form by itself; button_Click decides after validation.
			button.Tag = dialogResult;
			button.TextAlign = ContentAlignment.MiddleCenter;
			button.Padding = new Padding(0);
			button.Margin = new Padding(BORDERMARGIN, 0, 0, 0);

			switch (dialogResult)
			{
				case DialogResult.Abort:
					button.Text = xx_Translate.Abort;
					break;
				case DialogResult.Cancel:
					button.Text = xx_Translate.Cancel;
					break;
				case DialogResult.Ignore:
					button.Text = xx_Translate.Ignore;
					break;
				case DialogResult.No:
					button.Text = xx_Translate.No;
					break;
				case DialogResult.OK:
					button.Text = xx_Translate.Ok;
					break;
				case DialogResult.Retry:
					button.Text = xx_Translate.Retry;
					break;
				case DialogResult.Yes:
					button.Text = xx_Translate.Yes;
					break;
			}
			flowLayoutPanel.Controls.Add(button);
			// Moving each new button to index 0 puts it at the right edge; with OK then Cancel
			// added, the row reads OK, Cancel from left to right.
			flowLayoutPanel.Controls.SetChildIndex(button, 0);
			button.Click += new EventHandler(button_Click);
			return button;
		}

		static void button_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			Form form = xx_WinFormUtil.GetParent<Form>(button);
			if (form != null && button != null)
			{
				//入力検証を有効にする（フォーカス移動は許可）。
				form.AutoValidate = AutoValidate.EnableAllowFocusChange;
				bool valid = true;
				// The Escape target skips validation so the user can always leave; every other
				// button, Ignore included, needs valid input.
				if (object.Equals(form.CancelButton, button))
				{
					//キャンセルボタンなので、入力検証を無効にする。
					form.AutoValidate = AutoValidate.Disable;
				}
				else
				{
					//フォームコントロールを規制により入力可能か調べる。
					valid = form.ValidateChildren();
				}
				if (valid)
				{
					if (button.Tag is DialogResult)
					{
						// Setting DialogResult on a modal form already ends ShowDialog; Close
						// follows as well.
						form.DialogResult = (DialogResult)button.Tag;
					}
					else
					{
						form.DialogResult = DialogResult.None;
					}
					//フォームを閉じる。
					form.Close();
				}
				else
				{
					// The warning uses the dialog's caption, and the dialog stays open for another
					// try.
					MessageBox.Show(
						xx_Translate.InvalidInput,
						form.Text,
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// A Form subclass with no members of its own; Show builds a plain Form.
	/// </summary>
	class xx_InputBoxForm : Form
	{
	}
}

using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class SettingsFormTests
{
	[Fact]
	public void SavedControlsShowAgainInNewDialog()
	{
		Ui.Run(() =>
		{
			var form = new SettingsForm();
			// Both dialogs use the section "Test", so the second one reads what the first saved.
			form.SetSectionName("Test");
			form.Show();
			((NumericUpDown)Ui.Get(form, "numericUpDownSpeed")).Value = 7;
			((CheckBox)Ui.Get(form, "NYStyleCheck")).Checked = false;
			((CheckBox)Ui.Get(form, "isTrafickDistBox")).Checked = true;
			((LinkLabel)Ui.Get(form, "linkLabelTrackLineColor")).LinkColor = Color.FromArgb(255, 10, 20, 30);
			((Button)Ui.Get(form, "buttonSave")).PerformClick();
			// Save stores the values and then disposes the dialog.
			Assert.True(form.IsDisposed);

			var again = new SettingsForm();
			again.SetSectionName("Test");
			again.Show();
			Assert.Equal(7, ((NumericUpDown)Ui.Get(again, "numericUpDownSpeed")).Value);
			Assert.False(((CheckBox)Ui.Get(again, "NYStyleCheck")).Checked);
			Assert.True(((CheckBox)Ui.Get(again, "isTrafickDistBox")).Checked);
			// Colours are compared with ToArgb, because Color equality also compares names and
			// known-colour state.
			Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), ((LinkLabel)Ui.Get(again, "linkLabelTrackLineColor")).LinkColor.ToArgb());
			again.Close();
		});
	}
}

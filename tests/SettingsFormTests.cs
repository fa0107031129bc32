using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class SettingsFormTests
{
	static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
	}

	[Fact]
	public void SavedControlsShowAgainInNewDialog()
	{
		var form = new SettingsForm();
		form.SetSectionName("Test");
		form.Show();
		Field<NumericUpDown>(form, "numericUpDownSpeed").Value = 7;
		Field<CheckBox>(form, "NYStyleCheck").Checked = false;
		Field<CheckBox>(form, "isTrafickDistBox").Checked = true;
		Field<LinkLabel>(form, "linkLabelTrackLineColor").LinkColor = System.Drawing.Color.FromArgb(255, 10, 20, 30);
		Field<Button>(form, "buttonSave").PerformClick();
		Assert.True(form.IsDisposed);

		var again = new SettingsForm();
		again.SetSectionName("Test");
		again.Show();
		Assert.Equal(7, Field<NumericUpDown>(again, "numericUpDownSpeed").Value);
		Assert.False(Field<CheckBox>(again, "NYStyleCheck").Checked);
		Assert.True(Field<CheckBox>(again, "isTrafickDistBox").Checked);
		Assert.Equal(System.Drawing.Color.FromArgb(255, 10, 20, 30).ToArgb(), Field<LinkLabel>(again, "linkLabelTrackLineColor").LinkColor.ToArgb());
		again.Close();
	}
}

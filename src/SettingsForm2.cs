/*
 * Shows a three-tab settings dialog and keeps its controls in step with an INI file through the
 * Windows profile-string functions. The constructor chooses the file from the command-line
 * arguments, and the Load event runs LoadSettings, which fills each control from its key or falls
 * back to a designer or culture-aware default. OK checks the numbers SaveSettings will parse, then
 * writes every control and closes; Cancel closes without that pass. The file list holds up to
 * eleven paths, and each list position N also names a per-entry section that Remove and the move
 * buttons shift or swap on disk straight away. Thresholds are converted between the displayed unit
 * and the stored meter values on the way in and out.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed class SettingsForm2 : Form
{
    /// <summary>
    /// Copies the value for key in section of the INI file at filePath into returnedString, at most
    /// size-1 characters plus a terminator, and returns the number of characters copied. With the
    /// empty default that ReadSetting passes, a missing key and a key whose value is empty both
    /// give 0.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
    private static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder returnedString, int size, string filePath);

    /// <summary>
    /// Creates the file, section or key as needed and replaces any existing value. A null value
    /// deletes the key. Returns false when the write fails, and WriteSetting passes that result
    /// back unchanged.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
    private static extern bool WritePrivateProfileString(string section, string key, string value, string filePath);

    /// <summary>
    /// Environment.GetCommandLineArgs puts the program path at index 0. Index 2, read by the
    /// constructor, is therefore the second argument passed to the program, and index 9 is the
    /// ninth. The array is captured once, when the form object is built.
    /// </summary>
    public string[] CommandArgs = Environment.GetCommandLineArgs();

    /// <summary>
    /// The one INI file that every ReadSetting and WriteSetting call in this form targets. The
    /// constructor assigns it before the Load event fires, so LoadSettings and all later handlers
    /// see the final path.
    /// </summary>
    public string IniPath;

    /// <summary>
    /// The current culture's decimal separator, captured once at construction. LoadSettings uses it
    /// to pick or build default numbers that double.Parse, which also uses the current culture,
    /// will accept later. A culture with a comma separator therefore gets its defaults written with
    /// a comma.
    /// </summary>
    private string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

    /// <summary>
    /// Default profile part of the INI file name. Field initializers run before the constructor
    /// body, so this value stays unless the command line has at least ten entries, in which case
    /// index 9 replaces it.
    /// </summary>
    private string profileName = StringLookup.bb(-1427163921);

    /// <summary>
    /// Dispose releases this container only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Button okButton;
    private Button cancelButton;
    private GroupBox styleGroupBox4;
    private GroupBox styleGroupBox5;
    private GroupBox styleGroupBox6;
    /// <summary>
    /// A single dialog shared by every color link through ColorLink_LinkClicked. The handler
    /// reseeds its color from the clicked link each time, so a choice made for one link does not
    /// carry over to the next one opened.
    /// </summary>
    private ColorDialog colorDialog;
    private GroupBox styleGroupBox1;
    private GroupBox styleGroupBox3;
    private Label lineColorLabel1;
    private Label widthLabel1;
    private Label textColorLabel1;
    private Label fontSizeLabel1;
    private GroupBox styleGroupBox2;
    private Label colorLabel2;
    private Label widthLabel2;
    private Label textColorLabel2;
    private Label fontSizeLabel2;
    /// <summary>
    /// Used only by FontLink_LinkClicked. Its starting font is set in InitializeComponent.
    /// </summary>
    private FontDialog fontDialog;
    private LinkLabel textColorLink1;
    private LinkLabel lineColorLink1;
    private LinkLabel textColorLink2;
    private LinkLabel colorLink2;
    private Label colorLabel4;
    private Label fontSizeLabel4;
    private Label sizeLabel4;
    private Label colorLabel5;
    private Label fontSizeLabel5;
    private Label sizeLabel5;
    private Label colorLabel6;
    private Label fontSizeLabel6;
    private Label sizeLabel6;
    private LinkLabel colorLink3;
    private Label colorLabel3;
    private Label fontSizeLabel3;
    private Label sizeLabel3;
    private LinkLabel colorLink4;
    private LinkLabel colorLink5;
    private LinkLabel colorLink6;
    private NumericUpDown fontSizeUpDown1;
    private NumericUpDown fontSizeUpDown4;
    private NumericUpDown fontSizeUpDown5;
    private NumericUpDown fontSizeUpDown6;
    private NumericUpDown fontSizeUpDown3;
    private NumericUpDown fontSizeUpDown2;
    private NumericUpDown widthUpDown1;
    private NumericUpDown sizeUpDown3;
    private NumericUpDown widthUpDown2;
    private NumericUpDown sizeUpDown4;
    private NumericUpDown sizeUpDown5;
    private NumericUpDown sizeUpDown6;
    private LinkLabel fontLink;
    private Label fontLabel;
    private TabControl tabControl;
    private TabPage generalTabPage;
    private TabPage displayTabPage;
    private GroupBox optionsGroupBox;
    private CheckBox optionCheckBox1;
    private GroupBox modeGroupBox;
    private RadioButton modeRadioButton2;
    private RadioButton modeRadioButton1;
    private GroupBox rateGroupBox;
    private Label rateUnitLabel;
    private Label rateLabel;
    private TextBox rateTextBox;
    private TabPage filesTabPage;
    private CheckBox optionCheckBox6;
    private CheckBox optionCheckBox5;
    private CheckBox optionCheckBox4;
    private CheckBox optionCheckBox3;
    private CheckBox optionCheckBox2;
    /// <summary>
    /// Position N in this list ties three things together: the displayed path, the numbered file
    /// key N that SaveSettings writes, and the per-entry section named by the same StringLookup.bb
    /// prefix plus N, which RemoveFileButton_Click and the move buttons rewrite.
    /// </summary>
    private ListBox filesListBox;
    private Button removeFileButton;
    private Button addFileButton;
    /// <summary>
    /// Its filter and title are set in InitializeComponent. AddFileButton_Click reads FileName only
    /// after ShowDialog returns OK.
    /// </summary>
    private OpenFileDialog openFileDialog;
    private Button fileSettingsButton;
    private TextBox filePathTextBox;
    private CheckBox optionCheckBox7;
    private GroupBox styleGroupBox7;
    private NumericUpDown sizeUpDown7;
    private NumericUpDown fontSizeUpDown7;
    private LinkLabel textColorLink7a;
    private Label textColorLabel7a;
    private Label fontSizeLabel7;
    private Label sizeLabel7;
    private NumericUpDown widthUpDown7;
    private LinkLabel lineColorLink7a;
    private Label lineColorLabel7a;
    private Label widthLabel7;
    private Label headerLabel7b;
    private Label headerLabel7a;
    private LinkLabel lineColorLink7b;
    private Label lineColorLabel7b;
    private LinkLabel textColorLink7b;
    private Label textColorLabel7b;
    private CheckBox styleCheckBox7;
    private GroupBox limitsGroupBox;
    private Label limitLabel3;
    private Label limitLabel2;
    private Label limitLabel1;
    private Label limitUnitLabel2;
    private Label limitUnitLabel1;
    private TextBox limitTextBox2;
    private TextBox limitTextBox1;
    private GroupBox unitsGroupBox;
    /// <summary>
    /// The two unit buttons share unitsGroupBox, so checking one unchecks the other. Whichever is
    /// checked when SaveSettings or LoadSettings runs decides how the threshold boxes are
    /// converted.
    /// </summary>
    private RadioButton metricRadioButton;
    private RadioButton imperialRadioButton;
    private Label filesLabel;
    private Label profileLabel;
    /// <summary>
    /// A DropDownList whose items LoadProfiles fills. Its Text is saved as it stands under a key of
    /// the style section.
    /// </summary>
    private ComboBox profileComboBox;
    private GroupBox overlayGroupBox;
    private CheckBox overlayCheckBox1;
    private CheckBox overlayCheckBox3;
    private CheckBox overlayCheckBox2;
    private CheckBox optionCheckBox8;
    private GroupBox thresholdsGroupBox;
    private Label rowHeaderLabel;
    private Label distanceHeaderLabel;
    private Label altitudeHeaderLabel;
    /// <summary>
    /// The threshold boxes come in five rows, each pairing an altitude box with a distance box.
    /// They hold text in the displayed unit, and the file holds the converted numbers.
    /// </summary>
    private TextBox distanceTextBox2;
    private TextBox altitudeTextBox2;
    private Label distanceUnitLabel;
    private Label altitudeUnitLabel;
    private Label rowLabel3;
    private Label rowLabel2;
    private Label rowLabel4;
    private TextBox distanceTextBox5;
    private TextBox altitudeTextBox5;
    private TextBox distanceTextBox4;
    private TextBox altitudeTextBox4;
    private TextBox distanceTextBox3;
    private TextBox altitudeTextBox3;
    private Label rowLabel5;
    private Button moveDownButton;
    private Button moveUpButton;
    /// <summary>
    /// Converted by the same altitude factor as altitudeTextBox1 to altitudeTextBox5 and stored in
    /// the same section.
    /// </summary>
    private TextBox baseAltitudeTextBox;
    private Label baseAltitudeUnitLabel;
    private Label rowLabel1;
    private TextBox distanceTextBox1;
    private TextBox altitudeTextBox1;
    private Label baseAltitudeLabel;
    private CheckBox thresholdsCheckBox;
    private Label overlayTypeLabel;
    private ComboBox overlayTypeComboBox;
    private NumericUpDown overlaySizeUpDown;
    private Label overlaySizeLabel;
    /// <summary>
    /// Each styleComboBoxN drives sizeUpDownN, or widthUpDown2 when N is 2, through its own
    /// SelectedIndexChanged handler.
    /// </summary>
    private ComboBox styleComboBox5;
    private ComboBox styleComboBox4;
    private ComboBox styleComboBox3;
    private CheckBox styleCheckBox6;
    private ComboBox styleComboBox2;
    private LinkLabel overlayColorLink1;
    private Label overlayColorLabel1;
    private LinkLabel overlayColorLink2;
    private Label overlayColorLabel2;

    /// <summary>
    /// Returns the value for section and key in filePath, or null when GetPrivateProfileString
    /// copies nothing. That happens both for a missing key and for one with an empty value. The
    /// 256-character buffer limits a returned value to 255 characters. Callers treat null as "leave
    /// the control as it is" or "apply a default", and the file-list loop in LoadSettings treats it
    /// as the end of the list.
    /// </summary>
    public static string ReadSetting(string section, string key, string filePath)
    {
        int num = 256;
        StringBuilder stringBuilder = new StringBuilder(num);
        // Testing the character count, not the buffer, is what turns both an absent key and an
        // empty value into null. A stored "0" has length 1 and is returned as text.
        if (GetPrivateProfileString(section, key, string.Empty, stringBuilder, num, filePath) != 0)
        {
            return stringBuilder.ToString();
        }

        return null;
    }

    /// <summary>
    /// Each call is a separate write to disk with no grouping, so keys written before a stop keep
    /// their new values. When a ReadSetting result of null is passed through, as the shifting loops
    /// here can do, the key is deleted rather than set to empty.
    /// </summary>
    public static bool WriteSetting(string section, string key, string value, string filePath)
    {
        return WritePrivateProfileString(section, key, value, filePath);
    }

    /// <summary>
    /// InitializeComponent runs first, then the INI path is chosen. With more than five arguments
    /// the path joins ApplicationData, a StringLookup.bb part, argument 2, another part,
    /// profileName and a final part. Each distinct argument 2 and profile therefore gets its own
    /// file. With five or fewer arguments a single fixed file under ApplicationData is used. For
    /// example, seven arguments keep the default profileName, and ten or more use argument 9 as the
    /// profile.
    /// </summary>
    public SettingsForm2()
    {
        // Building the controls here means they all exist before Load calls LoadSettings. It also
        // sets the designer defaults that stand for any key the file lacks.
        InitializeComponent();
        if (CommandArgs.Length > 5)
        {
            // Index 9 exists only when the array has at least ten entries, hence the test is
            // greater than 9.
            if (CommandArgs.Length > 9)
            {
                profileName = CommandArgs[9];
            }

            IniPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427164001) + CommandArgs[2] + StringLookup.bb(-1427163984) + profileName + StringLookup.bb(-1427163993);
        }
        else
        {
            IniPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427164070);
        }
    }

    /// <summary>
    /// Writes every control to the INI file in one pass. Each call writes straight to disk;
    /// OkButton_Click has checked the numbers parsed below, so no parse stops the pass halfway.
    /// </summary>
    private void SaveSettings()
    {
        // Text boxes outside the threshold group, such as this rate box and the two limit boxes,
        // are written as typed. The boxes that are parsed in this method are exactly the ones
        // OkButton_Click checks beforehand.
        WriteSetting(StringLookup.bb(-1427165176), StringLookup.bb(-1427165182), rateTextBox.Text, IniPath);
        // NumericUpDown values are written with decimal.ToString. These controls show whole
        // numbers, so the text is like "2", and LoadSettings reads it back with int.Parse.
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427165152), widthUpDown1.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164725), fontSizeUpDown1.Value.ToString(), IniPath);
        // Colors are stored as the signed 32-bit ARGB integer from ToArgb. Opaque white is -1 and
        // opaque red is -65536. ApplyLinkColor turns that number back into a Color when loading.
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164691), lineColorLink1.LinkColor.ToArgb().ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164780), textColorLink1.LinkColor.ToArgb().ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164737), sizeUpDown3.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164767), fontSizeUpDown3.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164853), colorLink3.LinkColor.ToArgb().ToString(), IniPath);
        // A DropDownList's Text is the selected item's text, or empty when nothing is selected. An
        // empty value reads back as null, and LoadSettings then applies the default style for that
        // combo.
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164814), styleComboBox3.Text, IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164902), widthUpDown2.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164866), fontSizeUpDown2.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164895), colorLink2.LinkColor.ToArgb().ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164471), textColorLink2.LinkColor.ToArgb().ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164435), styleComboBox2.Text, IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164522), widthUpDown7.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164484), lineColorLink7a.LinkColor.ToArgb().ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164506), lineColorLink7b.LinkColor.ToArgb().ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164593), sizeUpDown5.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164551), fontSizeUpDown5.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164565), sizeUpDown7.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164651), fontSizeUpDown7.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164665), sizeUpDown4.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164623), fontSizeUpDown4.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164637), fontSizeUpDown6.Value.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164211), sizeUpDown6.Value.ToString(), IniPath);
        // Checkbox states are written with bool.ToString, and LoadSettings turns them back with
        // bool.Parse.
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164161), styleCheckBox6.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164186), colorLink4.LinkColor.ToArgb().ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164267), colorLink5.LinkColor.ToArgb().ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164284), textColorLink7a.LinkColor.ToArgb().ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164233), textColorLink7b.LinkColor.ToArgb().ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164255), colorLink6.LinkColor.ToArgb().ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164336), styleComboBox5.Text, IniPath);
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164352), styleComboBox4.Text, IniPath);
        // From here the option flags, limits and overlay colors go to a second section. Keys are
        // found by section and key together, so a key moved to another section in this method must
        // be moved in LoadSettings as well, or it will not be found.
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164313), optionCheckBox1.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164391), optionCheckBox4.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164397), optionCheckBox5.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164411), optionCheckBox6.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164353), optionCheckBox8.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164370), thresholdsCheckBox.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161897), optionCheckBox7.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161911), styleCheckBox7.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161858), optionCheckBox3.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161879), optionCheckBox2.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161957), limitTextBox1.Text, IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161982), limitTextBox2.Text, IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161934), overlayColorLink1.LinkColor.ToArgb().ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427162023), overlayColorLink2.LinkColor.ToArgb().ToString(), IniPath);
        // The third section holds the overlay checkboxes, type and size. LoadSettings reads these
        // keys from the same section.
        WriteSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427161999), overlayCheckBox1.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427162011), overlayCheckBox2.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427162089), overlayCheckBox3.Checked.ToString(), IniPath);
        WriteSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427162056), overlayTypeComboBox.Text, IniPath);
        WriteSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427162067), overlaySizeUpDown.Value.ToString(), IniPath);
        // The whole link text is saved, including whatever FontLink_LinkClicked's format string
        // adds around the font name. LoadSettings puts it back into fontLink.Text unchanged.
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427161634), fontLink.Text, IniPath);
        // The imperial branch turns feet into meters with 0.3048 and miles into meters with
        // 1.60934 × 1000. For example, 1000 ft is stored as 304.8 and 2 mi as 3218.68. The format
        // string from StringLookup.bb controls how many digits are written.
        if (imperialRadioButton.Checked)
        {
            // double.Parse uses the current culture, as the check in OkButton_Click does.
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161603), (double.Parse(baseAltitudeTextBox.Text) * 0.3048).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161629), (double.Parse(altitudeTextBox1.Text) * 0.3048).ToString(StringLookup.bb(-1427161622)), IniPath);
            // Traced example: a distance box holding 0.5 gives 0.5 × 1.60934 × 1000 = 804.67. The
            // same key receives km × 1000 in the metric branch, so both branches store the
            // distance in the same unit.
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161710), (double.Parse(distanceTextBox1.Text) * 1.60934 * 1000.0).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161727), (double.Parse(altitudeTextBox2.Text) * 0.3048).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161684), (double.Parse(distanceTextBox2.Text) * 1.60934 * 1000.0).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161761), (double.Parse(altitudeTextBox3.Text) * 0.3048).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161782), (double.Parse(distanceTextBox3.Text) * 1.60934 * 1000.0).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161739), (double.Parse(altitudeTextBox4.Text) * 0.3048).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161759), (double.Parse(distanceTextBox4.Text) * 1.60934 * 1000.0).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161843), (double.Parse(altitudeTextBox5.Text) * 0.3048).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161799), (double.Parse(distanceTextBox5.Text) * 1.60934 * 1000.0).ToString(StringLookup.bb(-1427161622)), IniPath);
        }
        else
        {
            // The metric branch writes altitudes as typed, without parsing, and multiplies
            // distances by 1000, so 1.5 is stored as 1500. This matches the meter values the
            // imperial branch produces for the same keys.
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161603), baseAltitudeTextBox.Text, IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161629), altitudeTextBox1.Text, IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161710), (double.Parse(distanceTextBox1.Text) * 1000.0).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161727), altitudeTextBox2.Text, IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161684), (double.Parse(distanceTextBox2.Text) * 1000.0).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161761), altitudeTextBox3.Text, IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161782), (double.Parse(distanceTextBox3.Text) * 1000.0).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161739), altitudeTextBox4.Text, IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161759), (double.Parse(distanceTextBox4.Text) * 1000.0).ToString(StringLookup.bb(-1427161622)), IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161843), altitudeTextBox5.Text, IniPath);
            WriteSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161799), (double.Parse(distanceTextBox5.Text) * 1000.0).ToString(StringLookup.bb(-1427161622)), IniPath);
        }

        // The mode and unit keys share one pair of StringLookup.bb values. LoadSettings reads both
        // keys back through bool.Parse and sets the partner radio button to the opposite state.
        if (modeRadioButton1.Checked)
        {
            WriteSetting(StringLookup.bb(-1427165176), StringLookup.bb(-1427161819), StringLookup.bb(-1427161381), IniPath);
        }
        else
        {
            WriteSetting(StringLookup.bb(-1427165176), StringLookup.bb(-1427161819), StringLookup.bb(-1427161394), IniPath);
        }

        if (imperialRadioButton.Checked)
        {
            WriteSetting(StringLookup.bb(-1427165176), StringLookup.bb(-1427161406), StringLookup.bb(-1427161381), IniPath);
        }
        else
        {
            WriteSetting(StringLookup.bb(-1427165176), StringLookup.bb(-1427161406), StringLookup.bb(-1427161394), IniPath);
        }

        // The profile combo's Text is stored here. LoadSettings restores it only after
        // LoadProfiles has refilled the items.
        WriteSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427161354), profileComboBox.Text, IniPath);
        // Blanks file slots 0–10 first (the list holds up to eleven files), so entries beyond the
        // current list count do not survive. A blank value reads back as null, which ends the load
        // loop.
        for (int i = 0; i < 11; i++)
        {
            WriteSetting(StringLookup.bb(-1427161374), StringLookup.bb(-1427164056) + i, string.Empty, IniPath);
        }

        // num counts the slots written, so file key N matches list index N.
        // FileSettingsButton_Click and the per-entry sections use the same index.
        int num = 0;
        foreach (object item in filesListBox.Items)
        {
            // item.ToString() is the full path that AddFileButton_Click added, or the path
            // LoadSettings read back.
            WriteSetting(StringLookup.bb(-1427161374), StringLookup.bb(-1427164056) + num, item.ToString(), IniPath);
            num++;
        }
    }

    /// <summary>
    /// Fills every control from the INI file, reading each key twice: once to test for null and
    /// once to use it. A missing key leaves the designer value in place, except where an explicit
    /// default is given, as for the limits, style combos, profile and thresholds. The order
    /// matters: units come before the threshold block that branches on them, each style combo comes
    /// before its size, and LoadProfiles comes before the profile is selected.
    /// </summary>
    private void LoadSettings()
    {
        // When no limit is stored, the default text depends on the culture separator. This keeps
        // the default parseable by double.Parse in the same culture.
        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161957), IniPath) != null)
        {
            limitTextBox1.Text = ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161957), IniPath);
        }
        else if (decimalSeparator == StringLookup.bb(-1427161454))
        {
            limitTextBox1.Text = StringLookup.bb(-1427161462);
        }
        else
        {
            limitTextBox1.Text = StringLookup.bb(-1427161412);
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161982), IniPath) != null)
        {
            limitTextBox2.Text = ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161982), IniPath);
        }
        else if (decimalSeparator == StringLookup.bb(-1427161454))
        {
            limitTextBox2.Text = StringLookup.bb(-1427161418);
        }
        else
        {
            limitTextBox2.Text = StringLookup.bb(-1427161432);
        }

        if (ReadSetting(StringLookup.bb(-1427165176), StringLookup.bb(-1427165182), IniPath) != null)
        {
            rateTextBox.Text = ReadSetting(StringLookup.bb(-1427165176), StringLookup.bb(-1427165182), IniPath);
        }

        if (ReadSetting(StringLookup.bb(-1427165176), StringLookup.bb(-1427161819), IniPath) != null)
        {
            // bool.Parse accepts the text written by bool.ToString, ignoring case.
            modeRadioButton1.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427165176), StringLookup.bb(-1427161819), IniPath));
            // Setting Checked to false in code does not check the other radio button, so the
            // partner is set explicitly. Without this line a stored value that clears
            // modeRadioButton1 would leave neither mode button checked.
            modeRadioButton2.Checked = !modeRadioButton1.Checked;
        }

        if (ReadSetting(StringLookup.bb(-1427165176), StringLookup.bb(-1427161406), IniPath) != null)
        {
            // Read before the threshold block near the end of this method, which converts
            // according to this button. Clearing it here checks metricRadioButton on the next
            // line, which fires MetricRadioButton_CheckedChanged and relabels the unit labels.
            imperialRadioButton.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427165176), StringLookup.bb(-1427161406), IniPath));
            metricRadioButton.Checked = !imperialRadioButton.Checked;
        }

        if (ReadSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427161999), IniPath) != null)
        {
            // A change to overlayCheckBox2 below fires OverlayCheckBox2_CheckedChanged, so its
            // dependent controls are enabled or disabled during the load.
            overlayCheckBox1.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427161999), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427162011), IniPath) != null)
        {
            overlayCheckBox2.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427162011), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427162089), IniPath) != null)
        {
            overlayCheckBox3.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427162089), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164353), IniPath) != null)
        {
            optionCheckBox8.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164353), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164370), IniPath) != null)
        {
            thresholdsCheckBox.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164370), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427162056), IniPath) != null)
        {
            overlayTypeComboBox.Text = ReadSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427162056), IniPath);
        }

        if (ReadSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427162067), IniPath) != null)
        {
            // int.Parse reads the whole number SaveSettings wrote. The value has to lie within the
            // control's 1 to 64 range set in InitializeComponent.
            overlaySizeUpDown.Value = int.Parse(ReadSetting(StringLookup.bb(-1427162045), StringLookup.bb(-1427162067), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427165152), IniPath) != null)
        {
            widthUpDown1.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427165152), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164725), IniPath) != null)
        {
            fontSizeUpDown1.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164725), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164780), IniPath) != null)
        {
            // ApplyLinkColor rebuilds the link's text and all three link colors from the stored
            // ARGB number.
            ApplyLinkColor(textColorLink1, ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164780), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164691), IniPath) != null)
        {
            ApplyLinkColor(lineColorLink1, ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164691), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164767), IniPath) != null)
        {
            fontSizeUpDown3.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164767), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164853), IniPath) != null)
        {
            ApplyLinkColor(colorLink3, ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164853), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164814), IniPath) != null)
        {
            // Setting the text of a DropDownList combo selects a matching item and raises
            // SelectedIndexChanged, whose handler sets the style's preset size or width. So each
            // style is loaded before its saved size or width, which then wins.
            styleComboBox3.Text = ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164814), IniPath);
        }
        else
        {
            // With no stored style, the combo gets the same StringLookup.bb value as its first
            // designer item. That selects index 0, and the handler sets sizeUpDown3 to 5 unless a
            // saved size follows.
            styleComboBox3.Text = StringLookup.bb(-1427161438);
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164737), IniPath) != null)
        {
            // The saved size is applied after the style, so it replaces the preset the style
            // handler just set.
            sizeUpDown3.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164737), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164435), IniPath) != null)
        {
            styleComboBox2.Text = ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164435), IniPath);
        }
        else
        {
            // The default matches styleComboBox2's first designer item, so index 0 is selected:
            // widthLabel2 is relabelled and widthUpDown2 set to 2 before any saved width below.
            styleComboBox2.Text = StringLookup.bb(-1427161513);
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164902), IniPath) != null)
        {
            widthUpDown2.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164902), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164866), IniPath) != null)
        {
            fontSizeUpDown2.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164866), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164471), IniPath) != null)
        {
            ApplyLinkColor(textColorLink2, ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164471), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164895), IniPath) != null)
        {
            ApplyLinkColor(colorLink2, ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164895), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164522), IniPath) != null)
        {
            // widthUpDown7's range is 1 to 24. The value written by SaveSettings comes from the
            // same control, so it lies in that range.
            widthUpDown7.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164522), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164484), IniPath) != null)
        {
            ApplyLinkColor(lineColorLink7a, ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164484), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164506), IniPath) != null)
        {
            ApplyLinkColor(lineColorLink7b, ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164506), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164551), IniPath) != null)
        {
            fontSizeUpDown5.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164551), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164267), IniPath) != null)
        {
            ApplyLinkColor(colorLink5, ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164267), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164565), IniPath) != null)
        {
            sizeUpDown7.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164565), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164651), IniPath) != null)
        {
            fontSizeUpDown7.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164651), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164284), IniPath) != null)
        {
            ApplyLinkColor(textColorLink7a, ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164284), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164233), IniPath) != null)
        {
            ApplyLinkColor(textColorLink7b, ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164233), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164623), IniPath) != null)
        {
            fontSizeUpDown4.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164623), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164186), IniPath) != null)
        {
            ApplyLinkColor(colorLink4, ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164186), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164637), IniPath) != null)
        {
            fontSizeUpDown6.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164637), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164211), IniPath) != null)
        {
            sizeUpDown6.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164211), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164255), IniPath) != null)
        {
            ApplyLinkColor(colorLink6, ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164255), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164161), IniPath) != null)
        {
            // Restores styleCheckBox6, which InitializeComponent creates checked, so a missing key
            // leaves it checked.
            styleCheckBox6.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164161), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161934), IniPath) != null)
        {
            ApplyLinkColor(overlayColorLink1, ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161934), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427162023), IniPath) != null)
        {
            ApplyLinkColor(overlayColorLink2, ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427162023), IniPath));
        }

        // Styles 4 and 5 are set here, before sizeUpDown5 and sizeUpDown4 further down, keeping
        // the rule that a saved size replaces the style's preset.
        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164352), IniPath) != null)
        {
            styleComboBox4.Text = ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164352), IniPath);
        }
        else
        {
            styleComboBox4.Text = StringLookup.bb(-1427161438);
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164336), IniPath) != null)
        {
            styleComboBox5.Text = ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164336), IniPath);
        }
        else
        {
            styleComboBox5.Text = StringLookup.bb(-1427161438);
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164593), IniPath) != null)
        {
            sizeUpDown5.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164593), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164665), IniPath) != null)
        {
            sizeUpDown4.Value = int.Parse(ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427164665), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164313), IniPath) != null)
        {
            optionCheckBox1.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164313), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161879), IniPath) != null)
        {
            optionCheckBox2.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161879), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161858), IniPath) != null)
        {
            optionCheckBox3.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161858), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164397), IniPath) != null)
        {
            optionCheckBox5.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164397), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164391), IniPath) != null)
        {
            optionCheckBox4.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164391), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161897), IniPath) != null)
        {
            optionCheckBox7.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161897), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161911), IniPath) != null)
        {
            styleCheckBox7.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427161911), IniPath));
        }

        if (ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164411), IniPath) != null)
        {
            optionCheckBox6.Checked = bool.Parse(ReadSetting(StringLookup.bb(-1427164304), StringLookup.bb(-1427164411), IniPath));
        }

        // fontLink and its label are hidden in InitializeComponent, but the text is still loaded
        // and saved.
        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427161634), IniPath) != null)
        {
            fontLink.Text = ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427161634), IniPath);
        }

        // LoadProfiles refills the items first. Setting Text on a DropDownList selects the item
        // whose text matches, so the saved profile can only be selected once the list holds it.
        LoadProfiles();
        if (ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427161354), IniPath) != null)
        {
            profileComboBox.Text = ReadSetting(StringLookup.bb(-1427165133), StringLookup.bb(-1427161354), IniPath);
        }
        else
        {
            // The default is the same StringLookup.bb value LoadProfiles adds as the first item,
            // so a missing key selects that first entry.
            profileComboBox.Text = StringLookup.bb(-1427161526);
        }

        // This reverses SaveSettings: meters × 3.28084 gives feet, and meters × 0.000621371 gives
        // miles. Round trip: 304.8 × 3.28084 ≈ 1000.0 and 3218.68 × 0.000621371 ≈ 1.99999, each
        // shown through the StringLookup.bb format string.
        if (imperialRadioButton.Checked)
        {
            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161603), IniPath) != null)
            {
                baseAltitudeTextBox.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161603), IniPath)) * 3.28084).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                // Missing keys get a default built from two StringLookup.bb parts joined by the
                // culture's decimal separator. The result parses in the user's culture, and it is
                // placed in the box without conversion.
                baseAltitudeTextBox.Text = StringLookup.bb(-1427165107) + decimalSeparator + StringLookup.bb(-1427161473);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161629), IniPath) != null)
            {
                altitudeTextBox1.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161629), IniPath)) * 3.28084).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                altitudeTextBox1.Text = StringLookup.bb(-1427161488) + decimalSeparator + StringLookup.bb(-1427161473);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161710), IniPath) != null)
            {
                // Example: a stored 1609.34 × 0.000621371 gives about 1.0 for this box.
                distanceTextBox1.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161710), IniPath)) * 0.000621371).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                distanceTextBox1.Text = StringLookup.bb(-1427161500) + decimalSeparator + StringLookup.bb(-1427161473);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161727), IniPath) != null)
            {
                altitudeTextBox2.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161727), IniPath)) * 3.28084).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                altitudeTextBox2.Text = StringLookup.bb(-1427161571) + decimalSeparator + StringLookup.bb(-1427161583);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161684), IniPath) != null)
            {
                distanceTextBox2.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161684), IniPath)) * 0.000621371).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                distanceTextBox2.Text = StringLookup.bb(-1427161590) + decimalSeparator + StringLookup.bb(-1427161597);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161761), IniPath) != null)
            {
                altitudeTextBox3.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161761), IniPath)) * 3.28084).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                altitudeTextBox3.Text = StringLookup.bb(-1427161548) + decimalSeparator + StringLookup.bb(-1427161553);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161782), IniPath) != null)
            {
                distanceTextBox3.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161782), IniPath)) * 0.000621371).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                distanceTextBox3.Text = StringLookup.bb(-1427164964) + decimalSeparator + StringLookup.bb(-1427161568);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161739), IniPath) != null)
            {
                altitudeTextBox4.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161739), IniPath)) * 3.28084).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                altitudeTextBox4.Text = StringLookup.bb(-1427161127) + decimalSeparator + StringLookup.bb(-1427161133);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161759), IniPath) != null)
            {
                distanceTextBox4.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161759), IniPath)) * 0.000621371).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                distanceTextBox4.Text = StringLookup.bb(-1427164955) + decimalSeparator + StringLookup.bb(-1427163921);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161843), IniPath) != null)
            {
                altitudeTextBox5.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161843), IniPath)) * 3.28084).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                altitudeTextBox5.Text = StringLookup.bb(-1427161148) + decimalSeparator + StringLookup.bb(-1427161090);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161799), IniPath) != null)
            {
                distanceTextBox5.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161799), IniPath)) * 0.000621371).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                distanceTextBox5.Text = StringLookup.bb(-1427163921) + decimalSeparator + StringLookup.bb(-1427161097);
            }
        }
        else
        {
            // The metric branch copies stored altitudes into the boxes unchanged and divides
            // distances by 1000. A stored 1500 therefore shows as 1.5.
            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161603), IniPath) != null)
            {
                baseAltitudeTextBox.Text = ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161603), IniPath);
            }
            else
            {
                // A missing metric default is a single StringLookup.bb value, placed without the
                // culture separator being inserted.
                baseAltitudeTextBox.Text = StringLookup.bb(-1427164955);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161629), IniPath) != null)
            {
                altitudeTextBox1.Text = ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161629), IniPath);
            }
            else
            {
                altitudeTextBox1.Text = StringLookup.bb(-1427161112);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161710), IniPath) != null)
            {
                // Division by 1000 is the exact inverse of the × 1000 in SaveSettings's metric
                // branch, so the displayed value comes back as saved, apart from the digits the
                // format string keeps.
                distanceTextBox1.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161710), IniPath)) / 1000.0).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                distanceTextBox1.Text = StringLookup.bb(-1427161583);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161727), IniPath) != null)
            {
                altitudeTextBox2.Text = ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161727), IniPath);
            }
            else
            {
                altitudeTextBox2.Text = StringLookup.bb(-1427161117);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161684), IniPath) != null)
            {
                distanceTextBox2.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161684), IniPath)) / 1000.0).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                distanceTextBox2.Text = StringLookup.bb(-1427161194);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161761), IniPath) != null)
            {
                altitudeTextBox3.Text = ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161761), IniPath);
            }
            else
            {
                altitudeTextBox3.Text = StringLookup.bb(-1427161201);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161782), IniPath) != null)
            {
                distanceTextBox3.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161782), IniPath)) / 1000.0).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                distanceTextBox3.Text = StringLookup.bb(-1427161215);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161739), IniPath) != null)
            {
                altitudeTextBox4.Text = ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161739), IniPath);
            }
            else
            {
                altitudeTextBox4.Text = StringLookup.bb(-1427161158);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161759), IniPath) != null)
            {
                distanceTextBox4.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161759), IniPath)) / 1000.0).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                distanceTextBox4.Text = StringLookup.bb(-1427164977);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161843), IniPath) != null)
            {
                altitudeTextBox5.Text = ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161843), IniPath);
            }
            else
            {
                altitudeTextBox5.Text = StringLookup.bb(-1427161172);
            }

            if (ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161799), IniPath) != null)
            {
                distanceTextBox5.Text = (double.Parse(ReadSetting(StringLookup.bb(-1427161654), StringLookup.bb(-1427161799), IniPath)) / 1000.0).ToString(StringLookup.bb(-1427161622));
            }
            else
            {
                distanceTextBox5.Text = StringLookup.bb(-1427165040);
            }
        }

        // Clears the list, including the placeholder item InitializeComponent adds, before the
        // numbered keys are read.
        filesListBox.Items.Clear();
        int num = 0;
        string text = string.Empty;
        // Reads key 0, 1, 2 and so on until ReadSetting returns null. With slots 0 and 1 filled,
        // slot 2 blank and slot 3 filled, two entries load and slot 3 is not reached. SaveSettings
        // writes slots without gaps, which is what this loop relies on.
        while (true)
        {
            text = ReadSetting(StringLookup.bb(-1427161374), StringLookup.bb(-1427164056) + num, IniPath);
            if (text != null)
            {
                if (text != string.Empty)
                {
                    filesListBox.Items.Add(text);
                    num++;
                }

                continue;
            }

            break;
        }
    }

    /// <summary>
    /// Resets the combo to one fixed first item, then adds one item per file in a folder under
    /// ApplicationData that matches a StringLookup.bb pattern. Path.GetFileNameWithoutExtension
    /// drops the folder and extension, so a file named Trip with any extension becomes Trip.
    /// Directory.GetFiles does not promise any particular order.
    /// </summary>
    private void LoadProfiles()
    {
        profileComboBox.Items.Clear();
        profileComboBox.Items.Add(StringLookup.bb(-1427161526));
        string[] files = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427161179), StringLookup.bb(-1427161225));
        foreach (string path in files)
        {
            profileComboBox.Items.Add(Path.GetFileNameWithoutExtension(path));
        }
    }

    /// <summary>
    /// The thresholds that SaveSettings converts are checked first, so a box that holds no number
    /// keeps the dialog open with that box focused, and nothing is written.
    /// </summary>
    private void OkButton_Click(object sender, EventArgs e)
    {
        // In imperial mode SaveSettings parses all eleven threshold boxes: the base altitude plus
        // five altitude and distance pairs. In metric mode it writes the altitudes as text and
        // parses only the five distances, and the set checked here mirrors that. TryParse uses the
        // current culture like double.Parse, so "1,5" passes in a comma culture and is parsed the
        // same way when saving.
        TextBox[] numberBoxes = imperialRadioButton.Checked
            ? new[] { baseAltitudeTextBox, altitudeTextBox1, distanceTextBox1, altitudeTextBox2, distanceTextBox2, altitudeTextBox3, distanceTextBox3, altitudeTextBox4, distanceTextBox4, altitudeTextBox5, distanceTextBox5 }
            : new[] { distanceTextBox1, distanceTextBox2, distanceTextBox3, distanceTextBox4, distanceTextBox5 };
        foreach (TextBox box in numberBoxes)
        {
            if (!double.TryParse(box.Text, out _))
            {
                // Returning here keeps the dialog open. Boxes are checked in the order listed, so
                // focus lands on the first one that fails.
                box.Focus();
                return;
            }
        }

        // Saving comes before Close, while the controls still hold the user's values.
        SaveSettings();
        Close();
    }

    /// <summary>
    /// Closes without calling SaveSettings, so edits to the controls are dropped. cancelButton is
    /// also the form's CancelButton, so Esc reaches the same close. Section writes already made by
    /// RemoveFileButton_Click or the move buttons stay in the file.
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// One handler serves every color link. The sender is the clicked link, and the dialog starts
    /// from its ActiveLinkColor, which this handler and ApplyLinkColor keep equal to LinkColor. If
    /// the dialog is cancelled the link is left untouched. On OK all three link colors are set, so
    /// the link looks the same in every state, and LinkColor is the value SaveSettings stores.
    /// </summary>
    private void ColorLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        colorDialog.Color = ((LinkLabel)sender).ActiveLinkColor;
        colorDialog.FullOpen = true;
        // Setting AllowFullOpen here on each click overrides the false value InitializeComponent
        // gives the shared dialog, so FullOpen can show the custom-color panel.
        colorDialog.AllowFullOpen = true;
        colorDialog.AnyColor = true;
        colorDialog.SolidColorOnly = false;
        if (colorDialog.ShowDialog() == DialogResult.OK)
        {
            Color color = colorDialog.Color;
            ((LinkLabel)sender).Text = string.Format(StringLookup.bb(-1427163873), color.Name);
            ((LinkLabel)sender).VisitedLinkColor = color;
            ((LinkLabel)sender).ActiveLinkColor = color;
            ((LinkLabel)sender).LinkColor = color;
        }
    }

    /// <summary>
    /// Parses the stored ARGB integer and applies it the same way ColorLink_LinkClicked does.
    /// Color.FromArgb returns an unnamed color whose Name is its ARGB in hex, so -65536 shows as
    /// "ffff0000" through the format string.
    /// </summary>
    private void ApplyLinkColor(LinkLabel link, string argb)
    {
        Color color = Color.FromArgb(int.Parse(argb));
        link.Text = string.Format(StringLookup.bb(-1427163873), color.Name);
        link.VisitedLinkColor = color;
        link.ActiveLinkColor = color;
        link.LinkColor = color;
    }

    /// <summary>
    /// If the dialog is cancelled the text is unchanged. Only the font's Name goes into the link
    /// text, so the chosen size and style are not kept.
    /// </summary>
    private void FontLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        if (fontDialog.ShowDialog() == DialogResult.OK)
        {
            Font font = fontDialog.Font;
            fontLink.Text = string.Format(StringLookup.bb(-1427163873), font.Name);
        }
    }

    /// <summary>
    /// Count &gt; 10 stops the add at eleven entries, which matches the eleven slots SaveSettings
    /// blanks. Duplicates are judged by file name without folder or extension, using ordinal
    /// case-sensitive ==. So C:\a\run.x and D:\run.y clash, but Run and run do not.
    /// </summary>
    private void AddFileButton_Click(object sender, EventArgs e)
    {
        if (filesListBox.Items.Count > 10)
        {
            MessageBox.Show(StringLookup.bb(-1427161295), StringLookup.bb(-1427161344), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        bool flag = false;
        string newName = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
        foreach (object item in filesListBox.Items)
        {
            string text = Path.GetFileNameWithoutExtension(item.ToString());
            if (newName == text)
            {
                flag = true;
            }
        }

        if (!flag)
        {
            // Selecting the new entry fires FilesListBox_SelectedIndexChanged, which fills the
            // path box and enables the buttons. The list reaches the file only when OK runs
            // SaveSettings.
            filesListBox.Items.Add(openFileDialog.FileName);
            filesListBox.SelectedItem = filesListBox.Items[filesListBox.Items.Count - 1];
        }
        else
        {
            MessageBox.Show(StringLookup.bb(-1427161243) + newName + StringLookup.bb(-1427161318), StringLookup.bb(-1427161344), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Removes the selected entry and keeps the per-entry sections aligned with list positions by
    /// shifting every later section down by one. Section writes happen at once, while the numbered
    /// file keys in the list section change only when SaveSettings runs.
    /// </summary>
    private void RemoveFileButton_Click(object sender, EventArgs e)
    {
        int num = filesListBox.SelectedIndex;
        string text = string.Empty;
        string text2 = string.Empty;
        string text3 = string.Empty;
        string text4 = string.Empty;
        string text5 = string.Empty;
        string text6 = string.Empty;
        string text7 = string.Empty;
        string text8 = string.Empty;
        string text9 = string.Empty;
        string text10 = string.Empty;
        string text11 = string.Empty;
        string text12 = string.Empty;
        string text13 = string.Empty;
        string text14 = string.Empty;
        // SelectedIndex is -1 when nothing is selected. The button is also disabled in that state
        // by FilesListBox_SelectedIndexChanged.
        if (num < 0)
        {
            return;
        }

        // Resets the removed entry's section, named by the StringLookup.bb prefix plus its index,
        // by writing fixed StringLookup.bb values to all fourteen keys.
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164132), StringLookup.bb(-1427163921), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164148), StringLookup.bb(-1427162932), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164097), StringLookup.bb(-1427162938), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163682), StringLookup.bb(-1427162938), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163698), StringLookup.bb(-1427162881), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163709), StringLookup.bb(-1427162881), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163664), StringLookup.bb(-1427162881), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163675), StringLookup.bb(-1427162881), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163750), StringLookup.bb(-1427162881), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163761), StringLookup.bb(-1427162881), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163716), StringLookup.bb(-1427162881), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163831), StringLookup.bb(-1427162894), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163782), StringLookup.bb(-1427162894), IniPath);
        WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164113), StringLookup.bb(-1427163797), IniPath);
        // Trace with four entries when index 1 is removed: at i=1 section 2 is copied into 1 and
        // section 2 is reset; at i=2 section 3 is copied into 2 and section 3 is reset. The old
        // last section ends holding reset values. A key missing at i+1 reads as null, and writing
        // that null deletes the key at i.
        if (num < filesListBox.Items.Count - 1)
        {
            for (int i = num; i < filesListBox.Items.Count - 1; i++)
            {
                text = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427164132), IniPath);
                text2 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427164148), IniPath);
                text3 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427164097), IniPath);
                text4 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163682), IniPath);
                text5 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163698), IniPath);
                text6 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163709), IniPath);
                text7 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163664), IniPath);
                text8 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163675), IniPath);
                text9 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163750), IniPath);
                text10 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163761), IniPath);
                text11 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163716), IniPath);
                text12 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163831), IniPath);
                text13 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163782), IniPath);
                text14 = ReadSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427164113), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427164132), text, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427164148), text2, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427164097), text3, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427163682), text4, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427163698), text5, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427163709), text6, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427163664), text7, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427163675), text8, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427163750), text9, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427163761), text10, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427163716), text11, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427163831), text12, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427163782), text13, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + i, StringLookup.bb(-1427164113), text14, IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427164132), StringLookup.bb(-1427163921), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427164148), StringLookup.bb(-1427162932), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427164097), StringLookup.bb(-1427162938), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163682), StringLookup.bb(-1427162938), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163698), StringLookup.bb(-1427162881), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163709), StringLookup.bb(-1427162881), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163664), StringLookup.bb(-1427162881), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163675), StringLookup.bb(-1427162881), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163750), StringLookup.bb(-1427162881), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163761), StringLookup.bb(-1427162881), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163716), StringLookup.bb(-1427162881), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163831), StringLookup.bb(-1427162894), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427163782), StringLookup.bb(-1427162894), IniPath);
                WriteSetting(StringLookup.bb(-1427164056) + (i + 1), StringLookup.bb(-1427164113), StringLookup.bb(-1427163797), IniPath);
            }
        }

        // The list item is removed only after the sections are shifted. The SelectedIndex read at
        // the start therefore still pointed at the right entry throughout.
        filesListBox.Items.Remove(filesListBox.Items[num]);
    }

    /// <summary>
    /// Updates the path box and buttons for the current selection. Index -1 occurs when the
    /// selection is cleared, for example after the selected item is removed. The settings button is
    /// enabled only when Path.GetExtension, which includes the leading dot, equals a
    /// StringLookup.bb value under a case-sensitive comparison.
    /// </summary>
    private void FilesListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (filesListBox.SelectedIndex == -1)
            {
                filePathTextBox.Text = string.Empty;
                fileSettingsButton.Enabled = false;
                removeFileButton.Enabled = false;
                moveUpButton.Enabled = false;
                moveDownButton.Enabled = false;
                return;
            }

            filePathTextBox.Text = filesListBox.Items[filesListBox.SelectedIndex].ToString();
            if (Path.GetExtension(filePathTextBox.Text) == StringLookup.bb(-1427162906))
            {
                fileSettingsButton.Enabled = true;
            }
            else
            {
                fileSettingsButton.Enabled = false;
            }

            removeFileButton.Enabled = true;
            moveUpButton.Enabled = true;
            moveDownButton.Enabled = true;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Opens a modal SettingsForm, passing the displayed path to SetInfoText and the list index as
    /// text to SetSectionName. This is the same index that numbers the sections that removing and
    /// moving entries rewrite. Forms shown with ShowDialog are not disposed when they close, hence
    /// the explicit Dispose.
    /// </summary>
    private void FileSettingsButton_Click(object sender, EventArgs e)
    {
        SettingsForm settingsForm = new SettingsForm();
        settingsForm.SetInfoText(filePathTextBox.Text);
        settingsForm.SetSectionName(filesListBox.SelectedIndex.ToString());
        settingsForm.ShowDialog();
        settingsForm.Dispose();
    }

    /// <summary>
    /// Load runs after the constructor has set IniPath and before the form is shown, so the
    /// controls are filled from the file before the user sees them.
    /// </summary>
    private void SettingsForm2_Load(object sender, EventArgs e)
    {
        LoadSettings();
    }

    /// <summary>
    /// Fires both when the button is checked and when it is cleared, and acts only when checked, so
    /// each switch relabels once. The values in the boxes are not converted here; SaveSettings
    /// applies whichever unit is checked when it runs. These label values match the designer's
    /// starting labels.
    /// </summary>
    private void ImperialRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        if (imperialRadioButton.Checked)
        {
            limitUnitLabel1.Text = StringLookup.bb(-1427165085);
            limitUnitLabel2.Text = StringLookup.bb(-1427165085);
            altitudeUnitLabel.Text = StringLookup.bb(-1427162983);
            distanceUnitLabel.Text = StringLookup.bb(-1427165085);
            baseAltitudeUnitLabel.Text = StringLookup.bb(-1427162983);
        }
    }

    /// <summary>
    /// The metric counterpart of ImperialRadioButton_CheckedChanged. It sets the same five labels
    /// to their metric StringLookup.bb values.
    /// </summary>
    private void MetricRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        if (metricRadioButton.Checked)
        {
            limitUnitLabel1.Text = StringLookup.bb(-1427165161);
            limitUnitLabel2.Text = StringLookup.bb(-1427165161);
            altitudeUnitLabel.Text = StringLookup.bb(-1427162996);
            distanceUnitLabel.Text = StringLookup.bb(-1427165161);
            baseAltitudeUnitLabel.Text = StringLookup.bb(-1427162996);
        }
    }

    /// <summary>
    /// overlayCheckBox3 and both overlay color links follow overlayCheckBox2's state.
    /// InitializeComponent checks overlayCheckBox2 before attaching this handler, and the
    /// dependents start enabled to match. A load that clears it runs this handler.
    /// </summary>
    private void OverlayCheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        overlayCheckBox3.Enabled = overlayCheckBox2.Checked;
        overlayColorLink1.Enabled = overlayCheckBox2.Checked;
        overlayColorLink2.Enabled = overlayCheckBox2.Checked;
    }

    /// <summary>
    /// Swaps entry num with num-1 in the list and swaps the fourteen keys of their two sections.
    /// All twenty-eight values are read before any write, so neither section is overwritten before
    /// it is copied. Moving index 3 up leaves section 3 with section 2's old values and section 2
    /// with section 3's.
    /// </summary>
    private void MoveUpButton_Click(object sender, EventArgs e)
    {
        int num = filesListBox.SelectedIndex;
        if (num >= 1)
        {
            string item = filesListBox.Items[num].ToString();
            string text = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164132), IniPath);
            string text2 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164148), IniPath);
            string text3 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164097), IniPath);
            string text4 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163682), IniPath);
            string text5 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163698), IniPath);
            string text6 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163709), IniPath);
            string text7 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163664), IniPath);
            string text8 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163675), IniPath);
            string text9 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163750), IniPath);
            string text10 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163761), IniPath);
            string text11 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163716), IniPath);
            string text12 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163831), IniPath);
            string text13 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163782), IniPath);
            string text14 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164113), IniPath);
            string text15 = filesListBox.Items[num - 1].ToString();
            string text16 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427164132), IniPath);
            string text17 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427164148), IniPath);
            string text18 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427164097), IniPath);
            string text19 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163682), IniPath);
            string text20 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163698), IniPath);
            string text21 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163709), IniPath);
            string text22 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163664), IniPath);
            string text23 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163675), IniPath);
            string text24 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163750), IniPath);
            string text25 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163761), IniPath);
            string text26 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163716), IniPath);
            string text27 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163831), IniPath);
            string text28 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163782), IniPath);
            string text29 = ReadSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427164113), IniPath);
            // Each RemoveAt and Insert pair replaces one item in place: first position num takes
            // the upper path, then position num-1 takes the moved path.
            filesListBox.Items.RemoveAt(num);
            filesListBox.Items.Insert(num, text15);
            filesListBox.Items.RemoveAt(num - 1);
            filesListBox.Items.Insert(num - 1, item);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164132), text16, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164148), text17, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164097), text18, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163682), text19, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163698), text20, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163709), text21, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163664), text22, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163675), text23, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163750), text24, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163761), text25, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163716), text26, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163831), text27, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163782), text28, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164113), text29, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427164132), text, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427164148), text2, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427164097), text3, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163682), text4, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163698), text5, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163709), text6, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163664), text7, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163675), text8, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163750), text9, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163761), text10, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163716), text11, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163831), text12, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427163782), text13, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num - 1), StringLookup.bb(-1427164113), text14, IniPath);
            // The selection follows the moved entry to num-1 and fires
            // FilesListBox_SelectedIndexChanged, so the up button can be pressed again to keep
            // moving it.
            filesListBox.SelectedItem = filesListBox.Items[num - 1];
        }
    }

    private void MoveDownButton_Click(object sender, EventArgs e)
    {
        int num = filesListBox.SelectedIndex;
        // Moves down only when a next entry exists and the index is at most 9. Index 9 is the last
        // one with a next entry among eleven slots. The rest mirrors MoveUpButton_Click with num+1
        // in place of num-1.
        if (num <= 9 && num < filesListBox.Items.Count - 1)
        {
            string item = filesListBox.Items[num].ToString();
            string text = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164132), IniPath);
            string text2 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164148), IniPath);
            string text3 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164097), IniPath);
            string text4 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163682), IniPath);
            string text5 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163698), IniPath);
            string text6 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163709), IniPath);
            string text7 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163664), IniPath);
            string text8 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163675), IniPath);
            string text9 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163750), IniPath);
            string text10 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163761), IniPath);
            string text11 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163716), IniPath);
            string text12 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163831), IniPath);
            string text13 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163782), IniPath);
            string text14 = ReadSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164113), IniPath);
            string text15 = filesListBox.Items[num + 1].ToString();
            string text16 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427164132), IniPath);
            string text17 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427164148), IniPath);
            string text18 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427164097), IniPath);
            string text19 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163682), IniPath);
            string text20 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163698), IniPath);
            string text21 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163709), IniPath);
            string text22 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163664), IniPath);
            string text23 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163675), IniPath);
            string text24 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163750), IniPath);
            string text25 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163761), IniPath);
            string text26 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163716), IniPath);
            string text27 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163831), IniPath);
            string text28 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163782), IniPath);
            string text29 = ReadSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427164113), IniPath);
            filesListBox.Items.RemoveAt(num);
            filesListBox.Items.Insert(num, text15);
            filesListBox.Items.RemoveAt(num + 1);
            filesListBox.Items.Insert(num + 1, item);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164132), text16, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164148), text17, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164097), text18, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163682), text19, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163698), text20, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163709), text21, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163664), text22, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163675), text23, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163750), text24, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163761), text25, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163716), text26, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163831), text27, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427163782), text28, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + num, StringLookup.bb(-1427164113), text29, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427164132), text, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427164148), text2, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427164097), text3, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163682), text4, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163698), text5, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163709), text6, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163664), text7, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163675), text8, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163750), text9, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163761), text10, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163716), text11, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163831), text12, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427163782), text13, IniPath);
            WriteSetting(StringLookup.bb(-1427164056) + (num + 1), StringLookup.bb(-1427164113), text14, IniPath);
            // The selection follows the entry to num+1, keeping the path box on the moved file.
            filesListBox.SelectedItem = filesListBox.Items[num + 1];
        }
    }

    /// <summary>
    /// Index 0 sets size 5 and index 1 sets 20, and -1 changes nothing. The handler runs both on a
    /// user change and when LoadSettings sets Text, which is why LoadSettings applies saved sizes
    /// after styles.
    /// </summary>
    private void StyleComboBox3_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (styleComboBox3.SelectedIndex == 0)
        {
            sizeUpDown3.Value = 5m;
        }

        if (styleComboBox3.SelectedIndex == 1)
        {
            sizeUpDown3.Value = 20m;
        }
    }

    /// <summary>
    /// The same rule as StyleComboBox3_SelectedIndexChanged for style 4, with presets 5 and 26,
    /// both within sizeUpDown4's range of 1 to 99.
    /// </summary>
    private void StyleComboBox4_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (styleComboBox4.SelectedIndex == 0)
        {
            sizeUpDown4.Value = 5m;
        }

        if (styleComboBox4.SelectedIndex == 1)
        {
            sizeUpDown4.Value = 26m;
        }
    }

    /// <summary>
    /// The same rule for style 5, with presets 5 and 30.
    /// </summary>
    private void StyleComboBox5_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (styleComboBox5.SelectedIndex == 0)
        {
            sizeUpDown5.Value = 5m;
        }

        if (styleComboBox5.SelectedIndex == 1)
        {
            sizeUpDown5.Value = 30m;
        }
    }

    /// <summary>
    /// Besides the width preset, this relabels widthLabel2 with one of two StringLookup.bb values.
    /// Index 1 sets 24, the top of widthUpDown2's range. Index 0 restores 2, the designer default.
    /// </summary>
    private void StyleComboBox2_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (styleComboBox2.SelectedIndex == 0)
        {
            widthLabel2.Text = StringLookup.bb(-1427163237);
            widthUpDown2.Value = 2m;
        }

        if (styleComboBox2.SelectedIndex == 1)
        {
            widthLabel2.Text = StringLookup.bb(-1427163007);
            widthUpDown2.Value = 24m;
        }
    }

    /// <summary>
    /// Disposes the designer container when disposing is true, then lets the base class release the
    /// form and its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, sets its layout, ranges and starting values, and wires the event
    /// handlers. Layout is suspended and NumericUpDown initialization is bracketed by BeginInit and
    /// EndInit, so Minimum, Maximum and Value are applied together. Several handlers are attached
    /// only after the starting Checked value is set, so those start-up values raise no events.
    /// AcceptButton and CancelButton map Enter and Esc to OK and Cancel. Load is wired last.
    /// </summary>
    private void InitializeComponent()
    {
        okButton = new Button();
        cancelButton = new Button();
        styleGroupBox4 = new GroupBox();
        styleComboBox4 = new ComboBox();
        sizeUpDown4 = new NumericUpDown();
        fontSizeUpDown4 = new NumericUpDown();
        colorLink4 = new LinkLabel();
        colorLabel4 = new Label();
        fontSizeLabel4 = new Label();
        sizeLabel4 = new Label();
        styleGroupBox5 = new GroupBox();
        styleComboBox5 = new ComboBox();
        sizeUpDown5 = new NumericUpDown();
        fontSizeUpDown5 = new NumericUpDown();
        colorLink5 = new LinkLabel();
        colorLabel5 = new Label();
        fontSizeLabel5 = new Label();
        sizeLabel5 = new Label();
        styleGroupBox6 = new GroupBox();
        styleCheckBox6 = new CheckBox();
        sizeUpDown6 = new NumericUpDown();
        fontSizeUpDown6 = new NumericUpDown();
        colorLink6 = new LinkLabel();
        colorLabel6 = new Label();
        fontSizeLabel6 = new Label();
        sizeLabel6 = new Label();
        colorDialog = new ColorDialog();
        styleGroupBox1 = new GroupBox();
        widthUpDown1 = new NumericUpDown();
        fontSizeUpDown1 = new NumericUpDown();
        lineColorLink1 = new LinkLabel();
        textColorLink1 = new LinkLabel();
        lineColorLabel1 = new Label();
        widthLabel1 = new Label();
        textColorLabel1 = new Label();
        fontSizeLabel1 = new Label();
        styleGroupBox3 = new GroupBox();
        styleComboBox3 = new ComboBox();
        sizeUpDown3 = new NumericUpDown();
        fontSizeUpDown3 = new NumericUpDown();
        colorLink3 = new LinkLabel();
        colorLabel3 = new Label();
        fontSizeLabel3 = new Label();
        sizeLabel3 = new Label();
        styleGroupBox2 = new GroupBox();
        styleComboBox2 = new ComboBox();
        widthUpDown2 = new NumericUpDown();
        fontSizeUpDown2 = new NumericUpDown();
        textColorLink2 = new LinkLabel();
        colorLink2 = new LinkLabel();
        colorLabel2 = new Label();
        widthLabel2 = new Label();
        textColorLabel2 = new Label();
        fontSizeLabel2 = new Label();
        fontDialog = new FontDialog();
        fontLink = new LinkLabel();
        fontLabel = new Label();
        tabControl = new TabControl();
        generalTabPage = new TabPage();
        thresholdsGroupBox = new GroupBox();
        thresholdsCheckBox = new CheckBox();
        rowLabel1 = new Label();
        distanceTextBox1 = new TextBox();
        altitudeTextBox1 = new TextBox();
        distanceTextBox5 = new TextBox();
        altitudeTextBox5 = new TextBox();
        distanceTextBox4 = new TextBox();
        altitudeTextBox4 = new TextBox();
        distanceTextBox3 = new TextBox();
        altitudeTextBox3 = new TextBox();
        rowLabel5 = new Label();
        rowLabel4 = new Label();
        rowLabel3 = new Label();
        rowLabel2 = new Label();
        distanceUnitLabel = new Label();
        altitudeUnitLabel = new Label();
        rowHeaderLabel = new Label();
        distanceHeaderLabel = new Label();
        altitudeHeaderLabel = new Label();
        distanceTextBox2 = new TextBox();
        altitudeTextBox2 = new TextBox();
        overlayGroupBox = new GroupBox();
        overlayColorLink2 = new LinkLabel();
        overlayColorLabel2 = new Label();
        overlayColorLink1 = new LinkLabel();
        overlayColorLabel1 = new Label();
        overlaySizeUpDown = new NumericUpDown();
        overlaySizeLabel = new Label();
        overlayTypeLabel = new Label();
        overlayTypeComboBox = new ComboBox();
        overlayCheckBox3 = new CheckBox();
        overlayCheckBox2 = new CheckBox();
        overlayCheckBox1 = new CheckBox();
        unitsGroupBox = new GroupBox();
        metricRadioButton = new RadioButton();
        imperialRadioButton = new RadioButton();
        limitsGroupBox = new GroupBox();
        limitLabel3 = new Label();
        limitLabel2 = new Label();
        limitLabel1 = new Label();
        limitUnitLabel2 = new Label();
        limitUnitLabel1 = new Label();
        limitTextBox2 = new TextBox();
        limitTextBox1 = new TextBox();
        optionsGroupBox = new GroupBox();
        baseAltitudeLabel = new Label();
        baseAltitudeUnitLabel = new Label();
        baseAltitudeTextBox = new TextBox();
        optionCheckBox8 = new CheckBox();
        optionCheckBox7 = new CheckBox();
        optionCheckBox6 = new CheckBox();
        optionCheckBox5 = new CheckBox();
        optionCheckBox4 = new CheckBox();
        optionCheckBox3 = new CheckBox();
        optionCheckBox2 = new CheckBox();
        optionCheckBox1 = new CheckBox();
        modeGroupBox = new GroupBox();
        modeRadioButton2 = new RadioButton();
        modeRadioButton1 = new RadioButton();
        rateGroupBox = new GroupBox();
        rateUnitLabel = new Label();
        rateLabel = new Label();
        rateTextBox = new TextBox();
        displayTabPage = new TabPage();
        styleGroupBox7 = new GroupBox();
        styleCheckBox7 = new CheckBox();
        headerLabel7b = new Label();
        headerLabel7a = new Label();
        lineColorLink7b = new LinkLabel();
        lineColorLabel7b = new Label();
        textColorLink7b = new LinkLabel();
        textColorLabel7b = new Label();
        widthUpDown7 = new NumericUpDown();
        lineColorLink7a = new LinkLabel();
        lineColorLabel7a = new Label();
        widthLabel7 = new Label();
        sizeUpDown7 = new NumericUpDown();
        fontSizeUpDown7 = new NumericUpDown();
        textColorLink7a = new LinkLabel();
        textColorLabel7a = new Label();
        fontSizeLabel7 = new Label();
        sizeLabel7 = new Label();
        filesTabPage = new TabPage();
        moveDownButton = new Button();
        moveUpButton = new Button();
        filesLabel = new Label();
        filePathTextBox = new TextBox();
        fileSettingsButton = new Button();
        removeFileButton = new Button();
        addFileButton = new Button();
        filesListBox = new ListBox();
        profileLabel = new Label();
        profileComboBox = new ComboBox();
        openFileDialog = new OpenFileDialog();
        styleGroupBox4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)sizeUpDown4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown4).BeginInit();
        styleGroupBox5.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)sizeUpDown5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown5).BeginInit();
        styleGroupBox6.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)sizeUpDown6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown6).BeginInit();
        styleGroupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)widthUpDown1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown1).BeginInit();
        styleGroupBox3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)sizeUpDown3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown3).BeginInit();
        styleGroupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)widthUpDown2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown2).BeginInit();
        tabControl.SuspendLayout();
        generalTabPage.SuspendLayout();
        thresholdsGroupBox.SuspendLayout();
        overlayGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)overlaySizeUpDown).BeginInit();
        unitsGroupBox.SuspendLayout();
        limitsGroupBox.SuspendLayout();
        optionsGroupBox.SuspendLayout();
        modeGroupBox.SuspendLayout();
        rateGroupBox.SuspendLayout();
        displayTabPage.SuspendLayout();
        styleGroupBox7.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)widthUpDown7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)sizeUpDown7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown7).BeginInit();
        filesTabPage.SuspendLayout();
        SuspendLayout();
        okButton.ForeColor = Color.Black;
        okButton.ImageAlign = ContentAlignment.MiddleLeft;
        okButton.Location = new Point(12, 623);
        okButton.Name = StringLookup.bb(-1427163852);
        okButton.Size = new Size(79, 27);
        okButton.TabIndex = 0;
        okButton.Text = StringLookup.bb(-1427163858);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += OkButton_Click;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.ForeColor = Color.Black;
        cancelButton.Location = new Point(450, 621);
        cancelButton.Name = StringLookup.bb(-1427163887);
        cancelButton.Size = new Size(81, 29);
        cancelButton.TabIndex = 1;
        cancelButton.Text = StringLookup.bb(-1427163897);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += CancelButton_Click;
        styleGroupBox4.Controls.Add(styleComboBox4);
        styleGroupBox4.Controls.Add(sizeUpDown4);
        styleGroupBox4.Controls.Add(fontSizeUpDown4);
        styleGroupBox4.Controls.Add(colorLink4);
        styleGroupBox4.Controls.Add(colorLabel4);
        styleGroupBox4.Controls.Add(fontSizeLabel4);
        styleGroupBox4.Controls.Add(sizeLabel4);
        styleGroupBox4.ForeColor = Color.Silver;
        styleGroupBox4.Location = new Point(267, 177);
        styleGroupBox4.Name = StringLookup.bb(-1427162956);
        styleGroupBox4.Size = new Size(224, 106);
        styleGroupBox4.TabIndex = 5;
        styleGroupBox4.TabStop = false;
        styleGroupBox4.Text = StringLookup.bb(-1427162972);
        styleComboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
        styleComboBox4.FormattingEnabled = true;
        styleComboBox4.Items.AddRange(new object[2]
        {
            StringLookup.bb(-1427161438),
            StringLookup.bb(-1427162056)
        });
        styleComboBox4.Location = new Point(14, 22);
        styleComboBox4.Name = StringLookup.bb(-1427163041);
        styleComboBox4.Size = new Size(77, 21);
        styleComboBox4.TabIndex = 19;
        styleComboBox4.SelectedIndexChanged += StyleComboBox4_SelectedIndexChanged;
        sizeUpDown4.Location = new Point(147, 23);
        sizeUpDown4.Maximum = new decimal(new int[4]
        {
            99,
            0,
            0,
            0
        });
        sizeUpDown4.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        sizeUpDown4.Name = StringLookup.bb(-1427163063);
        sizeUpDown4.Size = new Size(39, 20);
        sizeUpDown4.TabIndex = 18;
        sizeUpDown4.Value = new decimal(new int[4]
        {
            5,
            0,
            0,
            0
        });
        fontSizeUpDown4.Location = new Point(147, 48);
        fontSizeUpDown4.Maximum = new decimal(new int[4]
        {
            64,
            0,
            0,
            0
        });
        fontSizeUpDown4.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        fontSizeUpDown4.Name = StringLookup.bb(-1427163019);
        fontSizeUpDown4.Size = new Size(39, 20);
        fontSizeUpDown4.TabIndex = 11;
        fontSizeUpDown4.Value = new decimal(new int[4]
        {
            8,
            0,
            0,
            0
        });
        colorLink4.ActiveLinkColor = Color.LimeGreen;
        colorLink4.AutoSize = true;
        colorLink4.LinkColor = Color.LimeGreen;
        colorLink4.Location = new Point(147, 75);
        colorLink4.Name = StringLookup.bb(-1427163039);
        colorLink4.Size = new Size(58, 13);
        colorLink4.TabIndex = 10;
        colorLink4.TabStop = true;
        colorLink4.Text = StringLookup.bb(-1427163118);
        colorLink4.VisitedLinkColor = Color.LimeGreen;
        colorLink4.LinkClicked += ColorLink_LinkClicked;
        colorLabel4.AutoSize = true;
        colorLabel4.Location = new Point(96, 75);
        colorLabel4.Name = StringLookup.bb(-1427163134);
        colorLabel4.Size = new Size(31, 13);
        colorLabel4.TabIndex = 9;
        colorLabel4.Text = StringLookup.bb(-1427163088);
        fontSizeLabel4.AutoSize = true;
        fontSizeLabel4.Location = new Point(76, 50);
        fontSizeLabel4.Name = StringLookup.bb(-1427163100);
        fontSizeLabel4.Size = new Size(51, 13);
        fontSizeLabel4.TabIndex = 8;
        fontSizeLabel4.Text = StringLookup.bb(-1427162662);
        sizeLabel4.AutoSize = true;
        sizeLabel4.Location = new Point(100, 25);
        sizeLabel4.Name = StringLookup.bb(-1427162678);
        sizeLabel4.Size = new Size(27, 13);
        sizeLabel4.TabIndex = 7;
        sizeLabel4.Text = StringLookup.bb(-1427163007);
        styleGroupBox5.Controls.Add(styleComboBox5);
        styleGroupBox5.Controls.Add(sizeUpDown5);
        styleGroupBox5.Controls.Add(fontSizeUpDown5);
        styleGroupBox5.Controls.Add(colorLink5);
        styleGroupBox5.Controls.Add(colorLabel5);
        styleGroupBox5.Controls.Add(fontSizeLabel5);
        styleGroupBox5.Controls.Add(sizeLabel5);
        styleGroupBox5.ForeColor = Color.Silver;
        styleGroupBox5.Location = new Point(17, 298);
        styleGroupBox5.Name = StringLookup.bb(-1427162632);
        styleGroupBox5.Size = new Size(224, 101);
        styleGroupBox5.TabIndex = 6;
        styleGroupBox5.TabStop = false;
        styleGroupBox5.Text = StringLookup.bb(-1427162648);
        styleComboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
        styleComboBox5.FormattingEnabled = true;
        styleComboBox5.Items.AddRange(new object[2]
        {
            StringLookup.bb(-1427161438),
            StringLookup.bb(-1427162056)
        });
        styleComboBox5.Location = new Point(15, 22);
        styleComboBox5.Name = StringLookup.bb(-1427162653);
        styleComboBox5.Size = new Size(77, 21);
        styleComboBox5.TabIndex = 17;
        styleComboBox5.SelectedIndexChanged += StyleComboBox5_SelectedIndexChanged;
        sizeUpDown5.Location = new Point(146, 23);
        sizeUpDown5.Maximum = new decimal(new int[4]
        {
            99,
            0,
            0,
            0
        });
        sizeUpDown5.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        sizeUpDown5.Name = StringLookup.bb(-1427162739);
        sizeUpDown5.Size = new Size(39, 20);
        sizeUpDown5.TabIndex = 16;
        sizeUpDown5.Value = new decimal(new int[4]
        {
            5,
            0,
            0,
            0
        });
        fontSizeUpDown5.Location = new Point(146, 48);
        fontSizeUpDown5.Maximum = new decimal(new int[4]
        {
            64,
            0,
            0,
            0
        });
        fontSizeUpDown5.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        fontSizeUpDown5.Name = StringLookup.bb(-1427162695);
        fontSizeUpDown5.Size = new Size(39, 20);
        fontSizeUpDown5.TabIndex = 15;
        fontSizeUpDown5.Value = new decimal(new int[4]
        {
            8,
            0,
            0,
            0
        });
        colorLink5.ActiveLinkColor = Color.LightBlue;
        colorLink5.AutoSize = true;
        colorLink5.LinkColor = Color.LightBlue;
        colorLink5.Location = new Point(142, 75);
        colorLink5.Name = StringLookup.bb(-1427162715);
        colorLink5.Size = new Size(51, 13);
        colorLink5.TabIndex = 14;
        colorLink5.TabStop = true;
        colorLink5.Text = StringLookup.bb(-1427162794);
        colorLink5.VisitedLinkColor = Color.LightBlue;
        colorLink5.LinkClicked += ColorLink_LinkClicked;
        colorLabel5.AutoSize = true;
        colorLabel5.Location = new Point(94, 75);
        colorLabel5.Name = StringLookup.bb(-1427162810);
        colorLabel5.Size = new Size(31, 13);
        colorLabel5.TabIndex = 9;
        colorLabel5.Text = StringLookup.bb(-1427163088);
        fontSizeLabel5.AutoSize = true;
        fontSizeLabel5.Location = new Point(74, 50);
        fontSizeLabel5.Name = StringLookup.bb(-1427162764);
        fontSizeLabel5.Size = new Size(51, 13);
        fontSizeLabel5.TabIndex = 8;
        fontSizeLabel5.Text = StringLookup.bb(-1427162662);
        sizeLabel5.AutoSize = true;
        sizeLabel5.Location = new Point(98, 25);
        sizeLabel5.Name = StringLookup.bb(-1427162774);
        sizeLabel5.Size = new Size(27, 13);
        sizeLabel5.TabIndex = 7;
        sizeLabel5.Text = StringLookup.bb(-1427163007);
        styleGroupBox6.Controls.Add(styleCheckBox6);
        styleGroupBox6.Controls.Add(sizeUpDown6);
        styleGroupBox6.Controls.Add(fontSizeUpDown6);
        styleGroupBox6.Controls.Add(colorLink6);
        styleGroupBox6.Controls.Add(colorLabel6);
        styleGroupBox6.Controls.Add(fontSizeLabel6);
        styleGroupBox6.Controls.Add(sizeLabel6);
        styleGroupBox6.ForeColor = Color.Silver;
        styleGroupBox6.Location = new Point(267, 298);
        styleGroupBox6.Name = StringLookup.bb(-1427162856);
        styleGroupBox6.Size = new Size(224, 101);
        styleGroupBox6.TabIndex = 7;
        styleGroupBox6.TabStop = false;
        styleGroupBox6.Text = StringLookup.bb(-1427162872);
        styleCheckBox6.AutoSize = true;
        styleCheckBox6.Checked = true;
        styleCheckBox6.CheckState = CheckState.Checked;
        styleCheckBox6.Location = new Point(155, 74);
        styleCheckBox6.Name = StringLookup.bb(-1427162839);
        styleCheckBox6.Size = new Size(57, 17);
        styleCheckBox6.TabIndex = 18;
        styleCheckBox6.Text = StringLookup.bb(-1427162414);
        styleCheckBox6.UseVisualStyleBackColor = true;
        sizeUpDown6.Location = new Point(96, 23);
        sizeUpDown6.Maximum = new decimal(new int[4]
        {
            99,
            0,
            0,
            0
        });
        sizeUpDown6.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        sizeUpDown6.Name = StringLookup.bb(-1427162425);
        sizeUpDown6.Size = new Size(39, 20);
        sizeUpDown6.TabIndex = 17;
        sizeUpDown6.Value = new decimal(new int[4]
        {
            5,
            0,
            0,
            0
        });
        fontSizeUpDown6.Location = new Point(96, 48);
        fontSizeUpDown6.Maximum = new decimal(new int[4]
        {
            64,
            0,
            0,
            0
        });
        fontSizeUpDown6.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        fontSizeUpDown6.Name = StringLookup.bb(-1427162381);
        fontSizeUpDown6.Size = new Size(39, 20);
        fontSizeUpDown6.TabIndex = 14;
        fontSizeUpDown6.Value = new decimal(new int[4]
        {
            8,
            0,
            0,
            0
        });
        colorLink6.ActiveLinkColor = Color.Teal;
        colorLink6.AutoSize = true;
        colorLink6.LinkColor = Color.Teal;
        colorLink6.Location = new Point(96, 75);
        colorLink6.Name = StringLookup.bb(-1427162465);
        colorLink6.Size = new Size(28, 13);
        colorLink6.TabIndex = 13;
        colorLink6.TabStop = true;
        colorLink6.Text = StringLookup.bb(-1427162488);
        colorLink6.VisitedLinkColor = Color.Teal;
        colorLink6.LinkClicked += ColorLink_LinkClicked;
        colorLabel6.AutoSize = true;
        colorLabel6.Location = new Point(11, 75);
        colorLabel6.Name = StringLookup.bb(-1427162493);
        colorLabel6.Size = new Size(31, 13);
        colorLabel6.TabIndex = 12;
        colorLabel6.Text = StringLookup.bb(-1427163088);
        fontSizeLabel6.AutoSize = true;
        fontSizeLabel6.Location = new Point(11, 50);
        fontSizeLabel6.Name = StringLookup.bb(-1427162447);
        fontSizeLabel6.Size = new Size(51, 13);
        fontSizeLabel6.TabIndex = 11;
        fontSizeLabel6.Text = StringLookup.bb(-1427162662);
        sizeLabel6.AutoSize = true;
        sizeLabel6.Location = new Point(11, 25);
        sizeLabel6.Name = StringLookup.bb(-1427162457);
        sizeLabel6.Size = new Size(63, 13);
        sizeLabel6.TabIndex = 10;
        sizeLabel6.Text = StringLookup.bb(-1427162539);
        colorDialog.AllowFullOpen = false;
        colorDialog.AnyColor = true;
        styleGroupBox1.Controls.Add(widthUpDown1);
        styleGroupBox1.Controls.Add(fontSizeUpDown1);
        styleGroupBox1.Controls.Add(lineColorLink1);
        styleGroupBox1.Controls.Add(textColorLink1);
        styleGroupBox1.Controls.Add(lineColorLabel1);
        styleGroupBox1.Controls.Add(widthLabel1);
        styleGroupBox1.Controls.Add(textColorLabel1);
        styleGroupBox1.Controls.Add(fontSizeLabel1);
        styleGroupBox1.ForeColor = Color.Silver;
        styleGroupBox1.Location = new Point(17, 21);
        styleGroupBox1.Name = StringLookup.bb(-1427162553);
        styleGroupBox1.Size = new Size(224, 140);
        styleGroupBox1.TabIndex = 8;
        styleGroupBox1.TabStop = false;
        styleGroupBox1.Text = StringLookup.bb(-1427162505);
        widthUpDown1.Location = new Point(86, 77);
        widthUpDown1.Maximum = new decimal(new int[4]
        {
            24,
            0,
            0,
            0
        });
        widthUpDown1.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        widthUpDown1.Name = StringLookup.bb(-1427162522);
        widthUpDown1.Size = new Size(39, 20);
        widthUpDown1.TabIndex = 7;
        widthUpDown1.Value = new decimal(new int[4]
        {
            2,
            0,
            0,
            0
        });
        fontSizeUpDown1.Location = new Point(89, 19);
        fontSizeUpDown1.Maximum = new decimal(new int[4]
        {
            64,
            0,
            0,
            0
        });
        fontSizeUpDown1.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        fontSizeUpDown1.Name = StringLookup.bb(-1427162613);
        fontSizeUpDown1.Size = new Size(39, 20);
        fontSizeUpDown1.TabIndex = 6;
        fontSizeUpDown1.Value = new decimal(new int[4]
        {
            8,
            0,
            0,
            0
        });
        lineColorLink1.ActiveLinkColor = Color.MediumOrchid;
        lineColorLink1.AutoSize = true;
        lineColorLink1.LinkColor = Color.MediumOrchid;
        lineColorLink1.Location = new Point(86, 102);
        lineColorLink1.Name = StringLookup.bb(-1427162577);
        lineColorLink1.Size = new Size(75, 13);
        lineColorLink1.TabIndex = 5;
        lineColorLink1.TabStop = true;
        lineColorLink1.Text = StringLookup.bb(-1427162164);
        lineColorLink1.VisitedLinkColor = Color.MediumOrchid;
        lineColorLink1.LinkClicked += ColorLink_LinkClicked;
        textColorLink1.ActiveLinkColor = Color.White;
        textColorLink1.AutoSize = true;
        textColorLink1.LinkColor = Color.White;
        textColorLink1.Location = new Point(86, 46);
        textColorLink1.Name = StringLookup.bb(-1427162113);
        textColorLink1.Size = new Size(35, 13);
        textColorLink1.TabIndex = 4;
        textColorLink1.TabStop = true;
        textColorLink1.Text = StringLookup.bb(-1427163630);
        textColorLink1.VisitedLinkColor = Color.White;
        textColorLink1.LinkClicked += ColorLink_LinkClicked;
        lineColorLabel1.AutoSize = true;
        lineColorLabel1.Location = new Point(11, 102);
        lineColorLabel1.Name = StringLookup.bb(-1427163506);
        lineColorLabel1.Size = new Size(54, 13);
        lineColorLabel1.TabIndex = 3;
        lineColorLabel1.Text = StringLookup.bb(-1427163147);
        widthLabel1.AutoSize = true;
        widthLabel1.Location = new Point(11, 79);
        widthLabel1.Name = StringLookup.bb(-1427163326);
        widthLabel1.Size = new Size(58, 13);
        widthLabel1.TabIndex = 2;
        widthLabel1.Text = StringLookup.bb(-1427163237);
        textColorLabel1.AutoSize = true;
        textColorLabel1.Location = new Point(12, 46);
        textColorLabel1.Name = StringLookup.bb(-1427163215);
        textColorLabel1.Size = new Size(55, 13);
        textColorLabel1.TabIndex = 1;
        textColorLabel1.Text = StringLookup.bb(-1427162212);
        fontSizeLabel1.AutoSize = true;
        fontSizeLabel1.Location = new Point(11, 21);
        fontSizeLabel1.Name = StringLookup.bb(-1427163614);
        fontSizeLabel1.Size = new Size(51, 13);
        fontSizeLabel1.TabIndex = 0;
        fontSizeLabel1.Text = StringLookup.bb(-1427162662);
        styleGroupBox3.Controls.Add(styleComboBox3);
        styleGroupBox3.Controls.Add(sizeUpDown3);
        styleGroupBox3.Controls.Add(fontSizeUpDown3);
        styleGroupBox3.Controls.Add(colorLink3);
        styleGroupBox3.Controls.Add(colorLabel3);
        styleGroupBox3.Controls.Add(fontSizeLabel3);
        styleGroupBox3.Controls.Add(sizeLabel3);
        styleGroupBox3.ForeColor = Color.Silver;
        styleGroupBox3.Location = new Point(17, 177);
        styleGroupBox3.Name = StringLookup.bb(-1427162227);
        styleGroupBox3.Size = new Size(224, 106);
        styleGroupBox3.TabIndex = 9;
        styleGroupBox3.TabStop = false;
        styleGroupBox3.Text = StringLookup.bb(-1427162179);
        styleComboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
        styleComboBox3.FormattingEnabled = true;
        styleComboBox3.Items.AddRange(new object[2]
        {
            StringLookup.bb(-1427161438),
            StringLookup.bb(-1427162056)
        });
        styleComboBox3.Location = new Point(15, 23);
        styleComboBox3.Name = StringLookup.bb(-1427162195);
        styleComboBox3.Size = new Size(77, 21);
        styleComboBox3.TabIndex = 18;
        styleComboBox3.SelectedIndexChanged += StyleComboBox3_SelectedIndexChanged;
        sizeUpDown3.Location = new Point(147, 23);
        sizeUpDown3.Maximum = new decimal(new int[4]
        {
            99,
            0,
            0,
            0
        });
        sizeUpDown3.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        sizeUpDown3.Name = StringLookup.bb(-1427162284);
        sizeUpDown3.Size = new Size(39, 20);
        sizeUpDown3.TabIndex = 10;
        sizeUpDown3.Value = new decimal(new int[4]
        {
            5,
            0,
            0,
            0
        });
        fontSizeUpDown3.Location = new Point(147, 48);
        fontSizeUpDown3.Maximum = new decimal(new int[4]
        {
            64,
            0,
            0,
            0
        });
        fontSizeUpDown3.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        fontSizeUpDown3.Name = StringLookup.bb(-1427162248);
        fontSizeUpDown3.Size = new Size(39, 20);
        fontSizeUpDown3.TabIndex = 9;
        fontSizeUpDown3.Value = new decimal(new int[4]
        {
            8,
            0,
            0,
            0
        });
        colorLink3.ActiveLinkColor = Color.Yellow;
        colorLink3.AutoSize = true;
        colorLink3.LinkColor = Color.Yellow;
        colorLink3.Location = new Point(147, 75);
        colorLink3.Name = StringLookup.bb(-1427162340);
        colorLink3.Size = new Size(38, 13);
        colorLink3.TabIndex = 7;
        colorLink3.TabStop = true;
        colorLink3.Text = StringLookup.bb(-1427162363);
        colorLink3.VisitedLinkColor = Color.Yellow;
        colorLink3.LinkClicked += ColorLink_LinkClicked;
        colorLabel3.AutoSize = true;
        colorLabel3.Location = new Point(93, 75);
        colorLabel3.Name = StringLookup.bb(-1427162310);
        colorLabel3.Size = new Size(31, 13);
        colorLabel3.TabIndex = 6;
        colorLabel3.Text = StringLookup.bb(-1427163088);
        fontSizeLabel3.AutoSize = true;
        fontSizeLabel3.Location = new Point(73, 50);
        fontSizeLabel3.Name = StringLookup.bb(-1427162328);
        fontSizeLabel3.Size = new Size(51, 13);
        fontSizeLabel3.TabIndex = 5;
        fontSizeLabel3.Text = StringLookup.bb(-1427162662);
        sizeLabel3.AutoSize = true;
        sizeLabel3.Location = new Point(97, 30);
        sizeLabel3.Name = StringLookup.bb(-1427168034);
        sizeLabel3.Size = new Size(27, 13);
        sizeLabel3.TabIndex = 1;
        sizeLabel3.Text = StringLookup.bb(-1427163007);
        styleGroupBox2.Controls.Add(styleComboBox2);
        styleGroupBox2.Controls.Add(widthUpDown2);
        styleGroupBox2.Controls.Add(fontSizeUpDown2);
        styleGroupBox2.Controls.Add(textColorLink2);
        styleGroupBox2.Controls.Add(colorLink2);
        styleGroupBox2.Controls.Add(colorLabel2);
        styleGroupBox2.Controls.Add(widthLabel2);
        styleGroupBox2.Controls.Add(textColorLabel2);
        styleGroupBox2.Controls.Add(fontSizeLabel2);
        styleGroupBox2.ForeColor = Color.Silver;
        styleGroupBox2.Location = new Point(267, 21);
        styleGroupBox2.Name = StringLookup.bb(-1427168052);
        styleGroupBox2.Size = new Size(224, 140);
        styleGroupBox2.TabIndex = 10;
        styleGroupBox2.TabStop = false;
        styleGroupBox2.Text = StringLookup.bb(-1427168004);
        styleComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        styleComboBox2.FormattingEnabled = true;
        styleComboBox2.Items.AddRange(new object[2]
        {
            StringLookup.bb(-1427161513),
            StringLookup.bb(-1427162056)
        });
        styleComboBox2.Location = new Point(14, 82);
        styleComboBox2.Name = StringLookup.bb(-1427168026);
        styleComboBox2.Size = new Size(77, 21);
        styleComboBox2.TabIndex = 19;
        styleComboBox2.SelectedIndexChanged += StyleComboBox2_SelectedIndexChanged;
        widthUpDown2.Location = new Point(171, 84);
        widthUpDown2.Maximum = new decimal(new int[4]
        {
            24,
            0,
            0,
            0
        });
        widthUpDown2.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        widthUpDown2.Name = StringLookup.bb(-1427168116);
        widthUpDown2.Size = new Size(39, 20);
        widthUpDown2.TabIndex = 9;
        widthUpDown2.Value = new decimal(new int[4]
        {
            2,
            0,
            0,
            0
        });
        fontSizeUpDown2.Location = new Point(96, 21);
        fontSizeUpDown2.Maximum = new decimal(new int[4]
        {
            64,
            0,
            0,
            0
        });
        fontSizeUpDown2.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        fontSizeUpDown2.Name = StringLookup.bb(-1427168078);
        fontSizeUpDown2.Size = new Size(39, 20);
        fontSizeUpDown2.TabIndex = 8;
        fontSizeUpDown2.Value = new decimal(new int[4]
        {
            8,
            0,
            0,
            0
        });
        textColorLink2.ActiveLinkColor = Color.Cyan;
        textColorLink2.AutoSize = true;
        textColorLink2.LinkColor = Color.Cyan;
        textColorLink2.Location = new Point(96, 46);
        textColorLink2.Name = StringLookup.bb(-1427168169);
        textColorLink2.Size = new Size(31, 13);
        textColorLink2.TabIndex = 7;
        textColorLink2.TabStop = true;
        textColorLink2.Text = StringLookup.bb(-1427168139);
        textColorLink2.VisitedLinkColor = Color.Cyan;
        textColorLink2.LinkClicked += ColorLink_LinkClicked;
        colorLink2.ActiveLinkColor = Color.Cyan;
        colorLink2.AutoSize = true;
        colorLink2.LinkColor = Color.Cyan;
        colorLink2.Location = new Point(172, 115);
        colorLink2.Name = StringLookup.bb(-1427168152);
        colorLink2.Size = new Size(31, 13);
        colorLink2.TabIndex = 6;
        colorLink2.TabStop = true;
        colorLink2.Text = StringLookup.bb(-1427168139);
        colorLink2.VisitedLinkColor = Color.Cyan;
        colorLink2.LinkClicked += ColorLink_LinkClicked;
        colorLabel2.Location = new Point(111, 115);
        colorLabel2.Name = StringLookup.bb(-1427168242);
        colorLabel2.Size = new Size(54, 13);
        colorLabel2.TabIndex = 3;
        colorLabel2.Text = StringLookup.bb(-1427163088);
        colorLabel2.TextAlign = ContentAlignment.TopRight;
        widthLabel2.Location = new Point(97, 86);
        widthLabel2.Name = StringLookup.bb(-1427168253);
        widthLabel2.Size = new Size(68, 13);
        widthLabel2.TabIndex = 2;
        widthLabel2.Text = StringLookup.bb(-1427168208);
        widthLabel2.TextAlign = ContentAlignment.TopRight;
        textColorLabel2.AutoSize = true;
        textColorLabel2.Location = new Point(11, 46);
        textColorLabel2.Name = StringLookup.bb(-1427168220);
        textColorLabel2.Size = new Size(55, 13);
        textColorLabel2.TabIndex = 1;
        textColorLabel2.Text = StringLookup.bb(-1427162212);
        fontSizeLabel2.AutoSize = true;
        fontSizeLabel2.Location = new Point(11, 23);
        fontSizeLabel2.Name = StringLookup.bb(-1427167782);
        fontSizeLabel2.Size = new Size(51, 13);
        fontSizeLabel2.TabIndex = 0;
        fontSizeLabel2.Text = StringLookup.bb(-1427162662);
        fontDialog.Font = new Font(StringLookup.bb(-1427167800), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        fontLink.ActiveLinkColor = Color.Silver;
        fontLink.AutoSize = true;
        fontLink.LinkColor = Color.Silver;
        fontLink.Location = new Point(478, 3);
        fontLink.Name = StringLookup.bb(-1427167748);
        fontLink.Size = new Size(27, 13);
        fontLink.TabIndex = 4;
        fontLink.TabStop = true;
        fontLink.Text = StringLookup.bb(-1427167800);
        fontLink.Visible = false;
        fontLink.VisitedLinkColor = Color.Silver;
        fontLink.LinkClicked += FontLink_LinkClicked;
        fontLabel.AutoSize = true;
        fontLabel.Location = new Point(402, 3);
        fontLabel.Name = StringLookup.bb(-1427167759);
        fontLabel.Size = new Size(57, 13);
        fontLabel.TabIndex = 3;
        fontLabel.Text = StringLookup.bb(-1427167770);
        fontLabel.Visible = false;
        tabControl.Controls.Add(generalTabPage);
        tabControl.Controls.Add(displayTabPage);
        tabControl.Controls.Add(filesTabPage);
        tabControl.Location = new Point(12, 12);
        tabControl.Name = StringLookup.bb(-1427167849);
        tabControl.SelectedIndex = 0;
        tabControl.Size = new Size(519, 587);
        tabControl.TabIndex = 11;
        generalTabPage.BackColor = Color.Black;
        generalTabPage.Controls.Add(thresholdsGroupBox);
        generalTabPage.Controls.Add(overlayGroupBox);
        generalTabPage.Controls.Add(unitsGroupBox);
        generalTabPage.Controls.Add(limitsGroupBox);
        generalTabPage.Controls.Add(optionsGroupBox);
        generalTabPage.Controls.Add(modeGroupBox);
        generalTabPage.Controls.Add(rateGroupBox);
        generalTabPage.Location = new Point(4, 22);
        generalTabPage.Name = StringLookup.bb(-1427167871);
        generalTabPage.Padding = new Padding(3);
        generalTabPage.Size = new Size(511, 561);
        generalTabPage.TabIndex = 0;
        generalTabPage.Text = StringLookup.bb(-1427167823);
        thresholdsGroupBox.Controls.Add(thresholdsCheckBox);
        thresholdsGroupBox.Controls.Add(rowLabel1);
        thresholdsGroupBox.Controls.Add(distanceTextBox1);
        thresholdsGroupBox.Controls.Add(altitudeTextBox1);
        thresholdsGroupBox.Controls.Add(distanceTextBox5);
        thresholdsGroupBox.Controls.Add(altitudeTextBox5);
        thresholdsGroupBox.Controls.Add(distanceTextBox4);
        thresholdsGroupBox.Controls.Add(altitudeTextBox4);
        thresholdsGroupBox.Controls.Add(distanceTextBox3);
        thresholdsGroupBox.Controls.Add(altitudeTextBox3);
        thresholdsGroupBox.Controls.Add(rowLabel5);
        thresholdsGroupBox.Controls.Add(rowLabel4);
        thresholdsGroupBox.Controls.Add(rowLabel3);
        thresholdsGroupBox.Controls.Add(rowLabel2);
        thresholdsGroupBox.Controls.Add(distanceUnitLabel);
        thresholdsGroupBox.Controls.Add(altitudeUnitLabel);
        thresholdsGroupBox.Controls.Add(rowHeaderLabel);
        thresholdsGroupBox.Controls.Add(distanceHeaderLabel);
        thresholdsGroupBox.Controls.Add(altitudeHeaderLabel);
        thresholdsGroupBox.Controls.Add(distanceTextBox2);
        thresholdsGroupBox.Controls.Add(altitudeTextBox2);
        thresholdsGroupBox.ForeColor = Color.Silver;
        thresholdsGroupBox.Location = new Point(256, 275);
        thresholdsGroupBox.Name = StringLookup.bb(-1427167833);
        thresholdsGroupBox.Size = new Size(206, 225);
        thresholdsGroupBox.TabIndex = 10;
        thresholdsGroupBox.TabStop = false;
        thresholdsGroupBox.Text = StringLookup.bb(-1427167920);
        thresholdsCheckBox.AutoSize = true;
        thresholdsCheckBox.Location = new Point(14, 20);
        thresholdsCheckBox.Name = StringLookup.bb(-1427167888);
        thresholdsCheckBox.Size = new Size(147, 17);
        thresholdsCheckBox.TabIndex = 23;
        thresholdsCheckBox.Text = StringLookup.bb(-1427167969);
        thresholdsCheckBox.UseVisualStyleBackColor = true;
        rowLabel1.AutoSize = true;
        rowLabel1.Location = new Point(10, 85);
        rowLabel1.Name = StringLookup.bb(-1427167938);
        rowLabel1.Size = new Size(65, 13);
        rowLabel1.TabIndex = 22;
        rowLabel1.Text = StringLookup.bb(-1427167956);
        distanceTextBox1.Location = new Point(153, 82);
        distanceTextBox1.Name = StringLookup.bb(-1427161710);
        distanceTextBox1.Size = new Size(40, 20);
        distanceTextBox1.TabIndex = 21;
        distanceTextBox1.Text = StringLookup.bb(-1427161418);
        distanceTextBox1.TextAlign = HorizontalAlignment.Right;
        altitudeTextBox1.Location = new Point(78, 82);
        altitudeTextBox1.Name = StringLookup.bb(-1427161629);
        altitudeTextBox1.Size = new Size(58, 20);
        altitudeTextBox1.TabIndex = 20;
        altitudeTextBox1.Text = StringLookup.bb(-1427161462);
        altitudeTextBox1.TextAlign = HorizontalAlignment.Right;
        distanceTextBox5.Location = new Point(153, 193);
        distanceTextBox5.Name = StringLookup.bb(-1427161799);
        distanceTextBox5.Size = new Size(40, 20);
        distanceTextBox5.TabIndex = 19;
        distanceTextBox5.Text = StringLookup.bb(-1427161418);
        distanceTextBox5.TextAlign = HorizontalAlignment.Right;
        altitudeTextBox5.Location = new Point(78, 193);
        altitudeTextBox5.Name = StringLookup.bb(-1427161843);
        altitudeTextBox5.Size = new Size(58, 20);
        altitudeTextBox5.TabIndex = 18;
        altitudeTextBox5.Text = StringLookup.bb(-1427161462);
        altitudeTextBox5.TextAlign = HorizontalAlignment.Right;
        distanceTextBox4.Location = new Point(153, 168);
        distanceTextBox4.Name = StringLookup.bb(-1427161759);
        distanceTextBox4.Size = new Size(40, 20);
        distanceTextBox4.TabIndex = 17;
        distanceTextBox4.Text = StringLookup.bb(-1427161418);
        distanceTextBox4.TextAlign = HorizontalAlignment.Right;
        altitudeTextBox4.Location = new Point(78, 168);
        altitudeTextBox4.Name = StringLookup.bb(-1427161739);
        altitudeTextBox4.Size = new Size(58, 20);
        altitudeTextBox4.TabIndex = 16;
        altitudeTextBox4.Text = StringLookup.bb(-1427161462);
        altitudeTextBox4.TextAlign = HorizontalAlignment.Right;
        distanceTextBox3.Location = new Point(153, 144);
        distanceTextBox3.Name = StringLookup.bb(-1427161782);
        distanceTextBox3.Size = new Size(40, 20);
        distanceTextBox3.TabIndex = 15;
        distanceTextBox3.Text = StringLookup.bb(-1427161418);
        distanceTextBox3.TextAlign = HorizontalAlignment.Right;
        altitudeTextBox3.Location = new Point(78, 144);
        altitudeTextBox3.Name = StringLookup.bb(-1427161761);
        altitudeTextBox3.Size = new Size(58, 20);
        altitudeTextBox3.TabIndex = 14;
        altitudeTextBox3.Text = StringLookup.bb(-1427161462);
        altitudeTextBox3.TextAlign = HorizontalAlignment.Right;
        rowLabel5.AutoSize = true;
        rowLabel5.Location = new Point(10, 196);
        rowLabel5.Name = StringLookup.bb(-1427167528);
        rowLabel5.Size = new Size(61, 13);
        rowLabel5.TabIndex = 13;
        rowLabel5.Text = StringLookup.bb(-1427167538);
        rowLabel4.AutoSize = true;
        rowLabel4.Location = new Point(10, 170);
        rowLabel4.Name = StringLookup.bb(-1427167496);
        rowLabel4.Size = new Size(60, 13);
        rowLabel4.TabIndex = 12;
        rowLabel4.Text = StringLookup.bb(-1427167502);
        rowLabel3.AutoSize = true;
        rowLabel3.Location = new Point(10, 147);
        rowLabel3.Name = StringLookup.bb(-1427167588);
        rowLabel3.Size = new Size(53, 13);
        rowLabel3.TabIndex = 11;
        rowLabel3.Text = StringLookup.bb(-1427167598);
        rowLabel2.AutoSize = true;
        rowLabel2.Location = new Point(10, 123);
        rowLabel2.Name = StringLookup.bb(-1427167614);
        rowLabel2.Size = new Size(61, 13);
        rowLabel2.TabIndex = 10;
        rowLabel2.Text = StringLookup.bb(-1427167568);
        distanceUnitLabel.AutoSize = true;
        distanceUnitLabel.Location = new Point(151, 62);
        distanceUnitLabel.Name = StringLookup.bb(-1427167583);
        distanceUnitLabel.Size = new Size(30, 13);
        distanceUnitLabel.TabIndex = 9;
        distanceUnitLabel.Text = StringLookup.bb(-1427165085);
        altitudeUnitLabel.AutoSize = true;
        altitudeUnitLabel.Location = new Point(77, 62);
        altitudeUnitLabel.Name = StringLookup.bb(-1427167666);
        altitudeUnitLabel.Size = new Size(25, 13);
        altitudeUnitLabel.TabIndex = 8;
        altitudeUnitLabel.Text = StringLookup.bb(-1427162983);
        rowHeaderLabel.AutoSize = true;
        rowHeaderLabel.Location = new Point(11, 48);
        rowHeaderLabel.Name = StringLookup.bb(-1427167622);
        rowHeaderLabel.Size = new Size(31, 13);
        rowHeaderLabel.TabIndex = 7;
        rowHeaderLabel.Text = StringLookup.bb(-1427167640);
        distanceHeaderLabel.AutoSize = true;
        distanceHeaderLabel.Location = new Point(151, 48);
        distanceHeaderLabel.Name = StringLookup.bb(-1427167645);
        distanceHeaderLabel.Size = new Size(49, 13);
        distanceHeaderLabel.TabIndex = 6;
        distanceHeaderLabel.Text = StringLookup.bb(-1427167727);
        altitudeHeaderLabel.AutoSize = true;
        altitudeHeaderLabel.Location = new Point(77, 48);
        altitudeHeaderLabel.Name = StringLookup.bb(-1427167744);
        altitudeHeaderLabel.Size = new Size(42, 13);
        altitudeHeaderLabel.TabIndex = 5;
        altitudeHeaderLabel.Text = StringLookup.bb(-1427167690);
        distanceTextBox2.Location = new Point(153, 120);
        distanceTextBox2.Name = StringLookup.bb(-1427161684);
        distanceTextBox2.Size = new Size(40, 20);
        distanceTextBox2.TabIndex = 2;
        distanceTextBox2.Text = StringLookup.bb(-1427161418);
        distanceTextBox2.TextAlign = HorizontalAlignment.Right;
        altitudeTextBox2.Location = new Point(78, 120);
        altitudeTextBox2.Name = StringLookup.bb(-1427161727);
        altitudeTextBox2.Size = new Size(58, 20);
        altitudeTextBox2.TabIndex = 1;
        altitudeTextBox2.Text = StringLookup.bb(-1427161462);
        altitudeTextBox2.TextAlign = HorizontalAlignment.Right;
        overlayGroupBox.Controls.Add(overlayColorLink2);
        overlayGroupBox.Controls.Add(overlayColorLabel2);
        overlayGroupBox.Controls.Add(overlayColorLink1);
        overlayGroupBox.Controls.Add(overlayColorLabel1);
        overlayGroupBox.Controls.Add(overlaySizeUpDown);
        overlayGroupBox.Controls.Add(overlaySizeLabel);
        overlayGroupBox.Controls.Add(overlayTypeLabel);
        overlayGroupBox.Controls.Add(overlayTypeComboBox);
        overlayGroupBox.Controls.Add(overlayCheckBox3);
        overlayGroupBox.Controls.Add(overlayCheckBox2);
        overlayGroupBox.Controls.Add(overlayCheckBox1);
        overlayGroupBox.ForeColor = Color.Silver;
        overlayGroupBox.Location = new Point(15, 356);
        overlayGroupBox.Name = StringLookup.bb(-1427167707);
        overlayGroupBox.Size = new Size(207, 193);
        overlayGroupBox.TabIndex = 9;
        overlayGroupBox.TabStop = false;
        overlayGroupBox.Text = StringLookup.bb(-1427162045);
        overlayColorLink2.ActiveLinkColor = Color.Lime;
        overlayColorLink2.AutoSize = true;
        overlayColorLink2.LinkColor = Color.Lime;
        overlayColorLink2.Location = new Point(153, 174);
        overlayColorLink2.Name = StringLookup.bb(-1427167274);
        overlayColorLink2.Size = new Size(29, 13);
        overlayColorLink2.TabIndex = 12;
        overlayColorLink2.TabStop = true;
        overlayColorLink2.Text = StringLookup.bb(-1427167293);
        overlayColorLink2.VisitedLinkColor = Color.Lime;
        overlayColorLink2.LinkClicked += ColorLink_LinkClicked;
        overlayColorLabel2.AutoSize = true;
        overlayColorLabel2.Location = new Point(50, 174);
        overlayColorLabel2.Name = StringLookup.bb(-1427167242);
        overlayColorLabel2.Size = new Size(98, 13);
        overlayColorLabel2.TabIndex = 11;
        overlayColorLabel2.Text = StringLookup.bb(-1427167260);
        overlayColorLink1.ActiveLinkColor = Color.Teal;
        overlayColorLink1.AutoSize = true;
        overlayColorLink1.LinkColor = Color.Teal;
        overlayColorLink1.Location = new Point(153, 156);
        overlayColorLink1.Name = StringLookup.bb(-1427167347);
        overlayColorLink1.Size = new Size(28, 13);
        overlayColorLink1.TabIndex = 10;
        overlayColorLink1.TabStop = true;
        overlayColorLink1.Text = StringLookup.bb(-1427162488);
        overlayColorLink1.VisitedLinkColor = Color.Teal;
        overlayColorLink1.LinkClicked += ColorLink_LinkClicked;
        overlayColorLabel1.AutoSize = true;
        overlayColorLabel1.Location = new Point(50, 156);
        overlayColorLabel1.Name = StringLookup.bb(-1427167302);
        overlayColorLabel1.Size = new Size(100, 13);
        overlayColorLabel1.TabIndex = 9;
        overlayColorLabel1.Text = StringLookup.bb(-1427167320);
        overlaySizeUpDown.Location = new Point(66, 56);
        overlaySizeUpDown.Maximum = new decimal(new int[4]
        {
            64,
            0,
            0,
            0
        });
        overlaySizeUpDown.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        overlaySizeUpDown.Name = StringLookup.bb(-1427167407);
        overlaySizeUpDown.Size = new Size(39, 20);
        overlaySizeUpDown.TabIndex = 8;
        overlaySizeUpDown.Value = new decimal(new int[4]
        {
            20,
            0,
            0,
            0
        });
        overlaySizeLabel.AutoSize = true;
        overlaySizeLabel.Location = new Point(15, 58);
        overlaySizeLabel.Name = StringLookup.bb(-1427167364);
        overlaySizeLabel.Size = new Size(27, 13);
        overlaySizeLabel.TabIndex = 7;
        overlaySizeLabel.Text = StringLookup.bb(-1427163007);
        overlayTypeLabel.Location = new Point(15, 21);
        overlayTypeLabel.Name = StringLookup.bb(-1427167374);
        overlayTypeLabel.Size = new Size(45, 31);
        overlayTypeLabel.TabIndex = 6;
        overlayTypeLabel.Text = StringLookup.bb(-1427167392);
        overlayTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        overlayTypeComboBox.FormattingEnabled = true;
        overlayTypeComboBox.Items.AddRange(new object[2]
        {
            StringLookup.bb(-1427167474),
            StringLookup.bb(-1427167427)
        });
        overlayTypeComboBox.Location = new Point(64, 25);
        overlayTypeComboBox.Name = StringLookup.bb(-1427167442);
        overlayTypeComboBox.Size = new Size(126, 21);
        overlayTypeComboBox.TabIndex = 5;
        overlayCheckBox3.AutoSize = true;
        overlayCheckBox3.Location = new Point(50, 135);
        overlayCheckBox3.Name = StringLookup.bb(-1427169059);
        overlayCheckBox3.Size = new Size(129, 17);
        overlayCheckBox3.TabIndex = 3;
        overlayCheckBox3.Text = StringLookup.bb(-1427169088);
        overlayCheckBox3.UseVisualStyleBackColor = true;
        overlayCheckBox2.AutoSize = true;
        overlayCheckBox2.Checked = true;
        overlayCheckBox2.CheckState = CheckState.Checked;
        overlayCheckBox2.Location = new Point(19, 111);
        overlayCheckBox2.Name = StringLookup.bb(-1427169046);
        overlayCheckBox2.Size = new Size(175, 17);
        overlayCheckBox2.TabIndex = 2;
        overlayCheckBox2.Text = StringLookup.bb(-1427169130);
        overlayCheckBox2.UseVisualStyleBackColor = true;
        overlayCheckBox2.CheckedChanged += OverlayCheckBox2_CheckedChanged;
        overlayCheckBox1.AutoSize = true;
        overlayCheckBox1.Checked = true;
        overlayCheckBox1.CheckState = CheckState.Checked;
        overlayCheckBox1.Location = new Point(19, 87);
        overlayCheckBox1.Name = StringLookup.bb(-1427169103);
        overlayCheckBox1.Size = new Size(142, 17);
        overlayCheckBox1.TabIndex = 1;
        overlayCheckBox1.Text = StringLookup.bb(-1427169113);
        overlayCheckBox1.UseVisualStyleBackColor = true;
        unitsGroupBox.Controls.Add(metricRadioButton);
        unitsGroupBox.Controls.Add(imperialRadioButton);
        unitsGroupBox.ForeColor = Color.Silver;
        unitsGroupBox.Location = new Point(256, 17);
        unitsGroupBox.Name = StringLookup.bb(-1427169212);
        unitsGroupBox.Size = new Size(206, 59);
        unitsGroupBox.TabIndex = 8;
        unitsGroupBox.TabStop = false;
        unitsGroupBox.Text = StringLookup.bb(-1427169163);
        metricRadioButton.AutoSize = true;
        metricRadioButton.Location = new Point(102, 27);
        metricRadioButton.Name = StringLookup.bb(-1427169179);
        metricRadioButton.Size = new Size(73, 17);
        metricRadioButton.TabIndex = 3;
        metricRadioButton.Text = StringLookup.bb(-1427169264);
        metricRadioButton.UseVisualStyleBackColor = true;
        metricRadioButton.CheckedChanged += MetricRadioButton_CheckedChanged;
        imperialRadioButton.AutoSize = true;
        imperialRadioButton.Checked = true;
        imperialRadioButton.Location = new Point(14, 27);
        imperialRadioButton.Name = StringLookup.bb(-1427169279);
        imperialRadioButton.Size = new Size(49, 17);
        imperialRadioButton.TabIndex = 2;
        imperialRadioButton.TabStop = true;
        imperialRadioButton.Text = StringLookup.bb(-1427161406);
        imperialRadioButton.UseVisualStyleBackColor = true;
        imperialRadioButton.CheckedChanged += ImperialRadioButton_CheckedChanged;
        limitsGroupBox.Controls.Add(limitLabel3);
        limitsGroupBox.Controls.Add(limitLabel2);
        limitsGroupBox.Controls.Add(limitLabel1);
        limitsGroupBox.Controls.Add(limitUnitLabel2);
        limitsGroupBox.Controls.Add(limitUnitLabel1);
        limitsGroupBox.Controls.Add(limitTextBox2);
        limitsGroupBox.Controls.Add(limitTextBox1);
        limitsGroupBox.ForeColor = Color.Silver;
        limitsGroupBox.Location = new Point(256, 97);
        limitsGroupBox.Name = StringLookup.bb(-1427169225);
        limitsGroupBox.Size = new Size(206, 148);
        limitsGroupBox.TabIndex = 7;
        limitsGroupBox.TabStop = false;
        limitsGroupBox.Text = StringLookup.bb(-1427169248);
        limitLabel3.AutoSize = true;
        limitLabel3.Location = new Point(11, 92);
        limitLabel3.Name = StringLookup.bb(-1427168827);
        limitLabel3.Size = new Size(99, 13);
        limitLabel3.TabIndex = 7;
        limitLabel3.Text = StringLookup.bb(-1427168773);
        limitLabel2.AutoSize = true;
        limitLabel2.Location = new Point(11, 74);
        limitLabel2.Name = StringLookup.bb(-1427168867);
        limitLabel2.Size = new Size(140, 13);
        limitLabel2.TabIndex = 6;
        limitLabel2.Text = StringLookup.bb(-1427168877);
        limitLabel1.AutoSize = true;
        limitLabel1.Location = new Point(11, 19);
        limitLabel1.Name = StringLookup.bb(-1427168856);
        limitLabel1.Size = new Size(145, 13);
        limitLabel1.TabIndex = 5;
        limitLabel1.Text = StringLookup.bb(-1427168930);
        limitUnitLabel2.AutoSize = true;
        limitUnitLabel2.Location = new Point(62, 115);
        limitUnitLabel2.Name = StringLookup.bb(-1427168901);
        limitUnitLabel2.Size = new Size(30, 13);
        limitUnitLabel2.TabIndex = 4;
        limitUnitLabel2.Text = StringLookup.bb(-1427165085);
        limitUnitLabel1.AutoSize = true;
        limitUnitLabel1.Location = new Point(62, 43);
        limitUnitLabel1.Name = StringLookup.bb(-1427168919);
        limitUnitLabel1.Size = new Size(30, 13);
        limitUnitLabel1.TabIndex = 3;
        limitUnitLabel1.Text = StringLookup.bb(-1427165085);
        limitTextBox2.Location = new Point(14, 112);
        limitTextBox2.Name = StringLookup.bb(-1427168993);
        limitTextBox2.Size = new Size(40, 20);
        limitTextBox2.TabIndex = 2;
        limitTextBox2.Text = StringLookup.bb(-1427161418);
        limitTextBox2.TextAlign = HorizontalAlignment.Right;
        limitTextBox1.Location = new Point(14, 39);
        limitTextBox1.Name = StringLookup.bb(-1427169009);
        limitTextBox1.Size = new Size(40, 20);
        limitTextBox1.TabIndex = 1;
        limitTextBox1.Text = StringLookup.bb(-1427161462);
        limitTextBox1.TextAlign = HorizontalAlignment.Right;
        optionsGroupBox.Controls.Add(baseAltitudeLabel);
        optionsGroupBox.Controls.Add(baseAltitudeUnitLabel);
        optionsGroupBox.Controls.Add(baseAltitudeTextBox);
        optionsGroupBox.Controls.Add(optionCheckBox8);
        optionsGroupBox.Controls.Add(optionCheckBox7);
        optionsGroupBox.Controls.Add(optionCheckBox6);
        optionsGroupBox.Controls.Add(optionCheckBox5);
        optionsGroupBox.Controls.Add(optionCheckBox4);
        optionsGroupBox.Controls.Add(optionCheckBox3);
        optionsGroupBox.Controls.Add(optionCheckBox2);
        optionsGroupBox.Controls.Add(optionCheckBox1);
        optionsGroupBox.ForeColor = Color.Silver;
        optionsGroupBox.Location = new Point(16, 97);
        optionsGroupBox.Name = StringLookup.bb(-1427168970);
        optionsGroupBox.Size = new Size(206, 237);
        optionsGroupBox.TabIndex = 6;
        optionsGroupBox.TabStop = false;
        optionsGroupBox.Text = StringLookup.bb(-1427168985);
        baseAltitudeLabel.AutoSize = true;
        baseAltitudeLabel.Location = new Point(14, 211);
        baseAltitudeLabel.Name = StringLookup.bb(-1427168561);
        baseAltitudeLabel.Size = new Size(66, 13);
        baseAltitudeLabel.TabIndex = 12;
        baseAltitudeLabel.Text = StringLookup.bb(-1427168515);
        baseAltitudeUnitLabel.AutoSize = true;
        baseAltitudeUnitLabel.Location = new Point(134, 211);
        baseAltitudeUnitLabel.Name = StringLookup.bb(-1427168530);
        baseAltitudeUnitLabel.Size = new Size(49, 13);
        baseAltitudeUnitLabel.TabIndex = 9;
        baseAltitudeUnitLabel.Text = StringLookup.bb(-1427168613);
        baseAltitudeTextBox.Location = new Point(83, 208);
        baseAltitudeTextBox.Name = StringLookup.bb(-1427161603);
        baseAltitudeTextBox.Size = new Size(47, 20);
        baseAltitudeTextBox.TabIndex = 8;
        baseAltitudeTextBox.Text = StringLookup.bb(-1427165107);
        baseAltitudeTextBox.TextAlign = HorizontalAlignment.Right;
        optionCheckBox8.AutoSize = true;
        optionCheckBox8.Checked = true;
        optionCheckBox8.CheckState = CheckState.Checked;
        optionCheckBox8.Location = new Point(14, 189);
        optionCheckBox8.Name = StringLookup.bb(-1427168630);
        optionCheckBox8.Size = new Size(84, 17);
        optionCheckBox8.TabIndex = 7;
        optionCheckBox8.Text = StringLookup.bb(-1427168581);
        optionCheckBox8.UseVisualStyleBackColor = true;
        optionCheckBox7.AutoSize = true;
        optionCheckBox7.Checked = true;
        optionCheckBox7.CheckState = CheckState.Checked;
        optionCheckBox7.Location = new Point(14, 166);
        optionCheckBox7.Name = StringLookup.bb(-1427168597);
        optionCheckBox7.Size = new Size(158, 17);
        optionCheckBox7.TabIndex = 6;
        optionCheckBox7.Text = StringLookup.bb(-1427168681);
        optionCheckBox7.UseVisualStyleBackColor = true;
        optionCheckBox6.AutoSize = true;
        optionCheckBox6.Checked = true;
        optionCheckBox6.CheckState = CheckState.Checked;
        optionCheckBox6.Location = new Point(14, 143);
        optionCheckBox6.Name = StringLookup.bb(-1427168656);
        optionCheckBox6.Size = new Size(189, 17);
        optionCheckBox6.TabIndex = 5;
        optionCheckBox6.Text = StringLookup.bb(-1427168671);
        optionCheckBox6.UseVisualStyleBackColor = true;
        optionCheckBox5.AutoSize = true;
        optionCheckBox5.Checked = true;
        optionCheckBox5.CheckState = CheckState.Checked;
        optionCheckBox5.Location = new Point(14, 120);
        optionCheckBox5.Name = StringLookup.bb(-1427168705);
        optionCheckBox5.Size = new Size(84, 17);
        optionCheckBox5.TabIndex = 4;
        optionCheckBox5.Text = StringLookup.bb(-1427168728);
        optionCheckBox5.UseVisualStyleBackColor = true;
        optionCheckBox4.AutoSize = true;
        optionCheckBox4.Checked = true;
        optionCheckBox4.CheckState = CheckState.Checked;
        optionCheckBox4.Location = new Point(14, 97);
        optionCheckBox4.Name = StringLookup.bb(-1427168296);
        optionCheckBox4.Size = new Size(84, 17);
        optionCheckBox4.TabIndex = 3;
        optionCheckBox4.Text = StringLookup.bb(-1427168311);
        optionCheckBox4.UseVisualStyleBackColor = true;
        optionCheckBox3.AutoSize = true;
        optionCheckBox3.Location = new Point(14, 74);
        optionCheckBox3.Name = StringLookup.bb(-1427168263);
        optionCheckBox3.Size = new Size(156, 17);
        optionCheckBox3.TabIndex = 2;
        optionCheckBox3.Text = StringLookup.bb(-1427168288);
        optionCheckBox3.UseVisualStyleBackColor = true;
        optionCheckBox2.AutoSize = true;
        optionCheckBox2.Location = new Point(14, 51);
        optionCheckBox2.Name = StringLookup.bb(-1427168377);
        optionCheckBox2.Size = new Size(97, 17);
        optionCheckBox2.TabIndex = 1;
        optionCheckBox2.Text = StringLookup.bb(-1427168339);
        optionCheckBox2.UseVisualStyleBackColor = true;
        optionCheckBox1.AutoSize = true;
        optionCheckBox1.Checked = true;
        optionCheckBox1.CheckState = CheckState.Checked;
        optionCheckBox1.Location = new Point(14, 28);
        optionCheckBox1.Name = StringLookup.bb(-1427168422);
        optionCheckBox1.Size = new Size(91, 17);
        optionCheckBox1.TabIndex = 0;
        optionCheckBox1.Text = StringLookup.bb(-1427168441);
        optionCheckBox1.UseVisualStyleBackColor = true;
        modeGroupBox.Controls.Add(modeRadioButton2);
        modeGroupBox.Controls.Add(modeRadioButton1);
        modeGroupBox.ForeColor = Color.Silver;
        modeGroupBox.Location = new Point(299, 503);
        modeGroupBox.Name = StringLookup.bb(-1427168397);
        modeGroupBox.Size = new Size(206, 55);
        modeGroupBox.TabIndex = 5;
        modeGroupBox.TabStop = false;
        modeGroupBox.Text = StringLookup.bb(-1427168413);
        modeGroupBox.Visible = false;
        modeRadioButton2.AutoSize = true;
        modeRadioButton2.Location = new Point(102, 29);
        modeRadioButton2.Name = StringLookup.bb(-1427168503);
        modeRadioButton2.Size = new Size(70, 17);
        modeRadioButton2.TabIndex = 1;
        modeRadioButton2.Text = StringLookup.bb(-1427168455);
        modeRadioButton2.UseVisualStyleBackColor = true;
        modeRadioButton1.AutoSize = true;
        modeRadioButton1.Checked = true;
        modeRadioButton1.Location = new Point(14, 29);
        modeRadioButton1.Name = StringLookup.bb(-1427168472);
        modeRadioButton1.Size = new Size(68, 17);
        modeRadioButton1.TabIndex = 0;
        modeRadioButton1.TabStop = true;
        modeRadioButton1.Text = StringLookup.bb(-1427165992);
        modeRadioButton1.UseVisualStyleBackColor = true;
        rateGroupBox.Controls.Add(rateUnitLabel);
        rateGroupBox.Controls.Add(rateLabel);
        rateGroupBox.Controls.Add(rateTextBox);
        rateGroupBox.ForeColor = Color.Silver;
        rateGroupBox.Location = new Point(16, 17);
        rateGroupBox.Name = StringLookup.bb(-1427163871);
        rateGroupBox.Size = new Size(207, 59);
        rateGroupBox.TabIndex = 4;
        rateGroupBox.TabStop = false;
        rateGroupBox.Text = StringLookup.bb(-1427166001);
        rateUnitLabel.AutoSize = true;
        rateUnitLabel.Location = new Point(152, 21);
        rateUnitLabel.Name = StringLookup.bb(-1427163200);
        rateUnitLabel.Size = new Size(20, 13);
        rateUnitLabel.TabIndex = 2;
        rateUnitLabel.Text = StringLookup.bb(-1427166013);
        rateLabel.AutoSize = true;
        rateLabel.Location = new Point(11, 21);
        rateLabel.Name = StringLookup.bb(-1427163162);
        rateLabel.Size = new Size(93, 13);
        rateLabel.TabIndex = 1;
        rateLabel.Text = StringLookup.bb(-1427165964);
        rateTextBox.Location = new Point(110, 18);
        rateTextBox.Name = StringLookup.bb(-1427165982);
        rateTextBox.Size = new Size(34, 20);
        rateTextBox.TabIndex = 0;
        rateTextBox.Text = StringLookup.bb(-1427166068);
        rateTextBox.TextAlign = HorizontalAlignment.Right;
        displayTabPage.BackColor = Color.Black;
        displayTabPage.Controls.Add(styleGroupBox7);
        displayTabPage.Controls.Add(fontLink);
        displayTabPage.Controls.Add(fontLabel);
        displayTabPage.Controls.Add(styleGroupBox6);
        displayTabPage.Controls.Add(styleGroupBox3);
        displayTabPage.Controls.Add(styleGroupBox5);
        displayTabPage.Controls.Add(styleGroupBox2);
        displayTabPage.Controls.Add(styleGroupBox4);
        displayTabPage.Controls.Add(styleGroupBox1);
        displayTabPage.Location = new Point(4, 22);
        displayTabPage.Name = StringLookup.bb(-1427166073);
        displayTabPage.Padding = new Padding(3);
        displayTabPage.Size = new Size(511, 561);
        displayTabPage.TabIndex = 1;
        displayTabPage.Text = StringLookup.bb(-1427166025);
        styleGroupBox7.BackColor = Color.Black;
        styleGroupBox7.Controls.Add(styleCheckBox7);
        styleGroupBox7.Controls.Add(headerLabel7b);
        styleGroupBox7.Controls.Add(headerLabel7a);
        styleGroupBox7.Controls.Add(lineColorLink7b);
        styleGroupBox7.Controls.Add(lineColorLabel7b);
        styleGroupBox7.Controls.Add(textColorLink7b);
        styleGroupBox7.Controls.Add(textColorLabel7b);
        styleGroupBox7.Controls.Add(widthUpDown7);
        styleGroupBox7.Controls.Add(lineColorLink7a);
        styleGroupBox7.Controls.Add(lineColorLabel7a);
        styleGroupBox7.Controls.Add(widthLabel7);
        styleGroupBox7.Controls.Add(sizeUpDown7);
        styleGroupBox7.Controls.Add(fontSizeUpDown7);
        styleGroupBox7.Controls.Add(textColorLink7a);
        styleGroupBox7.Controls.Add(textColorLabel7a);
        styleGroupBox7.Controls.Add(fontSizeLabel7);
        styleGroupBox7.Controls.Add(sizeLabel7);
        styleGroupBox7.ForeColor = Color.White;
        styleGroupBox7.Location = new Point(17, 418);
        styleGroupBox7.Name = StringLookup.bb(-1427163363);
        styleGroupBox7.Size = new Size(474, 126);
        styleGroupBox7.TabIndex = 11;
        styleGroupBox7.TabStop = false;
        styleGroupBox7.Text = StringLookup.bb(-1427166113);
        styleCheckBox7.AutoSize = true;
        styleCheckBox7.Location = new Point(14, 103);
        styleCheckBox7.Name = StringLookup.bb(-1427166141);
        styleCheckBox7.Size = new Size(139, 17);
        styleCheckBox7.TabIndex = 27;
        styleCheckBox7.Text = StringLookup.bb(-1427166098);
        styleCheckBox7.UseVisualStyleBackColor = true;
        headerLabel7b.AutoSize = true;
        headerLabel7b.ForeColor = Color.White;
        headerLabel7b.Location = new Point(323, 23);
        headerLabel7b.Name = StringLookup.bb(-1427166190);
        headerLabel7b.Size = new Size(101, 13);
        headerLabel7b.TabIndex = 26;
        headerLabel7b.Text = StringLookup.bb(-1427166208);
        headerLabel7a.AutoSize = true;
        headerLabel7a.ForeColor = Color.White;
        headerLabel7a.Location = new Point(180, 23);
        headerLabel7a.Name = StringLookup.bb(-1427166175);
        headerLabel7a.Size = new Size(103, 13);
        headerLabel7a.TabIndex = 25;
        headerLabel7a.Text = StringLookup.bb(-1427165737);
        lineColorLink7b.ActiveLinkColor = Color.DarkOrange;
        lineColorLink7b.AutoSize = true;
        lineColorLink7b.LinkColor = Color.DarkOrange;
        lineColorLink7b.Location = new Point(397, 48);
        lineColorLink7b.Name = StringLookup.bb(-1427165711);
        lineColorLink7b.Size = new Size(65, 13);
        lineColorLink7b.TabIndex = 24;
        lineColorLink7b.TabStop = true;
        lineColorLink7b.Text = StringLookup.bb(-1427165804);
        lineColorLink7b.VisitedLinkColor = Color.DarkOrange;
        lineColorLink7b.LinkClicked += ColorLink_LinkClicked;
        lineColorLabel7b.AutoSize = true;
        lineColorLabel7b.ForeColor = Color.White;
        lineColorLabel7b.Location = new Point(323, 48);
        lineColorLabel7b.Name = StringLookup.bb(-1427165819);
        lineColorLabel7b.Size = new Size(54, 13);
        lineColorLabel7b.TabIndex = 23;
        lineColorLabel7b.Text = StringLookup.bb(-1427163147);
        textColorLink7b.ActiveLinkColor = Color.DarkOrange;
        textColorLink7b.AutoSize = true;
        textColorLink7b.LinkColor = Color.DarkOrange;
        textColorLink7b.Location = new Point(397, 75);
        textColorLink7b.Name = StringLookup.bb(-1427165765);
        textColorLink7b.Size = new Size(65, 13);
        textColorLink7b.TabIndex = 22;
        textColorLink7b.TabStop = true;
        textColorLink7b.Text = StringLookup.bb(-1427165804);
        textColorLink7b.VisitedLinkColor = Color.DarkOrange;
        textColorLink7b.LinkClicked += ColorLink_LinkClicked;
        textColorLabel7b.AutoSize = true;
        textColorLabel7b.ForeColor = Color.White;
        textColorLabel7b.Location = new Point(322, 75);
        textColorLabel7b.Name = StringLookup.bb(-1427165785);
        textColorLabel7b.Size = new Size(55, 13);
        textColorLabel7b.TabIndex = 21;
        textColorLabel7b.Text = StringLookup.bb(-1427162212);
        widthUpDown7.Location = new Point(85, 73);
        widthUpDown7.Maximum = new decimal(new int[4]
        {
            24,
            0,
            0,
            0
        });
        widthUpDown7.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        widthUpDown7.Name = StringLookup.bb(-1427165867);
        widthUpDown7.Size = new Size(39, 20);
        widthUpDown7.TabIndex = 20;
        widthUpDown7.Value = new decimal(new int[4]
        {
            2,
            0,
            0,
            0
        });
        lineColorLink7a.ActiveLinkColor = Color.Red;
        lineColorLink7a.AutoSize = true;
        lineColorLink7a.LinkColor = Color.Red;
        lineColorLink7a.Location = new Point(254, 48);
        lineColorLink7a.Name = StringLookup.bb(-1427165827);
        lineColorLink7a.Size = new Size(27, 13);
        lineColorLink7a.TabIndex = 19;
        lineColorLink7a.TabStop = true;
        lineColorLink7a.Text = StringLookup.bb(-1427165855);
        lineColorLink7a.VisitedLinkColor = Color.Red;
        lineColorLink7a.LinkClicked += ColorLink_LinkClicked;
        lineColorLabel7a.AutoSize = true;
        lineColorLabel7a.ForeColor = Color.White;
        lineColorLabel7a.Location = new Point(180, 48);
        lineColorLabel7a.Name = StringLookup.bb(-1427165925);
        lineColorLabel7a.Size = new Size(54, 13);
        lineColorLabel7a.TabIndex = 18;
        lineColorLabel7a.Text = StringLookup.bb(-1427163147);
        widthLabel7.AutoSize = true;
        widthLabel7.ForeColor = Color.White;
        widthLabel7.Location = new Point(12, 75);
        widthLabel7.Name = StringLookup.bb(-1427165943);
        widthLabel7.Size = new Size(58, 13);
        widthLabel7.TabIndex = 17;
        widthLabel7.Text = StringLookup.bb(-1427163237);
        sizeUpDown7.Location = new Point(86, 23);
        sizeUpDown7.Maximum = new decimal(new int[4]
        {
            99,
            0,
            0,
            0
        });
        sizeUpDown7.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        sizeUpDown7.Name = StringLookup.bb(-1427165889);
        sizeUpDown7.Size = new Size(39, 20);
        sizeUpDown7.TabIndex = 16;
        sizeUpDown7.Value = new decimal(new int[4]
        {
            5,
            0,
            0,
            0
        });
        fontSizeUpDown7.Location = new Point(86, 48);
        fontSizeUpDown7.Maximum = new decimal(new int[4]
        {
            64,
            0,
            0,
            0
        });
        fontSizeUpDown7.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        fontSizeUpDown7.Name = StringLookup.bb(-1427165909);
        fontSizeUpDown7.Size = new Size(39, 20);
        fontSizeUpDown7.TabIndex = 15;
        fontSizeUpDown7.Value = new decimal(new int[4]
        {
            8,
            0,
            0,
            0
        });
        textColorLink7a.ActiveLinkColor = Color.Red;
        textColorLink7a.AutoSize = true;
        textColorLink7a.LinkColor = Color.Red;
        textColorLink7a.Location = new Point(254, 75);
        textColorLink7a.Name = StringLookup.bb(-1427165481);
        textColorLink7a.Size = new Size(27, 13);
        textColorLink7a.TabIndex = 14;
        textColorLink7a.TabStop = true;
        textColorLink7a.Text = StringLookup.bb(-1427165855);
        textColorLink7a.VisitedLinkColor = Color.Red;
        textColorLink7a.LinkClicked += ColorLink_LinkClicked;
        textColorLabel7a.AutoSize = true;
        textColorLabel7a.ForeColor = Color.White;
        textColorLabel7a.Location = new Point(179, 75);
        textColorLabel7a.Name = StringLookup.bb(-1427165444);
        textColorLabel7a.Size = new Size(55, 13);
        textColorLabel7a.TabIndex = 9;
        textColorLabel7a.Text = StringLookup.bb(-1427162212);
        fontSizeLabel7.AutoSize = true;
        fontSizeLabel7.ForeColor = Color.White;
        fontSizeLabel7.Location = new Point(11, 50);
        fontSizeLabel7.Name = StringLookup.bb(-1427165454);
        fontSizeLabel7.Size = new Size(51, 13);
        fontSizeLabel7.TabIndex = 8;
        fontSizeLabel7.Text = StringLookup.bb(-1427162662);
        sizeLabel7.AutoSize = true;
        sizeLabel7.ForeColor = Color.White;
        sizeLabel7.Location = new Point(11, 25);
        sizeLabel7.Name = StringLookup.bb(-1427165472);
        sizeLabel7.Size = new Size(63, 13);
        sizeLabel7.TabIndex = 7;
        sizeLabel7.Text = StringLookup.bb(-1427162539);
        filesTabPage.BackColor = Color.Black;
        filesTabPage.Controls.Add(moveDownButton);
        filesTabPage.Controls.Add(profileLabel);
        filesTabPage.Controls.Add(moveUpButton);
        filesTabPage.Controls.Add(filesLabel);
        filesTabPage.Controls.Add(profileComboBox);
        filesTabPage.Controls.Add(filePathTextBox);
        filesTabPage.Controls.Add(fileSettingsButton);
        filesTabPage.Controls.Add(removeFileButton);
        filesTabPage.Controls.Add(addFileButton);
        filesTabPage.Controls.Add(filesListBox);
        filesTabPage.Location = new Point(4, 22);
        filesTabPage.Name = StringLookup.bb(-1427165546);
        filesTabPage.Padding = new Padding(3);
        filesTabPage.Size = new Size(511, 561);
        filesTabPage.TabIndex = 2;
        filesTabPage.Text = StringLookup.bb(-1427165563);
        moveDownButton.Enabled = false;
        moveDownButton.ForeColor = Color.Black;
        moveDownButton.ImageAlign = ContentAlignment.MiddleLeft;
        moveDownButton.Location = new Point(434, 417);
        moveDownButton.Name = StringLookup.bb(-1427165528);
        moveDownButton.Size = new Size(35, 30);
        moveDownButton.TabIndex = 11;
        moveDownButton.Text = StringLookup.bb(-1427165604);
        moveDownButton.UseVisualStyleBackColor = true;
        moveDownButton.Click += MoveDownButton_Click;
        moveUpButton.Enabled = false;
        moveUpButton.ForeColor = Color.Black;
        moveUpButton.ImageAlign = ContentAlignment.MiddleLeft;
        moveUpButton.Location = new Point(434, 372);
        moveUpButton.Name = StringLookup.bb(-1427165611);
        moveUpButton.Size = new Size(35, 30);
        moveUpButton.TabIndex = 10;
        moveUpButton.Text = StringLookup.bb(-1427165623);
        moveUpButton.UseVisualStyleBackColor = true;
        moveUpButton.Click += MoveUpButton_Click;
        filesLabel.AutoSize = true;
        filesLabel.Font = new Font(StringLookup.bb(-1427165630), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        filesLabel.Location = new Point(14, 73);
        filesLabel.Name = StringLookup.bb(-1427165595);
        filesLabel.Size = new Size(108, 13);
        filesLabel.TabIndex = 9;
        filesLabel.Text = StringLookup.bb(-1427165669);
        filePathTextBox.BackColor = Color.Silver;
        filePathTextBox.ForeColor = SystemColors.WindowText;
        filePathTextBox.Location = new Point(17, 495);
        filePathTextBox.Multiline = true;
        filePathTextBox.Name = StringLookup.bb(-1427165693);
        filePathTextBox.ReadOnly = true;
        filePathTextBox.Size = new Size(378, 50);
        filePathTextBox.TabIndex = 6;
        fileSettingsButton.Enabled = false;
        fileSettingsButton.ForeColor = Color.Black;
        fileSettingsButton.ImageAlign = ContentAlignment.MiddleLeft;
        fileSettingsButton.Location = new Point(417, 118);
        fileSettingsButton.Name = StringLookup.bb(-1427165646);
        fileSettingsButton.Size = new Size(79, 27);
        fileSettingsButton.TabIndex = 5;
        fileSettingsButton.Text = StringLookup.bb(-1427163439);
        fileSettingsButton.UseVisualStyleBackColor = true;
        fileSettingsButton.Click += FileSettingsButton_Click;
        removeFileButton.Enabled = false;
        removeFileButton.ForeColor = Color.Black;
        removeFileButton.ImageAlign = ContentAlignment.MiddleLeft;
        removeFileButton.Location = new Point(417, 73);
        removeFileButton.Name = StringLookup.bb(-1427165218);
        removeFileButton.Size = new Size(79, 27);
        removeFileButton.TabIndex = 2;
        removeFileButton.Text = StringLookup.bb(-1427165234);
        removeFileButton.UseVisualStyleBackColor = true;
        removeFileButton.Click += RemoveFileButton_Click;
        addFileButton.ForeColor = Color.Black;
        addFileButton.ImageAlign = ContentAlignment.MiddleLeft;
        addFileButton.Location = new Point(417, 29);
        addFileButton.Name = StringLookup.bb(-1427165245);
        addFileButton.Size = new Size(79, 27);
        addFileButton.TabIndex = 1;
        addFileButton.Text = StringLookup.bb(-1427165197);
        addFileButton.UseVisualStyleBackColor = true;
        addFileButton.Click += AddFileButton_Click;
        filesListBox.BackColor = Color.Silver;
        filesListBox.Font = new Font(StringLookup.bb(-1427167800), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        filesListBox.FormattingEnabled = true;
        filesListBox.ItemHeight = 16;
        filesListBox.Items.AddRange(new object[1]
        {
            StringLookup.bb(-1427165211)
        });
        filesListBox.Location = new Point(17, 93);
        filesListBox.Name = StringLookup.bb(-1427165309);
        filesListBox.Size = new Size(378, 388);
        filesListBox.TabIndex = 0;
        filesListBox.SelectedIndexChanged += FilesListBox_SelectedIndexChanged;
        profileLabel.AutoSize = true;
        profileLabel.Font = new Font(StringLookup.bb(-1427165630), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        profileLabel.Location = new Point(18, 19);
        profileLabel.Name = StringLookup.bb(-1427165262);
        profileLabel.Size = new Size(118, 13);
        profileLabel.TabIndex = 8;
        profileLabel.Text = StringLookup.bb(-1427165280);
        profileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        profileComboBox.FormattingEnabled = true;
        profileComboBox.Items.AddRange(new object[1]
        {
            StringLookup.bb(-1427161526)
        });
        profileComboBox.Location = new Point(17, 35);
        profileComboBox.Name = StringLookup.bb(-1427165367);
        profileComboBox.Size = new Size(378, 21);
        profileComboBox.TabIndex = 7;
        openFileDialog.Filter = StringLookup.bb(-1427165320);
        openFileDialog.ShowReadOnly = true;
        openFileDialog.Title = StringLookup.bb(-1427165386);
        AcceptButton = okButton;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.Black;
        CancelButton = cancelButton;
        ClientSize = new Size(543, 668);
        ControlBox = false;
        Controls.Add(tabControl);
        Controls.Add(cancelButton);
        Controls.Add(okButton);
        ForeColor = Color.Silver;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringLookup.bb(-1427167014);
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringLookup.bb(-1427167031);
        TopMost = true;
        Load += SettingsForm2_Load;
        styleGroupBox4.ResumeLayout(false);
        styleGroupBox4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)sizeUpDown4).EndInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown4).EndInit();
        styleGroupBox5.ResumeLayout(false);
        styleGroupBox5.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)sizeUpDown5).EndInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown5).EndInit();
        styleGroupBox6.ResumeLayout(false);
        styleGroupBox6.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)sizeUpDown6).EndInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown6).EndInit();
        styleGroupBox1.ResumeLayout(false);
        styleGroupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)widthUpDown1).EndInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown1).EndInit();
        styleGroupBox3.ResumeLayout(false);
        styleGroupBox3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)sizeUpDown3).EndInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown3).EndInit();
        styleGroupBox2.ResumeLayout(false);
        styleGroupBox2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)widthUpDown2).EndInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown2).EndInit();
        tabControl.ResumeLayout(false);
        generalTabPage.ResumeLayout(false);
        thresholdsGroupBox.ResumeLayout(false);
        thresholdsGroupBox.PerformLayout();
        overlayGroupBox.ResumeLayout(false);
        overlayGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)overlaySizeUpDown).EndInit();
        unitsGroupBox.ResumeLayout(false);
        unitsGroupBox.PerformLayout();
        limitsGroupBox.ResumeLayout(false);
        limitsGroupBox.PerformLayout();
        optionsGroupBox.ResumeLayout(false);
        optionsGroupBox.PerformLayout();
        modeGroupBox.ResumeLayout(false);
        modeGroupBox.PerformLayout();
        rateGroupBox.ResumeLayout(false);
        rateGroupBox.PerformLayout();
        displayTabPage.ResumeLayout(false);
        displayTabPage.PerformLayout();
        styleGroupBox7.ResumeLayout(false);
        styleGroupBox7.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)widthUpDown7).EndInit();
        ((System.ComponentModel.ISupportInitialize)sizeUpDown7).EndInit();
        ((System.ComponentModel.ISupportInitialize)fontSizeUpDown7).EndInit();
        filesTabPage.ResumeLayout(false);
        filesTabPage.PerformLayout();
        ResumeLayout(false);
    }
}

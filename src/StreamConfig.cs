using System;

//------------------------------------------------------------------------------ IconResources
[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[System.Diagnostics.DebuggerNonUserCode]
internal sealed class IconResources
   {
   static global::System.Resources.ResourceManager resourceMan;
   static global::System.Globalization.CultureInfo resourceCulture;

   internal IconResources()
      {
      }

   /// <summary>Returns the cached ResourceManager instance used by this class.</summary>
   internal static global::System.Resources.ResourceManager GetResourceManager()
      {
      if ((resourceMan == null))
         resourceMan = new global::System.Resources.ResourceManager(StringLookup.bb(-1427163944), typeof(IconResources).Assembly);
      return resourceMan;
      }

   internal static global::System.Globalization.CultureInfo GetCulture()
      {
      return resourceCulture;
      }

   /// <summary>Overrides the current thread's CurrentUICulture property for all resource lookups using this strongly typed resource class.</summary>
   internal static void SetCulture(global::System.Globalization.CultureInfo _oCulture)
      {
      resourceCulture = _oCulture;
      }

   internal static System.Drawing.Icon GetIconPrimary()      {  return ((System.Drawing.Icon)(GetResourceManager().GetObject(StringLookup.bb(-1427163949), resourceCulture)));  }
   internal static System.Drawing.Icon GetIconSecondary()    {  return ((System.Drawing.Icon)(GetResourceManager().GetObject(StringLookup.bb(-1427163907), resourceCulture)));  }
   }

/// <summary>
/// Windows Settings Configuration
/// </summary>
internal struct DefaultSettings
{
   public static double InitialDelay = 500;
   public static double MaxTimeout = 30000;
   public static double BufferSize = 4000;
   public static double LargeLimit = 22000;
   public static double MediumLimit = 3100;
   public static double ExtendedLimit = 11000;
   public static double LeapYearDays = 366;
   public static double SmallLimit = 5000;
   public static double MinimumRange = 250;
   public static double ShortLimit = 2000;
   public static double StepSize = 50.0;
   public static bool EnableFirst = true;
   public static bool EnableSecond = true;
   public static bool EnableThird = true;
   public static bool EnableFourth = true;
} // DefaultSettings

// SettingsForm - Implements the settings form.
public sealed class SettingsForm : System.Windows.Forms.Form
   {
   public string ConfigPath;

   private System.ComponentModel.IContainer components;
   private System.Windows.Forms.Button buttonCancel;
   private System.Windows.Forms.Button buttonSave;
   private System.Windows.Forms.GroupBox groupBox2;
   private System.Windows.Forms.Label label_1;
   private System.Windows.Forms.Label label_2;
   private System.Windows.Forms.Label label_speed_update;
   private System.Windows.Forms.TextBox textBoxFilePath;
   private System.Windows.Forms.NumericUpDown numericUpDownSpeed;
   private System.Windows.Forms.LinkLabel linkLabelTrackLineColor;
   private System.Windows.Forms.LinkLabel linkLabelTrackPointColor;
   private System.Windows.Forms.ColorDialog colorDialog1;
   private System.Windows.Forms.NumericUpDown numericUpDownAlertSpeed;
   private System.Windows.Forms.Label label_speed_alert;
   private System.Windows.Forms.Label label_3;

   // Maps group box
   //--------------------------
   private System.Windows.Forms.GroupBox groupMaps;
   private System.Windows.Forms.CheckBox AreaStationCheck;
   private System.Windows.Forms.CheckBox RotateStationCheck;
   private System.Windows.Forms.CheckBox ZWIStyleCheck;
   private System.Windows.Forms.CheckBox NYStyleCheck;
   private System.Windows.Forms.CheckBox TOCStyleCheck;
   private System.Windows.Forms.CheckBox ZWIDegreeCheck;
   private System.Windows.Forms.CheckBox NoDegreeCheck;
   private System.Windows.Forms.CheckBox isTrafickDistBox;
   private System.Windows.Forms.CheckBox isSingularStation;
   private System.Windows.Forms.ComboBox NexradDelineationBox;
   private System.Windows.Forms.Label NexradTypeLabel;
   private System.Windows.Forms.CheckBox EFISCheckBox;
   private System.Windows.Forms.CheckBox EveryStationCheckBox;
   private System.Windows.Forms.CheckBox RotateEFISCheckBox;

   [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="GetPrivateProfileString")]
   private static extern int GetPrivateString(string _iSection, string iKey, string iNull, System.Text.StringBuilder _iResult, int _iBufferSize, string _iFilePath);
   [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
   private static extern bool WritePrivateString(string _iSection, string iKey, string iValue, string _iFilePath);

   public string[] commandLineArgs = System.Environment.GetCommandLineArgs();

   string gsClass = StringLookup.bb(-1427163921);
   string gsSection = StringLookup.bb(-1427163929);

   public SettingsForm()
      {
      setupvariables();                                                   // Comes first

      if ( commandLineArgs.Length > 5 )
         {
         if (commandLineArgs.Length > 9)  gsClass = commandLineArgs[9];
         ConfigPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427164001) + commandLineArgs[2] + StringLookup.bb(-1427163984) + gsClass + StringLookup.bb(-1427163993);
         }
      else
         {
         ConfigPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427164070);
         }
      }

   public static string ReadIniString (string _aStrSection, string _aStrKey, string _aStrIni)
      {
      int iMax = 256;

      System.Text.StringBuilder _aResult = new System.Text.StringBuilder(iMax);
      if (GetPrivateString(_aStrSection, _aStrKey, System.String.Empty, _aResult, iMax, _aStrIni) != 0)
         return _aResult.ToString ();

      return null;
      }

   public static bool WriteIniString (string _aStrSection, string _aStrKey, string _aStrValue, string _aStrIni)
      {
      return WritePrivateString(_aStrSection, _aStrKey, _aStrValue, _aStrIni);
      }

   public string GetInfoText()
      {
      return textBoxFilePath.Text;
      }

   public void SetInfoText (string _sText)
      {
      textBoxFilePath.Text = _sText;
      }

   public string GetSectionName()
      {
      return gsSection;
      }

   public void SetSectionName (string _sDef)
      {
      gsSection = _sDef;
      }

   private void btnCancelClick (object sender, System.EventArgs e)
      {
      Close();
      }

   //.......

   private void btnSaveClick (object sender, System.EventArgs e)
      {
      bSaveValues();
      Close();
      }
    
   //.......

   private void bSaveValues()
      {
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427164132), numericUpDownSpeed.Value.ToString (), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427164148), numericUpDownAlertSpeed.Value.ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427164097), linkLabelTrackLineColor.LinkColor.ToArgb().ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427164113), NexradDelineationBox.Text, ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163682), linkLabelTrackPointColor.LinkColor.ToArgb().ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163698), TOCStyleCheck.Checked.ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163709), NYStyleCheck.Checked.ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163664), ZWIStyleCheck.Checked.ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163675), RotateStationCheck.Checked.ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163750), AreaStationCheck.Checked.ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163761), NoDegreeCheck.Checked.ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163716), ZWIDegreeCheck.Checked.ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163727), RotateEFISCheckBox.Checked.ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163738), EveryStationCheckBox.Checked.ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163813), EFISCheckBox.Checked.ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163831), isTrafickDistBox.Checked.ToString(), ConfigPath);
      WriteIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163782), isSingularStation.Checked.ToString(), ConfigPath);
      }

   //.......

   private void ReadIni()
      {
      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427164097), ConfigPath) != null)
         this.SetupColors(linkLabelTrackLineColor, ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427164097), ConfigPath));

      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163682), ConfigPath) != null)
         this.SetupColors(linkLabelTrackPointColor, ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163682), ConfigPath));

      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427164132), ConfigPath) != null)
         numericUpDownSpeed.Value = int.Parse(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427164132), ConfigPath));

      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427164113), ConfigPath) != null)
         NexradDelineationBox.Text = ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427164113), ConfigPath);
      else NexradDelineationBox.Text = StringLookup.bb(-1427163797);

      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427164148), ConfigPath) != null)
         numericUpDownAlertSpeed.Value = int.Parse(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427164148), ConfigPath));

      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163698), ConfigPath) != null)
         TOCStyleCheck.Checked = bool.Parse(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163698), ConfigPath));
                  
      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163709), ConfigPath) != null)
         NYStyleCheck.Checked = bool.Parse(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163709), ConfigPath));

      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163664), ConfigPath) != null)
         ZWIStyleCheck.Checked = bool.Parse(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163664), ConfigPath));
                  
      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163675), ConfigPath) != null)
         RotateStationCheck.Checked = bool.Parse(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163675), ConfigPath));

      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163750), ConfigPath) != null)
         AreaStationCheck.Checked = bool.Parse(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163750), ConfigPath));

      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163761), ConfigPath) != null)
         NoDegreeCheck.Checked = bool.Parse(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163761), ConfigPath));
         
      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163716), ConfigPath) != null)
         ZWIDegreeCheck.Checked = bool.Parse(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163716), ConfigPath));
                  
      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163727), ConfigPath) != null)
         RotateEFISCheckBox.Checked = bool.Parse(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163727), ConfigPath));
                  
      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163738), ConfigPath) != null)
         EveryStationCheckBox.Checked = bool.Parse(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163738), ConfigPath));
                  
      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163813), ConfigPath) != null)
          EFISCheckBox.Checked = bool.Parse(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163813), ConfigPath));
                  
      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163831), ConfigPath) != null)
         isTrafickDistBox.Checked = System.Convert.ToBoolean(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163831), ConfigPath));
                  
      if (ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163782), ConfigPath) != null)
         isSingularStation.Checked = System.Convert.ToBoolean(ReadIniString(StringLookup.bb(-1427164056) + gsSection, StringLookup.bb(-1427163782), ConfigPath));

      }

   //.......

   private void SetupColors (System.Windows.Forms.LinkLabel link, string rgbcode)
      {
      System.Drawing.Color color = System.Drawing.Color.FromArgb(int.Parse(rgbcode));
      link.Text = string.Format(StringLookup.bb(-1427163873), color.Name);
      link.VisitedLinkColor = color;
      link.ActiveLinkColor = color;
      link.LinkColor = color;
      }
    
   //.......

   private void linkLabelColor_LinkClicked (object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
      colorDialog1.Color = ((System.Windows.Forms.LinkLabel)sender).ActiveLinkColor;
      colorDialog1.FullOpen = true;
      colorDialog1.AllowFullOpen = true;
      colorDialog1.AnyColor = true;
      colorDialog1.SolidColorOnly = false;

      if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
        System.Drawing.Color color = colorDialog1.Color;
        ((System.Windows.Forms.LinkLabel)sender).Text = string.Format(StringLookup.bb(-1427163873), color.Name);
        ((System.Windows.Forms.LinkLabel)sender).VisitedLinkColor = color;
        ((System.Windows.Forms.LinkLabel)sender).ActiveLinkColor = color;
        ((System.Windows.Forms.LinkLabel)sender).LinkColor = color;
        }
      }
    
   //.......

   private void SettingsFormLoad (object sender, System.EventArgs e)
      {
      ReadIni();
      }

   //.......

   protected override void Dispose (bool disposing)
      {
      if (disposing)
         {
         if (components != null)
            components.Dispose();
         }
      base.Dispose (disposing);
      }

   //.......

   private void setupvariables()
      {
      // Action buttons
      //----------------------
      buttonCancel = new System.Windows.Forms.Button();
      buttonSave = new System.Windows.Forms.Button();

      groupBox2 = new System.Windows.Forms.GroupBox();
      NexradDelineationBox = new System.Windows.Forms.ComboBox();
      NexradTypeLabel = new System.Windows.Forms.Label();

      isSingularStation = new System.Windows.Forms.CheckBox();
      isTrafickDistBox = new System.Windows.Forms.CheckBox();
      linkLabelTrackPointColor = new System.Windows.Forms.LinkLabel();
      linkLabelTrackLineColor = new System.Windows.Forms.LinkLabel();
      numericUpDownSpeed = new System.Windows.Forms.NumericUpDown();
      label_1 = new System.Windows.Forms.Label();
      label_2 = new System.Windows.Forms.Label();
      label_speed_update = new System.Windows.Forms.Label();
      numericUpDownAlertSpeed = new System.Windows.Forms.NumericUpDown();
      label_speed_alert = new System.Windows.Forms.Label();
      textBoxFilePath = new System.Windows.Forms.TextBox();
      colorDialog1 = new System.Windows.Forms.ColorDialog();
      label_3 = new System.Windows.Forms.Label();

      groupMaps = new System.Windows.Forms.GroupBox();
      ZWIDegreeCheck = new System.Windows.Forms.CheckBox();
      NoDegreeCheck = new System.Windows.Forms.CheckBox();
      AreaStationCheck = new System.Windows.Forms.CheckBox();
      RotateStationCheck = new System.Windows.Forms.CheckBox();
      ZWIStyleCheck = new System.Windows.Forms.CheckBox();
      NYStyleCheck = new System.Windows.Forms.CheckBox();
      TOCStyleCheck = new System.Windows.Forms.CheckBox();
      RotateEFISCheckBox = new System.Windows.Forms.CheckBox();
      EveryStationCheckBox = new System.Windows.Forms.CheckBox();
      EFISCheckBox = new System.Windows.Forms.CheckBox();

      groupBox2.SuspendLayout();

      ((System.ComponentModel.ISupportInitialize)(numericUpDownSpeed)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDownAlertSpeed)).BeginInit();

      groupMaps.SuspendLayout();
      SuspendLayout();

      buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      buttonCancel.ForeColor = System.Drawing.Color.Black;
      buttonCancel.Location = new System.Drawing.Point(238, 347);
      buttonCancel.Name = StringLookup.bb(-1427163887);
      buttonCancel.Size = new System.Drawing.Size(81, 29);
      buttonCancel.TabIndex = 3;
      buttonCancel.Text = StringLookup.bb(-1427163897);
      buttonCancel.UseVisualStyleBackColor = true;
      buttonCancel.Click += new System.EventHandler(this.btnCancelClick);

      buttonSave.ForeColor = System.Drawing.Color.Black;
      buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      buttonSave.Location = new System.Drawing.Point(12, 348);
      buttonSave.Name = StringLookup.bb(-1427163852);
      buttonSave.Size = new System.Drawing.Size(79, 27);
      buttonSave.TabIndex = 2;
      buttonSave.Text = StringLookup.bb(-1427163858);
      buttonSave.UseVisualStyleBackColor = true;
      buttonSave.Click += new System.EventHandler(this.btnSaveClick);

      groupBox2.BackColor = System.Drawing.Color.Black;
      groupBox2.Controls.Add(NexradDelineationBox);
      groupBox2.Controls.Add(NexradTypeLabel);
      groupBox2.Controls.Add(isSingularStation);
      groupBox2.Controls.Add(isTrafickDistBox);
      groupBox2.Controls.Add(linkLabelTrackPointColor);
      groupBox2.Controls.Add(linkLabelTrackLineColor);
      groupBox2.Controls.Add(numericUpDownSpeed);
      groupBox2.Controls.Add(label_1);
      groupBox2.Controls.Add(label_2);
      groupBox2.Controls.Add(label_speed_update);
      groupBox2.ForeColor = System.Drawing.Color.White;
      groupBox2.Location = new System.Drawing.Point(12, 69);
      groupBox2.Name = StringLookup.bb(-1427163871);
      groupBox2.Size = new System.Drawing.Size(308, 130);
      groupBox2.TabIndex = 4;
      groupBox2.TabStop = false;
      groupBox2.Text = StringLookup.bb(-1427163439);

      NexradDelineationBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      NexradDelineationBox.FormattingEnabled = true;
      NexradDelineationBox.Items.AddRange(new object[] {
         StringLookup.bb(-1427163797),
         StringLookup.bb(-1427163454),
         StringLookup.bb(-1427163403),
         StringLookup.bb(-1427163409)});
      NexradDelineationBox.Location = new System.Drawing.Point(196, 54);
      NexradDelineationBox.Name = StringLookup.bb(-1427163491);
      NexradDelineationBox.Size = new System.Drawing.Size(101, 21);
      NexradDelineationBox.TabIndex = 14;

      NexradTypeLabel.AutoSize = true;
      NexradTypeLabel.ForeColor = System.Drawing.Color.White;
      NexradTypeLabel.Location = new System.Drawing.Point(136, 57);
      NexradTypeLabel.Name = StringLookup.bb(-1427163506);
      NexradTypeLabel.Size = new System.Drawing.Size(54, 13);
      NexradTypeLabel.TabIndex = 13;
      NexradTypeLabel.Text = StringLookup.bb(-1427163517);

      isSingularStation.AutoSize = true;
      isSingularStation.Location = new System.Drawing.Point(139, 24);
      isSingularStation.Name = StringLookup.bb(-1427163469);
      isSingularStation.Size = new System.Drawing.Size(103, 17);
      isSingularStation.TabIndex = 12;
      isSingularStation.Text = StringLookup.bb(-1427163485);
      isSingularStation.UseVisualStyleBackColor = true;

      isTrafickDistBox.AutoSize = true;
      isTrafickDistBox.Location = new System.Drawing.Point(139, 90);
      isTrafickDistBox.Name = StringLookup.bb(-1427163574);
      isTrafickDistBox.Size = new System.Drawing.Size(92, 17);
      isTrafickDistBox.TabIndex = 11;
      isTrafickDistBox.Text = StringLookup.bb(-1427163527);
      isTrafickDistBox.UseVisualStyleBackColor = true;

      linkLabelTrackPointColor.ActiveLinkColor = System.Drawing.Color.White;
      linkLabelTrackPointColor.AutoSize = true;
      linkLabelTrackPointColor.LinkColor = System.Drawing.Color.White;
      linkLabelTrackPointColor.Location = new System.Drawing.Point(79, 91);
      linkLabelTrackPointColor.Name = StringLookup.bb(-1427163552);
      linkLabelTrackPointColor.Size = new System.Drawing.Size(35, 13);
      linkLabelTrackPointColor.TabIndex = 10;
      linkLabelTrackPointColor.TabStop = true;
      linkLabelTrackPointColor.Text = StringLookup.bb(-1427163630);
      linkLabelTrackPointColor.VisitedLinkColor = System.Drawing.Color.White;
      linkLabelTrackPointColor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelColor_LinkClicked);

      linkLabelTrackLineColor.ActiveLinkColor = System.Drawing.Color.White;
      linkLabelTrackLineColor.AutoSize = true;
      linkLabelTrackLineColor.LinkColor = System.Drawing.Color.White;
      linkLabelTrackLineColor.Location = new System.Drawing.Point(79, 57);
      linkLabelTrackLineColor.Name = StringLookup.bb(-1427163642);
      linkLabelTrackLineColor.Size = new System.Drawing.Size(35, 13);
      linkLabelTrackLineColor.TabIndex = 9;
      linkLabelTrackLineColor.TabStop = true;
      linkLabelTrackLineColor.Text = StringLookup.bb(-1427163630);
      linkLabelTrackLineColor.VisitedLinkColor = System.Drawing.Color.White;
      linkLabelTrackLineColor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelColor_LinkClicked);

      numericUpDownSpeed.Location = new System.Drawing.Point(82, 24);
      numericUpDownSpeed.Maximum = new decimal(new int[] {
         24,
         0,
         0,
         0});
      numericUpDownSpeed.Minimum = new decimal(new int[] {
         1,
         0,
         0,
         0});
      numericUpDownSpeed.Name = StringLookup.bb(-1427163600);
      numericUpDownSpeed.Size = new System.Drawing.Size(39, 20);
      numericUpDownSpeed.TabIndex = 8;
      numericUpDownSpeed.Value = new decimal(new int[] {
         2,
         0,
         0,
         0});

      label_1.AutoSize = true;
      label_1.ForeColor = System.Drawing.Color.White;
      label_1.Location = new System.Drawing.Point(13, 91);
      label_1.Name = StringLookup.bb(-1427163614);
      label_1.Size = new System.Drawing.Size(56, 13);
      label_1.TabIndex = 2;
      label_1.Text = StringLookup.bb(-1427163177);

      label_2.AutoSize = true;
      label_2.ForeColor = System.Drawing.Color.White;
      label_2.Location = new System.Drawing.Point(13, 57);
      label_2.Name = StringLookup.bb(-1427163200);
      label_2.Size = new System.Drawing.Size(54, 13);
      label_2.TabIndex = 1;
      label_2.Text = StringLookup.bb(-1427163147);

      label_speed_update.AutoSize = true;
      label_speed_update.ForeColor = System.Drawing.Color.White;
      label_speed_update.Location = new System.Drawing.Point(13, 26);
      label_speed_update.Name = StringLookup.bb(-1427163162);
      label_speed_update.Size = new System.Drawing.Size(58, 13);
      label_speed_update.TabIndex = 0;
      label_speed_update.Text = StringLookup.bb(-1427163237);

      numericUpDownAlertSpeed.Location = new System.Drawing.Point(111, 92);
      numericUpDownAlertSpeed.Minimum = new decimal(new int[] {
         1,
         0,
         0,
         0});
      numericUpDownAlertSpeed.Name = StringLookup.bb(-1427163260);
      numericUpDownAlertSpeed.Size = new System.Drawing.Size(39, 20);
      numericUpDownAlertSpeed.TabIndex = 12;
      numericUpDownAlertSpeed.Value = new decimal(new int[] {
         100,
         0,
         0,
         0});

      label_speed_alert.AutoSize = true;
      label_speed_alert.ForeColor = System.Drawing.Color.White;
      label_speed_alert.Location = new System.Drawing.Point(13, 94);
      label_speed_alert.Name = StringLookup.bb(-1427163215);
      label_speed_alert.Size = new System.Drawing.Size(72, 13);
      label_speed_alert.TabIndex = 11;
      label_speed_alert.Text = StringLookup.bb(-1427163226);

      textBoxFilePath.Location = new System.Drawing.Point(12, 12);
      textBoxFilePath.Multiline = true;
      textBoxFilePath.Name = StringLookup.bb(-1427163311);
      textBoxFilePath.ReadOnly = true;
      textBoxFilePath.Size = new System.Drawing.Size(308, 42);
      textBoxFilePath.TabIndex = 5;

      colorDialog1.AllowFullOpen = false;
      colorDialog1.AnyColor = true;
      label_3.AutoSize = true;
      label_3.ForeColor = System.Drawing.Color.White;

      label_3.Location = new System.Drawing.Point(13, 19);
      label_3.Name = StringLookup.bb(-1427163326);
      label_3.Size = new System.Drawing.Size(98, 13);
      label_3.TabIndex = 13;
      label_3.Text = StringLookup.bb(-1427163273);

      groupMaps.BackColor = System.Drawing.Color.Black;
      groupMaps.Controls.Add(EFISCheckBox);
      groupMaps.Controls.Add(EveryStationCheckBox);
      groupMaps.Controls.Add(RotateEFISCheckBox);
      groupMaps.Controls.Add(ZWIDegreeCheck);
      groupMaps.Controls.Add(NoDegreeCheck);
      groupMaps.Controls.Add(numericUpDownAlertSpeed);
      groupMaps.Controls.Add(AreaStationCheck);
      groupMaps.Controls.Add(label_speed_alert);
      groupMaps.Controls.Add(RotateStationCheck);
      groupMaps.Controls.Add(ZWIStyleCheck);
      groupMaps.Controls.Add(NYStyleCheck);
      groupMaps.Controls.Add(TOCStyleCheck);
      groupMaps.Controls.Add(label_3);
      groupMaps.ForeColor = System.Drawing.Color.White;
      groupMaps.Location = new System.Drawing.Point(12, 216);
      groupMaps.Name = StringLookup.bb(-1427163363);
      groupMaps.Size = new System.Drawing.Size(307, 120);
      groupMaps.TabIndex = 6;
      groupMaps.TabStop = false;
      groupMaps.Text = StringLookup.bb(-1427163379);

      ZWIDegreeCheck.AutoSize = true;
      ZWIDegreeCheck.Checked = true;
      ZWIDegreeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
      ZWIDegreeCheck.Location = new System.Drawing.Point(53, 64);
      ZWIDegreeCheck.Name = StringLookup.bb(-1427163330);
      ZWIDegreeCheck.Size = new System.Drawing.Size(32, 17);
      ZWIDegreeCheck.TabIndex = 20;
      ZWIDegreeCheck.Text = StringLookup.bb(-1427163343);
      ZWIDegreeCheck.UseVisualStyleBackColor = true;

      NoDegreeCheck.AutoSize = true;
      NoDegreeCheck.Checked = true;
      NoDegreeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
      NoDegreeCheck.Location = new System.Drawing.Point(15, 64);
      NoDegreeCheck.Name = StringLookup.bb(-1427163351);
      NoDegreeCheck.Size = new System.Drawing.Size(32, 17);
      NoDegreeCheck.TabIndex = 19;
      NoDegreeCheck.Text = StringLookup.bb(-1427164964);
      NoDegreeCheck.UseVisualStyleBackColor = true;

      AreaStationCheck.AutoSize = true;
      AreaStationCheck.Checked = true;
      AreaStationCheck.CheckState = System.Windows.Forms.CheckState.Checked;
      AreaStationCheck.Location = new System.Drawing.Point(167, 41);
      AreaStationCheck.Name = StringLookup.bb(-1427164972);
      AreaStationCheck.Size = new System.Drawing.Size(32, 17);
      AreaStationCheck.TabIndex = 18;
      AreaStationCheck.Text = StringLookup.bb(-1427164977);
      AreaStationCheck.UseVisualStyleBackColor = true;

      RotateStationCheck.AutoSize = true;
      RotateStationCheck.Checked = true;
      RotateStationCheck.CheckState = System.Windows.Forms.CheckState.Checked;
      RotateStationCheck.Location = new System.Drawing.Point(129, 41);
      RotateStationCheck.Name = StringLookup.bb(-1427164985);
      RotateStationCheck.Size = new System.Drawing.Size(32, 17);
      RotateStationCheck.TabIndex = 17;
      RotateStationCheck.Text = StringLookup.bb(-1427164934);
      RotateStationCheck.UseVisualStyleBackColor = true;

      ZWIStyleCheck.AutoSize = true;
      ZWIStyleCheck.Checked = true;
      ZWIStyleCheck.CheckState = System.Windows.Forms.CheckState.Checked;
      ZWIStyleCheck.Location = new System.Drawing.Point(91, 41);
      ZWIStyleCheck.Name = StringLookup.bb(-1427164942);
      ZWIStyleCheck.Size = new System.Drawing.Size(32, 17);
      ZWIStyleCheck.TabIndex = 16;
      ZWIStyleCheck.Text = StringLookup.bb(-1427164955);
      ZWIStyleCheck.UseVisualStyleBackColor = true;

      NYStyleCheck.AutoSize = true;
      NYStyleCheck.Checked = true;
      NYStyleCheck.CheckState = System.Windows.Forms.CheckState.Checked;
      NYStyleCheck.Location = new System.Drawing.Point(53, 41);
      NYStyleCheck.Name = StringLookup.bb(-1427165027);
      NYStyleCheck.Size = new System.Drawing.Size(32, 17);
      NYStyleCheck.TabIndex = 15;
      NYStyleCheck.Text = StringLookup.bb(-1427165040);
      NYStyleCheck.UseVisualStyleBackColor = true;

      TOCStyleCheck.AutoSize = true;
      TOCStyleCheck.Checked = true;
      TOCStyleCheck.CheckState = System.Windows.Forms.CheckState.Checked;
      TOCStyleCheck.Location = new System.Drawing.Point(15, 41);
      TOCStyleCheck.Name = StringLookup.bb(-1427165048);
      TOCStyleCheck.Size = new System.Drawing.Size(32, 17);
      TOCStyleCheck.TabIndex = 14;
      TOCStyleCheck.Text = StringLookup.bb(-1427163921);
      TOCStyleCheck.UseVisualStyleBackColor = true;

      RotateEFISCheckBox.AutoSize = true;
      RotateEFISCheckBox.Checked = true;
      RotateEFISCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      RotateEFISCheckBox.Location = new System.Drawing.Point(91, 64);
      RotateEFISCheckBox.Name = StringLookup.bb(-1427165053);
      RotateEFISCheckBox.Size = new System.Drawing.Size(32, 17);
      RotateEFISCheckBox.TabIndex = 21;
      RotateEFISCheckBox.Text = StringLookup.bb(-1427165002);
      RotateEFISCheckBox.UseVisualStyleBackColor = true;

      EveryStationCheckBox.AutoSize = true;
      EveryStationCheckBox.Checked = true;
      EveryStationCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      EveryStationCheckBox.Location = new System.Drawing.Point(129, 64);
      EveryStationCheckBox.Name = StringLookup.bb(-1427165010);
      EveryStationCheckBox.Size = new System.Drawing.Size(32, 17);
      EveryStationCheckBox.TabIndex = 22;
      EveryStationCheckBox.Text = StringLookup.bb(-1427165023);
      EveryStationCheckBox.UseVisualStyleBackColor = true;

      EFISCheckBox.AutoSize = true;
      EFISCheckBox.Checked = true;
      EFISCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      EFISCheckBox.Location = new System.Drawing.Point(167, 64);
      EFISCheckBox.Name = StringLookup.bb(-1427165095);
      EFISCheckBox.Size = new System.Drawing.Size(38, 17);
      EFISCheckBox.TabIndex = 23;
      EFISCheckBox.Text = StringLookup.bb(-1427165107);
      EFISCheckBox.UseVisualStyleBackColor = true;

      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      BackColor = System.Drawing.Color.Black;
      ClientSize = new System.Drawing.Size(332, 387);
      Controls.Add(groupMaps);
      Controls.Add(textBoxFilePath);
      Controls.Add(groupBox2);
      Controls.Add(buttonCancel);
      Controls.Add(buttonSave);

      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      Name = StringLookup.bb(-1427165114);
      StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      Text = StringLookup.bb(-1427165070);
      TopMost = true;
      Load += new System.EventHandler(this.SettingsFormLoad);

      // Close things out
      //--------------------
      groupBox2.ResumeLayout (false);
      groupBox2.PerformLayout ();
      ((System.ComponentModel.ISupportInitialize)(numericUpDownSpeed)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDownAlertSpeed)).EndInit();
      groupMaps.ResumeLayout (false);
      groupMaps.PerformLayout ();
      ResumeLayout (false);
      PerformLayout ();
      }
   }

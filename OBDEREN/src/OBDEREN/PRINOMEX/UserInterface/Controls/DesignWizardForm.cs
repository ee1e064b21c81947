/*
 * Runs a modal wizard that takes either a design template or a generic design template, lets the
 * user set input-voltage limits, switching frequency, chip addresses and per-rail settings, and
 * then writes the result into the current project. ShowTemplate or ShowGeneriTemplate builds the
 * pages in a fixed order: overview, general, one page per rail, then summary. The presentTemplate
 * property picks which of the two template fields every shared handler edits. Control edits are
 * copied into that template, either at once or by updateTemplateFromGUI when the summary page is
 * reached. Finish calls appendTemplate, which adds chips to the project and fills their PMBus
 * property bags from the template.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static OBDEREN.PRINOMEX.UserInterface.Controls.AddItemChoice;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.NumericalLib;
using Linear.Common.Updater;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX;
using PRINOMEX.Domain;
using PRINOMEX.PropertyStuff;
using MultiphaseChipConfig = OBDEREN.PRINOMEX.Domain.MultiphaseChipConfig;
using MultiphaseRailGroup = OBDEREN.PRINOMEX.Domain.MultiphaseRailGroup;
using System.Diagnostics;
using System.Linq;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
  /// <summary>
  /// Wizard that configures a design template and adds its chips and
  /// rails to the project.
  /// </summary>
  public partial class DesignWizardForm : Form
  {
    /// <summary>
    /// Matches rail names of the form word_R&lt;digits&gt;C&lt;digits&gt;; group 1 is the word
    /// before "_R". For example, "VDD_R1C2" gives "VDD".
    /// </summary>
    private static readonly Regex _regexGenericRailName = new Regex(@"(\w+)_R(\d+)C\d+", RegexOptions.Compiled);
    private PmbusNumlib _numLib = new PmbusNumlib();
    /// <summary>
    /// One hex textbox per template chip, in chip order; each box's Tag holds the ChipConfig whose
    /// Address it edits.
    /// </summary>
    private readonly List<FixedLengthHexTextbox> addressBoxes = new List<FixedLengthHexTextbox>();
    /// <summary>
    /// The previous template of each kind is kept so the next wizard run can copy its settings, and
    /// so Cancel can restore it.
    /// </summary>
    private DesignTemplate _template;
    private DesignTemplate _lastTemplate;
    private GeneriDesignTemplate _generiTemplate;
    private GeneriDesignTemplate _lastGeneriTemplate;
    /// <summary>
    /// Chooses which template field presentTemplate returns; each Show method sets it before any
    /// code reads presentTemplate.
    /// </summary>
    private bool _showingGeneri;

    /// <summary>
    /// Rail settings panels and their tab pages, index-aligned with the shown template's
    /// RailConfigs; updateTemplateFromGUI relies on that alignment.
    /// </summary>
    private readonly List<RailSettings> _railSettings = new List<RailSettings>();
    private readonly List<TabPage> _railTabs = new List<TabPage>();

    public DesignWizardForm()
    {
      InitializeComponent();

      // The Tag of each frequency radio holds its enum value, so the group readers can cast Tag
      // straight back. radioFSExternal gets no Tag and is handled on its own.
      radioFS1000.Tag = eFrequencySwitch3880_2_0.Khz1000;
      radioFS250.Tag = eFrequencySwitch3880_2_0.Khz250;
      radioFS350.Tag = eFrequencySwitch3880_2_0.Khz350;
      radioFS425.Tag = eFrequencySwitch3880_2_0.Khz425;
      radioFS500.Tag = eFrequencySwitch3880_2_0.Khz500;
      radioFS575.Tag = eFrequencySwitch3880_2_0.Khz575;
      radioFS650.Tag = eFrequencySwitch3880_2_0.Khz650;
      radioFS750.Tag = eFrequencySwitch3880_2_0.Khz750;
      rdo400kHz.Tag = eFrequencySwitch7182.kHz400;
      rdo500kHz.Tag = eFrequencySwitch7182.kHz500;
      rdo1000kHz.Tag = eFrequencySwitch7182.kHz1000;
      rdo1500kHz.Tag = eFrequencySwitch7182.kHz1500;
      rdo2000kHz.Tag = eFrequencySwitch7182.kHz2000;
      rdo2500kHz.Tag = eFrequencySwitch7182.kHz2500;
      rdo3000kHz.Tag = eFrequencySwitch7182.kHz3000;
      rdo3500kHz.Tag = eFrequencySwitch7182.kHz3500;
      rdo4000kHz.Tag = eFrequencySwitch7182.kHz4000;

      // Both diagram canvases get the same 5-pixel padding around the picture.
      canvas1.PicturePadding = canvasFinishSummary.PicturePadding = new System.Drawing.Size(5, 5);
    }

    /// <summary>
    /// Lists the tagged frequency radios only; radioFSExternal is left out because its Tag is null
    /// and casting it to the enum would throw.
    /// </summary>
    protected IEnumerable<System.Windows.Forms.RadioButton> FSRadioButtons
    {
      get
      {
        yield return radioFS1000;
        yield return radioFS250;
        yield return radioFS350;
        yield return radioFS425;
        yield return radioFS500;
        yield return radioFS575;
        yield return radioFS650;
        yield return radioFS750;
      }
    }


    protected IEnumerable<System.Windows.Forms.RadioButton> FSRadioButtons7182
    {
      get
      {
        yield return rdo400kHz;
        yield return rdo500kHz;
        yield return rdo1000kHz;
        yield return rdo1500kHz;
        yield return rdo2000kHz;
        yield return rdo2500kHz;
        yield return rdo3000kHz;
        yield return rdo3500kHz;
        yield return rdo4000kHz;
      }
    }

    /// <summary>
    /// The template that handlers and appendTemplate read and write: the generic one when
    /// _showingGeneri is true, otherwise the design template.
    /// </summary>
    private IDesignTemplate presentTemplate
    {
      get
      {
        return _showingGeneri ? (IDesignTemplate)_generiTemplate : _template;
      }
    }


    public void ShowTemplate(DesignTemplate template)
    {
      // The previous template is remembered before the new one replaces it. _showingGeneri must be
      // false before initFromLastTemplate runs, because that method works through presentTemplate.
      _lastTemplate = _template;
      _template = template;
      _showingGeneri = false;

      // A second run copies settings from the previous template and places chip addresses after
      // its highest one. On a first run, chip addresses start after 63, so the first chip gets 65,
      // and rail addresses start after the project's highest rail address.
      if (_lastTemplate != null) initFromLastTemplate(_lastTemplate);
      else
      {
        initTemplateChipAddresses(63, _template.ChipConfigs);
        initTemplateRailAddresses(_template.RailConfigs);
      }

      railDiagram1.ShowTemplate(_template, false);
      // Setting the picture to null before assigning the same diagram again makes the assignment a
      // change of value instead of a repeat of the current one.
      canvas1.Picture = null;
      canvas1.Picture = railDiagram1;

      Text = $"Design Wizard - {template.Name}";

      // Old rail tabs are emptied and all pages are removed, then the pages are rebuilt in order:
      // overview, general, one tab per rail, and summary last. btnNext and selectedTabChanged
      // treat the last page as the summary.
      foreach (var track in _railTabs)
        track.Controls.Clear();

      _railSettings.Clear();
      _railTabs.Clear();

      tabControl1.TabPages.Clear();

      tabControl1.TabPages.Add(tabOverview);
      tabControl1.TabPages.Add(tabGeneral);

      tableChipAddressing.Controls.Clear();
      // Each chip uses one row per pair. Chip i's label goes to column (i % 2) * 2 and its box to
      // the next column, in row i / 2. For example, chip 3 goes to columns 2 and 3 of row 1.
      tableChipAddressing.RowCount = template.NumChips / 2;

      lblTemplateDescription.Text = template.Description;
      // Starts from the seven-bit addresses of the chips already in the project. Each chip's
      // proposed address is added as it is chosen, so later chips in this template are steered
      // away from it.
      List<byte> AllocatedChipAddresses = new List<byte>();
      var projectHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
      if (projectHierarchy.NumUnumberChips > 0)
      {
        foreach (var aChip in projectHierarchy.AllUnumberChips)
        {
          AllocatedChipAddresses.Add(aChip.Address.SevenBitAddress);
        }
      }
      addressBoxes.Clear();
      for (int i = 0; i < _template.NumChips; i++)
      {
        var lbl = new Label();
        lbl.Text = $"Chip {i} Addr:";
        lbl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        lbl.AutoSize = true;
        tableChipAddressing.Controls.Add(lbl, (i % 2) * 2, i / 2);

        var box = new FixedLengthHexTextbox();
        box.NumBytes = 1;
        // The box accepts one byte from 1 to 0x7F, which is the seven-bit address range without
        // zero.
        box.MinVal = 1;
        box.MaxVal = 0x7F;
        var addrForThisChip = nextAvailableAddress(template.ChipConfigs[i].Address, AllocatedChipAddresses);
        AllocatedChipAddresses.Add(addrForThisChip);
        box.Text = $"0x{addrForThisChip:X}";
        lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        box.Tag = _template.ChipConfigs[i];
        // Edits are written to the ChipConfig in Tag as soon as the text is valid.
        box.TextChanged += textbox_TextChanged;

        addressBoxes.Add(box);

        tableChipAddressing.Controls.Add(box, (i % 2) * 2 + 1, i / 2);
      }
      int thisrail = 0;
      foreach (var aRail in _template.RailConfigs)
      {
        // The list was just cleared, so each rail gets a new RailSettings panel, filled from its
        // RailConfig and placed on a tab named after the rail.
        if (_railSettings.Count <= thisrail)
          _railSettings.Add(new RailSettings());

        var rs = _railSettings[thisrail];
        rs.Dock = DockStyle.Fill;

        _railSettings[thisrail].ShowTemplate(_template, _template.RailConfigs[thisrail]);

        var t = new TabPage();
        t.Text = _template.RailConfigs[thisrail].Name;
        t.Controls.Add(rs);
        _railTabs.Add(t);

        tabControl1.TabPages.Add(t);
        thisrail++;
      }

      tabControl1.TabPages.Add(tabSummary);
      updateGui();
      // Modal: the method returns only after the wizard closes, by Finish or Cancel.
      ShowDialog();
    }


    public void ShowWizard()
    {
      // Shows the form without blocking, unlike the two Show template methods.
      Show();
    }


    public void ShowGeneriTemplate(GeneriDesignTemplate template)
    {
      // `first` is true only when chip 0 is an Obderen3883; later it enables the
      // external-oscillator choice. `all` picks which frequency group is shown.
      var first = (template.ChipConfigs[0].MfrType == eMfrType.Obderen3883);
      var all = template.AllChipsAreLT718x();
      _lastGeneriTemplate = _generiTemplate;
      _generiTemplate = template;
      _showingGeneri = true;
      // Same seeding rule as ShowTemplate, but for the generic template pair.
      if (_lastGeneriTemplate != null) initFromLastGeneriTemplate(_lastGeneriTemplate);
      else
      {
        initTemplateChipAddresses(63, _generiTemplate.ChipConfigs);
        initTemplateRailAddresses(_generiTemplate.RailConfigs);
      }

      railDiagram1.ShowGeneriTemplate(_generiTemplate, false);
      canvas1.Picture = null;
      canvas1.Picture = railDiagram1;

      // The window title takes the template name for the application's single supported
      // manufacturer type.
      Text = $"Design Wizard - {template.GetName(AppPreferences.Instance.SingleSupportedMfrType)}";

      foreach (var track in _railTabs)
        track.Controls.Clear();

      _railSettings.Clear();
      _railTabs.Clear();

      tabControl1.TabPages.Clear();

      tabControl1.TabPages.Add(tabOverview);
      tabControl1.TabPages.Add(tabGeneral);

      tableChipAddressing.Controls.Clear();
      tableChipAddressing.RowCount = template.NumChips / 2;

      lblTemplateDescription.Text = template.Description;
      List<byte> AllocatedChipAddresses = new List<byte>();
      var projectHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
      if (projectHierarchy.NumUnumberChips > 0)
      {
        foreach (var aChip in projectHierarchy.AllUnumberChips)
        {
          AllocatedChipAddresses.Add(aChip.Address.SevenBitAddress);
        }
      }
      addressBoxes.Clear();
      // Builds the address boxes the same way as ShowTemplate, except that Tag points into the
      // generic template's chip list.
      for (int i = 0; i < _generiTemplate.NumChips; i++)
      {
        var lbl = new Label();
            lbl.Text = $"Chip {i} Addr:";
            lbl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        lbl.AutoSize = true;
        tableChipAddressing.Controls.Add(lbl, (i % 2) * 2, i / 2);

        var box = new FixedLengthHexTextbox();
        box.NumBytes = 1;
        box.MinVal = 1;
        box.MaxVal = 0x7F;
        var addrForThisChip = nextAvailableAddress(template.ChipConfigs[i].Address, AllocatedChipAddresses);
        AllocatedChipAddresses.Add(addrForThisChip);
        box.Text = $"0x{addrForThisChip:X}";
        lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        box.Tag = _generiTemplate.ChipConfigs[i];
        box.TextChanged += textbox_TextChanged;

        addressBoxes.Add(box);

        tableChipAddressing.Controls.Add(box, (i % 2) * 2 + 1, i / 2);
      }
      int thisrail = 0;
      foreach (var aRail in _generiTemplate.RailConfigs)
      {
        if (_railSettings.Count <= thisrail)
          _railSettings.Add(new RailSettings());

        var rs = _railSettings[thisrail];
        rs.Dock = DockStyle.Fill;

        _railSettings[thisrail].ShowGeneriTemplate(_generiTemplate, _generiTemplate.RailConfigs[thisrail]);

        var t = new TabPage();
        t.Text = _generiTemplate.RailConfigs[thisrail].Name;
        t.Controls.Add(rs);
        _railTabs.Add(t);

        tabControl1.TabPages.Add(t);
        thisrail++;
      }
      // When every chip is LT718x, the 7182 frequency group is moved onto the other group's
      // position and shown in its place, with 1000 kHz selected.
      if (all)
      {
        grpFrequencySwitch7182.Top = grpFrequencySwitch.Top;
        grpFrequencySwitch7182.Left = grpFrequencySwitch.Left;
        grpFrequencySwitch7182.Visible = true;
        grpFrequencySwitch.Visible = false;
        setGuiSelectedFrequency7182(eFrequencySwitch7182.kHz1000);

      }
      else
      {
        // Otherwise the default depends on chip 0: Obderen3883 uses the external oscillator,
        // Obderen3889 and Obderen7880 use 250 kHz, and all other types use 500 kHz.
        eFrequencySwitch3880_2_0 freq;
        switch (template.ChipConfigs[0].MfrType)
        {
          case eMfrType.Obderen3883:
            freq = eFrequencySwitch3880_2_0.ExternalOscillator;
            break;
          case eMfrType.Obderen3889:
          case eMfrType.Obderen7880:
            freq = eFrequencySwitch3880_2_0.Khz250;
            break;
          default:
            freq = eFrequencySwitch3880_2_0.Khz500;
            break;
        }
        grpFrequencySwitch7182.Visible = false;
        grpFrequencySwitch.Visible = true;
        // The external-oscillator radio can be chosen only when chip 0 is an Obderen3883.
        radioFSExternal.Enabled = first;
        // Checking a radio here raises anyFSRadio_CheckedChanged, which copies the selection into
        // the generic template.
        setGuiSelectedFrequency(freq);
      }
      tabControl1.TabPages.Add(tabSummary);
      updateGui();
      ShowDialog();
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      // Refreshes button state and captions once the form's control exists, before any tab change
      // has fired.
      updateGui();
    }

    private void numericUpDown3_ValueChanged(object sender, EventArgs e)
    {
    }

    private void radioButton4_CheckedChanged(object sender, EventArgs e)
    {
    }

    private void grpFrequencySwitch_Enter(object sender, EventArgs e)
    {
    }

    private void radioButton9_CheckedChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Converts a switch setting to its frequency in kHz, with 0 for the external oscillator; any
    /// other enum value throws ArgumentOutOfRangeException.
    /// </summary>
    private int freqSwitchToFreq(eFrequencySwitch3880_2_0 sw)
    {
      switch (sw)
      {
        case eFrequencySwitch3880_2_0.ExternalOscillator:
          return 0;
        case eFrequencySwitch3880_2_0.Khz250:
          return 250;
        case eFrequencySwitch3880_2_0.Khz350:
          return 350;
        case eFrequencySwitch3880_2_0.Khz425:
          return 425;
        case eFrequencySwitch3880_2_0.Khz500:
          return 500;
        case eFrequencySwitch3880_2_0.Khz575:
          return 575;
        case eFrequencySwitch3880_2_0.Khz650:
          return 650;
        case eFrequencySwitch3880_2_0.Khz750:
          return 750;
        case eFrequencySwitch3880_2_0.Khz1000:
          return 1000;
      }
      throw new ArgumentOutOfRangeException("sw");
    }

    /// <summary>
    /// Converts the 7182 switch setting to kHz; any value not listed here throws.
    /// </summary>
    private int freqSwitchToFreq(eFrequencySwitch7182 sw)
    {
      switch (sw)
      {
        case eFrequencySwitch7182.kHz400:
          return 400;
        case eFrequencySwitch7182.kHz500:
          return 500;
        case eFrequencySwitch7182.kHz1000:
          return 1000;
        case eFrequencySwitch7182.kHz1500:
          return 1500;
        case eFrequencySwitch7182.kHz2000:
          return 2000;
        case eFrequencySwitch7182.kHz2500:
          return 2500;
        case eFrequencySwitch7182.kHz3000:
          return 3000;
        case eFrequencySwitch7182.kHz3500:
          return 3500;
        case eFrequencySwitch7182.kHz4000:
          return 4000;
      }
      throw new ArgumentOutOfRangeException("sw");
    }

    /// <summary>
    /// Returns the Tag of the first checked tagged radio. If only radioFSExternal is checked,
    /// nothing matches and the default ExternalOscillator is returned.
    /// </summary>
    private eFrequencySwitch3880_2_0 getGuiSelectedFrequency()
    {
      eFrequencySwitch3880_2_0 frequencySwitch = eFrequencySwitch3880_2_0.ExternalOscillator;
      foreach (var rb in FSRadioButtons)
      {
        if (rb.Checked)
        {
          frequencySwitch = (eFrequencySwitch3880_2_0)rb.Tag;
          break;
        }
      }
      return frequencySwitch;
    }

    private eFrequencySwitch7182 getGuiSelectedFrequency7182()
    {
      // If no 7182 radio is checked, 1000 kHz is returned.
      eFrequencySwitch7182 frequencySwitch = eFrequencySwitch7182.kHz1000;
      foreach (var rb in FSRadioButtons7182)
      {
        if (rb.Checked)
        {
          frequencySwitch = (eFrequencySwitch7182)rb.Tag;
          break;
        }
      }
      return frequencySwitch;
    }

    private void setGuiSelectedFrequency(eFrequencySwitch3880_2_0 frequencySwitch)
    {
      // ExternalOscillator has no tagged radio, so it is handled before the loop; the loop would
      // find no match for it.
      if (frequencySwitch == eFrequencySwitch3880_2_0.ExternalOscillator)
      {
        radioFSExternal.Checked = true;
        return;
      }
      foreach (var rb in FSRadioButtons)
      {
        if ((eFrequencySwitch3880_2_0)rb.Tag == frequencySwitch)
        {
          rb.Checked = true;
          return;
        }
      }
    }

    /// <summary>
    /// Checking one radio in the group unchecks the others. A value with no radio leaves the
    /// selection as it was.
    /// </summary>
    private void setGuiSelectedFrequency7182(eFrequencySwitch7182 frequencySwitch)
    {
      foreach (var rb in FSRadioButtons7182)
      {
        if ((eFrequencySwitch7182)rb.Tag == frequencySwitch)
        {
          rb.Checked = true;
          return;
        }
      }
    }

    private void updateTemplateFromGUI()
    {
      // Copies the four input-voltage spinners into the template being shown.
      presentTemplate.VIN_OV_FAULT_LIMIT = (float)numVinMax.Value;
      presentTemplate.VIN_UV_WARN_LIMIT = (float)numVinMin.Value;
      presentTemplate.VIN_ON = (float)numVinOn.Value;
      presentTemplate.VIN_OFF = (float)numVinOff.Value;

      Trace.WriteLine("Updating tempalte from GUI...");

      Trace.WriteLine(
        $"VIN_OV_FAULT_LIMIT {presentTemplate.VIN_OV_FAULT_LIMIT} VIN_UV_WARN_LIMIT {presentTemplate.VIN_UV_WARN_LIMIT} " +
        $"VIN_ON {presentTemplate.VIN_ON} VIN_OFF {presentTemplate.VIN_OFF} ");


      int t = 0;

      // Only boxes with valid text update their chip; a box with invalid text leaves that chip's
      // previous address in place.
      foreach (var box in addressBoxes)
      {
        if (box.HasValidValue)
        {
          var theChip = box.Tag as ChipConfig;
          theChip.Address = (byte)box.Value;
          Trace.WriteLine($"  Chip_{theChip.MfrType} Address 0x{theChip.Address:X2}");
        }
      }

      // The selected frequency is stored in the field for the template's chip family:
      // FrequencySwitch7182 when every chip is LT718x, otherwise FrequencySwitch.
      if (presentTemplate.AllChipsAreLT718x())
      {
        presentTemplate.FrequencySwitch7182 = getGuiSelectedFrequency7182();
        Trace.WriteLine(
        $" frequencySwitch {presentTemplate.FrequencySwitch7182} ");
      }
      else
      {
        presentTemplate.FrequencySwitch = getGuiSelectedFrequency();
        Trace.WriteLine(
          $" frequencySwitch {presentTemplate.FrequencySwitch} ");
      }

      foreach (var aChip in presentTemplate.ChipConfigs)
      {
        if (presentTemplate.AllChipsAreLT718x())
        {
          // Writes the chosen frequency in kHz to the frequency master chip's Fswitch, converted
          // by freqSwitchToFreq.
          presentTemplate.ChipConfigs[presentTemplate.FrequencyMasterChip].Fswitch = freqSwitchToFreq(presentTemplate.FrequencySwitch7182);
        }
        else
        {
          presentTemplate.ChipConfigs[presentTemplate.FrequencyMasterChip].Fswitch = freqSwitchToFreq(presentTemplate.FrequencySwitch);
        }
      }
      t = 0;
      // Each rail's settings panel pushes its own values into its RailConfig. _railSettings is
      // indexed in the same order as RailConfigs.
      foreach (var aRailCfg in presentTemplate.RailConfigs)
      {
        _railSettings[t].updateTemplateFromGUI();
        t++;
      }
    }

    private void btnNext_Click(object sender, EventArgs e)
    {
      // On the last page, which is the summary, the button acts as Finish; on any other page it
      // moves to the next tab.
      var lastPage = (tabControl1.SelectedIndex == tabControl1.TabPages.Count - 1);

      if (lastPage)
      {
        // The button is disabled and the wait cursor is set, then Update and DoEvents repaint the
        // form before the long appendTemplate call blocks the UI thread.
        btnNext.Enabled = false;
        Application.UseWaitCursor = true;
        Update();
        Application.DoEvents();

        var w = new PleaseWaitWhile("Generating rails...");

        try
        {
          w.ShowProgress(this, true);

          appendTemplate();
          btnNext.Enabled = true;
          Close();
        }
        finally
        {
          Application.UseWaitCursor = false;
          w.Close();
        }
      }
      else
      {
        // Changing the index raises SelectedIndexChanged, which calls selectedTabChanged and
        // updateGui.
        tabControl1.SelectedIndex++;
      }
    }

    private void updateGui()
    {
      btnBack.Enabled = tabControl1.SelectedIndex > 0;

      var lastPage = (tabControl1.SelectedIndex == tabControl1.TabPages.Count - 1);

      // The same button reads "Finish" on the summary page.
      btnNext.Text = lastPage ? "Finish" : "Next >";

      // When the checkbox is checked, the max and min limits follow VIN_ON and VIN_OFF through
      // their change handlers, so the user cannot edit them.
      numVinMax.Enabled = numVinMin.Enabled = !chkDefaultVinLimitsBasedOnVinOnOff.Checked;
    }

    private void appendTemplate()
    {
      try
      {
        Trace.WriteLine($"Appending/SetOnly template \"{(_showingGeneri ? _generiTemplate.GetName(AppPreferences.Instance.SingleSupportedMfrType) : _template.Name)}\"...");


        // `first` is true when chip 0 is derived from 3888; later it changes how per-phase current
        // is divided and how inStepsOf advances.
        var first = ChipInfo.MfrIsDerivedFrom3888(presentTemplate.ChipConfigs[0].MfrType);
        // True when the template has at least one Obderen3887 and at least one Obderen3883. It
        // gives every chip the selected frequency and gives 3887 chips a different MFR_CONFIG_ALL
        // value.
        var _3887doesV34 = 
          presentTemplate.ChipConfigs.Find(chip => chip.MfrType == eMfrType.Obderen3887) != null &&
          presentTemplate.ChipConfigs.Find(chip => chip.MfrType == eMfrType.Obderen3883) != null;

        // The latest control values are copied into the template before any of them are read.
        updateTemplateFromGUI();
        #region Fill chipAddrs and railAddrs lists

        var chipAddrs = new List<byte>();
        int i;

        for (i = 0; i < presentTemplate.NumChips; i++)
          chipAddrs.Add(presentTemplate.ChipConfigs[i].Address);

        #endregion Fill chipAddrs and railAddrs lists

        Trace.WriteLine("Clear and add chips...");

        var projState = ObjectFactory.GetInstance<IProjectConfigState>();
        var projHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
        var pageBags = ObjectFactory.GetInstance<IPagePropertyRegistry>();
        var appController = ObjectFactory.GetInstance<IApplicationController>();

        // Addresses can result in a sequence of new chips that no longer
        // correspond to the sequence now existing in our system.  Maintain
        // a mapping from template's sequential chip numbers to the real
        // chip numbers in our system.  Since we clip existing chips, we
        // don't expect to see new chips being inserted anywhere before
        // existing chips, so the chip numbers will always be our old number
        // plus an offset.

        var chipNumbers = new Dictionary<int /* chipNumInTemplate */, int /* chipNumInProject */>();
        // New chips are appended after the existing ones, so template chip i becomes project chip
        // chipNumInProjectAtStart + i. For example, with 2 chips already present, template chip 1
        // becomes project chip 3.
        var chipNumInProjectAtStart = projHierarchy.NumUnumberChips;

        // Clip the abstract chips and reallocate because we don't have the
        // following information available to us.
        //
        //    - Number of Outputs
        //    - Address
        //
        // For each abstract chip, figure out the address and number of
        // outputs, based on the abstract chip given, and select a device,
        // based on the address selected.
        //
        // Then we'll be able to load the chip's property bags with the
        // values set forth in the template.  This routine will manage the
        // mapping from old chip numbers to new chip numbers - because it
        // will have to address clipped chips.

        Trace.WriteLine("Clear and add chips...");

        // The loop below saves and restores this preference around each AddNewChip call.
        var thisMfrChipType = AppPreferences.Instance.SingleSupportedMfrType;

        if (!ChipInfo.IsMultichipModule(thisMfrChipType))
        {
          for (i = 0; i < presentTemplate.NumChips; i++)
          {
            // Hmmm... we could have all kinds of chips of various types
            // which we wish to add here. These chips are sliced, diced,
            // and sometimes mixed into multiphase configurations,
            // according to user need.
            //
            // The AddNewChip routine uses AppPreferences.Instance.SingleSupportedMfrType.
            // Do a little adapting so that this routine can be used with the
            // instances we have.

            // Save the current SingleSupportedMfrType; store the needed mfr type
            // in its place while we select our chip.

            var savedMfrType = AppPreferences.Instance.SingleSupportedMfrType;

            // The preference is changed only when this chip's type differs from it, and it is set
            // back right after the chip is added.
            if (presentTemplate.ChipConfigs[i].MfrType != AppPreferences.Instance.SingleSupportedMfrType)
            {
              AppPreferences.Instance.SingleSupportedMfrType =
                presentTemplate.ChipConfigs[i].MfrType;
            }
            appController.AddNewChip();
            AppPreferences.Instance.SingleSupportedMfrType = savedMfrType;
          }
        }

        else
        {
          // For multichip modules, one AddNewChip call is made per module. For example, 4 template
          // chips with 2 chips per module give two calls, at i = 0 and i = 2.
          var chipsInModule = ChipInfo.MfrNumChipsInModule(AppPreferences.Instance.SingleSupportedMfrType);

          for (i = 0; i < presentTemplate.NumChips; i += chipsInModule) appController.AddNewChip();
        }

        Trace.WriteLine("Initialize outputs...");

        var phasePerRail = new List<int>();

        for (i = 0; i < presentTemplate.NumRails; i++)
        {
          // phasePerRail gathers each rail's phase count; maxDutyForPhases uses it later.
          phasePerRail.Add(presentTemplate.RailConfigs[i].NumPhases);

          var aRailConfig = presentTemplate.RailConfigs[i];

          foreach (var aChipChannel in aRailConfig.RailMembership.RailChannels)
          {
            // Writes the rail address into MFR_RAIL_ADDRESS on every page that belongs to the
            // rail. chipNumbers is not filled yet, so the start offset is added directly.
            var theChip = projHierarchy.GetChipByNumber(aChipChannel.ChipNum + chipNumInProjectAtStart);
            var theChipPageBag = pageBags.GetPageBag(theChip.DevicePages[aChipChannel.ChanNum].PageRef);

            theChipPageBag.GetFieldValue(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue = presentTemplate.RailConfigs[i].RailAddress;
          }
        }

        #region Trim multiphase configurations

        Trace.WriteLine("Initialize multiphase config...");

        // Names of rail groups that existed before this run are recorded, so the first group
        // created by InferMultiphaseConfigState can be found afterwards.
        var origRailGroupNames = new List<string>();

        if (projState.HasMultiphaseConfig)
        {
          foreach (var aRailGroup in projState.MultiphaseConfigState.RailGroups)
            origRailGroupNames.Add(aRailGroup.RailName);
        }

        // Supply the needed values.  DO NOT RESET everything.  The idea is
        // to maintain unrelated settings.

        projState.InferMultiphaseConfigState(false);

        // Index of the first rail group whose name was not there before. It stays 0 when there is
        // no multiphase config or no new group. Multiphase rails are then matched to groups
        // firstIndex, firstIndex + 1, and so on, in template order.
        var firstIndex = 0;

        if (projState.HasMultiphaseConfig)
        {
          for (var i1 = 0; i1 < projState.MultiphaseConfigState.RailGroups.Count; i1++)
          {
            if (!origRailGroupNames.Contains(projState.MultiphaseConfigState.RailGroups[i1].RailName))
            {
              firstIndex = i1;
              break;
            }
          }
        }

        #endregion Trim multiphase configurations

        Trace.WriteLine("Initialize multiphase config chip parameters...");

        // Get the chips as we expect them to be and initialize the
        // chip and multiphase settings.

        var chips = new List<IChip>();

        for (i = 0; i < presentTemplate.NumChips; i++)
        {
          // Records the template-to-project chip number mapping that the rail loops use later.
          var usedChipNumber = chipNumInProjectAtStart + i;
          chipNumbers.Add(i, usedChipNumber);

          var aChip = projHierarchy.GetChipByNumber(usedChipNumber);
          chips.Add(aChip);

          // The template address is written both to the project chip and to its multiphase chip
          // config.
          aChip.Address.SevenBitAddress = presentTemplate.ChipConfigs[i].Address;

          var multiphaseConfig = projState.MultiphaseConfigState.GetChipConfig(aChip);

          // Frequency per chip: all-LT718x templates use the 7182 enum's integer value. Otherwise
          // chip 0, G2X chips and the 3887-with-3883 case use the selected switch's integer value,
          // and every other chip gets 0.
          if (presentTemplate.AllChipsAreLT718x())
            multiphaseConfig.FrequencyInkHz = (int)presentTemplate.FrequencySwitch7182;
          else if (i == 0 || aChip.GetChipInfo.IsG2X || _3887doesV34)
            multiphaseConfig.FrequencyInkHz = (int)presentTemplate.FrequencySwitch;
          else
            multiphaseConfig.FrequencyInkHz = 0; // Use SYNC input
          multiphaseConfig.ChipAddress = presentTemplate.ChipConfigs[i].Address;
          var pageBag = pageBags.GetChipBag(aChip);

          // A chip with a fixed phase value uses it directly; otherwise its explicit phase angles
          // are written together with a max duty cycle computed from all rails' phase counts.
          if (presentTemplate.ChipConfigs[i].ChipPhaseValue != null)
          {
            multiphaseConfig.PhaseConfig88 = (eMfrPhase3888)presentTemplate.ChipConfigs[i].ChipPhaseValue;
            pageBag.SetChipPhaseValue((Byte)presentTemplate.ChipConfigs[i].ChipPhaseValue);
          }

          else
          {
            multiphaseConfig.PhaseAngles = presentTemplate.ChipConfigs[i].PhaseAngles;
            multiphaseConfig.MaxDuty = maxDutyForPhases(presentTemplate.ChipConfigs[i].MfrType, phasePerRail);
            pageBag.SetPhaseAngles(presentTemplate.ChipConfigs[i].PhaseAngles, multiphaseConfig.MaxDuty);
          }

          #region Chip Configurations

          // Input-current calibration gain is 5 for the Obderen3883 and for the first listed
          // group, and 2 for the listed Ltm group; other types keep their current value.
          if (aChip.GetChipInfo.MfrType == eMfrType.Obderen3883)
            pageBag.GetFieldValue(CltPmbusCommand.MFR_IIN_CAL_GAIN_OBDEREN.Command).CurrentValue
              .LinearFloatValue5_11 = 5;
          else if (aChip.GetChipInfo.MfrType == eMfrType.Obderen3886 ||
                   aChip.GetChipInfo.MfrType == eMfrType.Obderen3886_1 ||
                   aChip.GetChipInfo.MfrType == eMfrType.Ltm4766 ||
                   aChip.GetChipInfo.MfrType == eMfrType.Obderen3889 ||
                   aChip.GetChipInfo.MfrType == eMfrType.Ltm4706)
            pageBag.GetFieldValue(CltPmbusCommand.MFR_IIN_CAL_GAIN_OBDEREN.Command).CurrentValue
              .LinearFloatValue5_11 = 5;
          else if (aChip.GetChipInfo.MfrType == eMfrType.Ltm4678 ||
                   aChip.GetChipInfo.MfrType == eMfrType.Ltm4678A ||
                   aChip.GetChipInfo.MfrType == eMfrType.Ltm4683 ||
                   aChip.GetChipInfo.MfrType == eMfrType.Ltm4682 ||
                   aChip.GetChipInfo.MfrType == eMfrType.Ltm4681 ||
                   aChip.GetChipInfo.MfrType == eMfrType.Ltm4680 ||
                   aChip.GetChipInfo.MfrType == eMfrType.Ltm4664 ||
                   aChip.GetChipInfo.MfrType == eMfrType.Ltm4700)
            pageBag.GetFieldValue(CltPmbusCommand.MFR_IIN_CAL_GAIN_OBDEREN.Command).CurrentValue
              .LinearFloatValue5_11 = 2;

          pageBag.GetFieldValue(CltPmbusCommand.VIN_ON.Command).FloatVal = presentTemplate.VIN_ON;
          pageBag.GetFieldValue(CltPmbusCommand.VIN_OFF.Command).FloatVal = presentTemplate.VIN_OFF;
          // VIN_OV_FAULT_LIMIT is written only when the chip's bag has that field, while the other
          // three VIN values are always written.
          if (pageBag.HasFieldValue(CltPmbusCommand.VIN_OV_FAULT_LIMIT.Name))
            pageBag.GetFieldValue(CltPmbusCommand.VIN_OV_FAULT_LIMIT.Command).FloatVal = presentTemplate.VIN_OV_FAULT_LIMIT;
          pageBag.GetFieldValue(CltPmbusCommand.VIN_UV_WARN_LIMIT.Command).FloatVal = presentTemplate.VIN_UV_WARN_LIMIT;

          // Keeps the address's high nibble and sets the low nibble to 0xF. For example, address
          // 0x41 gives 0x4F for MFR_ADDRESS.
          var slaveAddr = (byte)((aChip.Address.SevenBitAddress & 0xF0));
          slaveAddr |= 0xF;
          pageBag.GetFieldValue(CltPmbusCommand.MFR_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue = slaveAddr;
 
          // For chips other than LT718x, MFR_CONFIG_ALL and the VIN OV fault response are set to
          // fixed bit patterns. 3887 chips in a template that also has a 3883 get a different
          // pattern.
          if (!ChipInfo.MfrIsLT718x(aChip.GetChipInfo.MfrType))
          {
            var cmdByte = CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX.CommandByte;

            if (_3887doesV34 && aChip.GetChipInfo.MfrType == eMfrType.Obderen3887)
            {
              pageBag.GetFieldValue(cmdByte).CurrentValue.ByteValue = 0b01111001;
            }
            else
            {
              pageBag.GetFieldValue(cmdByte).CurrentValue.ByteValue = 0b01101001;
            }
            pageBag.GetFieldValue(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED.Name).CurrentValue.ByteValue = 0b10111000;
          }

          // Where the chip supports it, the input overcurrent warning limit is set to 4.
          if (pageBag.HasFieldValue(CltPmbusCommand.IIN_OC_WARN_LIMIT.Command))
          {
            pageBag.GetFieldValue(CltPmbusCommand.IIN_OC_WARN_LIMIT.Command).FloatVal = 4;
          }

          // LT71xx sync config: chip 0 gets 1 and every other chip gets 2.
          if (pageBag.HasFieldValue(CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX.Name))
            pageBag.GetFieldValue(CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX.Name).CurrentValue.ByteValue = (byte)(i == 0 ? 1 : 2);
          // Each page of the chip gets paged VIN on/off values when it has them, and fixed turn-on
          // and turn-off delay, rise, fall and limit values.
          foreach (var page in aChip.DevicePages)
          {
            var pageBag2 = pageBags.GetPageBag(page.PageRef);
            if (pageBag2.HasFieldValue(CltPmbusCommand.VIN_ON_PAGED.Name))
            {
              pageBag2.GetFieldValue(CltPmbusCommand.VIN_ON.Command).FloatVal = presentTemplate.VIN_ON;
              pageBag2.GetFieldValue(CltPmbusCommand.VIN_OFF.Command).FloatVal = presentTemplate.VIN_OFF;
            }

            if (pageBag2.HasFieldValue(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name))
              pageBag2.GetFieldValue(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name).CurrentValue.ByteValue = 0b10111000;

            pageBag2.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal = 0;
            if (pageBag2.HasFieldValue(CltPmbusCommand.TON_RISE.Name))
              pageBag2.GetFieldValue(CltPmbusCommand.TON_RISE.Name).FloatVal = 5;
            pageBag2.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_LIMIT.Name).FloatVal = 20;

            pageBag2.GetFieldValue(CltPmbusCommand.TOFF_DELAY.Name).FloatVal = 0;
            if (pageBag2.HasFieldValue(CltPmbusCommand.TOFF_FALL.Name))
              pageBag2.GetFieldValue(CltPmbusCommand.TOFF_FALL.Name).FloatVal = 5;
            pageBag2.GetFieldValue(CltPmbusCommand.TOFF_MAX_WARN_LIMIT.Name).FloatVal = 200;

            // The PWM phase for each page is taken from the chip's PhaseAngles, indexed by page
            // number.
            if (pageBag2.HasFieldValue(CltPmbusCommand.MFR_PWM_PHASE_LT7182S.Name))
              pageBag2.GetFieldValue(CltPmbusCommand.MFR_PWM_PHASE_LT7182S.Name).FloatVal = presentTemplate.ChipConfigs[i].PhaseAngles[page.PageRef.PageNum];

          }
        }

        #endregion Chip Configurations

        Trace.WriteLine("Configure rails...");

        // Counts only multiphase rails; each one uses the next rail group after firstIndex and
        // gets the rail's name and address. A single-phase rail instead renames its one device
        // page.
        var rgIndex = 0;

        foreach (var aRailConfig in presentTemplate.RailConfigs)
        {
          #region Configure rails specifically

          if (aRailConfig.NumPhases > 1)
          {
            projState.MultiphaseConfigState.RailGroups[firstIndex + rgIndex].RailName = aRailConfig.Name;
            projState.MultiphaseConfigState.RailGroups[firstIndex + rgIndex].SevenBitRailAddress = aRailConfig.RailAddress;
            rgIndex++;
          }

          foreach (var aChipChannel in aRailConfig.RailMembership.RailChannels)
          {
            var theChip = projHierarchy.GetChipByNumber(chipNumbers[aChipChannel.ChipNum]);
            var theDevPage = theChip.DevicePages[aChipChannel.ChanNum];

            if (aRailConfig.NumPhases == 1) theDevPage.Name = aRailConfig.Name;
          }

          #endregion Configure rails specifically
        }

        Trace.WriteLine("Tweak rail voltage/current settings...");

        // Index of the rail group for the current multiphase rail; when `first` is true it instead
        // advances for every rail.
        var inStepsOf = 0;
        foreach (var aRailConfig in presentTemplate.RailConfigs)
        {
          var phasesPerRail = aRailConfig.NumPhases;
          // Need to do this here because the design panel doesn't distrinuguish between 
          // single phase rails, polyphase rails, and super rails.
          var current = first ?
            (float)(aRailConfig.RailCurrentLimit / presentTemplate.RailConfigs[inStepsOf].RailMembership.RailChannels.Count) :
            (float)(aRailConfig.RailCurrentLimit / phasesPerRail);
          // `current` is the per-phase current limit. When `first` is true, the rail limit is
          // divided by the channel count of RailConfigs[inStepsOf]; otherwise it is divided by the
          // rail's phase count. For example, a limit of 40 with 4 phases gives 10 per page.
          var phase = 0;

          #region for each device page

          var pageList = new List<IDevicePage>();

          // A multiphase rail takes its pages from its rail group's member channels; a
          // single-phase rail takes them from its template channels, mapped through chipNumbers.
          if (phasesPerRail > 1) pageList.AddRange(projState.MultiphaseConfigState.RailGroups[firstIndex + inStepsOf].MemberChannels);
          else foreach (var aChipChannel in aRailConfig.RailMembership.RailChannels) pageList.Add(projHierarchy.GetChipByNumber(chipNumbers[aChipChannel.ChipNum]).DevicePages[aChipChannel.ChanNum]);

          foreach (var aDevPage in pageList)
          {
            var aPageBag = pageBags.GetPageBag(aDevPage.PageRef);

            // Set the PWM config rail servo speed
            enableServo(aPageBag, phase == 0 || aPageBag.IsGxVoltageMode);
            // Only the rail's first page, or any page in Gx voltage mode, gets the servo or
            // follower flag set to true; the other pages get false.
            setIlimitLowRange(aPageBag, aRailConfig.RailUsesLowRangeILimit);

            var pairValue = aPageBag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Command);
            // Output limits are fixed fractions of the nominal voltage. For a nominal 1.0:
            // VOUT_MAX and OV fault 1.1, OV warn 1.075, margin high 1.05, margin low 0.95, UV warn
            // 0.925, UV fault 0.9, power good on 0.93 and off 0.92.
            pairValue.FloatVal = aRailConfig.NominalVoltage;


            // Set the VOUT_MAX when available
            if (aPageBag.HasFieldValue(CltPmbusCommand.VOUT_MAX.Name))
            {
              pairValue = aPageBag.GetFieldValue(CltPmbusCommand.VOUT_MAX.Command);
              pairValue.FloatVal = aRailConfig.NominalVoltage * 1.1f;
            }

            // The slave phase settings are stored on the device page; the total output current is
            // calculated only when slave phases exist.
            aDevPage.NumSlavePhases = aRailConfig.NumSlavePhases;
            aDevPage.CalculateReadTotalIOut = aRailConfig.NumSlavePhases > 0;
            aDevPage.SlaveToMasterSharingRatio = aRailConfig.SlaveToMasterSharingRatio;

            aPageBag.GetFieldValue(CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Command).FloatVal =
              aRailConfig.NominalVoltage * 1.1f;
            aPageBag.GetFieldValue(CltPmbusCommand.VOUT_OV_WARN_LIMIT.Command).FloatVal =
              aRailConfig.NominalVoltage * 1.075f;
            aPageBag.GetFieldValue(CltPmbusCommand.VOUT_MARGIN_HIGH.Command).FloatVal =
              aRailConfig.NominalVoltage * 1.05f;
            aPageBag.GetFieldValue(CltPmbusCommand.VOUT_MARGIN_LOW.Command).FloatVal =
              aRailConfig.NominalVoltage * 0.95f;
            aPageBag.GetFieldValue(CltPmbusCommand.VOUT_UV_WARN_LIMIT.Command).FloatVal =
              aRailConfig.NominalVoltage * 0.925f;
            aPageBag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Command).FloatVal =
              aRailConfig.NominalVoltage * 0.9f;
            if (aPageBag.HasFieldValue(CltPmbusCommand.POWER_GOOD_ON.Name))
            {
              aPageBag.GetFieldValue(CltPmbusCommand.POWER_GOOD_ON.Command).FloatVal =
                aRailConfig.NominalVoltage * 0.93f;
              aPageBag.GetFieldValue(CltPmbusCommand.POWER_GOOD_OFF.Command).FloatVal =
                aRailConfig.NominalVoltage * 0.92f;
            }


            setVoltageLowRange(aPageBag, aRailConfig.RailUsesLowVoltageRange);

            // DRVCC is written only on page 0 of an Obderen3889, and only when that field is
            // present.
            if (ChipInfo.MfrIs3889(aDevPage.Chip.MfrAndRev.MfrType))
            {
              if (aDevPage.PageRef.PageNum.Equals(0) &&
                  aPageBag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889.Name))
              {
                aPageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889.Name).CurrentValue.PwmModeObderen3889Value.DRVCC = aRailConfig.DRVCC;
              }
            }
            if (!aDevPage.Chip.GetChipInfo.IsLT718x)
            {
              // The output-current scale command depends on the manufacturer type, read from the
              // working modes of the last field fetched. IoutCalGain is written to it.
              pairValue = aPageBag.GetFieldValue(
                (int)ChipInfo.MfrIOutScaleCommand(pairValue.WorkingModes.MfrType).Command);

              pairValue.FloatVal = aRailConfig.IoutCalGain;

              // The temperature coefficient goes to the first of the two candidate fields that the
              // page has.
              if (aPageBag.HasFieldValue(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC.Name))
              {
                pairValue = aPageBag.GetFieldValue(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC.Command);
                pairValue.CurrentValue.WordValue.EntireWord = (UInt16)aRailConfig.IOutCalGainTempCo;
              }
              else if (aPageBag.HasFieldValue(CltPmbusCommand.MFR_IIN_CAL_GAIN_TC_PAGED_OBDEREN7880.Name))
              {
                pairValue = aPageBag.GetFieldValue(CltPmbusCommand.MFR_IIN_CAL_GAIN_TC_PAGED_OBDEREN7880.Command);
                pairValue.CurrentValue.WordValue.EntireWord = (UInt16)aRailConfig.IOutCalGainTempCo;
              }

              // The per-phase current becomes the output OC fault limit, or the paged input OC
              // fault limit when the page has only that. The warning limit is 95% of it, so 10
              // gives 9.5.
              if (aPageBag.HasFieldValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Command))
              {
                pairValue = aPageBag.GetFieldValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Command);
                pairValue.FloatVal = current;
              }
              else if (aPageBag.HasFieldValue(CltPmbusCommand.IIN_OC_FAULT_LIMIT_PAGED.Command))
              {
                pairValue = aPageBag.GetFieldValue(CltPmbusCommand.IIN_OC_FAULT_LIMIT_PAGED.Command);
                pairValue.FloatVal = current;
              }

              if (aPageBag.HasFieldValue(CltPmbusCommand.IOUT_OC_WARN_LIMIT.Command))
              {
                pairValue = aPageBag.GetFieldValue(CltPmbusCommand.IOUT_OC_WARN_LIMIT.Command);
                pairValue.FloatVal = (float)(current * .95f);
              }
            }

            phase++;
          }

          #endregion for each device page

          // Moves to the next rail group after each multiphase rail, or after every rail when
          // `first` is true.
          if ((phasesPerRail > 1) | first) inStepsOf++;
        }

        // Update the GUI... need some time here for the view to be responsive.

        Trace.WriteLine("Update GUI...");

        // DoEvents lets the UI repaint between the long steps. The wizard settings are copied into
        // the project config state, marked clean, and the form closes.
        Application.DoEvents();

        projState.MultiphaseConfigState.CopyWizardSettingsToConfigState(projState as ProjectConfigState);

        Application.DoEvents();

        projState.MarkAllClean();

        Application.DoEvents();

        Close();

        Application.DoEvents();

        Trace.WriteLine("Done!");
      }
      finally
      {
        // Update the GUI
        ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(ObjectFactory.GetInstance<IProjectHierarchy>()));
        // Listeners get HierarchyChanged even when configuration fails partway, so views show the
        // chips that were already added.
        Application.DoEvents();
      }
    }

    /// <summary>
    /// Only the 3882 family and 7883 get a nonzero max duty: 83.3 when the phases add up to 6 or
    /// any rail has 3 phases, otherwise 87.5. For example, [2, 2, 2] gives 83.3, [3, 1] gives 83.3
    /// and [2, 2] gives 87.5. Every other type returns 0.
    /// </summary>
    private float maxDutyForPhases(eMfrType mfrType, List<int> phasesPerRail)
    {
      var maxDuty = (float)0.0;
      var totalPhases = phasesPerRail.Sum();

      switch (mfrType)
      {
        case eMfrType.Obderen3882:
        case eMfrType.Obderen3882_1:
        case eMfrType.Obderen3882_2:
        case eMfrType.Obderen7883:
          maxDuty = (totalPhases == 6 || phasesPerRail.Contains(3)) ? 83.3f : 87.5f;
          break;
      }

      return maxDuty;
    }

    /// <summary>
    /// Sets the low-VOUT-range bit in the PWM register that belongs to the page's chip family.
    /// Listed types with nothing to set fall through; any unlisted type throws
    /// NotImplementedException, so a new chip type must be added here before the wizard can
    /// configure it.
    /// </summary>
    private void setVoltageLowRange(PagePropertyBag pageBag, bool railUsesLowVoltageRange)
    {
      FieldValuePair pairValue;

      switch (pageBag.ChipInfo.MfrType)
      {
        case eMfrType.Fenvanix:
        case eMfrType.Ltm4676:
          // On these parts one register holds a bit for each channel; page 0 sets the CH0 bit and
          // every other page sets the CH1 bit.
          if (pageBag.PageRef.PageNum == 0)
          {
            pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name).CurrentValue.MfrPhaseFenvanixValue.USE_CH0_VOUT_LOW_RANGE = railUsesLowVoltageRange;
          }
          else
          {
            pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name).CurrentValue.MfrPhaseFenvanixValue.USE_CH1_VOUT_LOW_RANGE = railUsesLowVoltageRange;
          }
          break;
        case eMfrType.Obderen3883:
          pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883.Name).CurrentValue.MfrPhaseObderen3883Value.USE_CH0_VOUT_LOW_RANGE = railUsesLowVoltageRange;
          break;
        case eMfrType.Obderen3882Pre:
        case eMfrType.Obderen3882:
          pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Name).CurrentValue.PwmModeObderen3882Value.VOUT_IS_LOW_RANGE = railUsesLowVoltageRange;
          break;
        case eMfrType.Obderen3882_1:
        case eMfrType.Obderen3882_2:
        case eMfrType.Obderen7883:
          pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Name).CurrentValue.PwmModeObderen3882Value.VOUT_IS_LOW_RANGE = railUsesLowVoltageRange;
          break;
        case eMfrType.Ltm4675:
        case eMfrType.Ltm4686:
        case eMfrType.Ltm4686B:
        case eMfrType.Ltm4685:
        case eMfrType.Ltm4676A:
        case eMfrType.Ltm4677:
        case eMfrType.Ltm4678:
        case eMfrType.Ltm4678A:
        case eMfrType.Ltm4681:
        case eMfrType.Ltm4682:
        case eMfrType.Ltm4683:
        case eMfrType.Ltm4680:
        case eMfrType.Ltm4700:
        case eMfrType.Ltm4706:
        case eMfrType.Ltm4664:
        case eMfrType.Obderen3886:
        case eMfrType.Obderen3886_1:
        case eMfrType.Ltm4766:
        case eMfrType.Obderen3884:
        case eMfrType.Ltm4699:
        case eMfrType.Obderen7132:
        case eMfrType.Obderen3887:
        case eMfrType.Obderen3889:
        case eMfrType.Obderen7880:
          pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Command).CurrentValue.PwmModeObderen3886Value.VOUT_USES_LO_RANGE = railUsesLowVoltageRange;
          break;
        // The LT7182S and LT7184S fields take an enable or disable enum value instead of a bool.
        case eMfrType.Lt7182S:
          pairValue = pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7182S.Command);
          pairValue.CurrentValue.PwmModeLt7182SValue.ENABLE_LOW_VOUT_MODE = (railUsesLowVoltageRange
            ? CltPwmModeLt7182SDataValue.eEnableLowVoutMode.Enable_LowVoutMode
            : CltPwmModeLt7182SDataValue.eEnableLowVoutMode.Disable_LowVoutMode);
          break;
        case eMfrType.Lt7184S:
        case eMfrType.Ltm4714:
          pairValue = pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LT7184S.Command);
          pairValue.CurrentValue.PwmModeLt7184SValue.ENABLE_LOW_VOUT_MODE = (railUsesLowVoltageRange
            ? CltPwmModeLt7184SDataValue.eEnableLowVoutMode.Enable_LowVoutMode
            : CltPwmModeLt7184SDataValue.eEnableLowVoutMode.Disable_LowVoutMode);
          break;
        case eMfrType.Obderen3888:
        case eMfrType.Obderen3888_1:
        case eMfrType.Obderen3888_9:
        case eMfrType.Lt7171:
        case eMfrType.Lt7171_1:
        case eMfrType.Lt7173:
        case eMfrType.Lt7170:
        case eMfrType.Lt7170_1:
        case eMfrType.Lt7172:
          // Nothing to do here.
          break;
        default:
          throw new NotImplementedException();
      }
    }

    /// <summary>
    /// The register field records whether the high current-limit range is used, so the low-range
    /// flag is stored inverted. As in setVoltageLowRange, unlisted chip types throw.
    /// </summary>
    private void setIlimitLowRange(PagePropertyBag pageBag, bool railUsesLowRangeILimit)
    {
      switch (pageBag.ChipInfo.MfrType)
      {
        case eMfrType.Fenvanix:
          pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Name).CurrentValue.PwmModeFenvanixValue.ILIMIT_USES_HI_RANGE = !railUsesLowRangeILimit;
          break;
        case eMfrType.Ltm4676:
          pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_LTM4676.Name).CurrentValue.PwmModeLtm4676Value.ILIMIT_USES_HI_RANGE = !railUsesLowRangeILimit;
          break;
        case eMfrType.Obderen3883:
          pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883.Name).CurrentValue.PwmModeObderen3883Value.ILIMIT_USES_HI_RANGE = !railUsesLowRangeILimit;
          break;
        case eMfrType.Ltm4678:
        case eMfrType.Ltm4678A:
        case eMfrType.Ltm4681:
        case eMfrType.Ltm4682:
        case eMfrType.Ltm4683:
        case eMfrType.Ltm4680:
        case eMfrType.Ltm4700:
        case eMfrType.Ltm4706:
        case eMfrType.Ltm4664:
        case eMfrType.Obderen3886:
        case eMfrType.Obderen3886_1:
        case eMfrType.Ltm4766:
        case eMfrType.Obderen3884:
        case eMfrType.Ltm4699:
        case eMfrType.Obderen7132:
        case eMfrType.Obderen3889:
        case eMfrType.Obderen7880:
          pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Command).CurrentValue.PwmModeObderen3886Value.ILIMIT_USES_HI_RANGE = !railUsesLowRangeILimit;
          break;
        case eMfrType.Ltm4675:
        case eMfrType.Ltm4686:
        case eMfrType.Ltm4686B:
        case eMfrType.Ltm4685:
        case eMfrType.Ltm4676A:
        case eMfrType.Ltm4677:
        case eMfrType.Obderen3887:
          pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name).CurrentValue.PwmModeObderen3887Value.ILIMIT_USES_HI_RANGE = !railUsesLowRangeILimit;
          break;
        case eMfrType.Obderen3882Pre:
        case eMfrType.Obderen3882:
        case eMfrType.Obderen3882_1:
        case eMfrType.Obderen3882_2:
        case eMfrType.Obderen7883:
        case eMfrType.Obderen3888:
        case eMfrType.Obderen3888_1:
        case eMfrType.Obderen3888_9:
        case eMfrType.Lt7182S:
        case eMfrType.Lt7184S:
        case eMfrType.Ltm4714:
          // Nothing to do here.
          break;

        default:
          throw new NotImplementedException();
      }
    }

    /// <summary>
    /// 388x devices set ENABLE_SERVO; LT717x and LT718x set POLYPHASE_FOLLOWER_ENABLE in their
    /// channel config. Any other family throws.
    /// </summary>
    private void enableServo(PagePropertyBag pageBag, bool b)
    {
      if (pageBag.ChipInfo.Is388xDevice)
      {
        pageBag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Command).CurrentValue.PwmModeObderen3886Value.ENABLE_SERVO = b;
      }

      else if (pageBag.ChipInfo.IsLT717x)
      {
        pageBag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT717X.Command).CurrentValue.MfrChanConfigLt717XDataValue.POLYPHASE_FOLLOWER_ENABLE = b;
      }

      else if (pageBag.ChipInfo.IsLT718x)
      {
        pageBag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X.Command).CurrentValue.MfrChanConfigLt718XDataValue.POLYPHASE_FOLLOWER_ENABLE = b;
      }
      else throw new NotImplementedException();
    }

    /// <summary>
    /// Reached through presentTemplate, which ShowTemplate has already pointed at the new design
    /// template.
    /// </summary>
    private void initFromLastTemplate(DesignTemplate lastTemplate)
    {
      // copy general settings...

      presentTemplate.VIN_OV_FAULT_LIMIT = lastTemplate.VIN_OV_FAULT_LIMIT;

      presentTemplate.VIN_UV_WARN_LIMIT = lastTemplate.VIN_UV_WARN_LIMIT;
      presentTemplate.VIN_ON = lastTemplate.VIN_ON;
      presentTemplate.VIN_OFF = lastTemplate.VIN_OFF;
      // The frequency is copied only when both templates are the same chip family, because each
      // family uses a different switch field.
      if (presentTemplate.AllChipsAreLT718x() && lastTemplate.AllChipsAreLT718x())
        presentTemplate.FrequencySwitch7182 = lastTemplate.FrequencySwitch7182;
      else if (!presentTemplate.AllChipsAreLT718x() && !lastTemplate.AllChipsAreLT718x())
        presentTemplate.FrequencySwitch = lastTemplate.AllChipsAreLT718x() ?
          eFrequencySwitch3880_2_0.ExternalOscillator : lastTemplate.FrequencySwitch;
      // copy only the configuration of the rails...

      var i = 0;

      foreach (var aRail in lastTemplate.RailConfigs)
      {
        // Rail settings are copied by position, and only up to the new template's rail count;
        // extra previous rails are ignored.
        if (presentTemplate.RailConfigs.Count > i) presentTemplate.RailConfigs[i].CopyFrom(aRail);
        i++;
      }

      // next address will be after the last address - add increment is next
      // function call.

      // determine the maximum address used; the next address to be used
      // will be the next biggest address.

      var maxAddressUsed = 0;

      // The previous template's highest chip address becomes the base, so the new chips are
      // numbered after it.
      foreach (var aChip in lastTemplate.ChipConfigs)
        if (aChip.Address > maxAddressUsed)
          maxAddressUsed = aChip.Address;

      var highestRailLetter = "";

      foreach (var aRail in lastTemplate.RailConfigs)
      {
        var match = _regexGenericRailName.Match(aRail.Name);

        if (match.Success)
        {
          var theLetter = match.Groups[1].Value;
          if (string.Compare(theLetter, highestRailLetter) > 0) highestRailLetter = theLetter;
        }
      }

      initTemplateChipAddresses(maxAddressUsed, presentTemplate.ChipConfigs);
      initTemplateRailAddresses(presentTemplate.RailConfigs);
    }

    private void initTemplateRailAddresses(List<RailConfig> railConfigs)
    {
      var i = 0;

      var rail = getMaxRailAddress();
      // Rail addresses start one past the highest existing rail group address, wrapping at 128,
      // with 0x30 as the lowest. With no groups, getMaxRailAddress returns 47, which gives 0x30;
      // if the highest is 0x35, numbering starts at 0x36.
      var minUsedlRailAddr = (byte)Math.Max((rail + 1) % 128, 0x30);

      var maxRailLetter = ObjectFactory.GetInstance<IProjectHierarchy>().MaxRailLetter();
      // Rail letters continue after the last character of the project's highest rail letter. For
      // example, with "A" the rails become VDDCB, VDDCC and so on, and any characters before the
      // last one are kept as a prefix.
      var nextRailLetter = (char)(maxRailLetter[maxRailLetter.Length - 1] + 1);

      foreach (var aRail in railConfigs)
      {
        var useLetter = (char)(nextRailLetter + i);

        if (railConfigs.Count > i)
        {
          railConfigs[i].Name = $"VDDC{maxRailLetter.Substring(0, maxRailLetter.Length - 1) + useLetter}";

          // Only multiphase rails take consecutive addresses from the counter; single-phase rails
          // get 128, which lies outside the seven-bit range.
          if (railConfigs[i].NumPhases > 1)
          {
            railConfigs[i].RailAddress = minUsedlRailAddr;
            minUsedlRailAddr++;
          }
          else railConfigs[i].RailAddress = 128;
        }

        i++;
      }
    }

    private void initTemplateChipAddresses(int maxChipAddress, List<ChipConfig> chipConfigs)
    {
      var i = 0;

      // Each chip gets the counter plus one, and the counter then moves up by one. With a maximum
      // of 63, chipAddr starts at 64, so the chips get 65, 66 and so on.
      var chipAddr = (maxChipAddress + 1) % 255;

      foreach (var aChip in chipConfigs)
      {
        if (chipConfigs.Count > i)
        {
          chipConfigs[i].Address = (byte)(chipAddr + 1);
          chipAddr++;
        }

        i++;
      }
    }
    /// <summary>
    /// When the project has any chips, the hierarchy proposes the next free chip definition,
    /// avoiding the given list, and the template address is ignored. With no chips, the template
    /// address is kept as it is.
    /// </summary>
    private byte nextAvailableAddress(byte sevenBitAddress, List<byte> allocatedSevenBitAddresses)
    {
      var projHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();

      // Don't suggest addresses when there are no chips
      var haschips = projHierarchy.NumChips > 0;

      if (haschips)
      {
        // Get the next available address
        var theChip = ObjectFactory.GetInstance<IProjectHierarchy>().NextAvailableChipDef(allocatedSevenBitAddresses);
        return theChip.Address.SevenBitAddress;
      }

      return sevenBitAddress;
    }

    private void textbox_TextChanged(object sender, EventArgs e)
    {
      var box = sender as FixedLengthHexTextbox;

      // Invalid or partial text leaves the chip's previous address unchanged.
      if (box.HasValidValue)
      {
        var theChip = box.Tag as ChipConfig;
        theChip.Address = (byte)box.Value;
      }
    }

    /// <summary>
    /// CheckedChanged fires both for the radio being unchecked and for the one being checked; each
    /// call reads the whole group again, so the checked radio wins.
    /// </summary>
    private void anyFSRadio_CheckedChanged(object sender, EventArgs e)
    {
      presentTemplate.FrequencySwitch = getGuiSelectedFrequency();
    }
    private void anyFS7182Radio_CheckedChanged(object sender, EventArgs e)
    {
      presentTemplate.FrequencySwitch7182 = getGuiSelectedFrequency7182();
    }
    private void numVinMax_ValueChanged(object sender, EventArgs e)
    {
      presentTemplate.VIN_OV_FAULT_LIMIT = (float)((NumericUpDown)sender).Value;
      updateGui();
    }

    private void numVinMin_ValueChanged(object sender, EventArgs e)
    {
      presentTemplate.VIN_UV_WARN_LIMIT = (float)((NumericUpDown)sender).Value;
      updateGui();
    }

    /// <summary>
    /// Putting the previous templates back means the next Show call treats them as the last
    /// templates and seeds its settings from them.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      _template = _lastTemplate;
      _generiTemplate=_lastGeneriTemplate;
      Close();
    }

    private void btnBack_Click(object sender, EventArgs e)
    {
      // Lowering the index raises SelectedIndexChanged, which refreshes the buttons.
      if (tabControl1.SelectedIndex > 0) tabControl1.SelectedIndex--;
    }

    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      selectedTabChanged();
    }

    private void selectedTabChanged()
    {
      var lastPage = tabControl1.SelectedIndex == tabControl1.TabPages.Count - 1;
      // Entering the summary page copies every control value into the template and redraws the
      // summary diagram from it, using the method that matches the template's type.
      if (lastPage)
      {
        updateTemplateFromGUI();
        if (presentTemplate is DesignTemplate)
        {
          railDiagramFinishSummary.ShowTemplate(presentTemplate as DesignTemplate, true);
        }
        else
        {
          railDiagramFinishSummary.ShowGeneriTemplate(presentTemplate as GeneriDesignTemplate, true);
        }
        canvasFinishSummary.Picture = null;
        canvasFinishSummary.Picture = railDiagramFinishSummary;
      }
      updateGui();
    }

    #region Set projectState
    private int getMaxRailAddress()
    {
      // Starts at 47, so with no multiphase config or only lower rail group addresses,
      // initTemplateRailAddresses begins at 0x30.
      byte rail = 47;

      IProjectConfigState projectState = ObjectFactory.GetInstance<IProjectConfigState>();

      if (projectState.HasMultiphaseConfig)
      {
        foreach (MultiphaseRailGroup rg in projectState.MultiphaseConfigState.RailGroups)
        {
          if (rg.SevenBitRailAddress > rail)
            rail = rg.SevenBitRailAddress;
        }
      }
      return rail;
    }
    #endregion Set projectState

    /// <summary>
    /// Works like initFromLastTemplate, but on _generiTemplate directly instead of through
    /// presentTemplate.
    /// </summary>
    private void initFromLastGeneriTemplate(GeneriDesignTemplate lastTemplate)
    {
      // copy general settings...
      var template = _generiTemplate;
      template.VIN_OV_FAULT_LIMIT = lastTemplate.VIN_OV_FAULT_LIMIT;
      template.VIN_UV_WARN_LIMIT = lastTemplate.VIN_UV_WARN_LIMIT;
      template.VIN_ON = lastTemplate.VIN_ON;
      template.VIN_OFF = lastTemplate.VIN_OFF;
      if (lastTemplate.AllChipsAreLT718x() && template.AllChipsAreLT718x())
        template.FrequencySwitch7182 = lastTemplate.FrequencySwitch7182;
      else if (!lastTemplate.AllChipsAreLT718x() && !template.AllChipsAreLT718x())
        template.FrequencySwitch = lastTemplate.FrequencySwitch;
      // copy only the configuration of the rails...

      var i = 0;

      foreach (var aRail in lastTemplate.RailConfigs)
      {
        if (template.RailConfigs.Count > i) template.RailConfigs[i].CopyFrom(aRail);
        i++;
      }

      // next address will be after the last address - add increment is next
      // function call.

      // determine the maximum address used; the next address to be used
      // will be the next biggest address.

      var maxAddressUsed = 0;

      foreach (var aChip in lastTemplate.ChipConfigs)
        if (aChip.Address > maxAddressUsed)
          maxAddressUsed = aChip.Address;

      var highestRailLetter = "";

      foreach (var aRail in lastTemplate.RailConfigs)
      {
        var match = _regexGenericRailName.Match(aRail.Name);

        if (match.Success)
        {
          var theLetter = match.Groups[1].Value;
          if (string.Compare(theLetter, highestRailLetter) > 0) highestRailLetter = theLetter;
        }
      }

      initTemplateChipAddresses(maxAddressUsed, template.ChipConfigs);
      initTemplateRailAddresses(template.RailConfigs);
    }

    private void numVinOn_ValueChanged(object sender, EventArgs e)
    {
      presentTemplate.VIN_ON = (float)((NumericUpDown)sender).Value;
      if(chkDefaultVinLimitsBasedOnVinOnOff.Checked)
      {
        // With the checkbox checked, the max limit follows VIN_ON times 1.4; for example, 6.5
        // gives 9.1. Setting the spinner raises numVinMax_ValueChanged, which stores the limit in
        // the template.
        numVinMax.Value = numVinOn.Value * 1.4M;
      }
      updateGui();
    }

    private void numVinOff_ValueChanged(object sender, EventArgs e)
    {
      presentTemplate.VIN_OFF = (float)((NumericUpDown)sender).Value;
      if (chkDefaultVinLimitsBasedOnVinOnOff.Checked)
      {
        // With the checkbox checked, the min limit follows VIN_OFF times 0.6; for example, 6.0
        // gives 3.6, which reaches the template through numVinMin_ValueChanged.
        numVinMin.Value = numVinOff.Value * 0.6M;
      }
      updateGui();
    }

    private void chkDefaultVinLimitsBasedOnVinOnOff_CheckedChanged(object sender, EventArgs e)
    {
      // Re-evaluates whether the max and min spinners are editable. Checking the box does not
      // recompute them until VIN_ON or VIN_OFF changes.
      updateGui();
    }
  }
}

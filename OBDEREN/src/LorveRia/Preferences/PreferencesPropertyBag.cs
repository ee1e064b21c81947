/*
 * Maps property-bag reads and writes onto the CSV folder setting held by ApplicationHandler; the
 * constructor stores the group bag it is given and subscribes OnPageValueChanged to SetValue.
 */
using OBDEREN.Common;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace LorveRia.Preferences
{
  internal class PreferencesPropertyBag : PropertyBag
  {
    private GroupRepresentativePropertyBag mPagePropBag;

    
    public PreferencesPropertyBag(
      GroupRepresentativePropertyBag a)
    {
      
      this.mPagePropBag = a;
      this.InitializeEvents();
    }

    
    private void InitializeEvents()
    {
      this.SetValue += new PropertySpecEventHandler(this.OnPageValueChanged);
    }

    
    protected override void OnGetValue(PropertySpecEventArgs a)
    {
      
      if (a.Property.Name == "CSV Folder")
        a.Value = ApplicationHandler.getCsvFolder();
    }
    
    protected override void OnSetValue(PropertySpecEventArgs a)
    {
      // Runs for every property name and casts the value to string; the result of setCsvFolder
      // replaces the value that was written.
      a.Value =  ApplicationHandler.setCsvFolder((string)a.Value);
    }

    
    public void OnPageValueChanged(object sender, PropertySpecEventArgs a)
    {
    }
  }
}

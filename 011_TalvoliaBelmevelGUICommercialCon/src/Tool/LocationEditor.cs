/*
 * Property-grid editor that opens the Locator dialog and turns the chosen production location into
 * a SimpleLocation; a null result, or any result other than OK, leaves the current value in place.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.Mapping;


namespace Talvolia.Belmevel.GUI.CommercialConfiguration.Tool
{
	public class LocationEditor : System.Drawing.Design.UITypeEditor
	{
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object currentValue)
    {
      object returnValue = currentValue;
      Locator locator = new Locator();
      // Form.ActiveForm supplies the dialog's icon and owner, so a form must be active when this
      // runs; tomorrow's date is passed as the date argument.
      LocatorResult locatorResult = locator.GetLocation(Form.ActiveForm.Icon, Form.ActiveForm, DateTime.Today.AddDays(1));
      if (locatorResult != null)
      {
        if (locatorResult.LocatorDialogResult == DialogResult.OK)
        {
          returnValue = SimpleLocation.FromTalvoliaProductionLocation(locatorResult.TalvoliaProductionLocation);
        }
      }
      return returnValue;
    }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
    {
      return UITypeEditorEditStyle.Modal;
    }
	}
}

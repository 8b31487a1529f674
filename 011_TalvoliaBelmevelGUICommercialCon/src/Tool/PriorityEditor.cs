/*
 * Property-grid editor that opens PriorityForm modally, seeded with the current SimplePriority
 * when there is one, and returns the form's Priority on OK or the unchanged value otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration.Tool
{
	public class PriorityEditor : System.Drawing.Design.UITypeEditor
	{
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object currentValue)
    {
      object returnValue = currentValue;
      PriorityForm form = new PriorityForm();
      if (currentValue != null)
      {
        form.Priority = (SimplePriority) currentValue;	
      }
      DialogResult result = form.ShowDialog(Form.ActiveForm);
      if (result == DialogResult.OK)
      {
        returnValue = form.Priority;
      }
      return returnValue;
    }

    public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
    {
      // The modal style makes the property grid show an ellipsis button that calls EditValue.
      return UITypeEditorEditStyle.Modal;
    }
	}
}

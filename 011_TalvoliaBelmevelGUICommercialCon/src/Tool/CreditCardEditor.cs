/*
 * Property-grid editor that opens CreditCardTypeForm modally so the user can pick a credit card,
 * and returns the chosen SimpleCreditCard, or the unchanged value on Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;


namespace Talvolia.Belmevel.GUI.CommercialConfiguration.Tool
{
	public class CreditCardEditor : System.Drawing.Design.UITypeEditor
	{
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object currentValue)
    {
      object returnValue = currentValue;
      CreditCardTypeForm form = new CreditCardTypeForm();
      // The form's CreditCard setter dereferences its value, so a null current value is not passed
      // in and the combo box keeps its first entry.
      if (currentValue != null)
      {
        form.CreditCard = (SimpleCreditCard) currentValue;	
      }
      DialogResult result = form.ShowDialog(Form.ActiveForm);
      if (result == DialogResult.OK)
      {
        returnValue = form.CreditCard;
      }
      return returnValue;
    }

    public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
    {
      return UITypeEditorEditStyle.Modal;
    }
	}
}

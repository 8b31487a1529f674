/*
 * Single shared object that carries out the main window's file and credit card commands against
 * CommercialConfigurationController.Instance. Open and Save show file dialogs for a path the user
 * picks. The User and Application variants instead go through OpenLocation and SaveLocation with a
 * fixed location value. Failures are caught and shown in message boxes owned by the passed form,
 * so they do not reach the caller. Every open method returns the controller's MappedFields so the
 * caller can re-bind its grid.
 */
using System;
using System.Windows.Forms;
using Talvolia.Encryption;


namespace Talvolia.Belmevel.GUI.CommercialConfiguration.Tool
{
	internal class Mediator
	{
    /// <summary>
    /// Created eagerly when the type is first used; the private constructor keeps this the only
    /// instance.
    /// </summary>
    private static Mediator _instance = new Mediator();

    public static Mediator Instance
    {
      get
      {
        return _instance;
      }
    }

    private Mediator()
    {  
    }

    public CommercialConfiguration Open(CommercialConfigurationForm form)
    {
      OpenFileDialog ofdOpen = new OpenFileDialog();
      // The dialog rejects names of files that do not exist; its default name and XML filter match
      // what Save suggests.
      ofdOpen.CheckFileExists = true;
      ofdOpen.FileName = @"CommercialConfiguration.xml";
      ofdOpen.Filter = @"XML files (*.xml)|*.xml";
      DialogResult dr = ofdOpen.ShowDialog(form);
      if (dr == DialogResult.OK)
      {
        try
        {
          CommercialConfigurationController.Instance.Open(ofdOpen.FileName);
        }
        catch (Exception)
        {
          MessageBox.Show(form, ofdOpen.FileName + @" is not a vaild commercial configuration file.", @"File, Print PriraVik Kinko's", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      // Returned whether the load succeeded, failed or was cancelled.
      return CommercialConfigurationController.Instance.MappedFields;
    }

    public CommercialConfiguration OpenUser(CommercialConfigurationForm form)
    {
      OpenLocation(form, CommercialConfigurationLocationEnum.UserFolder);
      return CommercialConfigurationController.Instance.MappedFields;
    }

    public CommercialConfiguration OpenApplication(CommercialConfigurationForm form)
    {
      OpenLocation(form, CommercialConfigurationLocationEnum.ApplicationFolder);
      return CommercialConfigurationController.Instance.MappedFields;
    }

    public void SaveUser(CommercialConfigurationForm form)
    {
      SaveLocation(form, CommercialConfigurationLocationEnum.UserFolder);
    }

    public void SaveApplication(CommercialConfigurationForm form)
    {
      SaveLocation(form, CommercialConfigurationLocationEnum.ApplicationFolder);
    }

    public void Save(CommercialConfigurationForm form)
    {
      SaveFileDialog sfdSave = new SaveFileDialog();
      sfdSave.AddExtension = true;
      sfdSave.FileName = @"CommercialConfiguration.xml";
      sfdSave.Filter = @"XML files (*.xml)|*.xml";
      DialogResult dr = sfdSave.ShowDialog(form);
      if (dr == DialogResult.OK)
      {
        try
        {
          CommercialConfigurationController.Instance.Save(sfdSave.FileName);
        }
        catch (Exception)
        {
          MessageBox.Show(form, @"Unable to save commercial configuration in that folder.", @"File, Print PriraVik Kinko's", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    public void SetCreditCardNo(Form parent)
    {
      CreditCardForm form = new CreditCardForm();
      DialogResult dr = form.ShowDialog(parent);

      // Cancelling or closing the dialog leaves the stored values unchanged.
      if (dr == DialogResult.OK)
      {
        CommercialConfiguration mappedFields = CommercialConfigurationController.Instance.MappedFields;
        string formCreditCardNo = form.CreditCardNo.Trim();
        // Trimming only decides which branch runs. Blank or all-space input, such as "  ", clears
        // the stored default and makes the field editable again. Any other input is encrypted and
        // stored together with the dialog's Editable flag.
        if (formCreditCardNo.Length > 0)
        {
          EncryptionFactory encryptionFactory = new EncryptionFactory();
          IEncryption encryption = encryptionFactory.Create();
          string encryptedCreditCardNo = encryption.Encrypt(form.CreditCardNo);
          mappedFields.CreditCardNo.DefaultValue = encryptedCreditCardNo;
          mappedFields.CreditCardNo.Editable = form.Editable;
        }
        else
        {
          mappedFields.CreditCardNo.DefaultValue = @"";
          mappedFields.CreditCardNo.Editable = true;
        }
      }
    }

    private void OpenLocation(CommercialConfigurationForm form, CommercialConfigurationLocationEnum location)
    {
      try
      {
        CommercialConfigurationController.Instance.Open(location);
      }
      catch (Exception)
      {
        // Any exception from the load is reported as a missing file, with an information icon
        // rather than an error icon.
        MessageBox.Show(form, @"There is no commercial configuration file in that folder.", @"File, Print PriraVik Kinko's", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    private void SaveLocation(CommercialConfigurationForm form, CommercialConfigurationLocationEnum location)
    {
      try
      {
        // Handled the same way as Save: any exception produces the generic cannot-save message.
        CommercialConfigurationController.Instance.Save(location);
      }
      catch (Exception)
      {
        MessageBox.Show(form, @"Unable to save commercial configuration in that folder.", @"File, Print PriraVik Kinko's", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
	}
}

/*
 * Static helpers that show warning, error and information message boxes with one shared caption
 * and a fixed icon for each kind. The shorter overloads fill in a null owner, an OK button, the
 * first default button or the default caption, and forward to a fuller overload. The fullest
 * warning and information overloads call the MessageBox.Show form without an owner when owner is
 * null, and the form with it otherwise.
 */
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.Controls
{
	/// <summary>
	/// This class was added to handle CommonSelectForm.cs to handle MessageBox functions.
	/// This class calls System.Windows.Forms.MessageBox.Show();
	/// </summary>
	public class MessageBoxUtility
	{
		/// <summary>
		/// The private constructor keeps the class from being instantiated; every member is static.
		/// </summary>
		private MessageBoxUtility()
		{
		}

		public static DialogResult ShowWarning( IWin32Window owner, string text )
		{
			return ShowWarning( owner, text, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1 );
		}

		public static DialogResult ShowWarning( string text )
		{
			return ShowWarning( null, text );
		}

		public static DialogResult ShowWarning( IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton )
		{
			if ( owner == null )
			{
				return System.Windows.Forms.MessageBox.Show( text,
					_DEFAULT_CAPTION, 
					buttons, 
					MessageBoxIcon.Exclamation, 
					defaultButton );
			}
			else
			{
				return System.Windows.Forms.MessageBox.Show( owner, 
					text,
					_DEFAULT_CAPTION, 
					buttons, 
					MessageBoxIcon.Exclamation, 
					defaultButton );
			}
		}

		public static DialogResult ShowWarning( string text, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton )
		{
			return ShowWarning( null, text, buttons, defaultButton );

		}

		/// <summary>
		/// Unlike the warning and information paths, the owner is passed straight to
		/// MessageBox.Show, null included, with no branch.
		/// </summary>
		public static DialogResult ShowError( IWin32Window owner, string text )
		{
			return System.Windows.Forms.MessageBox.Show( owner, 
				text,
				_DEFAULT_CAPTION, 
				MessageBoxButtons.OK, 
				MessageBoxIcon.Error);
		}

		public static DialogResult ShowError( string text )
		{
			return ShowError( null, text );
		}

		public static DialogResult ShowInformation( IWin32Window owner, string text )
		{
			return ShowInformation( owner, text, _DEFAULT_CAPTION );
		}

		public static DialogResult ShowInformation( IWin32Window owner, string text, string caption )
		{
			if ( owner == null )
			{
				return System.Windows.Forms.MessageBox.Show( text,
					caption,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);
			}
			else
			{
				return System.Windows.Forms.MessageBox.Show( owner, 
					text,
					caption,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);
			}
		}

		public static DialogResult ShowInformation( string text )
		{
			// The cast picks the owner overload; a bare null would match both
			// ShowInformation(IWin32Window, string) and ShowInformation(string, string), and the
			// call would not compile.
			return ShowInformation( (IWin32Window)null, text );
		}

		public static DialogResult ShowInformation( string text, string caption )
		{
			return ShowInformation( null, text, caption );
		}

		#region Private Members
		/// <summary>
		/// Caption for every box except those shown through ShowInformation with an explicit
		/// caption.
		/// </summary>
		private static string _DEFAULT_CAPTION = "Example Document Center (SM)";
		#endregion
	}
}

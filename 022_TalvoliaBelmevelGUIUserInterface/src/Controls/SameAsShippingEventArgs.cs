/*
 * Event argument object that carries one boolean, fixed when it is constructed and read-only
 * afterwards, so every handler sees the value the raiser passed.
 */
namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
	public class SameAsShippingEventArgs : System.EventArgs 
	{
		//local objects
        private readonly bool m_sameAsShippingChecked = false;

		//constructor
		public SameAsShippingEventArgs(bool sameAsShippingChecked) 
		{
            this.m_sameAsShippingChecked = sameAsShippingChecked;
		}

        /// <summary>
        /// Has no setter, so handlers cannot change the flag.
        /// </summary>
        public bool sameAsShippingChecked
        {
            get { return m_sameAsShippingChecked; }
        }
	}
}

using System.Windows;
using System.Windows.Forms;


using Talvolia.Belmevel.GUI.Controls;

namespace Talvolia.Belmevel.Mapping
{
	/// <summary>
	/// DirectionLines is null until assigned, so callers must check it before iterating.
	/// </summary>
	internal class DrivingDirections
	{
		private DrivingDirection[] _directions = null;

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		internal DrivingDirections()
		{
		}

		public DrivingDirection[] DirectionLines
		{
			get {return _directions;}
			set{_directions = 	value;}
		}
	 
	}

	/// <summary>
	/// Represents the Instruction and Distance elements of the DrivingDirection XML.
	/// </summary>
	internal class DrivingDirection
	{
		/// <summary>
		/// Distance is kept as text and Duration as a number.
		/// </summary>
		internal string Instruction;
		internal string Distance;
		internal double Duration;
	}
}

// Stand-in for the Office command bars of office.dll (namespace Microsoft.Office.Core): in-memory toolbars and
// menus a host builds and the add-ins read, add to, click and delete from. Lookups by an unknown caption throw,
// as Office's do. Office and its interop assembly can't be had here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.Office.Core
{
	public enum MsoControlType
	{
		msoControlButton = 1
	}

	public enum MsoButtonStyle
	{
		msoButtonIcon = 1,
		msoButtonCaption = 2,
		msoButtonIconAndCaption = 3
	}

	public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

	public class CommandBars : IEnumerable
	{
		private List<CommandBar> _Bars;

		public CommandBars(params CommandBar[] bars)
		{
			this._Bars = new List<CommandBar>(bars);
		}

		public CommandBar this[object Index]
		{
			get
			{
				foreach (CommandBar bar in this._Bars)
					if (bar.Name == (string)Index)
						return bar;
				throw new ArgumentException("No command bar named " + Index);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return this._Bars.GetEnumerator();
		}
	}

	public class CommandBar
	{
		public readonly string Name;

		public CommandBar(string name, params CommandBarControl[] controls)
		{
			this.Name = name;
			this.Controls = new CommandBarControls(controls);
		}

		public CommandBarControls Controls { get; private set; }

		/// <summary>
		/// Puts the bar and its menus back to the controls they were built with.
		/// </summary>
		public void Reset()
		{
			this.Controls.Reset();
		}
	}

	public class CommandBarControls : IEnumerable
	{
		internal List<CommandBarControl> _Controls = new List<CommandBarControl>();
		private CommandBarControl[] _Default;

		public CommandBarControls(params CommandBarControl[] controls)
		{
			this._Default = controls;
			this.Reset();
		}

		internal void Reset()
		{
			this._Controls.Clear();
			foreach (CommandBarControl control in this._Default)
			{
				this.Insert(control, this._Controls.Count);
				if (control is CommandBarPopup)
					((CommandBarPopup)control).Controls.Reset();
			}
		}

		public CommandBarControl this[object Index]
		{
			get
			{
				foreach (CommandBarControl control in this._Controls)
					if (control.Caption == (string)Index)
						return control;
				throw new ArgumentException("No control captioned " + Index);
			}
		}

		/// <summary>
		/// Adds a button before the 1-based position Before, or at the end when Before is missing.
		/// </summary>
		public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
		{
			int position = Before == Missing.Value ? this._Controls.Count : Math.Min(Math.Max((int)Before - 1, 0), this._Controls.Count);
			return this.Insert(new CommandBarButton(""), position);
		}

		private CommandBarControl Insert(CommandBarControl control, int position)
		{
			control.Parent = this;
			this._Controls.Insert(position, control);
			return control;
		}

		public IEnumerator GetEnumerator()
		{
			return new List<CommandBarControl>(this._Controls).GetEnumerator();
		}
	}

	public class CommandBarControl
	{
		internal CommandBarControls Parent;

		public CommandBarControl(string caption)
		{
			this.Caption = caption;
		}

		public string Caption { get; set; }

		public int Index
		{
			get { return this.Parent._Controls.IndexOf(this) + 1; }
		}

		public virtual void Execute()
		{
		}

		public void Delete(object Temporary)
		{
			this.Parent._Controls.Remove(this);
		}
	}

	public class CommandBarButton : CommandBarControl
	{
		public CommandBarButton(string caption) : base(caption)
		{
		}

		public event _CommandBarButtonEvents_ClickEventHandler Click;

		public MsoButtonStyle Style { get; set; }
		public string Tag { get; set; }
		public string OnAction { get; set; }
		public bool Visible { get; set; }
		public Image Face { get; private set; }

		/// <summary>
		/// Takes the button face from the image on the clipboard.
		/// </summary>
		public void PasteFace()
		{
			this.Face = Clipboard.GetImage();
			if (this.Face == null)
				throw new InvalidOperationException("The clipboard holds no image.");
		}

		public override void Execute()
		{
			bool cancelDefault = false;
			if (this.Click != null)
				this.Click(this, ref cancelDefault);
		}
	}

	public class CommandBarPopup : CommandBarControl
	{
		public CommandBarPopup(string caption, params CommandBarControl[] controls) : base(caption)
		{
			this.Controls = new CommandBarControls(controls);
		}

		public CommandBarControls Controls { get; private set; }
	}
}

/*
 * Serves option lists that are each built on first request and then cached, all tied to one
 * selection set created in the constructor. The paper, binding, size and cover type lists receive
 * that selection set and are kept for the engine's lifetime. The front and back cover colour lists
 * instead copy the current cover type ID when they are built. The engine therefore discards a
 * colour list whenever the matching cover type changes.
 */
using System;

using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public class FilteredOptionsEngine : OptionsEngine, IOptionsEngine
	{
		private OptionSelectionSet _filterSettings = null;

		private PaperTypeOptions _paperTypes;
		private PaperColorOptions _paperColorOptions;
		private PaperSizeOptions _paperSizes;
		private BindingTypeOptions _bindingTypes;
		private CoverTypeOptions _coverTypes;
		private CoverColorList _frontCoverColors;
		private CoverColorList _backCoverColors;


		public FilteredOptionsEngine() : base()
		{
			_filterSettings = new OptionSelectionSet();
			// Subscribing in the constructor, before any colour list can exist, means every later
			// cover type change clears the matching cached list.
			_filterSettings.FrontCoverTypeChanged += new EventHandler(handleFrontCoverChanged);
			_filterSettings.BackCoverTypeChanged += new EventHandler(handleBackCoverChanged);
		}

		public IOptionSelectionSet FilterSettings
		{
			get
			{
				return _filterSettings;
			}
		}

		public IOptionsList PaperTypeOptions
		{
			get
			{
				if (_paperTypes == null)
				{
					// This list is created once with the shared settings object, and this class
					// never rebuilds it.
					_paperTypes = new PaperTypeOptions(FilterSettings);
				}
				return _paperTypes;
			}
		}

		public IOptionsList PaperColorOptions
		{
			get
			{
				if (_paperColorOptions == null)
				{
					_paperColorOptions = new PaperColorOptions(FilterSettings);
				}
				return _paperColorOptions;
			}
		}


		public IOptionsList BindingTypeOptions
		{
			get
			{
				if (_bindingTypes == null)
				{
					_bindingTypes = new BindingTypeOptions(FilterSettings);
				}

				return _bindingTypes;
			}
		}

		public IPaperSizeOptions PaperSizeOptions
		{
			get
			{
				if (_paperSizes == null)
				{
					_paperSizes = new PaperSizeOptions(FilterSettings);
				}

				return _paperSizes;
			}
		}

		public ICoverTypeOptions CoverTypeOptions
		{
			get
			{
				if (_coverTypes == null)
				{
					_coverTypes = new CoverTypeOptions(FilterSettings);
				}

				return _coverTypes;
			}
		}

		public override IOptionsList FrontCoverColorOptions
		{
			get
			{
				if (_frontCoverColors == null)
				{
					// This uses the front cover type ID as it is now: if it changes from 3 to 5,
					// handleFrontCoverChanged clears this field, and the next read builds a list
					// for 5.
					_frontCoverColors = new CoverColorList(
						OptionsDataSet,
						FilterSettings.FrontCoverTypeID,
						PaperSizeEnum.Unspecified,
						CoverSideEnum.Front);
				}

				return _frontCoverColors;
			}
		}

		public override IOptionsList BackCoverColorOptions
		{
			get
			{
				if (_backCoverColors == null)
				{
					_backCoverColors = new CoverColorList(
						OptionsDataSet,
						FilterSettings.BackCoverTypeID,
						PaperSizeEnum.Unspecified,
						CoverSideEnum.Back);
				}

				return _backCoverColors;
			}
		}


		private void handleFrontCoverChanged(object sender, EventArgs e)
		{
			// Clearing the field instead of rebuilding the list waits to do the work until the
			// colours are next requested.
			_frontCoverColors = null;
		}

		private void handleBackCoverChanged(object sender, EventArgs e)
		{
			_backCoverColors = null;
		}

	}
}

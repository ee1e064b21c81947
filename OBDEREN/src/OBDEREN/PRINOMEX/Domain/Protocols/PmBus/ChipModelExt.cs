using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Base class for PmBus default page property bags. 
    /// </summary>
    /// <history>
    /// <para>
    /// <b>Versions</b>
    /// </para>
    /// <list type="table">
    /// <listheader>
    /// <term>Date</term>
    /// <description>Description</description>
    /// </listheader>
    /// <item>
    /// <term>2/27/16</term>
    /// <description>Added with new PowerTool architecture.</description>
    /// </item>
    /// </list>
    /// </history>
    public abstract class ChipModelExt : ChipModel
    {
        #region Attributes
        #region Properties
        #region Region RegisterModels (Using new return RegisterModels model)
        /// <summary>
        /// Maps each register to its category names; first entry is the primary category used by
        /// GetRegCategory.
        /// </summary>
        protected Dictionary<RegisterModelBase, string[]> _registerCategories;
        protected List<RegisterModelBase> _registers;
        #endregion region RegisterModels (Using new return RegisterModels model)
        #endregion Properties
        #endregion Attributes

        protected abstract void createRegisters();

        /// <summary>
        /// Constructor
        /// </summary>
        protected ChipModelExt() : base()
        {
            _registers = new List<RegisterModelBase>();
        }
        #region CreateAsIPropBag
        protected ChipModelExt(PagePropertyBag bag ) : base()
        {
            _registers = new List<RegisterModelBase>();
            setChipBag(bag);
        }
        #endregion CreateAsIPropBag

        /// <summary>
        /// Rebuilds page when connecting to a new page.
        /// </summary>
        /// <param name="bag"></param>
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Rebuilding only on a different bag avoids re-creating every register for the same
            // page.
            if (this.GetChipBag != bag)
            {
                setChipBag(bag);
                // The list is cleared before createRegisters so registers are not doubled;
                // _registerCategories is not cleared here, so createRegisters must handle it.
                _registers.Clear();
                // Registers must exist before the bag rebuilds, as the rebuild reads them from
                // this model.
                createRegisters();
                bag.Rebuild(false, this);
            }
        }
        #region RegisterModels (Using new return RegisterModels model)
        public override RegisterModelBase[] Registers 
        { 
            get
            {
                // createRegisters runs on every read, so it must be repeatable without adding
                // duplicates.
                createRegisters();
                return _registers.ToArray();
            }
        }
        /// <summary>
        /// This method is overidden to put all property grid derived classes here.
        /// This derived method in a class II chip.
        /// </summary>
        /// <param name="model"></param>
        /// <returns>Blank for obsolete classes II</returns>
        public override string GetRegCategory(RegisterModelBase model)
        {
            string outString = string.Empty;
            createRegisters();
            // A register not in the map, or with no categories, gives an empty string instead of
            // throwing.
            if (_registerCategories.ContainsKey(model) && _registerCategories[model].Length != 0)
            {
                outString = _registerCategories[model][0];
            }
            return outString;
        }
        /// <summary>
        /// This method is overidden to put all property grid derived classes here.
        /// This derived method in a class II chip.
        /// </summary>
        /// <param name="model"></param>
        /// <returns>Blank for obsolete classes II</returns>
        public override IEnumerable<string> GetRegCategories(RegisterModelBase model)
        {
            createRegisters();
            // Unlike GetRegCategory, a register missing from the map throws KeyNotFoundException
            // here, on first enumeration.
            foreach (string s in _registerCategories[model])
                yield return s;
            yield break;
        }
        /// <summary>
        /// This gets called in the create page. This allows us to grab all register categories at once.
        /// </summary>
        protected virtual void addRegister(RegisterModelBase reg, string categoryOverride = "", string secondCategoryOverride = "", int sortOrder = int.MaxValue)
        {
            // Sort order is resolved before the register is stored so the grid sees the final
            // value.
            reg.SortOrder = GetSortOrder(reg, sortOrder);
            List<string> categories = GetCategories(reg, categoryOverride, secondCategoryOverride);
            // Dictionary.Add throws if the same register instance is added twice, and
            // _registerCategories must be created before the first call.
            _registerCategories.Add(reg, categories.ToArray());
            _registers.Add(reg);
        }
        #endregion RegisterModels (Using new return RegisterModels model)
    }
}

/*
 * Stores a chip indicator's selection, chip name, part number and run-pin flag, and after each
 * property is set calls empty virtual hooks that subclasses override to redraw.
 */
using System.Windows.Forms;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class ChipIndicatorBase : SelectablePicture
    {
        protected bool _selected;
        protected string _chipUNumName;
        protected string _partNumber;
        protected bool _hasRunPins;

        public override bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                // The field is written before updateGui runs, so an override reads the new value;
                // the hook runs on every set, even when the value is unchanged.
                _selected = value;
                updateGui();
            }
        }

        public string ChipUNumName
        {
            get
            {
                return _chipUNumName;
            }
            set
            {
                _chipUNumName = value;
                // updateChipName runs before updateGui, so a subclass can refresh its name text
                // ahead of the general redraw.
                updateChipName();
                updateGui();
            }
        }

        public string PartNumber
        {
            get
            {
                return _partNumber;
            }
            set
            {
                _partNumber = value;
                updateGui();
            }
        }

        public bool HasRunPins
        {
            get
            {
                return _hasRunPins;
            }
            set
            {
                _hasRunPins = value;
                updateGui();
            }
        }

        protected virtual void updateGui()
        {

        }

        protected virtual void updateChipName()
        {

        }
    }
}

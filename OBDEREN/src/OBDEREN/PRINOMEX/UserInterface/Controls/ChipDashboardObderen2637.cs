/*
 * A chip dashboard picture: the constructor builds its fixed set of drawing elements through
 * InitializeComponent, gradient display always reports as enabled, and a status update resolves
 * the page property registry, then looks up the bag for the chip and the bag for each device page
 * by its PageRef.
 */
using PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class ChipDashboardObderen2637   : Prodige.Drawing.Picture, ChipDashboard.IChipDashboardPicture 
    {
        public ChipDashboardObderen2637()
        {

            InitializeComponent();
        }

        public bool EnableGradientDisplay
        {
            get
            {
                return true;
            }
            // Assigned values are discarded, so the getter keeps returning true.
            set
            {
               ;
            }
        }

        public void UpdateChipStatus(ChipDashboard.ColorMap colorMap, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IChip chip)
        { 
			IPagePropertyRegistry registry = Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>();
			OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag chipBag = registry.GetChipBag(chip); 
			foreach (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IDevicePage page in chip.DevicePages)
			{ 
				OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag bag = registry.GetPageBag(page.PageRef);

			}
        }
         
    }
}

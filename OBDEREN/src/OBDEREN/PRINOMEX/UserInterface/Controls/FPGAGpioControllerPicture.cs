/*
 * Shows 32 GPIO indicators named A0–A15 and B0–B15, laid out four per row, and keeps them in step
 * with a controller reached over SMBus. PollStatus packs each bank's direction and output settings
 * into 16-bit words, writes them to the controller, reads back the pin word and stores its bits in
 * gpioState. UpdateChipStatus then copies those stored bits onto the indicators and redraws, so it
 * shows the latest poll.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using Prodige.Drawing;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class FPGAGpioControllerPicture : Picture
	{
		/// <summary>
		/// Indicators in bank order: indexes 0–15 are bank A and 16–31 are bank B, which PollStatus
		/// and UpdateChipStatus rely on.
		/// </summary>
		private List<FPGAGPIOIndicator> _gpios;
        /// <summary>
        /// Last pin level read for each indicator, indexed like _gpios; createLEDs fills it with
        /// true values so that PollStatus can assign by index.
        /// </summary>
        private List<bool> gpioState;

        private SmBusAddress _controllerAddress = new SmBusAddress(0xA0);

        private SmBusCommand _cmdPORTA = new SmBusCommand(0x10); 
        private SmBusCommand _cmdPORTB = new SmBusCommand(0x11);
        private SmBusCommand _cmdPINA = new SmBusCommand(0x20);
        private SmBusCommand _cmdPINB = new SmBusCommand(0x21);
        private SmBusCommand _cmdDDRA = new SmBusCommand(0x30);
        private SmBusCommand _cmdDDRB = new SmBusCommand(0x31);
        private SmBusCommand _cmdASEL = new SmBusCommand(0x40);

        public FPGAGpioControllerPicture()
        {
            _gpios = new List<FPGAGPIOIndicator>();
            gpioState = new List<bool>();
            InitializeComponent();
            createLEDs();
        }

        public void PollStatus(OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport transport)
        {
            // Each array is indexed by bank, 0 for A and 1 for B, so the three commands for one
            // bank share an index.
            SmBusCommand[] pinCmds = { _cmdPINA, _cmdPINB };
            SmBusCommand[] ddrCmds = { _cmdDDRA, _cmdDDRB };
            SmBusCommand[] portCmds = { _cmdPORTA, _cmdPORTB };

            for(int i = 0; i < 2; i++)
            {
                ushort ddrByte = 0x0;
                int offset = 16 * i;
                for(int j = offset; j < offset + 16;j++)
                {
                    int bitPosition = j;
                    bool isOutput = _gpios[bitPosition].IsOutput;
                    if(isOutput)
                    {
                        // Sets this pin's bit within its bank; for example B3 (j = 19, offset 16)
                        // sets bit 3, giving 0x0008.
                        ddrByte = (ushort)(ddrByte | (1 << (j - offset)));
                    }
                }
                ushort portByte = 0x0;
                for (int j = offset; j < offset + 16; j++)
                {
                    int bitPosition = j;
                    bool portIsHi = _gpios[bitPosition].PortVal;
                    if (portIsHi)
                    {
                        portByte = (ushort)(portByte | (1 << (j - offset)));
                    }
                }
                // Output values are written before the direction word, and the pins are read back
                // only after both writes.
                transport.WriteWord(_controllerAddress, portCmds[i], new SmBusWord(portByte));
                transport.WriteWord(_controllerAddress, ddrCmds[i], new SmBusWord(ddrByte));
                ushort realPortByte = transport.ReadWord(_controllerAddress, pinCmds[i]).EntireWord;

                for (int b = 0; b < 16; b++)
                {
                    // Bit b of the read word goes to gpioState entry i*16+b, so bit 2 of bank B
                    // lands at index 18.
                    bool portIsHi = ((1 << b) & realPortByte) != 0;
                    gpioState[(i * 16) + b] = portIsHi;
                }
            }
        }

        public void UpdateChipStatus(IChip chip)
        {
            for(int i = 0; i < gpioState.Count; i++)
            {
                _gpios[i].PINValue = gpioState[i];
            }
            Invalidate();
        }

        private void createLEDs()
        {
            Elements.Clear();
            gpioState.Clear();
            for(int letterId = 0; letterId < 2; letterId++)
            {
                for(int gpioNum = 0; gpioNum < 16; gpioNum++)
                {
                    int bitIndex = letterId * 16 + gpioNum;
                    FPGAGPIOIndicator gpio = new FPGAGPIOIndicator();
                    gpio.GpioType = FPGAGPIOIndicator.eGpioType.Input;
                    // Four indicators per row: bitIndex 13 gives row 3, column 1, placed at (70,
                    // 210).
                    int blockYIndex = bitIndex / 4;
                    int blockXIndex = bitIndex % 4;
                    // Bank letter from letterId: letterId 1 with gpioNum 5 gives "B5".
                    string gpioName = string.Format("{0}{1}", (char)(letterId + 'A'), gpioNum);
                    gpio.GpioName = gpioName;
                    gpio.Location = new Vector(blockXIndex * 70, blockYIndex * 70);
                    Elements.Add(gpio);
                    gpio.PINValue = true;
                    gpioState.Add(true);
                    _gpios.Add(gpio);
                }
            }
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        
	}
}

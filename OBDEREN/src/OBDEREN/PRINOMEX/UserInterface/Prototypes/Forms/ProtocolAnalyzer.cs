/*
 * Drives an oscilloscope over a SICL connection, captures a digital bus, decodes it into transmit
 * and receive frames and reduces selected receive bits to one raw code value. Capture reads the
 * bus samples and horizontal scaling from the scope and writes them as a Value Change Dump through
 * the nested converter. AnalyzeData then turns the byte samples into bit streams, groups them into
 * frames and computes the raw code. The shared fields carry data between these steps, so Connect
 * or Initialize must come before Capture, and Capture before AnalyzeData. Listeners learn of
 * connection changes and finished analyses through two events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net;
using Linear.Common.GpibLib;
using Linear.Applications.Common;
using Linear.Common.GpibLib.Utilities;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
  public class ProtocolAnalyzer : MarshalByRefObject
  {
    /// <summary>
    /// Writes 16-bit bus samples plus three one-shot markers in Value Change Dump text, emitting
    /// only the samples where something changed.
    /// </summary>
    public class VCDConverter
    {
      /// <summary>
      /// Index i names bit i of each bus word, counting from the least significant bit; the
      /// character at the same index in shortcutchars is its short identifier in the dump.
      /// </summary>
      static string[] bitNames = new string[16] {
        "ControlKey",
        "Prog-IndRes",
        "Prog-RPI",
        "SSDMOSS",
        "SlwMOSS",
        "Prog-RPO",
        "LED_ILH",
        "LED_ILL",
        "FETDAC",
        "FET_RPI",
        "FET_RPO",
        "Spare",
        "StRef",
        "HIP",
        "Spare",
        "Spare"
      };
      static char[] shortcutchars = new char[17] {
        '$',
        '%',
        '&',
        '\'',
        '(',
        ')',
        '"',
        '*',
        '.',
        '<',
        '>',
        '^',
        '@',
        '!',
        ',',
        '~',
        'm'
      };
      static char[] markerChars = new char[3] {
        't',
        'a',
        'b'
      };
      static string[] markerNames = new string[3] {
        "Trigger",
        "Marker-A",
        "Marker-B"
      };
      /// <summary>
      /// Current level of each marker, shared by Write and printDifferentVals; Write resets it to
      /// all false before any value is printed.
      /// </summary>
      static bool[] markerVal = null;

      /// <summary>
      /// Needs a non-empty busWordData and at least three marker positions, given as sample indices
      /// that are compared against sample numbers starting at 1.
      /// </summary>
      public static void Write(StreamWriter sw, ushort[] busWordData, long[] markerSamplePos, double xInc)
      {
        string vcdXInc = "ns";
        double factor = 1e9;
        // Sample spacing of at least 1 ns is written in nanoseconds, finer spacing in picoseconds;
        // e.g. xInc 2e-9 gives mult 2, so sample 10 is stamped #20, while xInc 5e-10 gives ps and
        // mult 500, so sample 10 is #5000.
        if (xInc < 1e-9)
        {
          vcdXInc = "ps";
          factor = 1e12;
        }

        sw.Write(String.Format("$timescale 1{0} $end\n",vcdXInc));
        double mult = (double)xInc * factor;

        sw.Write("$scope bcI $end\n");
        for (int c = 0; c < 16; c++)
        {
          sw.WriteLine(String.Format("$var wire 1 {0} top.{1} $end", shortcutchars[c], bitNames[c]));
        }
        for (int c = 0; c < 3; c++)
        {
          sw.WriteLine(String.Format("$var wire 1 {0} top.{1} $end", markerChars[c], markerNames[c]));
        }

        markerVal = new bool[3];

        sw.Write("$upscope $end\n\n$enddefinitions $end\n");

        long timeInPs;
        bool[] markerChange = new bool[3];
        for (int i = 0; i < 3; i++)
          markerChange[i] = true;
        // Passing the bitwise complement as the old value makes every one of the 16 bits differ,
        // so time 0 dumps all bits; all markers are flagged too and each is written as 0.
        printDifferentVals(sw, 0, busWordData[0], (ushort)~busWordData[0],
          markerChange, true);
        ushort d = busWordData[0];
        for (int i = 1; i < busWordData.Length; i++)
        {
          timeInPs =  (long)((i) * mult);
          bool anyMarkerChange = false;
          for (int j = 0; j < 3; j++)
          {
            // A marker changes only at its exact sample index, so each marker is a single step
            // from 0 to 1 that then stays high.
            markerChange[j] = (i==markerSamplePos[j]);
            if (markerChange[j])
              anyMarkerChange = true;
          }
          if ((busWordData[i] != d) || anyMarkerChange)
          {
            printDifferentVals(sw, timeInPs, busWordData[i], d, markerChange, anyMarkerChange);
            d = busWordData[i];
          }
        }
      }

      /// <summary>
      /// Writes one timestamp line and then only the bits that differ between the two words, so
      /// nothing is written when the words match and no marker changed.
      /// </summary>
      private static void printDifferentVals(StreamWriter sw, long timeInPs, ushort newVal, ushort oldVal, bool[] markerChange, bool anyMarkerChange)
      {
        if ((newVal != oldVal) || anyMarkerChange)
        {
          sw.WriteLine("#{0}", timeInPs);
          for (int i = 0; i < 16; i++)
          {
            ushort mask = (ushort)(1 << i);
            bool newBit = ((newVal & mask) == mask);
            bool oldBit = ((oldVal & mask) == mask);
            if (newBit != oldBit)
            {
              sw.WriteLine("{0}{1}", newBit ? "1" : "0", shortcutchars[i]);
            }
          }
          if (anyMarkerChange)
          {
            for (int i = 0; i < 3; i++)
            {
              if (markerChange[i])
              {
                // The level printed is the one held before the toggle, so the first flagged change
                // prints 0 and the next prints 1.
                sw.WriteLine("{0}{1}", markerVal[i] ? "1" : "0", markerChars[i]);
                markerVal[i] = !markerVal[i];
              }
            }
          }  
        }
      }
    }

    #region Singelton
    
    private static ProtocolAnalyzer msInstance;

    /// <summary>
    /// The static constructor creates the shared instance behind Instance, although the public
    /// constructor still allows more instances.
    /// </summary>
    static ProtocolAnalyzer()
    {
      msInstance = new ProtocolAnalyzer();
    }

    public static ProtocolAnalyzer Instance
    {
      get { return msInstance; }
    }

    public event EventHandler StateChanged;

    public event EventHandler NewDataAnalyzed;
    #endregion

    #region Private Variables
    private byte[] busData;
    private ushort[] busWordData;
    /// <summary>
    /// Set as a side effect of reading ADCRawBits: the bit at which saving of ADC bits begins.
    /// </summary>
    private ITimedItem mCodeStartItem;
    private bool mConnected;
    private bool mHasRawCode;
    private Linear.Common.GpibLib.Sicl mIO;
    /// <summary>
    /// Raw code from the last successful mComputeRawCode run; mHasRawCode tells whether it is
    /// current.
    /// </summary>
    private double mRawCode;
    private Exception mRawCodeException;
    private List<Frame> mRxFrames;
    private List<Frame> mTxFrames;
    /// <summary>
    /// Time per sample and time of the first sample, both read from the scope in Capture; they turn
    /// sample indices into times for the frame bits and the dump markers.
    /// </summary>
    private double mXInc;
    private double mXOrg;
    private double mCursorPosition;
    private ScopeAddressManager mScopeAddressManager;
    /// <summary>
    /// Starts at Double.MinValue so the first marker reading almost surely counts as a change.
    /// </summary>
    private double mLastScopeMarkerPos;
    private double mX1MarkerPos;
    private double mX2MarkerPos;
    private double mTrigPos;


    #endregion

    #region Accessors
    public List<Frame> TxFrames
    {
      get { return mTxFrames; }
    }

    public List<Frame> RxFrames
    {
      get { return mRxFrames; }
    }

    public double CursorPosition
    {
      get { return mCursorPosition; }
      set { mCursorPosition = value; }
    }

    /// <summary>
    /// Finds the first transmit frame at or after CursorPosition whose field 1 is 4 and field 0 is
    /// 1, then collects three bits from fields 5, 9 and 12 of every receive frame. After a run of
    /// more than 18 high bits later than that trigger time ends, it keeps every fourth following
    /// bit. Any exception ends the work and returns the bits kept so far, which is an empty list
    /// when no trigger frame exists.
    /// </summary>
    public List<FrameBit> ADCRawBits
    {
      get 
      {
        List<FrameBit> bits = new List<FrameBit>();
        List<FrameBit> retval = new List<FrameBit>();
        try
        {
          Boolean foundTriggerCode = false;
          double triggerCodeTime = 0;
          

          foreach (Frame txFrame in mTxFrames)
          {
            AddressField af = txFrame.Fields[1] as AddressField;
            CommandField cf = txFrame.Fields[0] as CommandField;
            if (af.HexValue == 4 && cf.HexValue == 1 && cf.TimeMs >= mCursorPosition)
            {
              foundTriggerCode = true;
              triggerCodeTime = cf.TimeMs;
              break;
            }
          }

          if (!foundTriggerCode)
          {
            throw new Exception("Couldn't find trigger code in I2C traffic.");
          }

          foreach (Frame rxFrame in mRxFrames)
          {
            RxADCBit1 adcBit1 = rxFrame.Fields[5] as RxADCBit1;
            RxADCBit2 adcBit2 = rxFrame.Fields[9] as RxADCBit2;
            RxADCBit3 adcBit3 = rxFrame.Fields[12] as RxADCBit3;
            bits.Add(new FrameBit(adcBit1.HexValue == 1, adcBit1.TimeMs));
            bits.Add(new FrameBit(adcBit2.HexValue == 1, adcBit2.TimeMs));
            bits.Add(new FrameBit(adcBit3.HexValue == 1, adcBit3.TimeMs));
          }



          int consecutiveHighs = 0;

          int count = 0;
          Boolean isSaving = false;



          for (int i = 0; i < bits.Count; i++)
          {
            Boolean bitVal = bits[i].Value;
            if (isSaving)
            {
              count++;
              // Counting starts at the bit after the start item, so that bit and then every fourth
              // one are kept: if saving starts at bit 50, bits 51, 55, 59 and so on are returned.
              if (count % 4 == 1)
                retval.Add(bits[i]);
            }
            // High bits at or before the trigger time fall to the else branch and reset the run,
            // so only highs after the trigger count toward the 18.
            if (bitVal && bits[i].TimeMs > triggerCodeTime)
              consecutiveHighs++;
            else if (!isSaving)
            {
              if (consecutiveHighs > 18)
              {
                isSaving = true;
                mCodeStartItem = bits[i];
              }
              else
                consecutiveHighs = 0;
            }

          }
        }
        catch (Exception)
        {
        }
        return retval;
      }

    }

    public Exception RawCodeException
    {
      get { return mRawCodeException; }
    }

    public ITimedItem CodeStartItem
    {
      get { return mCodeStartItem; }
    }

    public bool Connected
    {
      get
      {
        return mConnected;
      }
    }

    public double ScopeX1MarkerPosition
    {
      get
      {
        // Queries the scope and parses the reply; a non-numeric reply makes Double.Parse throw,
        // and a connection must already exist.
        return Double.Parse(mIO.Query("VA? 'C1:CRVA? PHASE,MARKER1'"));
      }
    }

    public double ScopeX2MarkerPosition
    {
      get
      {
        return Double.Parse(mIO.Query("VA? 'C1:CRVA? PHASE,MARKER2'"));
      }
    }

    public double ScopeSampleRate
    {
      get
      {
        return Double.Parse(mIO.Query("vbs? 'return=app.Acquisition.C1.Acquire.SampleRate'"));
      }
    }

    public IPAddress ScopeAddress
    {
      get { return mScopeAddressManager.ScopeAddress; }
      set { mScopeAddressManager.ScopeAddress = value; }
    }
    #endregion

    #region Public Functions
    public void Disconnect()
    {
      mDisconnect();
    }


    public void ZoomScopeToPosition(double position)
    {
      mIO.Output(String.Format("C1:TRIG_DELAY OFF,{0}", position));
      mIO.Output(String.Format("C1:ZOOM_DELAY OFF,{0}", position));
    }

    /// <summary>
    /// Returns true only when the first marker moved since the last successful read; if the query
    /// throws, it returns false and leaves position as it was.
    /// </summary>
    public bool GetScopeMarkerPos(ref double position)
    {
      bool retval = false;
      try
      {
        position = ScopeX1MarkerPosition;
        retval = position != mLastScopeMarkerPos;         
        mLastScopeMarkerPos = position;
      }
      catch
      {
      }
      return retval;
    }

    public ProtocolAnalyzer()
      : base()
    {
      mRxFrames = new List<Frame>();
      mTxFrames = new List<Frame>();
      mScopeAddressManager = new ScopeAddressManager();
      mLastScopeMarkerPos = Double.MinValue;
    }

    public void Connect()
    {
      mConnect();
    }

    public void ComputeRawCode()
    {
      mComputeRawCode();
    }

    /// <summary>
    /// Needs busWordData from Capture and the sample spacing it read.
    /// </summary>
    public void WriteVCD(Int64[] markerSamplePos)
    {
      using (StreamWriter sw = new StreamWriter("c:/temp/rawCode.vcd"))
      {
        VCDConverter.Write(sw, busWordData, markerSamplePos, mXInc);
      }
    }

    /// <summary>
    /// Per output bit, skips samples until bit 0x02 is set, then until it clears, and samples bits
    /// 0x04 (transmit) and 0x08 (receive) at the first sample after it clears, stamping the time
    /// index * mXInc + mXOrg.
    /// </summary>
    private void mGetBitStream(byte[] data, ref List<FrameBit> txBits, ref List<FrameBit> rxBits)
    {
      txBits = new List<FrameBit>();
      rxBits = new List<FrameBit>();
      for (int i = 0; i < data.Length; i++)
      {
        byte b = data[i];
        while ((b & 0x02) != 0x02)
        {
          i++;
          if (i >= data.Length)
            break;
          b = data[i];
        }
        while ((b & 0x02) == 0x02)
        {
          i++;
          if (i >= data.Length)
            break;
          b = data[i];
        }

        bool transmitBit = (b & 0x04) == 0x04;
        bool receiveBit = (b & 0x08) == 0x08;

        txBits.Add(new FrameBit(transmitBit, (i * mXInc) + mXOrg));
        rxBits.Add(new FrameBit(receiveBit, (i * mXInc) + mXOrg));
      }
    }

    /// <summary>
    /// A frame starts whenever three highs in a row are seen; the first two of those highs were
    /// already appended to the previous frame, so they are removed from it, and the third is not
    /// stored. Bits before the first such run are dropped.
    /// </summary>
    private List<Frame> mGetFrames(List<FrameBit> bits, bool tx)
    {
      List<Frame> frames = new List<Frame>();
      int numHighs = 0;
      int numFrames = 0;
      Frame frame = null;
      bool isInFrame = false;

      for (int i = 0; i < bits.Count; i++)
      {
        FrameBit bit = bits[i];
        bool bitValue = bit.Value;

        if (bitValue)
          numHighs++;
        else
          numHighs = 0;

        if (numHighs == 3)
        {
          numFrames++;
          if (frame != null && frame.FrameBits.Count >= 2)
            frame.FrameBits.RemoveRange(frame.FrameBits.Count - 2, 2);
          frame = Frame.Create(tx, bit.TimeMs);
          frames.Add(frame);
          isInFrame = true;
        }

        if (isInFrame && frame != null)
        {
          if (numHighs != 3)
          {
            frame.FrameBits.Add(bit);
          }
        }

        // Resetting the count means six highs in a row start two frames.
        if (numHighs == 3)
          numHighs = 0;
      }
      return frames;
    }

    private void mConnect()
    {
      mConnect(0);
    }

    /// <summary>
    /// Tries to open the scope at the managed address and retries once on failure; a second failure
    /// shows the error message. StateChanged is raised after each attempt, including the nested
    /// retry, so a failure followed by success raises it twice.
    /// </summary>
    private void mConnect(int numFail)
    {
      if (!mConnected)
      {
        try
        {
          SiclDevice siclDevice = new SiclDevice();
          siclDevice.FormattedAddress = String.Format("gpib0,{0}::INSTR", mScopeAddressManager.ScopeAddress);
          siclDevice.NoErrString = "+0,\"no error\"";
          siclDevice.FullErrorQuery = "FullErrorQuery";
          mIO = new Sicl(siclDevice);
          mIO.Connect();
          mConnected = true;
        }
        catch (Exception ex)
        {
          numFail++;
          if (numFail > 1)
          {
            MessageBox.Show(ex.Message);
          }
          else
          {
            mConnect(numFail);
          }
        }
        if (StateChanged != null)
        {
          StateChanged(this, new EventArgs());
        }
      }
    }

    private void mDisconnect()
    {
      if (mConnected)
      {
        mIO.Disconnect();
        mConnected = false;
        if (StateChanged != null)
        {
          StateChanged(this, new EventArgs());
        }
      }
    }

    /// <summary>
    /// Feeds the first 384 ADC bits through three cascaded running sums. At every 128th bit the
    /// last sum is differenced against its value at the previous block end, and that result is
    /// differenced twice more against the previous block. After three blocks, output[2] divided by
    /// 64 becomes the raw code; e.g. a final output[2] of 128 gives 2.0. Failures, including too
    /// few bits, are stored in mRawCodeException and leave mHasRawCode false.
    /// </summary>
    private void mComputeRawCode()
    {
      mHasRawCode = false;
      try
      {
        int[,] data = new int[3, 2];
        int[,] output = new int[3, 2];


        int i = 1;
        int lastIntegrated = 0;
        const int N = 128;
        const int M = 3;
        for (int j = 0; j < M; j++)
        {
          data[j, 0] = 0;
          output[j, 0] = 0;
        }

        List<FrameBit> frameBits = ADCRawBits;
        if (frameBits.Count < (N * M))
        {
          throw new Exception("Failed to get proper amount of bits sent between beginning of code and trigger code");
        }
        for (int j = 0; j < Math.Min(N * M, frameBits.Count); j++)
        {
          data[0, i] = ((frameBits[j].Value ? 1 : 0) + data[0, i - 1]);
          data[1, i] = data[0, i] + data[1, i - 1];
          data[2, i] = data[1, i] + data[2, i - 1];
          if (j == 0)
            lastIntegrated = 0;

          else if (j % N == (N - 1))
          {
            if (j == (N - 1))
              output[0, i] = output[1, i] = output[2, i] = data[2, i];
            else
            {
              output[0, i] = data[2, i] - lastIntegrated;
              output[1, i] = output[0, i] - output[0, i - 1];
              output[2, i] = output[1, i] - output[1, i - 1];
            }
            // Column 0 always holds the previous value and column 1 the current one, so i stays 1
            // throughout.
            for (int k = 0; k < 3; k++)
              output[k, 0] = output[k, 1];
            lastIntegrated = data[2, i];
          }

          for (int k = 0; k < 3; k++)
            data[k, 0] = data[k, 1];
        }
        mRawCode = (((double)output[2, i]) / 64.0);
        mHasRawCode = true;
      }
      catch (Exception ex)
      {
        mRawCodeException = ex;
      }
    }

    /// <summary>
    /// Requires an open connection. Reads the captured bus as bytes for frame decoding and as
    /// 16-bit words for the dump, then the horizontal scaling and both marker positions, and writes
    /// the dump file.
    /// </summary>
    public void Capture()
    {
      mIO.Output("SAVE_DEV_CONNECTION 'C2:red 1'");
      mIO.ClearErrorQueue();
      mIO.Output("C2:STARTSEQ");
      mIO.Output("wait 5");
      mIO.Output("OFFL");
      SignalReader sr = SignalReader.NewSignalReader(mIO, "C1:F1");
      UInt64 dmaSize = 8000000;
      busData = sr.ReadBusData(ref dmaSize);
      sr = SignalReader.NewSignalReader(mIO, "C1:F1",UInt32.MaxValue);
      busWordData = sr.ReadBusWordData(ref dmaSize);

      mXInc = double.Parse(mIO.Query("vbs? 'return=app.Acquisition.C1.Out.Result.HorizontalPerStep'"));
      mXOrg = double.Parse(mIO.Query("vbs? 'return=app.Acquisition.C1.Out.Result.HorizontalOffset'"));

      mX1MarkerPos = ScopeX1MarkerPosition;
      mX2MarkerPos = ScopeX2MarkerPosition;
      mTrigPos = 0;

      exportVCDFile();
    }

    void exportVCDFile()
    {
      Int64[] pos = new Int64[3];
      // Turns each time into a 1-based sample index; e.g. mXOrg -1e-6, mXInc 1e-9 and trigger time
      // 0 give 1000 + 1 = 1001.
      pos[0] = (Int64)((mTrigPos - mXOrg) / mXInc) + 1;
      pos[1] = (Int64)((mX1MarkerPos - mXOrg) / mXInc) + 1;
      pos[2] = (Int64)((mX2MarkerPos - mXOrg) / mXInc) + 1;
      WriteVCD(pos);
    }

    /// <summary>
    /// Always drops and reopens the connection before sending the reset command.
    /// </summary>
    public void Initialize()
    {
      mDisconnect();
      mConnect();
      mIO.Output("C3:RST");
    }

    public void Shutdown()
    {
      mDisconnect();
    }

    public void SetupTrigger()
    {
      mIO.Output("C2:STARTSEQ");
      mIO.Query("C2:SIGPATHMEAS?");
    }

    public string RawCodeErrorMessage()
    {
      if (mRawCodeException != null)
      {
        return mRawCodeException.Message;
      }
      else
      {
        return string.Empty;
      }
    }

    public void SetCursorPosition(double pos)
    {
      this.CursorPosition = pos;
    }

    /// <summary>
    /// The steps must run in this order: frames are built from the bit streams, and mComputeRawCode
    /// reads ADCRawBits, which uses both frame lists and CursorPosition. NewDataAnalyzed is raised
    /// even if computing the raw code failed.
    /// </summary>
    public void AnalyzeData()
    {
      List<FrameBit> txBits = new List<FrameBit>();
      List<FrameBit> rxBits = new List<FrameBit>();
      DateTime start;
      DateTime end;
      start = DateTime.Now;
      mGetBitStream(busData, ref txBits, ref rxBits);
      end = DateTime.Now;
      start = DateTime.Now;
      mTxFrames = mGetFrames(txBits, true);
      end = DateTime.Now;
      start = DateTime.Now;
      mRxFrames = mGetFrames(rxBits, false);
      end = DateTime.Now;
      start = DateTime.Now;
      mComputeRawCode();
      end = DateTime.Now;
      if (NewDataAnalyzed != null)
      {
        NewDataAnalyzed(this, new EventArgs());
      }
    }

    public bool HasRawCode()
    {
      return mHasRawCode;
    }

    public double RawCode()
    {
      return mRawCode;
    }
#endregion
  }
}

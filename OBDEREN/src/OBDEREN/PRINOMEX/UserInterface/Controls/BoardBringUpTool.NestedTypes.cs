/*
 * Nested types for the board bring-up panel: enums that name bring-up actions, board and per-rail
 * steps, rail states and sequence-debugger states, and interfaces for running a recipe step by
 * step, acting on a power page and reporting step status. The private closure classes each hold
 * the values that a parameterless method later needs to touch the panel's controls.
 * StepNameClosure reads its owner and next step through a shared NextStepClosure, while
 * StepAdvanceClosure holds its own copies. RampDebugClosure reports its outcome back through its
 * copyToGUI field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
  public partial class BoardBringUpTool : AdjustableToolPanel, IListener<HierarchyChanged>, ISystemObserver
  {
    #region Nested type: Action

    private enum Action
    {
      softOff,
      On,
      Toggle
    }

    #endregion

    #region Nested type: eBringUpRailStep

    public enum eBringUpRailStep
    {
      CommandRailOn,
      CheckFloatingVoltage,
      ConnectDacAsDesired,
      CheckServoVoltage,
      ReportFaultsOrWarnings
    }

    #endregion

    #region Nested type: eBringUpStep

    public enum eBringUpStep
    {
      TurnOffAllRails,
      ConfigureToIgnoreControlRespectOperation,
      DisableFaultPropagationResponse,
      ConfigureDacsDisconnected,
      BringUpRails
    }

    #endregion

    #region Nested type: eDebugState

    /// <summary>
    /// States shown for each item in the sequence debugger; UpdateStepSelection below sets Skipped
    /// and UpNext.
    /// </summary>
    public enum eDebugState
    {
      Inited,
      Doing,
      DoneOK,
      DoneProblem,
      Skipped,
      UpNext,
      Ignored
    }

    #endregion

    #region Nested type: eRailState

    public enum eRailState
    {
      On,
      Off
    }

    #endregion

    #region Nested type: IBringupRecipeProcessor

    public interface IBringupRecipeProcessor
    {
      #region Public Methods

      void ProcessRecipe( BringUpRecipe recipe, IStepStatusHandler statusHandler );

      /// <summary>
      /// nextStep is passed by reference, so the implementation can replace the step the caller
      /// proceeds to.
      /// </summary>
      bool SingleStep( BringUpRecipe recipe, BringUpStepBase thisStep, IStepStatusHandler statusHandler,
        ref BringUpStepBase nextStep );

      #endregion
    }

    #endregion

    #region Nested type: IPageActor

    public interface IPageActor
    {
      #region Public Properties

      PageInfo PageInfo { get; }

      #endregion

      #region Public Methods

      void CycleOffOn();

      void MarginLow();

      void On();

      void ImmediateOff();

      void SequenceOff();

      void MarginHigh();

      #endregion
    }

    #endregion

    #region Nested type: IStepStatusHandler

    public interface IStepStatusHandler
    {
      #region Public Methods

      void StepStatusChanged( StepStateChangedEventArgs e );

      #endregion
    }

    #endregion

    #region Nested type: CachedCallbacks

    private sealed partial class CachedCallbacks
    {
      #region Methods

      /// <summary>
      /// UseWaitCursor is application-wide, so this clears the wait cursor on every open form, not
      /// only this panel.
      /// </summary>
      internal void ResetWaitCursor( )
      {
        Application.UseWaitCursor = false;
      }

      #endregion
    }

    #endregion

    #region Nested type: MessageClosure

    /// <summary>
    /// Carries the message text so ShowMessage can be invoked later with no arguments.
    /// </summary>
    private sealed class MessageClosure
    {
      #region Public Fields

      public string msg;

      #endregion

      #region Methods

      internal void ShowMessage( )
      {
        MessageBox.Show( msg );
      }

      #endregion
    }

    #endregion

    #region Nested type: StepAdvanceClosure

    private sealed class StepAdvanceClosure
    {
      #region Public Fields

      public string status;

      public float requiredDelay;

      public BringUpStepBase nextStep;

      public BringUpStepBase presentStep;

      public BoardBringUpTool owner;

      #endregion

      #region Methods

      internal void ShowStatus( )
      {
        owner.label1.Text = status;
      }

      internal void SelectNextStep( )
      {
        // Both steps must be non-null here. The delay is the difference between the two pages'
        // OnDelay values: present 5 and next 12 gives 7, and a next page with a smaller OnDelay
        // gives a negative value.
        requiredDelay = nextStep.PageInfo.OnDelay - presentStep.PageInfo.OnDelay;

        // Updates are bracketed by BeginUpdate and EndUpdate so the list repaints once. The
        // objects are refreshed from _sequenceOrder before the next page's item is looked up and
        // selected.
        owner.lstSequenceDebugger.BeginUpdate();
        owner.lstSequenceDebugger.UpdateObjects( owner._sequenceOrder );
        SequenceDebuggerItem nextPageItem = owner.getSequenceDebuggerItem( nextStep.PageInfo );

        owner.lstSequenceDebugger.SelectedIndices.Clear();
        owner.lstSequenceDebugger.SelectObject( nextPageItem );
        owner.lstSequenceDebugger.EnsureModelVisible( nextPageItem );
        owner.lstSequenceDebugger.EndUpdate();
        owner.markPendingUpdate();
      }

      #endregion
    }

    #endregion

    #region Nested type: StepNameClosure

    private sealed class StepNameClosure
    {
      #region Public Fields

      public string stepName;

      public BringUpStepBase presentStep;

      public NextStepClosure outer;

      #endregion

      #region Methods

      /// <summary>
      /// The label is always updated and markPendingUpdate always runs, but the debugger states and
      /// the list selection change only when presentStep is non-null.
      /// </summary>
      internal void UpdateStepSelection()
      {
        outer.owner.label1.Text = stepName;

        if ( presentStep != null )
        {
          if ( presentStep is IncrementalRailBringUpSequence )
          {
            IncrementalRailBringUpSequence prevStep = presentStep as IncrementalRailBringUpSequence;
            // A finished rail whose first page is flagged to be ignored is shown as Skipped;
            // otherwise this method leaves its state alone.
            if ( prevStep.SequenceDebuggerItem.RailInfo.PageInfo.Page1.IgnoreInBoardBringUpSequence )
              prevStep.SequenceDebuggerItem.DebugState = eDebugState.Skipped;
          }

          if ( outer.nextStep is IncrementalRailBringUpSequence )
          {
            IncrementalRailBringUpSequence nextNextStep = outer.nextStep as IncrementalRailBringUpSequence;
            // The upcoming rail is marked before the list is refreshed, so the refresh below
            // already shows it as UpNext.
            nextNextStep.SequenceDebuggerItem.DebugState = eDebugState.UpNext;
          }

          outer.owner.lstSequenceDebugger.BeginUpdate();

          // The refresh and reselection run under _locker, so other code holding the same lock
          // sees the list and its selection change together.
          lock ( outer.owner._locker )
          {
            outer.owner.lstSequenceDebugger.UpdateObjects( outer.owner._sequenceOrder );
            outer.owner.lstSequenceDebugger.SelectedIndices.Clear();

            // With no next step the selection stays cleared.
            if ( outer.nextStep != null )
            {
              SequenceDebuggerItem nextPageItem = outer.owner.getSequenceDebuggerItem( outer.nextStep.PageInfo );
              outer.owner.lstSequenceDebugger.SelectObject( nextPageItem );
              outer.owner.lstSequenceDebugger.EnsureModelVisible( nextPageItem );
            }
          }

          outer.owner.lstSequenceDebugger.EndUpdate();
        }

        outer.owner.markPendingUpdate();
      }

      #endregion
    }

    #endregion

    #region Nested type: NextStepClosure

    /// <summary>
    /// Shared by StepNameClosure through its outer field, giving it the owning panel and the step
    /// that follows.
    /// </summary>
    private sealed class NextStepClosure
    {
      #region Public Fields

      public BringUpStepBase nextStep;

      public BoardBringUpTool owner;

      #endregion
    }

    #endregion

    #region Nested type: MeasurementClosure

    /// <summary>
    /// Captures a page and its ripple data so the measurement can be passed to
    /// updateMeasurementInGUI later with no arguments.
    /// </summary>
    private sealed class MeasurementClosure
    {
      #region Public Fields

      public IDevicePage page;

      public RippleInfo rippleInfo;

      public BoardBringUpTool owner;

      #endregion

      #region Methods

      internal void UpdateMeasurement( )
      {
        owner.updateMeasurementInGUI( page, rippleInfo );
      }

      #endregion
    }

    #endregion

    #region Nested type: RampDebugClosure

    private sealed class RampDebugClosure
    {
      #region Public Fields

      public Dictionary<IDevicePage, RampDebugInfo> rampDebugInfo;

      public bool copyToGUI;

      public BoardBringUpTool owner;

      #endregion

      #region Methods

      /// <summary>
      /// Entries are split into good results and ones flagged NoGoodValue. If even one entry is
      /// flagged, only the flagged entries are reported: with three pages and one bad, the two good
      /// results are never shown, copyToGUI is set false and the method returns.
      /// </summary>
      internal void ShowRampDebugResults( )
      {
        bool noGoodValue = false;
        List<string> msgList = new List<string>();
        List<string> noGoodMsgList = new List<string>();
        foreach ( RampDebugInfo rd in rampDebugInfo.Values )
          if ( !rd.NoGoodValue )
            msgList.Add( string.Format(
              "{0}. Measured rise time: {1} us.  Recommended TON_MAX: {2} ms.  Recommended TON_RISE {3} ms.",
              rd.Page1.Name, rd.MeasuredRiseTime, rd.RecommendedTonMaxValue, rd.RecommendedTonRiseValue ) );
          else
          {
            noGoodValue = true;
            noGoodMsgList.Add(
              string.Format(
                "Rampdebug on {0} has peakVoutValue = {1} and VoutCommandValue = {2}.  Ensure UUT not current limiting.",
                rd.Page1.Name, rd.PeakVoutValue, rd.VoutCommandValue ) );
          }

        owner.lblRampDebugResults.Text = "Rampdebug Results";

        if ( noGoodValue )
        {
          copyToGUI = false;
          MessageBox.Show( string.Format( "{0}\nPlease correct these errors, rerun Rampdebug and try again.",
              string.Join( "\n", noGoodMsgList.ToArray() ) ), "Invalid measurement", MessageBoxButtons.OK,
            MessageBoxIcon.Warning );
          owner.lblRampDebugResults.Text = "Rampdebug RESULTS INVALID!!!  ---";

          // The flagged messages are joined with newlines and appended after the invalid-results
          // heading.
          owner.lblRampDebugResults.Text += string.Join( "\n", noGoodMsgList.ToArray() );

          return;
        }

        // Only Yes sets copyToGUI; No and Cancel both fall through and leave it at whatever value
        // it already held.
        if ( DialogResult.Yes == MessageBox.Show( string.Join( "\n", msgList.ToArray() ),
          "Copy TON_RISE and TON_MAX to GUI?", MessageBoxButtons.YesNoCancel ) )
        {
          copyToGUI = true;
          return;
        }
      }

      #endregion
    }

    #endregion
  }
}

/*
 * Describes the fault-response choices for a PMBus fault. A table maps each shutdown action to a
 * display name and description, and flat arrays pair each shutdown or retry action with its name.
 * Subclasses override the virtual shutdownFieldDefs table, RetryActions and getRetryActionName,
 * and every public member reaches these through virtual calls, so a subclass's table and names are
 * used throughout. The table and both pair arrays are built lazily on first access and cached per
 * instance. ConvertToString turns a read fault-response value into a one-line summary using the
 * same table.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.Collections.Generic;
using System.Text;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionBase
    {
        public Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> ShutdownFieldDefs => shutdownFieldDefs;
        /// <summary>
        /// Flat array of alternating action and name in the fixed order Ignore, Deglitched_Off,
        /// Immediate_Off, Inhibit, so always eight entries. An action missing from the current
        /// table keeps its slot with a null name rather than being dropped.
        /// </summary>
        public object[] ShutdownFieldValuePairs
        {
            get
            {
                if (_shutdownFieldValuePairs == null)
                {
                    var list = new List<object>();
                    mAddShutdownActionName(list, eFaultShutdownAction.Ignore);
                    mAddShutdownActionName(list, eFaultShutdownAction.Deglitched_Off);
                    mAddShutdownActionName(list, eFaultShutdownAction.Immediate_Off);
                    mAddShutdownActionName(list, eFaultShutdownAction.Inhibit);

                    _shutdownFieldValuePairs = list.ToArray();
                }
                return _shutdownFieldValuePairs;
            }
        }

        public virtual bool IsDeglitched => true;

        public virtual bool HasRetry => true;
        /// <summary>
        /// The default retry set holds only No_Retry and Infinite_Retry. A new list is built on
        /// every read, so a caller can change the result without affecting the definition.
        /// </summary>
        public virtual List<eFaultRetryAction> RetryActions => new List<eFaultRetryAction>(new eFaultRetryAction[] { eFaultRetryAction.No_Retry, eFaultRetryAction.Infinite_Retry });
        /// <summary>
        /// Same alternating layout as ShutdownFieldValuePairs, but it walks every eFaultRetryAction
        /// value in enum order. Values outside RetryActions stay in the array with a null name, so
        /// the length is always twice the enum's member count.
        /// </summary>
        public object[] RetryieldValuePairs
        {
            get
            {
                if (_retryFieldValuePairs == null)
                {
                    var list = new List<object>();
                    foreach (eFaultRetryAction action in Enum.GetValues(typeof(eFaultRetryAction)))
                    {
                        if (RetryActions.Contains(action))
                        {
                            mAddRetryActionName(list, action);
                        }
                        else
                        {
                            list.Add(action);
                            list.Add(null);
                        }
                    }

                    _retryFieldValuePairs = list.ToArray();
                }
                return _retryFieldValuePairs;
            }
        }

        /// <summary>
        /// Base table holding all four shutdown actions. Subclass overrides can reuse its entries
        /// through base.shutdownFieldDefs, which fills this class's private cache separately from
        /// the subclass's own cache.
        /// </summary>
        protected virtual Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore, "Ignore", "Don't Latch Off. (Retry with MFR_RETRY_COUNT turns on the device after MFR_RETRY_TIME seconds. Continues until MFR_RETRY_COUNT is expired.)"));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Deglitched_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Deglitched_Off, "Deglitched Off", "Latches Off. Fixed response with retry (but Retry Delay as-is)"));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Immediate_Off, "Immediate Off", "Immediately latches off. Fixed response with retry (but Retry Delay as-is)"));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, new ShutdownFieldDefinition(eFaultShutdownAction.Inhibit, "Inhibit", "[When TPS490x or TPS480x receives an Reset_Inhibit_Drive_Timeout from the network it will retry. It does not receive a message from the network to restart.]Turns off device, holds off the device. Fault clears, when Reset_Inhibit_Drive_Timeout received. Retry response cannot be used"));
                }
                return _shutdownFieldDefs;
            }
        }

        public class ShutdownFieldDefinition
        {
            eFaultShutdownAction _value;
            string _name;
            string _description;

            public ShutdownFieldDefinition(eFaultShutdownAction value, string name, string description)
            {
                _value = value;
                _name = name;
                _description = description;
            }

            public eFaultShutdownAction Value => _value;
            public string Name => _name;
            /// <summary>
            /// The name is prefixed to the text, so the Ignore entry gives "Ignore: Don't Latch
            /// Off. ...".
            /// </summary>
            public string Description => $"{_name}: {_description}";
        }

        public string GetRetryActionName(eFaultRetryAction action)
        {
            return getRetryActionName(action);
        }

        /// <summary>
        /// Builds text such as "C0H; Immediate Off, Infinite_Retry": the raw byte as two hex
        /// digits, then the shutdown name, then an optional delay and retry name.
        /// </summary>
        public string ConvertToString(CltFaultResponseBase faultResponse)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("{0:X2}H; ", faultResponse.DataValue.ByteValue);
            // faultResponse.action must be a key of the current table, otherwise the dictionary
            // indexer throws. For example, Ignore is not a key on the Lt71xxOt table.
            string strShutdown = shutdownFieldDefs[faultResponse.action].Name;
            bool deglitchedOff=faultResponse.IsDeglitchedOff;
            // Retry is shown unless the response is inhibit, except when the table's name for the
            // action is exactly "Immediate Off". Because the check compares strings, renaming a
            // table entry changes this result.
            bool hasRetry = !faultResponse.IsInhibit || strShutdown == "Immediate Off";

            // Ignore prints only its name, with no trailing comma and no retry.
            if (faultResponse.IsIgnore)
            {
                builder.Append(strShutdown);
            }
            else
            {
                if (deglitchedOff)
                {
                    // The delay count is printed unchanged, followed by "usec".
                    builder.AppendFormat("{0} {1} usec, ", strShutdown, faultResponse.delay_count);
                }
                else
                {
                    builder.AppendFormat("{0}, ", strShutdown);
                }

                if (hasRetry)
                {
                    builder.AppendFormat("{0}", getRetryActionName(faultResponse.retry));
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Appends two entries, the action and then its name, keeping the pair layout. The name is
        /// null when the table lacks the action.
        /// </summary>
        protected void mAddShutdownActionName(List<object> objs, eFaultShutdownAction shutdownAction)
        {
            objs.Add(shutdownAction);
            object shutdownName = null;
            if (shutdownFieldDefs.ContainsKey(shutdownAction))
            {
                shutdownName = shutdownFieldDefs[shutdownAction].Name;
            }
            objs.Add(shutdownName);
        }
        protected void mAddRetryActionName(List<object> objs, eFaultRetryAction retryAction)
        {
            objs.Add(retryAction);
            object retryName = getRetryActionName(retryAction);
            objs.Add(retryName);
        }
        /// <summary>
        /// By default the name is the enum identifier text, for example "Infinite_Retry".
        /// </summary>
        protected virtual string getRetryActionName(eFaultRetryAction retryAction)
        {
            return retryAction.ToString();
        }

        /// <summary>
        /// Lazy caches, where null means not yet built. These fields are private, so each subclass
        /// declares and keeps its own separate cache.
        /// </summary>
        Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs = null;
        object[] _retryFieldValuePairs = null;
        object[] _shutdownFieldValuePairs = null;
    }
}

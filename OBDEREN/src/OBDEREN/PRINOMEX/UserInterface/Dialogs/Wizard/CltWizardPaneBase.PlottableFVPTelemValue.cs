using System;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public partial class CltWizardPaneBase
    {
        /// <summary>
        /// One field's telemetry as a data plot trace. ToString gives the key the telemetry of the
        /// field is recorded under (the property identifier's full name), which the plot reads its
        /// data by.
        /// </summary>
        public class PlottableFVPTelemValue : GraphLib.CltTelemetryDataPlot.IPlottableDataCommand
        {
            private readonly FieldValuePair _fvp;
            private readonly bool _useShortNames;
            private readonly string _key;
            private readonly Guid _id;

            public PlottableFVPTelemValue(FieldValuePair fvp, int numDecimals, bool useShortNames)
            {
                _fvp = fvp;
                _useShortNames = useShortNames;
                NumDecimals = numDecimals;
                var pageRef = fvp.WorkingModes.PageRef;
                _key = GroupPropertyBag.PropertyIdentifiers.Get(pageRef, fvp.PmbusCommand.Name, fvp.PmbusCommand.Global).FullyQualifiedName;
                _id = pageRef == null ? Guid.Empty : pageRef.ChipId;
            }

            /// <summary>
            /// The PMBus command of the field.
            /// </summary>
            public string CommandName
            {
                get { return _fvp.PmbusCommand.Name; }
            }

            /// <summary>
            /// The field's name as the user sees it, short or long; traces of one parameter on
            /// several chips share it.
            /// </summary>
            public string ParameterName
            {
                get { return _useShortNames ? _fvp.ShortName : _fvp.DisplayName; }
            }

            public int NumDecimals { get; set; }

            /// <summary>
            /// The chip the value comes from.
            /// </summary>
            public Guid ID
            {
                get { return _id; }
            }

            public bool IsStatusOnly
            {
                get { return _fvp.IsStatus; }
            }

            public override string ToString()
            {
                return _key;
            }

            /// <summary>
            /// Equal when they plot the same recorded value under the same naming, so a rebuilt
            /// trace list with nothing changed compares equal to the old one.
            /// </summary>
            public override bool Equals(object obj)
            {
                PlottableFVPTelemValue other = obj as PlottableFVPTelemValue;
                return other != null && other._key == _key && other._useShortNames == _useShortNames;
            }

            public override int GetHashCode()
            {
                return _key.GetHashCode();
            }
        }
    }
}

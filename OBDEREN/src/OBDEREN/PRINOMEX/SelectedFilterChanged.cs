/*
 * An event that carries the name of the newly selected filter.
 */
namespace OBDEREN.PRINOMEX
{
    public class SelectedFilterChanged : GlobalEvent
    {
        private readonly string _filter;
        public string Filter { get { return _filter; } }

        public SelectedFilterChanged(string filter)
        {
            _filter = filter;
        }

        /// <summary>
        /// Any two SelectedFilterChanged objects compare as equal whatever their Filter.
        /// GetHashCode returns a constant to match, so equal events always share one hash.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            if (!(obj is SelectedFilterChanged))
            {
                return false;
            }
            
            return true;
        }

        public override int GetHashCode()
        {
            return 0;
        }

    }
}

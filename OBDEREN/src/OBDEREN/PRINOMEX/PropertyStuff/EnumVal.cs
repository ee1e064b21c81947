/*
 * Immutable pair of a name and an int value, set once by the constructor and exposed read-only.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class EnumVal
    {
        string _name;
        int _value;

        public EnumVal(string name, int value)
        {
            _value = value;
            _name = name;
        }

        public string Name { get { return _name; } } 
        public int Value { get { return _value; } }
    }
}

/*
 * Contract for a device link that opens and closes, writes strings, reads strings with or without
 * a length limit, and reports whether it is open.
 */
namespace Linear.Common.Hardware.Ftd
{
    public interface IFtd245UsbDriver
    {
        bool Opened
        {
            get;
        }

        void WriteString(string stringData);

        string ReadMaxString(int numToRead);

        string ReadString();

        void Open();

        void Close();
    }
}

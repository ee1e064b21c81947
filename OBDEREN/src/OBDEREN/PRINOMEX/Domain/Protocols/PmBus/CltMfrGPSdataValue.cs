/*
 * Decodes a GPS record held in a PMBus block value and presents its time, position and raw fields
 * for a property grid. GpsData unpacks ByteBlockValue into the packed GPsData struct on every
 * access, and the other properties read from that result. ZuluTime, LocalTime and Location copy it
 * once into a local, so all their fields come from a single decode, while each forwarding property
 * decodes again. The constructor passes the device page's working modes to the data value when a
 * page is given.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;

using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Runtime.Serialization;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrGpsDataValue : PmbusDataValueWrapperBase, ISerializable
    {
        /// <summary>
        /// Pack = 1 with sequential layout makes the struct 45 bytes with no padding: seven bytes
        /// for the counter and date-time, an Int16 and a float for each coordinate, two bytes for
        /// fix and satellites, and six floats. The field order must match the byte order of the
        /// block, since Create maps the bytes straight onto it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GPsData
        {
            private byte counter;
            private byte hour;
            private byte minute;
            private byte second;
            private byte day;
            private byte month;
            private byte year;
            /// <summary>
            /// Each coordinate is held as total arc minutes plus a seconds remainder, not as
            /// degrees.
            /// </summary>
            private Int16 latitude_minutes;
            private float latitude_seconds;
            private Int16 longitude_minutes;
            private float longitude_seconds;
            private byte fix;
            private byte satellites;
            private float hdop;
            private float altitude;
            private float geoidal;
            private float speed;
            private float course;
            private float magvar;

            public byte Counter { get { return this.counter; } }
            public float Altitude { get { return this.altitude; } }
            public float Course { get { return this.course; } }
            public byte Day { get { return this.day; } }
            public byte Fix { get { return this.fix; } }
            public float Geoidal { get { return this.geoidal; } }
            public float Hdop { get { return this.hdop; } }
            public byte Hour { get { return this.hour; } }
            public Int16 LatitudeMinutes { get { return this.latitude_minutes; } }
            public float LatitudeSeconds { get { return this.latitude_seconds; } }
            public Int16 LongitudeMinutes { get {return this.longitude_minutes; } }
            public float Magvar { get { return this.magvar; } }
            public byte Minute { get { return this.minute; } }
            public float LongitudeSeconds { get { return this.longitude_seconds; } }
            public byte Month { get { return this.month; } }
            public byte Second { get { return this.second; } }
            public byte Satellites { get { return this.satellites; } }
            public float Speed { get { return this.speed; } }
            public byte Year { get { return this.year; } }
            public double LatitudeInDegrees 
            {
                // Minutes / 60 gives degrees, and seconds / 3600 adds the remainder with the sign
                // taken from the minutes: 2250 min and 30 s give 37.5 + 0.00833 = 37.50833, and
                // -2250 min gives -37.50833.
                get { return latitude_minutes / 60.0 + latitude_seconds / 3600.0 * (latitude_minutes > 0 ? 1 : -1); }
            }
            public double LongitudeInDegrees
            {
                get { return longitude_minutes / 60.0 + longitude_seconds / 3600.0 * (longitude_minutes > 0 ? 1 : -1); }
            }
            /// <summary>
            /// Copies at most the struct size from raw into a zeroed buffer of exactly that size. A
            /// short block leaves the trailing fields at zero, and extra bytes are ignored. An
            /// empty array returns the default struct with every field zero. The buffer stays
            /// pinned only long enough for PtrToStructure to read it.
            /// </summary>
            public static GPsData Create(byte[] raw)
            {
                GPsData gpsData = new GPsData();
                if (raw.Length > 0)
                {
                    int size = Math.Min(Marshal.SizeOf(typeof(GPsData)), raw.Length);
                    byte[] rawCopy = new byte[Marshal.SizeOf(typeof(GPsData))];
                    Array.Copy(raw, rawCopy, size);

                    GCHandle pinnedPacket = GCHandle.Alloc(rawCopy, GCHandleType.Pinned);
                    gpsData = (GPsData)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(GPsData));
                    pinnedPacket.Free();
                }
                return gpsData;
            }
        }

        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// A null page is allowed and leaves the data value's working modes unchanged.
        /// </summary>
        public CltMfrGpsDataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue = dv;

            if (devicePage != null)
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
        }

        protected CltMfrGpsDataValue(SerializationInfo info, StreamingContext context)
        {
            
        }


        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        [SortedProperty(1)]
        public string ZuluTime
        {
            get
            {
                GPsData data = this.GpsData;
                // Month 0 is taken as no time data and gives an empty string; the year byte is an
                // offset added to 2000.
                if (data.Month == 0) return string.Empty;
                DateTime asgmtTimeSent = new DateTime(2000 + data.Year, data.Month, data.Day, data.Hour, data.Minute, data.Second);
                return asgmtTimeSent.ToString("dd MMM yy HH:mm:ss") + " (Zulu)";
            }
        }

        [SortedProperty(1)]
        public string LocalTime
        {
            get
            {
                GPsData data = this.GpsData;
                if (data.Month == 0) return string.Empty;
                // The DateTime is built with unspecified kind, which ToLocalTime treats as UTC, so
                // the GPS time is shifted into the machine's local zone.
                DateTime asgmtTimeSent = new DateTime(2000 + data.Year, data.Month, data.Day, data.Hour, data.Minute, data.Second);
                return asgmtTimeSent.ToLocalTime().ToString("dd MMM yy HH:mm:ss") + " (Local)";
            }
        }

        [SortedProperty(2)]
        public string Location
        {
            get
            {
                // Splits total arc minutes into whole degrees and remaining minutes, then adds
                // seconds / 60 as a fraction. Example: -2250 min with 30 s gives deg -37,
                // remainder -2250 + 2220 = -30, absolute value 30, plus 0.5, so "S 37° 30.5'".
                GPsData data = this.GpsData;
                string lat, longitude;
                float temp = data.LatitudeMinutes;
                bool isNeg = temp < 0;
                // Taking the floor of the absolute value and then reapplying the sign truncates
                // toward zero, so the remainder on the next line keeps the sign of the input.
                int deg = (int)Math.Floor(Math.Abs(temp / 60)) * (isNeg ? -1 : 1);
                temp = temp - deg * 60;
                temp = Math.Abs(temp);
                float secs = data.LatitudeSeconds;
                temp += (secs / 60);
                string direction = "N";
                // The hemisphere comes from the sign of the minutes, so it is right under one
                // degree too, where deg is 0.
                if (isNeg)
                {
                    direction = "S";
                    deg = Math.Abs(deg);
                }
                lat = string.Format("{0} {1}{2} {3}'", direction, deg, '°', temp);
                // now do longitude
                temp = data.LongitudeMinutes;
                isNeg = temp < 0;
                deg = (int)Math.Floor(Math.Abs(temp / 60)) * (isNeg ? -1 : 1);
                temp = temp - deg * 60;
                temp = Math.Abs(temp);
                secs = data.LongitudeSeconds;
                temp += (secs / 60);
                direction = "E";
                if (isNeg)
                {
                    direction = "W";
                    deg = Math.Abs(deg);
                }
                longitude = string.Format("{0} {1}{2} {3}'", direction, deg, '°', temp);
                return string.Format("{0} {1}", lat, longitude);
            }
        }

        /// <summary>
        /// Each of these calls GpsData, so each read decodes the whole block again; read GpsData
        /// once into a local when several fields are needed together.
        /// </summary>
        public byte Counter { get { return this.GpsData.Counter; } }
        public float Altitude { get { return this.GpsData.Altitude; } }
        public float Course { get { return this.GpsData.Course; } }
        public byte Day { get { return this.GpsData.Day; } }
        public byte Fix { get { return this.GpsData.Fix; } }
        public float Geoidal { get { return this.GpsData.Geoidal; } }
        public float Hdop { get { return this.GpsData.Hdop; } }
        public byte Hour { get { return this.GpsData.Hour; } }
        public Int16 LatitudeMinutes { get { return this.GpsData.LatitudeMinutes; } }
        public float LatitudeSeconds { get { return this.GpsData.LatitudeSeconds; } }
        public Int16 LongitudeMinutes { get { return this.GpsData.LongitudeMinutes; } }
        public float Magvar { get { return this.GpsData.Magvar; } }
        public byte Minute { get { return this.GpsData.Minute; } }
        public float LongitudeSeconds { get { return this.GpsData.LongitudeSeconds; } }
        public byte Month { get { return this.GpsData.Month; } }
        public byte Second { get { return this.GpsData.Second; } }
        public byte Satellites {get { return this.GpsData.Satellites; }}
        public float Speed { get { return this.GpsData.Speed; } }
        public byte Year { get { return this.GpsData.Year; } }
    

        /// <summary>
        /// Decodes the current ByteBlockValue on each call; the returned struct is a copy, so
        /// changes made to the block afterwards do not show in it.
        /// </summary>
        [SortedProperty(1)]
        public GPsData GpsData {
            get { return GPsData.Create(mDataValue.ByteBlockValue); }
        } 



        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }



        public override string ToString()
        {
            List<string> lines = new List<string>();

            return string.Join("\r\n", lines.ToArray());
        }


        /// <summary>
        /// Writes the 16-bit word, while GpsData reads ByteBlockValue.
        /// </summary>
        public void SetValue(UInt16 value)
        {
            mDataValue.WordValue.EntireWord = value;
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
        private bool mGetBit(int bit)
        {
            return (mDataValue.ByteValue & (byte)bit) == (byte)bit ? true : false;
        }

        private void mSetBit(int bit, byte value)
        {
            if (value == 1)
            {
                mDataValue.ByteValue |= (byte)bit;
            }
            else
            {
                mDataValue.ByteValue &= (byte)~bit;
            }
        }

    
    }
}

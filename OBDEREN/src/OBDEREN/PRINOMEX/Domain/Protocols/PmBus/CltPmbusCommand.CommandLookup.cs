/*
 * Supplies nested helper types for CltPmbusCommand: a command-kind enum, a holder for conversion
 * coefficients, and Commands, which finds CltPmbusCommand entries by code or by name. On first use
 * of a key, a lookup searches AllCommands linearly and caches the hit in one shared Hashtable, so
 * later lookups of that key skip the scan.
 */
using System;
using System.Collections;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Linear.Common.Protocols.Pmbus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using static OBDEREN.PRINOMEX.PropertyStuff.PropertyBag;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltPmbusCommand : SmBusCommand, IEquatable<CltPmbusCommand>, ISerializable
    {
        public enum eCommandType
        {
            Normal,
            SMBAlertMAsk
        }
        /// <summary>
        /// Immutable set of m, b and R coefficients plus a two's-complement flag and a value mask;
        /// nothing in this class applies them.
        /// </summary>
        [Serializable]
        public class DirectCoefficients
        {
            private ushort _valueMask = 0xFFFF;
            private bool _twosComp;
            private float _m;
            private int _r;
            private float _b;

            public DirectCoefficients(float m, float b, int r, bool twosComp, ushort valueMask)
            {
                _valueMask = valueMask;
                _twosComp = twosComp;
                _m = m;
                _r = r;
                _b = b;
            }

            /// <summary>
            /// Defaults the mask to 0xFFFF, keeping all sixteen bits of a word.
            /// </summary>
            public DirectCoefficients(float m, float b, int r, bool twosComp) : this(m, b, r, twosComp, 0xFFFF)
            {
            }

            public ushort ValueMask
            {
                get { return _valueMask; }
            }

            public bool TwosComp
            {
                get { return _twosComp; }
            }

            public int R
            {
                get { return _r; }
            }

            public float M
            {
                get { return _m; }
            }

            public float B
            {
                get { return _b; }
            }
        }

        /// <summary>
        /// Caches hits in mCommandHash keyed by both ePmbusCommand values and name strings; since
        /// the key types differ, a code key and a name key never collide in the one table.
        /// </summary>
        private class Commands
        {
            private Hashtable mCommandHash;
            private Hashtable mCommandNameHash;

            public CltPmbusCommand this[ePmbusCommand commandCode]
            {
                get
                {
                    bool found = true;
                    if (!mCommandHash.ContainsKey(commandCode))
                    {
                        found = false;
                        // On a miss, scans AllCommands in order and caches the first command whose
                        // numeric code matches.
                        foreach (CltPmbusCommand command in AllCommands)
                        {
                            if (command.Command == (ushort)commandCode)
                            {
                                mCommandHash.Add(commandCode, command);
                                found = true;
                                break;
                            }
                        }
                    }
                    if (found)
                    {
                        return (CltPmbusCommand) mCommandHash[commandCode];
                    }
                    else
                    {
                        // Unknown codes get a new placeholder on each call, never cached, named
                        // from the code in lowercase hex, e.g. code 0xB5 gives "Unknown Command
                        // 0xb5".
                        return new CltPmbusCommand((byte)commandCode, 1, String.Format("Unknown Command 0x{0:x2}",
                                                                                                  (int)commandCode));
                    }
                }
            }

            public CltPmbusCommand this[string name]
            {
                get
                {
                    bool found = true;
                    if(!mCommandHash.ContainsKey(name))
                    {
                        found = false;
                        foreach (CltPmbusCommand command in AllCommands)
                        {
                            // Matching uses string equality, so names are case-sensitive and the
                            // first matching command in AllCommands is cached.
                            if(command.Name == name)
                            {
                                mCommandHash.Add(name, command);
                                found = true;
                                break;
                            }
                        }
                    }
                    if (found)
                    {
                        return (CltPmbusCommand)mCommandHash[name];
                    }
                    // Unlike the code lookup, an unknown name throws instead of returning a
                    // placeholder.
                    throw new Exception(String.Format("Command '{0}' not found", name));
                }
            }

            public Commands()
            {
                mCommandHash = new Hashtable();
                mCommandNameHash = new Hashtable();
            }
        }


    }
}

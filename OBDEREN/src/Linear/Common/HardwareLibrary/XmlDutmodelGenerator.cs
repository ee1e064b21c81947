/*
 * Generates a compiled device model assembly from an XML chip definition, and also defines the
 * runtime register and bit-field classes that the generated code derives from and instantiates.
 * GenerateAssemblyFromXmlFile turns each XML register into a class that inherits one of the
 * register classes below, with one property per bit field. It emits C# source to a temporary file
 * through CodeDom and compiles it into the requested assembly. At run time each register keeps a
 * cached value in ReadRegister<T>._value. Field objects extract or merge their bits through the
 * RegFieldBase masks, and bus traffic happens only in doRegRead and doRegWrite through the shared
 * IDongle.
 */
using Linear.Common.Interfaces;
using Linear.Common.Interfaces.Dut;
using Refly;
using Refly.CodeDom;
using Refly.CodeDom.Expressions;
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Linear.Common.RegisterMapping;

namespace Linear.Common.HardwareLibrary
{
    public partial class XmlDutmodelGenerator
    {
        /// <summary>
        /// Builds a Refly code model from the XML file, writes it out as source, and compiles it
        /// into assemblyFileName, referencing two assemblies found in refDir; any unsupported
        /// protocol or field type, bad field name or compiler message ends in an exception and no
        /// assembly is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GenerateAssemblyFromXmlFile(string refDir, string xmlFile, string assemblyFileName)
        {
            XmlChipDef chipdef = XmlChipDef.CreateFromFile(xmlFile);
            // A chip name is required because it is formatted into the generated namespace name on
            // the next line.
            if (string.IsNullOrEmpty(chipdef.ChipName))
                throw new SyntaxErrorException("ChipName not specified");

            var dutModelNamespace = string.Format(NpSecuredString.Decrypt(@"DE0B352B051D9A0F8D2A4CE4159D1405EBF48814EFE038AA8E5F3F239E25C396416AFA5CB2F0CBE222045005FB3A0E6F3C74BC626315123567EC6E91DB0121512D013B5F7CF1F55894BBA070803A275098334C", 215), chipdef.ChipName);

            // Camelize and Capitalize are turned off so the declared names reach the generated
            // source as written.
            var conformer = new NameConformer();
            conformer.Camelize = false;
            conformer.Capitalize = false;

            var namespaceDeclaration = new NamespaceDeclaration(dutModelNamespace, conformer);
            namespaceDeclaration.Imports.Add(NpSecuredString.Decrypt(@"B443A9E3EC22633DA6DBB0F70305F05B3C66CD4E1792DAFC78FE2B78879EE37910325A339E294E83ED92ECFAC16683F2", 112));

            // Exactly one model class is declared per chip; every register later becomes a field,
            // a property and a constructor assignment on this class.
            var dutModelDeclaration = namespaceDeclaration.AddClass(NpSecuredString.Decrypt(@"0FF8C59EEDFF118CEEF3DE7A", 216));

            var dutModelCtor = dutModelDeclaration.AddConstructor();
            // The model constructor takes an ISmBusUtil and a byte bus address.
            var smbusmasterTypeDec = new TypeTypeDeclaration(typeof(ISmBusUtil));
            var smbusMasterParam = dutModelCtor.Signature.Parameters.Add(smbusmasterTypeDec, NpSecuredString.Decrypt(@"34432A6BC777F0B18D404033F90F5664", 218));
            var smbusAddressParam = dutModelCtor.Signature.Parameters.Add(typeof(byte), NpSecuredString.Decrypt(@"40B3EEC23D458EFE7647DEF92BB5D741", 208));

            var pmBusDongleTypeDec = new TypeTypeDeclaration(typeof(PmBusDongle));

            var pmBusDongleFld = dutModelDeclaration.AddField(pmBusDongleTypeDec, NpSecuredString.Decrypt(@"E07CF26D", 131));
            // The constructor body builds a PmBusDongle from those two arguments and stores it in
            // the model's field; each register object created later in this constructor is handed
            // the same dongle.
            dutModelCtor.Body.AddAssign(Expr.This.Field(pmBusDongleFld), Expr.New(pmBusDongleTypeDec, Expr.Arg(smbusMasterParam), Expr.Arg(smbusAddressParam)));


            foreach (XmlRegDef xmlRegister in chipdef.Registers)
            {
                // Registers start as read-only; only the ReadWriteByte, ReadWriteWord and
                // SendCommand cases clear the flag, which later picks read-only or read/write
                // field classes.
                bool cRegisterIsReadOnly = true;
                Type cRegisterImplType = null;
                // The constructor argument type records the register width (byte or ushort);
                // SendCommand leaves it null, which the field loop uses to skip bit fields for
                // that protocol.
                Type cRegisterInterfaceType = null, cInterfaceRegisterCtorArgType = null;
                switch (xmlRegister.Protocol)
                {
                    case eProtocol.ReadWriteByte:
                        cRegisterImplType = typeof(ReadWriteByteRegister);
                        cRegisterInterfaceType = typeof(IReadWriteRegByte);
                        cInterfaceRegisterCtorArgType = typeof(byte);
                        cRegisterIsReadOnly = false;
                        break;
                    case eProtocol.ReadByte:
                        cRegisterImplType = typeof(ReadByteRegister);
                        cRegisterInterfaceType = typeof(IReadRegByte);
                        cInterfaceRegisterCtorArgType = typeof(byte);
                        break;
                    case eProtocol.ReadWord:
                        cRegisterImplType = typeof(ReadWordRegister);
                        cRegisterInterfaceType = typeof(IReadRegWord);
                        cInterfaceRegisterCtorArgType = typeof(ushort);
                        break;
                    case eProtocol.ReadWriteWord:
                        cRegisterImplType = typeof(ReadWriteWordRegister);
                        cRegisterInterfaceType = typeof(IReadWriteRegWord);
                        cInterfaceRegisterCtorArgType = typeof(ushort);
                        cRegisterIsReadOnly = false;
                        break;
                    case eProtocol.SendCommand:
                        cRegisterImplType = typeof(SendCommandRegister);
                        cRegisterInterfaceType = typeof(ISendCommand);
                        cRegisterIsReadOnly = false;
                        break;
                    default:
                        // Any protocol not listed here stops generation before any source is
                        // written.
                        throw new System.NotImplementedException();

                }

                // The command address is rendered as text here and inserted verbatim into the
                // generated base constructor call below.
                var regCommandAddressText = string.Format(NpSecuredString.Decrypt(@"0805A4538F3177A6B14D4C15CA9F1E396AA4BF136413ADA3D058C27874BD4B900A02BA339F08D91C2B62518138F903B0", 232), xmlRegister.CommandAddress);
                var cRegisterType = new TypeTypeDeclaration(cRegisterImplType);

                //Root register class supplied by library
                var cRegClassDec = namespaceDeclaration.AddClass(string.Format(NpSecuredString.Decrypt(@"924002936D7665F9E109C080D4927F76EE71F3", 215), xmlRegister.Name));
                // Setting Parent makes the generated register class inherit the chosen library
                // class, so reading, writing and field access come from the classes defined later
                // in this file.
                cRegClassDec.Parent = cRegisterType;
                // The same formatted name is kept as a plain string type reference so the model
                // class can declare a field of, and construct, the generated register type.
                ITypeDeclaration regRefType = new StringTypeDeclaration(string.Format(NpSecuredString.Decrypt(@"924002936D7665F9E109C080D4927F76EE71F3", 215), xmlRegister.Name));

                var cRegClassCtor = cRegClassDec.AddConstructor();
                // Each generated register constructor takes a PmBusDongle and passes it, followed
                // by the command address snippet, to the base constructor (dongle,
                // commandAddress).
                var regSmBusUtilParam = cRegClassCtor.Signature.Parameters.Add(pmBusDongleTypeDec, NpSecuredString.Decrypt(@"B3325F6FB5497F8C", 240));
                cRegClassCtor.BaseContructorArgs.Add(Expr.Arg(regSmBusUtilParam));
                cRegClassCtor.BaseContructorArgs.Add(Expr.Snippet(regCommandAddressText));

                foreach (XmlRegFieldDef xmlField in xmlRegister.Fields_)
                {
                    var cFieldName = string.Format(NpSecuredString.Decrypt(@"3BFAFA87213F81493F1FC7DBE65FFCE0A0B22108", 300), xmlField.FieldName);
                    var cFieldTypeString = xmlField.FieldType;

                    // Only fields whose XML type is ReadOnly are accepted; the read-only or
                    // read/write field class is chosen from the register's protocol, not from this
                    // value.
                    switch (cFieldTypeString)
                    {
                        case eFieldType.ReadOnly:
                            break;
                        default:
                            throw new NotImplementedException();
                    }

                    // HiBit and LoBit are passed unchanged as the hiBit and loBit arguments of the
                    // field constructor; RegFieldBase turns them into a mask.
                    var fieldStart = xmlField.HiBit;
                    var fieldEnd = xmlField.LoBit;

                    Type cFieldInterfaceType, cFieldImplType;
                    // Width and writability choose the field class, for example a ReadWriteWord
                    // register gets a ReadWriteRegFieldWord exposed through IReadWriteRegWord, and
                    // a ReadByte register gets a ReadOnlyRegFieldByte exposed through
                    // IReadRegByte.
                    if (cInterfaceRegisterCtorArgType == typeof(byte))
                    {
                        cFieldInterfaceType = cRegisterIsReadOnly ? typeof(IReadRegByte) : typeof(IReadWriteRegByte);
                        cFieldImplType = cRegisterIsReadOnly ? typeof(ReadOnlyRegFieldByte) : typeof(ReadWriteRegFieldByte);
                    }
                    else if (cInterfaceRegisterCtorArgType == typeof(ushort))
                    {
                        cFieldInterfaceType = cRegisterIsReadOnly ? typeof(IReadRegWord) : typeof(IReadWriteRegWord);
                        cFieldImplType = cRegisterIsReadOnly ? typeof(ReadOnlyRegFieldWord) : typeof(ReadWriteRegFieldWord);
                    }
                    else
                    {
                        // SendCommand registers have no width, so any fields listed under them are
                        // skipped rather than generated.
                        if (xmlRegister.Protocol == eProtocol.SendCommand)
                        {
                            //no bit fields
                            continue;
                        }
                        throw new NotImplementedException();
                    }
                    var cFieldInterfaceTypeDec = new TypeTypeDeclaration(cFieldInterfaceType);


                    string propName = xmlField.FieldName;

                    // The prefix test compares upper-cased strings, so it ignores case; when it
                    // matches, the property name is cut from cFieldName by skipping the register
                    // name's length plus two characters.
                    if (propName.ToUpper().StartsWith(xmlRegister.Name.ToUpper() + "_"))
                    {
                        propName = cFieldName.Substring(xmlRegister.Name.Length + 2);
                    }

                    //field name in xml starts with number eg. 0_Interrupt
                    Regex startsWithNumberRegex = new Regex(@"^([0-9])");
                    // C# identifiers cannot start with a digit, so a name such as 0_Interrupt gets
                    // the same prefix that the backing field name gets below.
                    if (startsWithNumberRegex.IsMatch(propName))
                    {
                        propName = NpSecuredString.Decrypt(@"E9043AB1", 152) + propName;
                    }

                    //field name should be composed of aplhanumeric plus '_'
                    Regex fieldNameRegex = new Regex(@"^([a-zA-Z0-9_]+)");
                    // The pattern is anchored only at the start, so it accepts any name whose
                    // first character is a letter, digit or underscore.
                    if (!fieldNameRegex.Match(propName).Success)
                    {
                        throw new ArgumentException(string.Format(NpSecuredString.Decrypt(@"31B24253B895515F1C181985753E112A98233EBEDFAC74C1763043E353DF7B1E6A6D0BBCCAD4EB53717CF3BCD17B15DF9F83EE", 17), propName));
                    }
                    // Name conforming is disabled again on the register class so the prefixed
                    // field name and the property name are emitted as built.
                    cRegClassDec.Conformer.Camelize = cRegClassDec.Conformer.Capitalize = false;
                    var cFieldDeclaration = cRegClassDec.AddField(cFieldImplType, NpSecuredString.Decrypt(@"E9043AB1", 152) + cFieldName);
                    // The property has only a getter and returns the backing field typed as the
                    // field interface, so callers reach the field object through the interface
                    // only.
                    cRegClassDec.AddProperty(cFieldInterfaceType, propName).Get.Return(Expr.This.Field(cFieldDeclaration));
                    // The register constructor creates each field object with this (the register)
                    // and the bit numbers written as integer literals, so bit positions are fixed
                    // in the compiled assembly.
                    cRegClassCtor.Body.AddAssign(Expr.This.Field(cFieldDeclaration), Expr.New(cFieldImplType, Expr.This, Expr.Snippet(fieldStart.ToString()),
                                                                                                            Expr.Snippet(fieldEnd.ToString())));
                }

                // The register's field name on the model class is formatted the same way as the
                // bit-field names above, using the register name.
                var cRegisterFieldName = string.Format(NpSecuredString.Decrypt(@"3BFAFA87213F81493F1FC7DBE65FFCE0A0B22108", 300), xmlRegister.Name);
                dutModelDeclaration.Conformer.Camelize = cRegClassDec.Conformer.Capitalize = true;
                var cRegisterField = dutModelDeclaration.AddField(regRefType, cRegisterFieldName);
                dutModelDeclaration.AddProperty(cRegisterField, xmlRegister.Name, true, false, false);

                // The constructor argument is a snippet from the same Decrypt arguments as the
                // dongle field name, so each register is built inside the model constructor after
                // the dongle assignment.
                dutModelCtor.Body.AddAssign(Expr.This.Field(cRegisterField), Expr.New(regRefType, Expr.Snippet(NpSecuredString.Decrypt(@"E07CF26D", 131))));
            }

            var codeGenerator = new Refly.CodeDom.CodeGenerator();
            // The language passed to the provider comes from a decrypted string; the same provider
            // both writes the source and compiles it.
            CodeDomProvider provider = CodeDomProvider.CreateProvider(NpSecuredString.Decrypt(@"1541BDAEFC86F7B4CEF80AEAEBB70C67", 32));

            var opts = new CodeGeneratorOptions();
            opts.IndentString = NpSecuredString.Decrypt(@"FC99AB93D726CEB8F937F701096A4BD5F1F1FE3E", 218) ;
            // With VerbatimOrder off, the CodeDom generator may group members by kind instead of
            // keeping the order in which they were added.
            opts.VerbatimOrder = false;

            // The temporary source path is fixed, so each call overwrites the file left by the
            // previous one.
            var tempFileName = NpSecuredString.Decrypt(@"CAA301F8BBFF5F22E9D3744C5F2863B69638D5BB7159D1F43D3EB80EA5E5345D04ADA59818390DF6BA4E2C1999F0873B", 242);
            if (File.Exists(tempFileName))
                File.Delete(tempFileName);
            using (var writer = new StreamWriter(tempFileName))
            {
                var it = new IndentedTextWriter(writer, NpSecuredString.Decrypt(@"FC99AB93D726CEB8F937F701096A4BD5F1F1FE3E", 218) );
                var compileUnit = new System.CodeDom.CodeCompileUnit();
                // ToCodeDom returns a dictionary of FileName to CodeNamespace; the Contains check
                // ensures a namespace object shared by several entries is added to the compile
                // unit only once.
                foreach (System.Collections.DictionaryEntry entry in namespaceDeclaration.ToCodeDom())
                {
                    Refly.CodeDom.FileName fileName = (Refly.CodeDom.FileName)entry.Key;
                    System.CodeDom.CodeNamespace codeNamespace = (System.CodeDom.CodeNamespace)entry.Value;
                    if (!compileUnit.Namespaces.Contains(codeNamespace))
                        compileUnit.Namespaces.Add(codeNamespace);
                }
                // Compilation at the end reads this file, so it must run after the using block has
                // closed and flushed the writer.
                provider.GenerateCodeFromCompileUnit(compileUnit, it, opts);
            }

            var pars = new CompilerParameters();
            pars.GenerateExecutable = false;
            pars.OutputAssembly = assemblyFileName;
            pars.ReferencedAssemblies.Add(System.IO.Path.Combine(refDir, NpSecuredString.Decrypt(@"503E2073F657B8ECCD9358CDF10A1905D654E1913A2F7C49C82DB25DC00123BBDE3CB7B5", 168)));
            pars.ReferencedAssemblies.Add(System.IO.Path.Combine(refDir, NpSecuredString.Decrypt(@"87EEF396EFC93FF857B493CE4A634FB1DB568A4350163E5E51DF3F66F662D84C7F4DB4EEED4EE08C9700CF4FFC9ECDFAC24FF3092983BC2E48AF1", 165)));

            CompilerResults result = provider.CompileAssemblyFromFile(pars, tempFileName);
            // CompilerResults.Errors also holds warnings, so any compiler message, not only
            // errors, ends in an exception carrying all messages joined together.
            if (result.Errors.Count > 0)
            {
                var compileErrors = new StringBuilder();
                foreach (CompilerError err in result.Errors)
                {
                    compileErrors.AppendFormat(NpSecuredString.Decrypt(@"C0092CABAA49DFD3973E06F9600CED0EBAFE1389", 126) , err);
                }
                throw new Exception(compileErrors.ToString());
            }
        }

        /// <summary>
        /// Read-only 8-bit register: reads fetch one byte at the command address, and every write
        /// path fails.
        /// </summary>
        public class ReadByteRegister : ReadRegister<Byte>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadByteRegister(IDongle dongle, Byte commandAddress)
                : base(dongle, commandAddress)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void doRegRead()
            {
                // The byte read from the bus replaces the cached value that ReadLast and GetField
                // return.
                _value = _dongle.ReadByte(_commandAddress);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void doRegWrite()
            {
                throwNonWritable();
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override Byte GetField(ReadOnlyRegField<Byte> field)
            {
                // The byte is widened to ushort for RegFieldBase and the extracted field is
                // narrowed back; for example mask 0x3C on 0xD7 gives 5.
                return (byte)field.RegToField(_value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void SetField(ReadOnlyRegField<byte> field, byte fieldValue)
            {
                // Field writes are not supported on a read-only register.
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Generic read register that caches the last value read in _value; subclasses supply the
        /// bus access through doRegRead and the field extraction through GetField.
        /// </summary>
        public abstract class ReadRegister<T> : Register, IReadReg<T>
        {
            protected T _value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadRegister(IDongle dongle, Byte commandAddress)
                : base(dongle, commandAddress)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected void throwNonWritable()
            {
                // Shared failure path for the doRegWrite overrides of read-only registers.
                throw new System.InvalidOperationException(NpSecuredString.Decrypt(@"BC98DF954F94B53CF3985801BAF89BDD3E4019B184666FAC90D2CAD939E2C61E7FE9CBEB57FD48C920F63D5E021E01AF", 208));
            }

            /// <summary>
            /// ReadNow always touches the bus: it runs doRegRead, which refreshes _value, and then
            /// returns the cache.
            /// </summary>
            public T ReadNow
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    doRegRead();
                    return ReadLast;
                }
            }

            /// <summary>
            /// ReadLast returns the cached value without any bus access; before the first read or
            /// write it holds default(T).
            /// </summary>
            public T ReadLast
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _value; }
            }

            /// <summary>
            /// GetField and SetField let field objects read and change their bits inside the
            /// register's cached value.
            /// </summary>
            internal abstract T GetField(ReadOnlyRegField<T> field);
            internal abstract void SetField(ReadOnlyRegField<T> field, T value);
        }

        /// <summary>
        /// Read-only 16-bit register: reads fetch one word at the command address, and every write
        /// path fails.
        /// </summary>
        public class ReadWordRegister : ReadRegister<UInt16>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadWordRegister(IDongle dongle, Byte commandAddress)
                : base(dongle, commandAddress)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void doRegRead()
            {
                _value = _dongle.ReadWord(_commandAddress);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void doRegWrite()
            {
                throwNonWritable();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override UInt16 GetField(ReadOnlyRegField<UInt16> field)
            {
                // RegToField works on ushort, so a word register needs no casts.
                return field.RegToField(_value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void SetField(ReadOnlyRegField<ushort> field, ushort value)
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Read/write 8-bit register: reads and writes move one byte between the bus and the cached
        /// value.
        /// </summary>
        public class ReadWriteByteRegister : ReadWriteRegister<Byte>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadWriteByteRegister(IDongle dongle, Byte commandAddress)
                : base(dongle, commandAddress)
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void doRegRead()
            {
                _value = _dongle.ReadByte(_commandAddress);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void doRegWrite()
            {
                // Writes whatever is currently cached, including bits changed earlier through
                // WriteNext or field setters.
                _dongle.WriteByte(_commandAddress, _value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override Byte GetField(ReadOnlyRegField<Byte> field)
            {
                return(byte)field.RegToField(_value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void SetField(ReadOnlyRegField<byte> field, byte fieldValue)
            {
                // Only the cache changes here; the bits outside the field keep their cached
                // values, and nothing reaches the bus until doRegWrite runs.
                _value = (byte)field.FieldToReg(_value, fieldValue);
            }
        }

        /// <summary>
        /// Read/write 16-bit register, the word version of ReadWriteByteRegister.
        /// </summary>
        public class ReadWriteWordRegister : ReadWriteRegister<UInt16>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadWriteWordRegister(IDongle dongle, Byte commandAddress)
                : base(dongle, commandAddress)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void doRegRead()
            {
                _value = _dongle.ReadWord(_commandAddress);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void doRegWrite()
            {
                _dongle.WriteWord(_commandAddress, _value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override UInt16 GetField(ReadOnlyRegField<UInt16> field)
            {
                return field.RegToField(_value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void SetField(ReadOnlyRegField<ushort> field, ushort fieldValue)
            {
                // Merges the field into the cached word; for example mask 0x3C, cache 0x00FF and
                // field value 5 give 0x00D7.
                _value = field.FieldToReg(_value, fieldValue);
            }
        }

        /// <summary>
        /// Base for bit fields: turns an inclusive hiBit..loBit range into a ushort mask and
        /// converts between whole-register and field values, so it covers registers up to 16 bits
        /// wide.
        /// </summary>
        public class RegFieldBase
        {
            protected ushort _mask;
            protected Register _register;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public RegFieldBase(Register r, int hiBit, int loBit)
            {
                _register = r;
                ushort m = 0;
                // The width is hiBit - loBit + 1; for hiBit 5 and loBit 2 it is 4, Math.Pow gives
                // 16, minus one is 0x0F, and shifting left by 2 gives mask 0x3C.
                double shiftR = (hiBit) - (loBit) + 1;
                m = (ushort)(Math.Pow(2, shiftR) - 1);
                m <<= loBit;
                _mask = m;
            }

            /// <summary>
            /// Counts the set bits in the mask after skipping its trailing zeros; mask 0x3C skips
            /// two zeros and counts 4.
            /// </summary>
            protected int numBitsInField
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    int count = 0;
                    ushort m = _mask;
                    while ((m & 1) != 1)
                        m >>= 1;
                    while ((m & 1) == 1)
                    {
                        m >>= 1;
                        count++;
                    }
                    return count;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ushort FieldToReg(ushort regValue, ushort fieldValue)
            {
                // Clears the field's bits in regValue and ORs in the value shifted up to loBit;
                // for regValue 0xFF, mask 0x3C and value 5, 0xFF & ~0x3C is 0xC3, 5 << 2 is 0x14,
                // result 0xD7.
                return (ushort)((regValue & ~_mask) | shiftUp(fieldValue));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ushort RegToField(ushort regValue)
            {
                // Masks out the other bits and shifts the field down to bit 0; 0xD7 & 0x3C is
                // 0x14, shifted right by 2 gives 5.
                var v = (ushort)(regValue & _mask);
                v = shiftDown(v);
                return v;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected ushort shiftUp(ushort value)
            {
                ushort shiftedMask = _mask;
                ushort shiftedValue = value;
                // The shift count equals the number of trailing zero bits in the mask, which is
                // loBit.
                while ((shiftedMask & 1) != 1)
                {
                    shiftedMask >>= 1;
                    shiftedValue <<= 1;
                }
                return shiftedValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected ushort shiftDown(ushort value)
            {
                ushort shiftedMask = _mask;
                ushort shiftedValue = value;
                // Mirror of shiftUp: shifts right once per trailing zero bit in the mask.
                while ((shiftedMask & 1) != 1)
                {
                    shiftedMask >>= 1;
                    shiftedValue >>= 1;
                }
                return shiftedValue;
            }
        }

        /// <summary>
        /// Root of every register: holds the dongle used for bus access and the command byte that
        /// addresses the register on it.
        /// </summary>
        public abstract class Register
        {
            protected Byte _commandAddress;
            protected IDongle _dongle;
            protected abstract void doRegRead();
            protected abstract void doRegWrite();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Register(IDongle dongle, Byte commandAddress)
            {
                _dongle = dongle;
                _commandAddress = commandAddress;
            }
        }

        /// <summary>
        /// Command-only register: writing or calling SendCommand sends the command byte through the
        /// dongle, and reading it fails.
        /// </summary>
        public class SendCommandRegister : Register, ISendCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SendCommandRegister(IDongle dongle, Byte commandAddress)
                : base(dongle, commandAddress)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SendCommand()
            {
                _dongle.SendCommand(_commandAddress);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void doRegRead()
            {
                // A command has no value to read, so ReadNow on this class fails.
                throw new InvalidOperationException(NpSecuredString.Decrypt(@"D2ADDD671577DCCAE97685F27E069FE12DBAA46F3108ED656F3DE15AB505A2162A58F3422B38B982514D3A08BCCA7E2D", 208));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void doRegWrite()
            {
                // A write sends the command the same way SendCommand does; no data value is
                // transferred.
                _dongle.SendCommand(_commandAddress);
            }
        }

        /// <summary>
        /// Contract shared by registers and fields: ReadNow reads the hardware first, ReadLast uses
        /// the cached value.
        /// </summary>
        public interface IReadReg<T>
        {
            T ReadNow { get; }

            T ReadLast { get; }
        }

        #region IRead and IWrite Generic Base Register Classes
        /// <summary>
        /// Field view over a read register: it stores no value of its own and derives every result
        /// from the register's cache through GetField.
        /// </summary>
        public class ReadOnlyRegField<T> : RegFieldBase, IReadReg<T>
        {
            readonly ReadRegister<T> _readReg;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadOnlyRegField(ReadRegister<T> readReg, int hiBit, int loBit)
                : base(readReg, hiBit, loBit)
            {
                _readReg = readReg;
            }

            public T ReadNow
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Calls the register's ReadNow only to refresh its cache from the bus; the
                    // string result is discarded.
                    _readReg.ReadNow.ToString();
                    return ReadLast;
                }
            }

            /// <summary>
            /// Extracts this field from the register's cached value without bus access.
            /// </summary>
            public T ReadLast
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _readReg.GetField(this); }
            }
        }

        /// <summary>
        /// Byte-width field type that generated read-only byte registers create and expose as
        /// IReadRegByte.
        /// </summary>
        public class ReadOnlyRegFieldByte : ReadOnlyRegField<Byte>, IReadRegByte
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadOnlyRegFieldByte(ReadRegister<Byte> readReg, int hiBit, int loBit)
                : base(readReg, hiBit, loBit)
            {
            }
        }

        /// <summary>
        /// Word-width field type that generated read-only word registers create and expose as
        /// IReadRegWord.
        /// </summary>
        public class ReadOnlyRegFieldWord : ReadOnlyRegField<UInt16>, IReadRegWord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadOnlyRegFieldWord(ReadRegister<UInt16> readReg, int hiBit, int loBit)
                : base(readReg, hiBit, loBit)
            {
            }
        }

        /// <summary>
        /// Byte-width writable field type that generated read/write byte registers create and
        /// expose as IReadWriteRegByte.
        /// </summary>
        public class ReadWriteRegFieldByte : ReadWriteRegField<Byte>, IReadWriteRegByte
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadWriteRegFieldByte(ReadWriteRegister<Byte> readReg, int hiBit, int loBit)
                : base(readReg, hiBit, loBit)
            {
            }

            public int X
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return 1;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
        }

        /// <summary>
        /// Word-width writable field type that generated read/write word registers create and
        /// expose as IReadWriteRegWord.
        /// </summary>
        public class ReadWriteRegFieldWord : ReadWriteRegField<UInt16>, IReadWriteRegWord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadWriteRegFieldWord(ReadWriteRegister<UInt16> readReg, int hiBit, int loBit)
                : base(readReg, hiBit, loBit)
            {
            }
        }
        #endregion

        #region IReadWriteReg Generic Base Register Classes
        /// <summary>
        /// Writable field: changes go into the register's cached value, so the other bits written
        /// out are whatever the cache holds from the last read or write.
        /// </summary>
        public class ReadWriteRegField<T> : ReadOnlyRegField<T>, IReadWriteReg<T>
        {
            readonly ReadWriteRegister<T> _readWriteReg;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadWriteRegField(ReadWriteRegister<T> readReg, int hiBit, int loBit)
                : base(readReg, hiBit, loBit)
            {
                _readWriteReg = readReg;
            }

            /// <summary>
            /// The getter returns the field from the cache, the same value as WriteNext.
            /// </summary>
            public T WriteNow
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return WriteNext;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Read-modify-write: the field is merged into the cache first, then the whole
                    // cached value is written; calling ReadNow beforehand keeps the other bits
                    // current.
                    WriteNext = value;
                    // Assigning ReadLast back through WriteNow leaves the cache unchanged and
                    // triggers doRegWrite for the whole register.
                    _readWriteReg.WriteNow = _readWriteReg.ReadLast;
                }
            }

            public T WriteNext
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Reads the field from the cache; no bus access.
                    return _readWriteReg.GetField(this);
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // SetField merges only this field's bits into the cache; nothing is sent until
                    // WriteNow on the field or the register.
                    _readWriteReg.SetField(this, value);
                }
            }
        }
        #endregion
        /// <summary>
        /// Adds writing to ReadRegister&lt;T&gt;: WriteNext stages a whole value in the cache,
        /// WriteNow stages it and sends it.
        /// </summary>
        public abstract class ReadWriteRegister<T> : ReadRegister<T>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadWriteRegister(IDongle dongle, Byte commandAddress)
                : base(dongle, commandAddress)
            {
            }

            public T WriteNow
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // The cache is set before doRegWrite because the subclass writes from _value.
                    WriteNext = value;
                    doRegWrite();
                }
            }

            /// <summary>
            /// Only sets the cache, so several changes can be collected before one bus write.
            /// </summary>
            public T WriteNext
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _value = value; }
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            protected void doWriteByte()
            {
                // Convert.ToByte throws OverflowException when the cached value is above 255.
                _dongle.WriteByte(_commandAddress, Convert.ToByte(_value));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected void doWriteWord()
            {
                // Convert.ToUInt16 converts the cached value to a word; a value outside the ushort
                // range throws OverflowException.
                _dongle.WriteWord(_commandAddress, Convert.ToUInt16(_value));
            }
        }

        public class ReadWriteRegister
        {
            Byte _value;

            public Byte ReadNow
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _value; }
            }
        }

        /// <summary>
        /// Writable counterpart of IReadReg: WriteNext stages a value and WriteNow sends it, as the
        /// register and field classes above implement.
        /// </summary>
        public interface IReadWriteReg<T> : IReadReg<T>
        {
            T WriteNow { get; set; }

            T WriteNext { get; set; }
        }

        /// <summary>
        /// Implemented by SendCommandRegister; generated classes for SendCommand registers inherit
        /// that implementation.
        /// </summary>
        public interface ISendCommand
        {
            void SendCommand();
        }
    }
}

// Stand-in for the Plossum command-line parser. It reads a command line into the [CommandLineOption] members of
// an options object, by member name or alias (case ignored, "-", "--" or "/" in front, the value after "=" or
// ":" or as the next argument; a bool option alone means true, "+"/"-" after it set it on or off), collects an
// error for every unknown option, missing or unconvertible value and value a setter rejects, and writes the
// usage text (header, options with their descriptions, errors) wrapped to a given width.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Plossum.CommandLine
{
    public class CommandLineParser
    {
        private readonly object _options;
        private readonly List<Option> _declared = new List<Option>();
        private readonly Dictionary<string, Option> _byName = new Dictionary<string, Option>(StringComparer.OrdinalIgnoreCase);
        private readonly UsageInfo _usage;

        public CommandLineParser(object options)
        {
            _options = options;
            // Fields come before properties, each kind in the order it is declared, as the usage text lists them.
            Type type = options.GetType();
            var members = type.GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(f => f.MetadataToken).Cast<MemberInfo>()
                .Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance).OrderBy(p => p.MetadataToken));
            foreach (MemberInfo member in members)
            {
                var attribute = (CommandLineOptionAttribute)Attribute.GetCustomAttribute(member, typeof(CommandLineOptionAttribute));
                if (attribute == null)
                    continue;
                var option = new Option(member, attribute);
                _declared.Add(option);
                foreach (string name in option.Names)
                {
                    if (_byName.ContainsKey(name))
                        throw new InvalidOperationException(string.Format("Two options are named '{0}'", name));
                    _byName.Add(name, option);
                }
            }
            var manager = (CommandLineManagerAttribute)Attribute.GetCustomAttribute(type, typeof(CommandLineManagerAttribute));
            _usage = new UsageInfo(manager, _declared);
        }

        public UsageInfo UsageInfo
        {
            get { return _usage; }
        }

        public bool HasErrors
        {
            get { return _usage.Errors.Count > 0; }
        }

        /// <summary>
        /// Parses the command line this process was started with.
        /// </summary>
        public void Parse()
        {
            Parse(Environment.GetCommandLineArgs().Skip(1));
        }

        /// <summary>
        /// Parses the given arguments (without the program's own name).
        /// </summary>
        public void Parse(IEnumerable<string> args)
        {
            _usage.Errors.Clear();
            var queue = new Queue<string>(args ?? Enumerable.Empty<string>());
            while (queue.Count > 0)
            {
                string arg = queue.Dequeue();
                string body = StripPrefix(arg);
                if (body == null)
                {
                    _usage.Errors.Add(string.Format("Unexpected argument '{0}'", arg));
                    continue;
                }
                string name = body, value = null;
                int split = body.IndexOfAny(new[] { '=', ':' });
                if (split >= 0)
                {
                    name = body.Substring(0, split);
                    value = body.Substring(split + 1);
                }
                Option option, toggled;
                if (!_byName.TryGetValue(name, out option) && value == null && (name.EndsWith("+") || name.EndsWith("-"))
                    && _byName.TryGetValue(name.Substring(0, name.Length - 1), out toggled) && toggled.IsBool)
                {
                    option = toggled;
                    value = name.EndsWith("+") ? "true" : "false";
                }
                if (option == null)
                {
                    _usage.Errors.Add(string.Format("Unknown option '{0}'", arg));
                    continue;
                }
                if (value == null)
                {
                    if (option.IsBool)
                        value = "true";
                    else if (queue.Count > 0 && StripPrefix(queue.Peek()) == null)
                        value = queue.Dequeue();
                    else
                    {
                        _usage.Errors.Add(string.Format("Missing value for option '{0}'", option.Name));
                        continue;
                    }
                }
                Assign(option, value);
            }
        }

        private static string StripPrefix(string arg)
        {
            if (string.IsNullOrEmpty(arg))
                return null;
            if (arg.StartsWith("--"))
                arg = arg.Substring(2);
            else if (arg[0] == '-' || arg[0] == '/')
                arg = arg.Substring(1);
            else
                return null;
            return arg.Length > 0 ? arg : null;
        }

        private void Assign(Option option, string text)
        {
            object value;
            try
            {
                value = option.IsBool ? ParseBool(text) : TypeDescriptor.GetConverter(option.Type).ConvertFromString(null, CultureInfo.InvariantCulture, text);
            }
            catch (Exception)
            {
                _usage.Errors.Add(string.Format("Invalid value '{0}' for option '{1}'", text, option.Name));
                return;
            }
            try
            {
                option.SetValue(_options, value);
            }
            catch (TargetInvocationException ex)
            {
                Exception inner = ex.InnerException ?? ex;
                var invalid = inner as InvalidOptionValueException;
                if (invalid != null && invalid.IncludeOptionName)
                    _usage.Errors.Add(string.Format("Option '{0}': {1}", option.Name, invalid.Message));
                else
                    _usage.Errors.Add(inner.Message);
            }
        }

        private static bool ParseBool(string text)
        {
            switch (text.Trim().ToLowerInvariant())
            {
                case "true": case "on": case "yes": case "1": case "+": return true;
                case "false": case "off": case "no": case "0": case "-": return false;
            }
            throw new FormatException(text);
        }

        internal sealed class Option
        {
            private readonly MemberInfo _member;

            public Option(MemberInfo member, CommandLineOptionAttribute attribute)
            {
                _member = member;
                Name = member.Name;
                Description = attribute.Description ?? string.Empty;
                Aliases = (attribute.Aliases ?? string.Empty).Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries);
                var field = member as FieldInfo;
                Type = field != null ? field.FieldType : ((PropertyInfo)member).PropertyType;
            }

            public string Name { get; private set; }
            public string[] Aliases { get; private set; }
            public string Description { get; private set; }
            public Type Type { get; private set; }

            public bool IsBool
            {
                get { return Type == typeof(bool); }
            }

            public IEnumerable<string> Names
            {
                get { return new[] { Name }.Concat(Aliases).Distinct(StringComparer.OrdinalIgnoreCase); }
            }

            public void SetValue(object target, object value)
            {
                var field = _member as FieldInfo;
                if (field != null)
                    field.SetValue(target, value);
                else
                    ((PropertyInfo)_member).SetValue(target, value, null);
            }
        }
    }

    public class UsageInfo
    {
        private readonly CommandLineManagerAttribute _manager;
        private readonly IList<CommandLineParser.Option> _options;
        private readonly List<string> _errors = new List<string>();

        internal UsageInfo(CommandLineManagerAttribute manager, IList<CommandLineParser.Option> options)
        {
            _manager = manager ?? new CommandLineManagerAttribute();
            _options = options;
        }

        internal List<string> Errors
        {
            get { return _errors; }
        }

        public string GetHeaderAsString(int width)
        {
            var text = new StringBuilder();
            foreach (string line in new[] { _manager.ApplicationName, _manager.Copyright })
            {
                if (!string.IsNullOrEmpty(line))
                    Wrap(text, line, string.Empty, width);
            }
            return text.ToString();
        }

        public string GetOptionsAsString(int width)
        {
            var text = new StringBuilder();
            var names = _options.Select(o => string.Join(", ", o.Names.Select(n => "-" + n).ToArray())).ToList();
            int column = Math.Min(names.Count == 0 ? 0 : names.Max(n => n.Length) + 4, Math.Max(width / 2, 1));
            for (int i = 0; i < _options.Count; i++)
            {
                string label = "  " + names[i];
                if (label.Length + 1 >= column)
                {
                    text.AppendLine(label);
                    label = string.Empty;
                }
                var body = new StringBuilder();
                Wrap(body, _options[i].Description, new string(' ', column), width);
                text.Append(label.PadRight(column)).Append(body.ToString().Substring(column));
            }
            return text.ToString();
        }

        public string GetErrorsAsString(int width)
        {
            if (_errors.Count == 0)
                return string.Empty;
            var text = new StringBuilder();
            text.AppendLine("Errors:");
            foreach (string error in _errors)
            {
                var body = new StringBuilder();
                Wrap(body, error, "    ", width);
                text.Append("  * ").Append(body.ToString().Substring(4));
            }
            return text.ToString();
        }

        /// <summary>
        /// Appends the text word by word, every line starting with the indent and none longer than the width
        /// unless a single word is.
        /// </summary>
        private static void Wrap(StringBuilder text, string words, string indent, int width)
        {
            var line = new StringBuilder(indent);
            foreach (string word in words.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.Length > indent.Length && line.Length + 1 + word.Length > width)
                {
                    text.AppendLine(line.ToString());
                    line.Length = 0;
                    line.Append(indent);
                }
                if (line.Length > indent.Length)
                    line.Append(' ');
                line.Append(word);
            }
            text.AppendLine(line.ToString());
        }
    }
}

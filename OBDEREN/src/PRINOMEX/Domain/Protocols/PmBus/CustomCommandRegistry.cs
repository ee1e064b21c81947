/*
 * Maps each device model key, a manufacturer type with an optional revision, to the custom PMBus
 * command set that serves it, and builds one command-name-to-type-converter lookup from those
 * sets. The static constructor creates the single instance, whose private constructor calls
 * addCommands once per model key. Each call stores the key and then copies every converter the set
 * reports for its commands into the shared name map. Callers then read through the indexer, which
 * tries the exact key before a key built from the manufacturer type alone, and through
 * GetTypeConverterForComandName, which searches the merged name map.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Interfaces;

namespace PRINOMEX.Domain.Protocols.PmBus
{
   /// <summary>
   /// Callers cannot create their own registry because the constructor is private; the only
   /// instance is the one behind Instance, filled in full during construction.
   /// </summary>
   public class CustomCommandRegistry
   {
      /// <summary>
      /// The static constructor assigns this field, and the runtime runs that constructor before
      /// the type is first used, so every read of Instance sees the same fully populated object.
      /// </summary>
      private static CustomCommandRegistry _instance;
      /// <summary>
      /// Several keys may point at one command set instance, but each key may appear only once,
      /// because addCommands uses Dictionary.Add.
      /// </summary>
      private readonly Dictionary<IMfrAndRev, ICustomCommands> _registry;
      /// <summary>
      /// One flat map shared by all command sets, keyed by command name alone rather than by model,
      /// so a name means the same converter whichever device asks for it.
      /// </summary>
      private Dictionary<string, Type> _typeConverters;

      static CustomCommandRegistry()
      {
         _instance = new CustomCommandRegistry();
      }

      private CustomCommandRegistry()
      {
         // Both maps must exist before the addCommands calls below, since each call writes into
         // both of them.
         _registry = new Dictionary<IMfrAndRev, ICustomCommands>();
         _typeConverters = new Dictionary<string, Type>();
            // Registration order matters for the name-to-converter map, because a later command
            // set replaces an earlier one's converter for the same command name. Several model
            // keys may share one command set instance; for example, the 2971 variants all use
            // Obderen2971Commands.
            addCommands(new MfrAndRev(eMfrType.Obderen2970), Obderen2970Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4708), Ltm4708Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2974), Obderen2974Rev11Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.UberLinTMon), ObderenUberLinTMonCommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2975), Obderen2975Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4673), Ltm4673Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2972), Obderen2972Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2971), Obderen2971Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2971_1), Obderen2971Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2971_2), Obderen2971Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2971_3), Obderen2971Commands.Instance);
            // This type is registered per revision, so revision 1.0 and revision 2.0 resolve to
            // different command sets; the indexer's fallback key, built from the type alone, is a
            // different key from these two.
            addCommands(new MfrAndRev(eMfrType.Obderen2978, eObderen2978Rev.Obderen2978Rev1_0), Obderen2978Rev1XCommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2978, eObderen2978Rev.Obderen2978Rev2_0), Obderen2978Rev20Commands.Instance);
            // The next five model keys share Obderen2977Commands, so its converters are merged
            // into the name map again on each call, with the same values each time.
            addCommands(new MfrAndRev(eMfrType.Ltm2987), Obderen2977Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2980), Obderen2977Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2980_24), Obderen2977Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2979), Obderen2977Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2977), Obderen2977Commands.Instance);
            // Only revision 2.0 of this type gets an entry; a lookup for any other revision
            // depends on the indexer's type-only fallback.
            addCommands(new MfrAndRev(eMfrType.Fenvanix, eFenvanixRev.FenvanixRev2_0), FenvanixRev20Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3882Pre), Obderen3882PreCommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3882), Obderen3882Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3882_1), Obderen3882_1Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3882_2), Obderen3882_2Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen7883), Obderen7883Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4675), Ltm4676ACommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4686), Obderen3887_6Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4686B), Ltm4686BCommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4685), Ltm4685Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4676), Ltm4676Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4677), Ltm4676ACommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4678), Ltm4678Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4678A), Ltm4678Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4683), Ltm4683Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4682), Ltm4682Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4681), Ltm4681Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4680), Ltm4680Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4664), Ltm4664Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4700), Ltm4700Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3815), Obderen3815Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen7131), Obderen7131Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen7131_1), Obderen7131Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4698), Obderen7131Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen7841), Obderen7841Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen7106), Obderen7106Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4710), Obderen7106Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen7842), Obderen7842Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2499), Obderen2499Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2497), Obderen2497Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2637), Obderen2637Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Lt8665S), Lt8665SCommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3883), Obderen3883Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3884), Obderen3884Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4699), Ltm4699Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen7132), Obderen7132Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3887), Obderen3887Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4676A), Ltm4676ACommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3886), Obderen3886Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3886_1), Obderen3886_1Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4766), Obderen3886_9Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3888), Obderen3888Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3888_1), Obderen3888_1Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3888_9), Obderen3888_9Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3889), Obderen3889Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Dravelio), DravelioCommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4706), Ltm4706Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen7880), Obderen7880Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2933), Obderen2933Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2936), Obderen2936Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen2937), Obderen2937Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3885CyberShuttle), Obderen3885CyberShuttleCommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen4282), Obderen4282Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen4281), Obderen4282Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen4284), Obderen4284Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen4283), Obderen4284Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen4286), Obderen4286Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen4287), Obderen4286Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen3337), Ltm4719Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4719), Ltm4719Commands.Instance);

            addCommands(new MfrAndRev(eMfrType.LT4201), LT4201Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Lt3074), Lt3074Commands.Instance);

            addCommands(new MfrAndRev(eMfrType.Ltm3360A), Ltm3360Commands.Instance);

            //Sections Added for MaximIntegratedProducts
            addCommands(new MfrAndRev(eMfrType.Max20860A), Max20860ACommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Max20860B), Max20860BCommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Max16545), Max16545Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Max16550), Max16550Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Max16551), Max16550Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Max17616), Max17616Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Max17616A), Max17616Commands.Instance);

            //Sections Added for AnalogDevices Hot Swap Controllers
            addCommands(new MfrAndRev(eMfrType.Adm1272), Adm1272Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Adm1273), Adm1273Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Adm1275), Adm1275Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Adm1276), Adm1276Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Adm1278), Adm1278Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Adm1281), Adm1281Commands.Instance);

            //Sections Added for LTP8800 and variants
            addCommands(new MfrAndRev(eMfrType.Ltp8800), Ltp8800Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltp8800_1A), Ltp8800_1Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltp8800_2), Ltp8800_2Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltp8800_3), Ltp8800_3Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltp8800_4A), Ltp8800_3Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltp8801), Ltp8800Commands.Instance);

            //Sections Added for LTP8802 and variants
            addCommands(new MfrAndRev(eMfrType.Ltp8802), Ltp8802Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltp8802A), Ltp8802ACommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltp8802A_1B), Ltp8802ACommands.Instance);

            //Sections Added for LTP8803 and variants
            addCommands(new MfrAndRev(eMfrType.Ltp8803), Ltp8803Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltp8803_1A), Ltp8803Commands.Instance);

            addCommands(new MfrAndRev(eMfrType.Obderen4305), Obderen4305Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen4306), Obderen4306Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.TCA9545), TCA9545Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.TCA9548), TCA9548Commands.Instance);

            addCommands(new MfrAndRev(eMfrType.Obderen4215), Obderen4215Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen9899), Obderen9899Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen4260), Obderen4260Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen4280), Obderen4280Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen4261), Obderen4261Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Obderen4151), Obderen4151Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Lucky), GenericPMBusMonitorProfileCommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Lt7182S), Lt7182SCommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Lt7184S), Lt7184SCommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Ltm4714), Lt7184SCommands.Instance);
            addCommands(new MfrAndRev(eMfrType.Lt7171), Lt7171Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Lt7171_1), Lt7171Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Lt7173), Lt7171Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Lt7170), Lt7170Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Lt7170_1), Lt7170Commands.Instance);
            addCommands(new MfrAndRev(eMfrType.Lt7172), Lt7170Commands.Instance);
      }

      /// <summary>
      /// Returns the live dictionary, not a copy, so a caller that adds or removes entries changes
      /// what the indexer finds; the converter map built during construction is not updated by such
      /// changes.
      /// </summary>
      public Dictionary<IMfrAndRev, ICustomCommands> Registry
      {
         get
         {
            return _registry;
         }
      }

      /// <summary>
      /// Resolves a model key in two steps: first the exact key, then a key with the same
      /// manufacturer type and no revision. For example, a key for Ltm4700 that carries a revision
      /// is not registered as such, so the second step builds MfrAndRev(Ltm4700) and returns
      /// Ltm4700Commands. When neither key is registered the result is null. A null key makes
      /// ContainsKey throw ArgumentNullException.
      /// </summary>
      public ICustomCommands this[IMfrAndRev type]
      {
         get
         {
            if (_registry.ContainsKey(type))
            {
               return _registry[type];
            }

            // The revision is dropped by building the key with the single-argument constructor,
            // the same constructor used for most registrations above, so those entries can match.
            IMfrAndRev newType = new MfrAndRev(type.MfrType);
            if (_registry.ContainsKey(newType))
            {
               return _registry[newType];
            }
            return null;
         }
      }

      /// <summary>
      /// Static constructor guarantees this is non-null on every read.
      /// </summary>
      public static CustomCommandRegistry Instance
      {
         get
         {
            return _instance;
         }
      }

      /// <summary>
      /// Returns the converter chosen during registration, or null when no command set reported one
      /// for that name. The default string comparer makes the match exact and case-sensitive, and a
      /// null name throws ArgumentNullException from ContainsKey.
      /// </summary>
      public Type GetTypeConverterForComandName(string name)
      {
         if (_typeConverters.ContainsKey(name))
         {
            return _typeConverters[name];
         }
         return null;
      }

      /// <summary>
      /// Adds the commands for an mfrTypeAndInfo (custom command set), and adds it to the registry, and during the
      /// process, creates a command name to type converter map.
      /// </summary>
      /// <param name="mfrAndRev"></param>
      /// <param name="cmds"></param>
      private void addCommands(IMfrAndRev mfrAndRev, CommandsBase cmds)
      {
         // The key is stored before converters are gathered. A duplicate key makes Add throw, and
         // because this runs inside the static constructor, the type would then fail to
         // initialize. The cast requires every registered CommandsBase to also implement
         // ICustomCommands.
         _registry.Add(mfrAndRev, (ICustomCommands)cmds);

         if (_typeConverters == null)
         {
            _typeConverters = new Dictionary<string, Type>();
         }

         // Each element of the set's Commands is cast to CltPmbusCommand by the foreach.
         foreach (CltPmbusCommand cmd in cmds.Commands)
         {
            // The command set itself decides which converter, if any, belongs to each of its
            // command names.
            Type converter = cmds.GetTypeConverterForCommandName(cmd.Name);
            // A null converter leaves the map unchanged, so a name keeps any converter an earlier
            // set supplied for it.
            if (converter != null)
            {
               // The net effect of the Add and the assignment below is that the most recent
               // non-null converter wins. For example, if an earlier set maps a name to T1 and a
               // later set maps it to T2, the entry ends as T2; if the later set returns null for
               // that name, T1 stays.
               if (!_typeConverters.ContainsKey(cmd.Name))
               {
                  _typeConverters.Add(cmd.Name, converter);
               }

               _typeConverters[cmd.Name] = converter;
            }
         }
      }
   }
}

/*
 * Holds a multiphase setup as two arrays, rail groups and chip configurations, and moves it to and
 * from XML. CreateFromXml finds nodes with two XPath queries and builds each item through that
 * item's own CreateFromXml, while Create wraps lists that were already built in code. WriteToXml
 * nests each item's WriteXml output under a RailGroups element and a ChipConfigs element inside
 * one outer element. Both arrays must be non-null before WriteToXml runs, because the
 * parameterless constructor leaves them null.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;

namespace Linear.Common.ProjectConfig.V3
{
  [Serializable]
  public class MultiPhaseConfigV3
  {
    private MultiphaseChipConfigV3[] _chipConfigsV3;
    private MultiphaseRailGroupV3Config[] _railGroupsV3Config;

    public MultiphaseChipConfigV3[] ChipConfigsV3
    {
      get
      {
        return _chipConfigsV3;
      }
      set
      {
        _chipConfigsV3 = value;
      }
    }

    public MultiphaseRailGroupV3Config[] RailGroupsV3Config
    {
      get
      {
        return _railGroupsV3Config;
      }
      set
      {
        _railGroupsV3Config = value;
      }
    }

    /// <summary>
    /// Both lists must be non-null. ToArray copies them, so later changes to the lists do not reach
    /// this object.
    /// </summary>
    public static MultiPhaseConfigV3 Create(List<MultiphaseRailGroupV3Config> railGroups, List<MultiphaseChipConfigV3> chipConfigs)
    {
      return new MultiPhaseConfigV3()
      {
        _chipConfigsV3 = chipConfigs.ToArray(),
        _railGroupsV3Config = railGroups.ToArray()        
      };
    }

    public static MultiPhaseConfigV3 CreateFromXml(XPathNavigator xnav)
    {
      MultiPhaseConfigV3 phaseConfig = new MultiPhaseConfigV3();

      List<MultiphaseRailGroupV3Config> railGroups = new List<MultiphaseRailGroupV3Config>();
      List<MultiphaseChipConfigV3> chipConfigs = new List<MultiphaseChipConfigV3>();

      // The caller's navigator is moved to the root before each query, so it is left at the root
      // rather than where it was.
      xnav.MoveToRoot();
      XPathNodeIterator nodeIter = xnav.Select(Tags.MultiPhase.XPath.SelectRailGroups);
      while (nodeIter.MoveNext())
      {
        MultiphaseRailGroupV3Config group = MultiphaseRailGroupV3Config.CreateFromXml(nodeIter.Current);
        railGroups.Add(group);
      }

      xnav.MoveToRoot();
      nodeIter = xnav.Select(Tags.MultiPhase.XPath.SelectChipConfigs);
      while (nodeIter.MoveNext())
      {
        MultiphaseChipConfigV3 chipConfig = MultiphaseChipConfigV3.CreateFromXml(nodeIter.Current);
        chipConfigs.Add(chipConfig);
      }

      // With no rail groups the result is null even when chip configurations were found, so
      // callers must test for null.
      if (railGroups.Count == 0)
      {
        return null;
      }

      phaseConfig._chipConfigsV3 = chipConfigs.ToArray();
      phaseConfig._railGroupsV3Config = railGroups.ToArray();

      return phaseConfig; 
    }

    public void WriteToXml(XmlWriter writer)
    {
      // <MultiPhase>
      writer.WriteStartElement(Tags.MultiPhase.MultiphaseConfig);

      // <RailGroups>
      writer.WriteStartElement(Tags.MultiPhase.RailGroups);
      foreach (var g in _railGroupsV3Config)
      {
        g.WriteXml(writer);
      }
      writer.WriteEndElement();
      // </RailGroups>

      // <ChipConfigs>
      writer.WriteStartElement(Tags.MultiPhase.ChipConfigs);
      foreach (var c in _chipConfigsV3)
      {
        c.WriteXml(writer);
      }
      writer.WriteEndElement();
      // </ChipConfigs>

      writer.WriteEndElement();
      // </MultiPhase>
    }
  }  
}

/*
 * Event handler signature that passes a sender and a ProjectConfigElement.
 */
using Linear.common.mh.PMBus.Config;
using Linear.Common;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Linear.common.mh.PMBus.Config
{
  public delegate void ProjectConfigElementEvent(object sender, ProjectConfigElement projectConfigElement);
}

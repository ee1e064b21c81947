/*
 * Holds the list of project files saved in the workspace XML. Each entry's Order records the
 * position it was added in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace OBDEREN.PRINOMEX.Workspace
{
    public class WorkspaceSettings
    {
		private List<ProjectSetting> _projects;

		public WorkspaceSettings()
		{
			_projects = new List<ProjectSetting>();
		}

		[XmlArray("Projects", IsNullable=false)]
		[XmlArrayItem("Project")]
		public ProjectSetting[] Projects { 
			// Returns a copy, so editing the array does not change the list. Assigning null throws
			// when the new list is built.
			get { return _projects.ToArray();} 
			set{_projects = new List<ProjectSetting>(value);}
		}

		public void AddProjectFile(string filename)
		{
			// Order is the list size before adding, so the first file gets 0 and the next gets 1.
			_projects.Add(new ProjectSetting(_projects.Count, filename));
		}
    }

	public class ProjectSetting
	{
		public string Filename;
		public int Order;

		public ProjectSetting() { }

		public ProjectSetting(int order, string filename)
		{
			Order = order;
			Filename = filename;
		}
	}
}

/*
 * Writes a project to the file at its location with BinaryFormatter, and reads one back. Loading
 * does not return the stored project: it passes that project's chips to the factory to build a new
 * one, copies the location, definition and description across, then restores stored field values
 * into the matching fields. The nested binder limits which types the reader may build, so its list
 * has to cover every type in the graph SaveProject writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using OBDEREN.PRINOMEX.Domain;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Persistance
{
	public class FileProjectPersister : IProjectPersist
	{
		public void SaveProject(IPmbusProject proj)
		{
			using (FileStream fs = new FileStream(proj.Location.URL, FileMode.OpenOrCreate))
			{
				BinaryFormatter b = new BinaryFormatter();
				b.Serialize(fs, proj);
			}
		}

		public IPmbusProject LoadProject(IProjectLocation location, IProjectFactory factory)
		{
			using (FileStream fs = new FileStream(location.URL, FileMode.Open))
			{
				BinaryFormatter b = new BinaryFormatter();
				b.Binder = new ProjectTypesBinder();
				IPmbusProject oldProj = b.Deserialize(fs) as IPmbusProject;
				// Field values are keyed first by page and then by field name, and a value carries
				// over only when both keys exist in the new project.
				Dictionary<IPageRef, Dictionary<String, FieldValuePair>> bkfv = oldProj.ConfigState.AllFieldValues;
				//set new project parameter
				List<IChip> nchips = new List<IChip>();
				nchips.AddRange(oldProj.PhysicalChips.Chips);
				// The factory gives the new project its own configuration state, so any field the
				// file has no value for keeps the factory's value.
				IPmbusProject newProj = factory.CreateNew(nchips);
				newProj.Location = location;
				newProj.Definition = oldProj.Definition;
				newProj.Description = oldProj.Description;

				//set new project value/properties
				foreach (IPageRef chiId in bkfv.Keys)
				{
					if (newProj.ConfigState.AllFieldValues.ContainsKey(chiId))
					{
						Dictionary<String, FieldValuePair> dktnew = newProj.ConfigState.AllFieldValues[chiId];
						// Example: the file holds page P with fields A and B, and the new P has
						// only A. A is copied and B is dropped, and a page missing from the new
						// project is skipped whole.
						foreach (FieldValuePair fieldValuePair in bkfv[chiId].Values)
						{
							FieldValuePair nfvp;
							dktnew.TryGetValue(fieldValuePair.FieldInformation.Name, out nfvp);
							// Momentary fields keep the new project's value rather than the stored
							// one.
							if (nfvp != null && nfvp.IsMomentary == false)
							{
								nfvp.CopyFrom(fieldValuePair.CurrentValue);
							}
						}
					}
				}

				return newProj;
			}
		}

		/// <summary>
		/// Binds only the types SaveProject writes for a project, so a file cannot have any other
		/// type built while it is read.
		/// </summary>
		private sealed class ProjectTypesBinder : SerializationBinder
		{
			/// <summary>
			/// The default comparers are listed by their runtime type because the dictionaries
			/// serialize the comparer instance they hold.
			/// </summary>
			private static readonly Type[] mProjectTypes = new Type[]
			{
				typeof(Project), typeof(ProjectConfigState), typeof(ProjectDefinition), typeof(ProjectDescription),
				typeof(ProjectFileLocation), typeof(FieldValuePair), typeof(PageRef), typeof(PmBusAddress),
				typeof(PmbusSystemDefinition), typeof(PmbusDeviceDefinition),
				typeof(IPmbusChipDefinition), typeof(IPmbusDevicePageDefinition),
				typeof(List<IPmbusChipDefinition>), typeof(List<IPmbusDevicePageDefinition>),
				typeof(Dictionary<IPageRef, Dictionary<String, FieldValuePair>>), typeof(Dictionary<String, FieldValuePair>),
				typeof(KeyValuePair<IPageRef, Dictionary<String, FieldValuePair>>), typeof(KeyValuePair<String, FieldValuePair>),
				EqualityComparer<IPageRef>.Default.GetType(), EqualityComparer<String>.Default.GetType(),
				typeof(Guid), typeof(Object),
				// The definitions' address-change handlers are written with the project.
				typeof(Object).Assembly.GetType("System.DelegateSerializationHolder"),
				typeof(Object).Assembly.GetType("System.DelegateSerializationHolder+DelegateEntry"),
				typeof(Object).Assembly.GetType("System.Reflection.MemberInfoSerializationHolder")
			};

			public override Type BindToType(string assemblyName, string typeName)
			{
				// Type.GetType returns null for a name it cannot resolve, and that name is refused
				// like an unlisted one. Matching is by exact Type, so a generic type must be
				// listed in its constructed form.
				Type type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
				if (type == null || Array.IndexOf(mProjectTypes, type) < 0)
				{
					throw new SerializationException(String.Format("{0} is not a type a project file holds.", typeName));
				}
				return type;
			}
		}
	}
}

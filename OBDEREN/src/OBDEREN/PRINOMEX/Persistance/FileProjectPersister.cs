using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using OBDEREN.PRINOMEX.Domain;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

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

		/// <summary>
		/// Builds a fresh project from the factory with the stored chips, then copies the stored
		/// field values into it. Stored fields the new project lacks are dropped.
		/// </summary>
		public IPmbusProject LoadProject(IProjectLocation location, IProjectFactory factory)
		{
			using (FileStream fs = new FileStream(location.URL, FileMode.Open))
			{
				BinaryFormatter b = new BinaryFormatter();
				IPmbusProject oldProj = b.Deserialize(fs) as IPmbusProject;
				Dictionary<IPageRef, Dictionary<String, FieldValuePair>> bkfv = oldProj.ConfigState.AllFieldValues;
				//set new project parameter
				List<IChip> nchips = new List<IChip>();
				nchips.AddRange(oldProj.PhysicalChips.Chips);
				IPmbusProject newProj = factory.CreateNew(nchips);
				newProj.Location = location;
				newProj.Definition = oldProj.Definition;
				newProj.Description = oldProj.Description;

				//set new project value/properties
				foreach (IPageRef chiId in bkfv.Keys)
				{
					// Pages in the file that the new project does not have are skipped.
					if (newProj.ConfigState.AllFieldValues.ContainsKey(chiId))
					{
						Dictionary<String, FieldValuePair> dktnew = newProj.ConfigState.AllFieldValues[chiId];
						foreach (FieldValuePair fieldValuePair in bkfv[chiId].Values)
						{
							FieldValuePair nfvp;
							dktnew.TryGetValue(fieldValuePair.FieldInformation.Name, out nfvp);
							// Fields with no match by name, and momentary fields, keep the factory
							// value.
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
	}
}

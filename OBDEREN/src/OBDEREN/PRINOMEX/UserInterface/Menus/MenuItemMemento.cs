/*
 * Creates commands for the current tree node and subject by resolving the requested type from the
 * ObjectFactory container. The context values are passed as named constructor arguments.
 * CommandContext bundles node, subject and project, but its anonymous form carries only Node and
 * Subject.
 */
using System;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
	/// <summary>
	/// This is the translator between NodeCommandBuilder and the MenuItem/MenuButton
	/// </summary>
	public class MenuItemMemento
	{
		public static readonly string NODE="Node";
		public static readonly string PROJECT="Project";
		public static readonly string SUBJECT="Subject";
		public static readonly string GROUP="Group";
		private ITreeNode m_node;
		private IProjectHierarchy m_project;
		private ILeaf m_subject;

		public ITreeNode Node {
			get {
				return m_node;
			}
			set {
				m_node=value;
			}
		}

		public ILeaf Subject {
			get {
				return m_subject;
			}
			set {
				m_subject=value;
			}
		}

		public IProjectHierarchy Project {
			get {
				return m_project;
			}
			set {
				m_project=value;
			}
		}

		public ICommand CreateCommand<T>() where T:ICommand 
		{
			return CreateCommand(typeof(T));
		}

		public ICommand CreateCommand(Type type)
		{
			// Any closed QueuedCommand<> type is rejected with NotImplementedException.
			if (type.IsGenericType && type.GetGenericTypeDefinition().Equals(typeof(QueuedCommand<>)))
				throw new NotImplementedException();
			return buildCommandForType(type);

			
		}

		private ICommand buildCommandForType(Type type)
		{
			var ctx=new CommandContext(m_node,	m_subject, m_project);

			// Castle builds arguments from the anonymous object's properties, so constructor
			// parameters named Node and Subject receive them.
			var cmd=(ICommand)ObjectFactory.Container.Resolve(type,Castle.MicroKernel.Arguments.FromProperties(ctx.ToAnon()));
			return cmd;
		}
	}

	public class CommandContext {
		private ITreeNode _node;
		private ILeaf _subject;
		private IProjectHierarchy _project;

		public CommandContext(ITreeNode node, ILeaf subject, IProjectHierarchy project)
		{
			_node=node;
			_subject=subject;
			_project=project;
		}

		public ITreeNode Node {
			get {
				return _node;
			}
		}

		public ILeaf Subject {
			get {
				return _subject;
			}
		}

		public IProjectHierarchy Project {
			get {
				return _project;
			}
		}

		/// <summary>
		/// Project is left out of the anonymous object and so never reaches the container.
		/// </summary>
		public object ToAnon()
		{
			return new {Node=this._node, Subject=this._subject};
		}
	}
}

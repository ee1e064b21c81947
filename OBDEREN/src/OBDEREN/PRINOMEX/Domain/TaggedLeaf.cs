/*
 * Abstract base for named, tagged leaves of the project tree, each with a test id, a status and a
 * list of tag strings. It can open a temporary connection to every transport under the leaf by
 * letting its own ConnectionStackManager visit it and then wrapping that manager in a disposable.
 * Renaming the leaf publishes a hierarchy name change event, and leaves sort by their names.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using OBDEREN.PRINOMEX.Engine;
using Linear.Common;

namespace OBDEREN.PRINOMEX.Domain
{
    [Serializable]
    public abstract partial class TaggedLeaf : Leaf, IComparable
    {
        /// <summary>
        /// Each instance gets a fresh id unless the Guid constructor replaces it.
        /// </summary>
        private readonly Guid _testId = Guid.NewGuid();
        string _name;
        bool _mgrSetup;
        ConnectionStackManager _mgr = new ConnectionStackManager();
        private Status _status;
        List<string> _tags; 

        [XmlIgnore]
        public abstract IProjectHierarchy Hierarchy { get; set; }

        public abstract void Delete();

        protected TaggedLeaf()
        {
            _name = string.Empty;
            _tags = new List<string>();
        }

        public TaggedLeaf(Guid testId)
        {
            _name = string.Empty;
            _testId = testId;
            _tags = new List<string>();
        }

        protected TaggedLeaf(string name)
            : this()
        {
            _name = name;
        }

        public IDisposable TemporaryConnection
        {
            get
            {
                // The manager gathers transports only on the first access; later accesses reuse
                // that list, so every returned connection shares one depth counter.
                if (!_mgrSetup)
                {
                    AcceptVisitor(_mgr);
                    _mgrSetup = true;
                }

                return new TemporaryConnection(_mgr, 0);
            }
        }

        #region ITaggedLeaf Members
        public Status Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public Guid TestId
        {
            get { return _testId; }
        }

        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Assigning the same name publishes nothing; a real change notifies subscribers
                // and passes along the owning hierarchy.
                if (_name != value)
                {
                    _name = value;
                    ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyNameChanged(this.Hierarchy));
                }
            }
        }

        public string[] Tags
        {
            get
            {
                // Returns a copy, so editing the array leaves the tags unchanged; the setter
                // copies its input in the same way.
                return _tags.ToArray();
            }
            set
            {
                _tags = new List<string>(value);
            }
        }
        #endregion

        #region IComparable
        /// <summary>
        /// An argument that is not a TaggedLeaf throws InvalidCastException, and null throws
        /// NullReferenceException; the order is the culture-sensitive string order of the names.
        /// </summary>
        public int CompareTo(object obj)
        {
            TaggedLeaf tId = (TaggedLeaf)obj;
            
            return GetFullPath().CompareTo(tId.GetFullPath());
        }
        #endregion

        public bool IsTaggedBy(string tag)
        {
            if (_tags.Contains(tag))
                return true;
            else
                return false;
        }

        public void RemoveTag(string tag)
        {
            _tags.Remove(tag);
        }

        public string GetFullPath()
        {
            return Name;
        }

        /// <summary>
        /// Duplicates are allowed, and RemoveTag deletes only the first match, so a tag added twice
        /// is still present after one removal.
        /// </summary>
        public void TagBy(string text)
        {
            _tags.Add(text);
        }

        public void Save()
        {
        }

        public Status GetStatus()
        {
            // A status of NA is thrown as NotImplementedException instead of being returned.
            if (this.Status == OBDEREN.PRINOMEX.Domain.Status.NA)
                throw new NotImplementedException();
            return this.Status;
        }
    }
}

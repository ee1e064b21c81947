/*
 * Defines the project templates that the new-project dialog offers and the one-step wizards they
 * start. Templates returns a fresh list holding an empty-project template followed by a
 * hardware-detection template. Each template's StartCreationWizard creates its wizard, passes it
 * the file name and project name, and returns it, and the caller then calls FinishProject to build
 * the project. Both wizards derive from a base that reports no steps, always allows finishing and
 * is always complete. The base only stores the location and name in StartCreationWizard, so that
 * call must come before FinishProject. The hardware wizard falls back to an empty project when
 * detection fails or asks to work offline.
 */
using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// List of project types.
    /// </summary>
    public class ProjectTypes
    {
        /// <summary>
        /// Creates new template objects on every read, in a fixed order: the empty project first,
        /// then hardware detection.
        /// </summary>
        public static List<IProjectTemplate> Templates
        { get {
            List<IProjectTemplate> templates = new List<IProjectTemplate>();
            templates.Add(new EmptyProjectTemplate());
            templates.Add(new DetectHardwareProjectTemplate());
            return templates; 
        } }
    }

    /// <summary>
    /// Keeps the display name and description passed in by each subclass constructor and leaves
    /// wizard creation to the subclass.
    /// </summary>
    public abstract class ProjectTemplateBase : IProjectTemplate
    {
        #region Constructors

        protected ProjectTemplateBase(string name, string description)
        {
            mName = name;
            mDescription = description;
        }

        #endregion

        #region IProjectWizard methods

        /// <summary>
        /// Called typically when file sleuthing is needed to get all information prior to
        /// starting the project and initializing the core.
        /// </summary>
        /// <param name="filename">Original filename, can be empty if new</param>
        /// <param name="projectName">Name of the project</param>
        /// <returns>The instantiated wizard.</returns>
        public abstract IProjectWizard StartCreationWizard(string filename, string projectName);
        #endregion

        #region IProjectTemplate Members

        public string Description
        {
            get { return mDescription; }
        }

        public string Name
        {
            get { return mName; }
        }

        #endregion

        private string mDescription;
        private string mName;
    }

    public class EmptyProjectTemplate : ProjectTemplateBase
    {
        public EmptyProjectTemplate()
            : base("Empty project", "A project with no chips, to be filled in by hand.")
        {
        }

        /// <summary>
        /// Starts the wizard with the given arguments before returning it, so the caller can go
        /// straight to FinishProject.
        /// </summary>
        public override IProjectWizard StartCreationWizard(string filename, string projectName)
        {
            IProjectWizard wiz = new EmptyProjectWizard();
            wiz.StartCreationWizard(filename, projectName);
            return wiz;
        }
    }

    public class DetectHardwareProjectTemplate : ProjectTemplateBase
    {
        public DetectHardwareProjectTemplate()
            : base("Detect hardware", "A project of the chips found on the connected board; an empty project if none are found.")
        {
        }

        /// <summary>
        /// Same pattern as the empty template: the wizard is started here, and the hardware
        /// detection itself is left until FinishProject.
        /// </summary>
        public override IProjectWizard StartCreationWizard(string filename, string projectName)
        {
            IProjectWizard wiz = new DetectHardwareProjectWizard();
            wiz.StartCreationWizard(filename, projectName);
            return wiz;
        }
    }

    public class EmptyProjectWizard : NullProjectWizardBase
    {
        public override Domain.IPmbusProject FinishProject()
        {
            // Uses the name and location stored by StartCreationWizard; if that method was not
            // called first, both fields are still null.
            return Domain.Project.CreateEmpty(mProjectName, mProjectLocation);
        }
    }

    public abstract class NullProjectWizardBase : IProjectWizard
    {
        public abstract Domain.IPmbusProject FinishProject();
        public bool FinishAllowed { get { return true; } }
        public bool HasNextStep { get { return false; } }
        public bool IsComplete { get { return true; } }
        public IWizardStep CurrentStep { get { return null; } }

        /// <summary>
        /// Stores a location built from the file name, together with the project name, and only
        /// then calls the mStartCreationWizard hook, so subclasses can rely on both fields being
        /// set.
        /// </summary>
        public void StartCreationWizard(string filename, string projectName)
        {
            this.mProjectLocation = new Domain.ProjectFileLocation(filename);
            this.mProjectName = projectName;
            mStartCreationWizard(filename, projectName);
        }

        /// <summary>
        /// Extension point for subclasses; the base version leaves the stored fields as they are.
        /// </summary>
        protected virtual void mStartCreationWizard(string filename, string projectName)
        {
            // do nothing, in case there's no special handling needed
        }

        protected Domain.IProjectLocation mProjectLocation;
        protected String mProjectName;
    }

    public class DetectHardwareProjectWizard : NullProjectWizardBase
    {
        public override Domain.IPmbusProject FinishProject()
        {
            // Detection runs at finish time rather than at start, using the name and location that
            // StartCreationWizard stored.
            Domain.Project.CreateProjectResult projectResult = Domain.Project.DetectAndCreateFromHardware(this.mProjectName, this.mProjectLocation);
            // A failed detection and a request to work offline are handled the same way, so the
            // caller gets an empty project at the same location instead of the detection result.
            if (projectResult.FailedInit || projectResult.WorkOffline)
            {
                return Domain.Project.CreateEmpty(mProjectName, mProjectLocation);
            }
            else
            {
                return projectResult.PmbusProject;
            }
        }
    }
}

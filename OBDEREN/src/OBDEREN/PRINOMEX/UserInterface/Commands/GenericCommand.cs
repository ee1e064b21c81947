/*
 * Wraps a caller-supplied delegate with a fixed label and picture, and Execute simply invokes that
 * delegate. Enabled is a plain flag whose setter raises EnabledChanged on every assignment, even
 * when the value does not change.
 */
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    public class GenericCommand : CommandBase, ICommand
    {
        /// <summary>
        /// Called with no arguments by Execute; a null handler makes Execute throw.
        /// </summary>
        private readonly VoidHandler _handler;
        /// <summary>
        /// Defaults to false until the setter is used.
        /// </summary>
        private bool _enabled;
        private Pictures _picture;
        public GenericCommand(VoidHandler handler, string text, Pictures picture)
        {
            _handler = handler;
            this._text = text;
            this._picture = picture;
        }

        public bool Enabled
        {
            get { return this._enabled; }
            set
            {
                this._enabled = value;
                // The null check skips raising the event when nobody has subscribed.
                if (this.EnabledChanged != null) { this.EnabledChanged.Invoke(); }
            }
        }

        public event VoidHandler EnabledChanged;

        public override void Execute()
        {
            this._handler.Invoke();
        }

        public override string Text
        {
            get { return this._text; }
            
        }

        public override Pictures Picture
        {
            get { return this._picture; }
            
        }
    }
}

/*
 * Singleton hub that routes value change notifications from field value pairs to rule objects and
 * other listeners, and answers editability queries by consulting the rules registered for a pair.
 * A pair is wired to the hub's anyFvpChanged or anyFvpChanging when it first gets a listener or is
 * registered. Those methods then fan out to the global, per-pair change and per-pair changing
 * subscribers. A nesting counter suspends rule checks and change dispatch, which group rules use
 * while they write into other pairs. SetupForNewProject, ClearAll and StartShutdown each reset a
 * different subset of this state.
 */
using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class BindingRuleManager
    {
        /// <summary>
        /// Created once by the static constructor and returned by Instance.
        /// </summary>
        static private BindingRuleManager _instance;
        private bool _suspendRules;
        /// <summary>
        /// Count of SuspendRules calls not yet matched by ResumeRules. _suspendRules is cleared
        /// when this count returns to zero.
        /// </summary>
        private int _suspendDepth;
        private List<FieldValuePair.FvpChangeHandler> _anyChangedSubscriberList;
        private Dictionary<FieldValuePair,List<FieldValuePair.FvpChangeHandler>> _changeSubscriberList;
        private Dictionary<FieldValuePair,List<FieldValuePair.FvpChangingHandler>> _changingSubscriberList;
        private Dictionary<FieldValuePair,List<BindingRuleBase>> _bindingRules;
        private List<FieldValuePair> _fvps;
        /// <summary>
        /// Membership map for _fvps, so RegisterFVP and UnregisterFVP can test presence by key
        /// instead of scanning the list.
        /// </summary>
        private Dictionary<FieldValuePair, bool> _fvpRegistrationList;
        private bool _shuttingDown;

        static public BindingRuleManager Instance
        {
            get { return _instance; }
        }

        static BindingRuleManager()
        {
            _instance = new BindingRuleManager();
        }

        public  BindingRuleManager()
        {
            _anyChangedSubscriberList = new List<FieldValuePair.FvpChangeHandler>();
            _changeSubscriberList = new Dictionary<FieldValuePair, List<FieldValuePair.FvpChangeHandler>>();
            _changingSubscriberList = new Dictionary<FieldValuePair, List<FieldValuePair.FvpChangingHandler>>();
            _bindingRules = new Dictionary<FieldValuePair, List<BindingRuleBase>>();
            _fvps = new List<FieldValuePair>();
            _fvpRegistrationList = new Dictionary<FieldValuePair, bool>();
        }


        /// <summary>
        /// Each read suspends rules at once and returns an object whose Dispose resumes them, for
        /// use in a using block. Reading the property without disposing the result leaves rules
        /// suspended.
        /// </summary>
        public IDisposable UsingSuspendRules {
            get {
                return new SuspendRulesDisposable(this);
            }
        }

        private class SuspendRulesDisposable : IDisposable
        {
            private BindingRuleManager _brm;

            public SuspendRulesDisposable(BindingRuleManager brm)
            {
                _brm = brm;
                _brm.SuspendRules();
            }
            public void Dispose()
            {
                _brm.ResumeRules();
            }
        }
        
        public void SuspendRules()
        {
            _suspendDepth++;
            _suspendRules = true;
        }

        /// <summary>
        /// Suspensions nest: after two SuspendRules calls, one ResumeRules leaves depth 1 and rules
        /// still suspended. Only a return to 0 re-enables them.
        /// </summary>
        public void ResumeRules()
        {
            _suspendDepth--;
            if (_suspendDepth == 0)
            {
                _suspendRules = false;
            }
        }

        /// <summary>
        /// Runs the normal change dispatch for fvp as if its value had changed, subject to the same
        /// shutdown, suspension and status checks.
        /// </summary>
        public void ForceChangeSelected(FieldValuePair fvp)
        {
            anyFvpChanged(fvp);
        }

        public void RegisterAnyFieldChangedListener(FieldValuePair.FvpChangeHandler handler)
        {
            _anyChangedSubscriberList.Add(handler);
        }

        public void UnregisterAnyFieldChangedListener(FieldValuePair.FvpChangeHandler handler)
        {
            _anyChangedSubscriberList.Remove(handler);
        }
        public void RegisterChangeListener(FieldValuePair fvp, FieldValuePair.FvpChangeHandler handler)
        {
            // The hub hooks itself into a pair only when the first listener for that pair
            // registers; later listeners just join the list.
            if (!_changeSubscriberList.ContainsKey(fvp))
            {
                _changeSubscriberList.Add(fvp, new List<FieldValuePair.FvpChangeHandler>());
                fvp.SetChangedHandler(anyFvpChanged);
            }
            _changeSubscriberList[fvp].Add(handler);
        }

        public void RegisterChangingListener(FieldValuePair fvp, FieldValuePair.FvpChangingHandler handler)
        {
            if (!_changingSubscriberList.ContainsKey(fvp))
            {
                _changingSubscriberList.Add(fvp, new List<FieldValuePair.FvpChangingHandler>());
                fvp.SetChangingHandler(anyFvpChanging);
            }
            _changingSubscriberList[fvp].Add(handler);
        }
        public void RegisterBindingRule(FieldValuePair fvp, BindingRuleBase rule)
        {
            checkRulesExist(fvp);
            _bindingRules[fvp].Add(rule);
        }

        public void ClearBindingRules(FieldValuePair fvp)
        {
            checkRulesExist(fvp);
            _bindingRules[fvp].Clear();
        }
        /// <summary>
        /// While rules are suspended, every pair is editable. Otherwise a pair is editable only if
        /// no registered rule refuses it, so a pair with no rules is editable.
        /// </summary>
        public bool IsEditable(FieldValuePair fvp)
        {
            if (_suspendRules)
                return true;

            bool editable = true;
            foreach (BindingRuleBase rule in GetBindingRules(fvp))
            {
                if (!rule.IsEditable(fvp))
                {
                    editable = false;
                    break;
                }
            }
            return editable;
        }
        public bool IsFieldEditable(FieldValuePair fvp, string fieldName)
        {
            if (_suspendRules)
                return true;
            bool editable = true;
            foreach (BindingRuleBase rule in GetBindingRules(fvp))
            {
                if (!rule.IsFieldEditable(fvp,fieldName))
                {
                    editable = false;
                    break;
                }
            }
            return editable;
        }
       public void UnregisterChangeListener(FieldValuePair fvp, FieldValuePair.FvpChangeHandler handler)
        {
            if (!_changeSubscriberList.ContainsKey(fvp))
            {
                return;
            }
            _changeSubscriberList[fvp].Remove(handler);
        }

        public void SetupForNewProject()
        {
            // Unlike ClearAll, this keeps the change and changing subscriber lists.
            _bindingRules.Clear();
            clearFvps();
            _fvpRegistrationList.Clear();
        }

        private void clearFvps()
        {
            // Iterates over a copy because UnregisterFVP removes items from _fvps during the loop.
            foreach (FieldValuePair fvp in new List<FieldValuePair>(_fvps))
            {
                UnregisterFVP(fvp);
            }
            _fvps.Clear();
        }

        public void ClearAll()
        {
            _bindingRules.Clear();
            _changeSubscriberList.Clear();
            _changingSubscriberList.Clear();
            clearFvps();
            return;
        }

        public void UnregisterFVP(FieldValuePair pair)
        {
            if (_fvpRegistrationList.ContainsKey(pair))
            {
                _fvps.Remove(pair);
                _fvpRegistrationList.Remove(pair);
            }
        }

        public void RegisterFVP(FieldValuePair pair)
        {
            if (!_fvpRegistrationList.ContainsKey(pair))
            {
                _fvps.Add(pair);
                pair.SetChangedHandler(anyFvpChanged);
                _fvpRegistrationList.Add(pair, true);
            }
        }

        /// <summary>
        /// Sets the shutdown flag first so dispatch stops, then suspends rules and drops all
        /// registrations.
        /// </summary>
        public void StartShutdown()
        {
            _shuttingDown = true;
            SuspendRules();
            ClearAll();
            _fvpRegistrationList.Clear();
        }

        private List<BindingRuleBase> GetBindingRules(FieldValuePair fvp)
        {
            checkRulesExist(fvp);
            return _bindingRules[fvp];
        }

        /// <summary>
        /// Creates an empty rule list on demand, so rule lookup and registration work for a pair
        /// the manager has not seen before.
        /// </summary>
        private void checkRulesExist(FieldValuePair fvp)
        {
            if (!_bindingRules.ContainsKey(fvp))
            {
                _bindingRules.Add(fvp, new List<BindingRuleBase>());
            }
        }
        /// <summary>
        /// Checks run in this order: shutdown, suspension, then status pairs, which reach no
        /// subscriber. Global subscribers run before per-pair ones.
        /// </summary>
        private void anyFvpChanged(FieldValuePair changingFvp)
        {
            if (_shuttingDown)
                return;
            if (_suspendRules)
                return;

            if (changingFvp.IsStatus)
                return;
            foreach (FieldValuePair.FvpChangeHandler subscriber in _anyChangedSubscriberList)
            {
                subscriber(changingFvp);
            }
            // Checked again because a global subscriber may have suspended rules while it ran; in
            // that case the per-pair listeners are skipped.
            if (_suspendRules)
                return;

            if (_changeSubscriberList.ContainsKey(changingFvp))
            {
                foreach (FieldValuePair.FvpChangeHandler subscriber in _changeSubscriberList[changingFvp])
                {
                    subscriber(changingFvp);
                }
            }
        }

        /// <summary>
        /// Each changing subscriber receives refVal by reference, so a later subscriber sees the
        /// value as rewritten by earlier ones. The first subscriber that returns false stops the
        /// chain, and the result is false. If rules are suspended, or the pair has no subscribers,
        /// the change is allowed and refVal is untouched.
        /// </summary>
        private bool anyFvpChanging(FieldValuePair changingFvp, ref UInt16 refVal)
        {
            if (_suspendRules)
                return true;

            if (_changingSubscriberList.ContainsKey(changingFvp))
            {
                foreach (FieldValuePair.FvpChangingHandler subscriber in _changingSubscriberList[changingFvp])
                {
                    if (!subscriber(changingFvp,ref refVal))
                    {
                        return false;
                    }

                }
            }
            return true;
        }
    }
}

/*
 * Stand-in for ParadoxNotion's NodeCanvas: a blackboard of named variables, action tasks that run
 * until they end themselves, and a finite state machine (FSM) whose states run their actions in
 * order and whose transitions fire on an event, on a condition over the blackboard, or when the
 * state has finished. An FSMOwner component runs its FSM on the frame loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace NodeCanvas.Framework
{
    public interface IBlackboard
    {
        T GetValue<T>(string varName);
        void SetValue(string varName, object value);
    }

    public partial class Blackboard : IBlackboard
    {
        private readonly Dictionary<string, object> _variables = new Dictionary<string, object>();

        public T GetValue<T>(string varName) => _variables.TryGetValue(varName, out object v) && v is T t ? t : default;

        public void SetValue(string varName, object value) => _variables[varName] = value;
    }

    public abstract partial class Graph
    {
        public IBlackboard blackboard { get; internal set; } = new Blackboard();
    }

    public abstract partial class Task
    {
        private bool _initialized;

        protected IBlackboard ownerBlackboard { get; private set; }

        protected virtual string OnInit() => null;

        /// <summary>Binds the task to its graph's blackboard; OnInit runs once, the first time.</summary>
        internal void Bind(IBlackboard blackboard)
        {
            ownerBlackboard = blackboard;
            if (_initialized) return;
            _initialized = true;
            string error = OnInit();
            if (error != null) Debug.LogError(GetType().Name + ": " + error);
        }
    }

    public abstract partial class BBParameter
    {
    }

    public abstract partial class ActionTask : Task
    {
        public Status status { get; private set; } = Status.Resting;

        public bool isRunning => status == Status.Running;

        protected virtual void OnExecute() { }

        protected virtual void OnUpdate() { }

        protected virtual void OnStop() { }

        internal void Execute(IBlackboard blackboard)
        {
            Bind(blackboard);
            status = Status.Running;
            OnExecute();
        }

        internal void Update()
        {
            if (isRunning) OnUpdate();
        }

        internal void Stop()
        {
            if (!isRunning) return;
            status = Status.Resting;
            OnStop();
        }

        public void EndAction(bool success)
        {
            if (!isRunning) return;
            status = success ? Status.Success : Status.Failure;
            OnStop();
        }
    }
}

namespace NodeCanvas.StateMachines
{
    using NodeCanvas.Framework;

    public partial class FSMState
    {
        internal readonly List<ActionTask> Actions = new List<ActionTask>();
        internal readonly List<(string evt, Func<IBlackboard, bool> condition, FSMState target)> Transitions =
            new List<(string, Func<IBlackboard, bool>, FSMState)>();
        internal int Current;

        public FSMState(string name) => this.name = name;

        public string name { get; }

        /// <summary>Its actions have all ended.</summary>
        public bool finished => Current >= Actions.Count;

        public FSMState AddAction(ActionTask action)
        {
            Actions.Add(action);
            return this;
        }

        /// <summary>A transition taken when the event is sent while this state is on.</summary>
        public FSMState OnEvent(string eventName, FSMState target)
        {
            Transitions.Add((eventName, null, target));
            return this;
        }

        /// <summary>A transition taken once the state has finished and the condition (none: always) holds.</summary>
        public FSMState OnFinish(FSMState target, Func<IBlackboard, bool> condition = null)
        {
            Transitions.Add((null, condition ?? (_ => true), target));
            return this;
        }
    }

    public partial class FSM : Graph
    {
        private readonly List<FSMState> _states = new List<FSMState>();

        public FSMState currentState { get; private set; }

        public string currentStateName => currentState?.name;

        public FSMState AddState(string name)
        {
            var state = new FSMState(name);
            _states.Add(state);
            return state;
        }

        public FSMState GetState(string name) => _states.FirstOrDefault(s => s.name == name);

        public void Start(FSMState initial) => Enter(initial);

        public void Stop()
        {
            if (currentState != null && !currentState.finished) currentState.Actions[currentState.Current].Stop();
            currentState = null;
        }

        private void Enter(FSMState state)
        {
            Stop();
            currentState = state;
            state.Current = 0;
            RunActions();
        }

        /// <summary>Runs the state's actions in order while each ends at once; then takes a finish transition.</summary>
        private void RunActions()
        {
            FSMState state = currentState;
            while (state == currentState && !state.finished)
            {
                ActionTask action = state.Actions[state.Current];
                if (!action.isRunning) action.Execute(blackboard);
                if (action.isRunning || state != currentState) return;
                state.Current++;
            }
            if (state == currentState) CheckFinish();
        }

        private void CheckFinish()
        {
            foreach (var t in currentState.Transitions.ToList())
            {
                if (t.evt != null || !t.condition(blackboard)) continue;
                Enter(t.target);
                return;
            }
        }

        public void SendEvent(string eventName)
        {
            if (currentState == null) return;
            foreach (var t in currentState.Transitions.ToList())
            {
                if (t.evt != eventName) continue;
                Enter(t.target);
                return;
            }
        }

        internal void Update()
        {
            if (currentState == null) return;
            if (!currentState.finished)
            {
                ActionTask action = currentState.Actions[currentState.Current];
                action.Update();
                if (action.isRunning) return;
                currentState.Current++;
                RunActions();
                return;
            }
            CheckFinish();
        }
    }

    /// <summary>The component that runs an FSM on the frame loop and shares its blackboard.</summary>
    public partial class FSMOwner : MonoBehaviour
    {
        public FSM behaviour { get; set; } = new FSM();

        public IBlackboard blackboard => behaviour.blackboard;

        public void SendEvent(string eventName) => behaviour.SendEvent(eventName);

        private void Update() => behaviour.Update();

        private void OnDestroy() => behaviour.Stop();
    }
}

namespace ParadoxNotion.Design
{
    [AttributeUsage(AttributeTargets.Class)]
    public partial class CategoryAttribute : Attribute
    {
    }
}

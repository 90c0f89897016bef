// Stand-in for Unity's player loop: the frames that the engine runs (Start, Update, coroutines,
// game time). PlayerLoop.Run plays the host's part for the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>The fixed frame step: 1/64 s, so whole seconds add up exactly.</summary>
        public const float Step = 1f / 64f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static double time;

        /// <summary>Runs frames, in step with the clock, for the given seconds or until Application.Quit().</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / Step);
            Stopwatch clock = Stopwatch.StartNew();
            for (int i = 0; i < frames && !Application.quitting; i++)
            {
                int wait = (int)(i * Step * 1000 - clock.ElapsedMilliseconds);
                if (wait > 0)
                {
                    Thread.Sleep(wait);
                }
                Frame();
            }
        }

        /// <summary>Unloads the scene: OnDestroy on every behaviour, then no objects, coroutines or quit.</summary>
        public static void Clear()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (MonoBehaviour behaviour in gameObject.behaviours)
                {
                    behaviour.Send("OnDestroy");
                }
            }
            objects.Clear();
            coroutines.Clear();
            time = 0;
            Application.quitting = false;
        }

        static void Frame()
        {
            time += Step;
            // Every frame reports exactly Step here, unlike Unity, where deltaTime is the measured
            // length of the last frame.
            Time.deltaTime = Step;
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (gameObject.activeInHierarchy)
                {
                    foreach (MonoBehaviour behaviour in gameObject.behaviours)
                    {
                        if (behaviour.enabled)
                        {
                            live.Add(behaviour);
                        }
                    }
                }
            }
            List<Coroutine> waiting = new List<Coroutine>(coroutines);
            foreach (MonoBehaviour behaviour in live)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }
            foreach (MonoBehaviour behaviour in live)
            {
                behaviour.Send("Update");
            }
            foreach (Coroutine coroutine in waiting)
            {
                if (coroutines.Contains(coroutine))
                {
                    coroutine.Step();
                    if (coroutine.done)
                    {
                        coroutines.Remove(coroutine);
                    }
                }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal volatile bool isDone;
    }

    /// <summary>A running coroutine: nested IEnumerators on a stack and what its last yield waits for.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal bool done;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        double resumeTime;
        AsyncOperation operation;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        /// <summary>Runs on to the next yield, unless what it waits for is not there yet.</summary>
        internal void Step()
        {
            if (PlayerLoop.time < resumeTime || (operation != null && !operation.isDone))
            {
                return;
            }
            operation = null;
            while (stack.Count > 0)
            {
                bool more;
                try
                {
                    more = stack.Peek().MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    break;
                }
                if (!more)
                {
                    stack.Pop();
                    continue;
                }
                object current = stack.Peek().Current;
                if (current is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                if (current is WaitForSeconds wait)
                {
                    resumeTime = PlayerLoop.time + wait.seconds;
                }
                // A yielded Coroutine is not waited on here: the routine resumes next frame,
                // unlike Unity, which waits until that coroutine ends.
                operation = current as AsyncOperation;
                return;
            }
            done = true;
        }
    }
}

// Stand-in for the Unity engine's player loop: the calls a host (a test or the example) makes to
// load objects, step frames, give input and read what the device would show. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public int frame; public double due; }
        internal class Repeat { public MonoBehaviour owner; public string method; public double due; public float rate; }

        internal const double Fixed = 0.02, Slack = 1e-6;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Repeat> repeats = new List<Repeat>();
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
        internal static double clock, fixedClock;
        static int frame;
        static GameObject pressed;

        /// <summary>Starts the engine afresh: no objects, time 0, no input, no saved prefs.</summary>
        public static void Reset()
        {
            scene.Clear(); doomed.Clear(); routines.Clear(); repeats.Clear(); touching.Clear();
            clock = fixedClock = 0; frame = 0; pressed = null;
            Time.deltaTime = 0;
            Input.Clear(); Input.mousePosition = new Vector3(0, 0, 0);
            PlayerPrefs.prefs.Clear(); Resources.loaded.Clear();
            Application.loadedLevelName = ""; Application.targetFrameRate = 0;
            Application.openedURL = null; Application.quit = false;
            Cursor.visible = true;
        }

        /// <summary>One frame: Start, FixedUpdate per 0.02 s, triggers, mouse, Update, coroutines and invokes, then destroys.</summary>
        public static void Step(float seconds = 1 / 30f)
        {
            frame++;
            clock += seconds;
            Time.deltaTime = seconds;
            foreach (var c in Behaviours().Where(c => !c.started).ToList())
            {
                c.started = true;
                Call(c, "Start", null);
            }
            for (fixedClock += seconds; fixedClock >= Fixed - Slack; fixedClock -= Fixed)
                foreach (var c in Behaviours()) Call(c, "FixedUpdate", null);
            Triggers();
            MouseMessages();
            foreach (var c in Behaviours()) Call(c, "Update", null);
            foreach (var r in routines.ToList())
                if (!r.owner.gameObject.Live) routines.Remove(r);
                else if (Due(r) && !Advance(r)) routines.Remove(r);
            foreach (var r in repeats.ToList())
                for (; r.owner.gameObject.Live && clock >= r.due - Slack; r.due += r.rate) Call(r.owner, r.method, null);
            repeats.RemoveAll(r => !r.owner.gameObject.Live);
            foreach (var g in doomed) { g.gone = true; scene.Remove(g); }
            doomed.Clear();
            Input.Clear();
        }

        /// <summary>Steps frames until the given game time has passed.</summary>
        public static void Run(float seconds, float frameSeconds = 1 / 30f)
        {
            for (var end = clock + seconds; clock < end - Slack;) Step(frameSeconds);
        }

        public static void PressKey(KeyCode key) { Input.keys.Add(key); }
        public static void MoveMouse(Vector3 screenPoint) { Input.mousePosition = screenPoint; }
        public static void MouseDown() { Input.down = Input.held = true; }
        public static void MouseUp() { Input.up = true; Input.held = false; }
        public static void Touch(Vector2 screenPoint) { Input.touches.Add(new Touch { phase = TouchPhase.Began, position = screenPoint }); }

        /// <summary>Presses and releases the mouse over the object, as seen by the main camera.</summary>
        public static void Click(GameObject target)
        {
            MoveMouse(Camera.main.WorldToScreenPoint(target.transform.position));
            MouseDown(); Step();
            MouseUp(); Step();
        }

        internal static void Unload()
        {
            foreach (var g in scene.Where(g => !g.kept).ToList()) { g.gone = true; scene.Remove(g); }
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            if (Advance(r)) routines.Add(r);
        }

        static bool Advance(Routine r)
        {
            if (!r.body.MoveNext()) return false;
            r.frame = frame;
            if (r.body.Current is WaitForSeconds wait) r.due = clock + wait.seconds;
            return true;
        }

        static bool Due(Routine r)
        {
            if (r.body.Current is WaitForSeconds) return clock >= r.due - Slack;
            // A coroutine that yields a WWW blocks the whole step here until the download ends,
            // then resumes on the next frame; Unity keeps running frames while the request is in
            // flight.
            if (r.body.Current is WWW www) www.Wait();
            return frame > r.frame;
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList())
                .Where(c => c.enabled && c.awake && c.gameObject.Live);
        }

        internal static void Send(GameObject target, string method, object arg)
        {
            foreach (var c in target.components.OfType<MonoBehaviour>().ToList())
                if (c.enabled && target.Live) Call(c, method, arg);
        }

        /// <summary>Calls a message by name, private ones included; one with a parameter gets arg.</summary>
        internal static void Call(Component c, string method, object arg)
        {
            var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || (c is MonoBehaviour && !c.gameObject.Live)) return;
            // An exception from the called method is rethrown to the host with its own stack,
            // which stops the step; Unity instead logs such an exception and goes on with the
            // other scripts.
            try { m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        /// <summary>
        /// Any two overlapping live boxes both get OnTriggerEnter on the first frame they overlap,
        /// with no trigger flag or Rigidbody needed and no OnTriggerStay or OnTriggerExit; Unity
        /// sends trigger messages only when a collider is a trigger and a Rigidbody is involved.
        /// </summary>
        static void Triggers()
        {
            var boxes = scene.Where(g => g.Live).SelectMany(g => g.components.OfType<BoxCollider>()).ToList();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (var i = 0; i < boxes.Count; i++)
                for (var j = i + 1; j < boxes.Count; j++)
                {
                    var pair = (boxes[i], boxes[j]);
                    if (!boxes[i].Overlaps(boxes[j])) continue;
                    now.Add(pair);
                    if (touching.Contains(pair)) continue;
                    Send(boxes[i].gameObject, "OnTriggerEnter", boxes[j]);
                    Send(boxes[j].gameObject, "OnTriggerEnter", boxes[i]);
                }
            touching = now;
        }

        static void MouseMessages()
        {
            if (Input.down)
            {
                RaycastHit hit;
                var camera = Camera.main;
                pressed = camera != null && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit) ? hit.transform.gameObject : null;
                if (pressed != null) Send(pressed, "OnMouseDown", null);
            }
            else if (Input.held && pressed != null) Send(pressed, "OnMouseDrag", null);
            if (Input.up && pressed != null) { Send(pressed, "OnMouseUp", null); pressed = null; }
        }
    }
}

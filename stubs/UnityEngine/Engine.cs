// Stand-in for the part of Unity that runs a scene: it holds the level's objects, runs frames and
// delivers messages by the rules of the engine notes. The host builds levels and passes input through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<(MonoBehaviour behaviour, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(MonoBehaviour behaviour, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        static readonly HashSet<(Rigidbody, Rigidbody)> touching = new HashSet<(Rigidbody, Rigidbody)>();

        /// <summary>Seconds of frames run so far.</summary>
        internal static double time;

        /// <summary>Builds a level's objects; the host sets it.</summary>
        public static Action<int> BuildLevel;

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Any object of that name, active or not.</summary>
        public static GameObject Named(string name) => objects.FirstOrDefault(o => o.name == name);

        public static void Load(int level)
        {
            objects.Clear();
            pendingDestroy.Clear();
            invokes.Clear();
            coroutines.Clear();
            touching.Clear();
            Application.levelToLoad = null;
            Application.loadedLevel = level;
            BuildLevel(level);
        }

        /// <summary>
        /// One frame: Start for those due, the physics step, Update, LateUpdate, due invokes and
        /// coroutines; then destroyed objects go and a level asked for replaces the scene.
        /// </summary>
        public static void Frame()
        {
            time += Time.deltaTime;
            StartDue();
            Physics();
            foreach (var message in new[] { "Update", "LateUpdate" })
                foreach (var behaviour in Behaviours())
                    if (behaviour.started && Live(behaviour))
                        Call(behaviour, message);
            foreach (var due in invokes.Where(i => i.due <= time + 1e-4).ToList())
            {
                invokes.Remove(due);
                if (Live(due.behaviour)) Call(due.behaviour, due.method);
            }
            foreach (var coroutine in coroutines.ToList())
            {
                if (coroutine.routine.Current is WWW www && !www.isDone)
                {
                    // A frame takes real time while a request is out.
                    www.Wait(TimeSpan.FromSeconds(Time.deltaTime));
                    if (!www.isDone) continue;
                }
                Step(coroutine.behaviour, coroutine.routine);
            }
            EndFrame();
        }

        /// <summary>Start for the live behaviours that have not started yet.</summary>
        static void StartDue()
        {
            foreach (var behaviour in Behaviours())
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
        }

        static void EndFrame()
        {
            Input.EndFrame();
            foreach (var obj in pendingDestroy.ToList())
            {
                if (obj is GameObject gone)
                    foreach (var go in objects.Where(o => Within(o.transform, gone)).ToList()) Remove(go);
                obj.destroyed = true;
            }
            pendingDestroy.Clear();
            if (Application.levelToLoad is int level)
            {
                Application.levelToLoad = null;
                Load(level);
            }
        }

        static bool Within(Transform transform, GameObject ancestor) =>
            transform != null && (transform.gameObject == ancestor || Within(transform.parent, ancestor));

        static void Remove(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
        }

        /// <summary>
        /// A message to the object's enabled behaviours, as Unity sends pointer and collision
        /// messages: none to an inactive object or to a GUITexture that is not enabled. Start
        /// for those due runs first, as in Unity no message comes before a scene's Start.
        /// </summary>
        public static void Send(GameObject go, string message, params object[] args)
        {
            StartDue();
            if (!go || !go.active || (go.guiTexture != null && !go.guiTexture.enabled)) return;
            foreach (var behaviour in go.components.OfType<MonoBehaviour>().ToList())
                if (behaviour.enabled) Call(behaviour, message, args);
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Live(MonoBehaviour behaviour) =>
            behaviour.enabled && behaviour.gameObject.active && !behaviour.gameObject.destroyed;

        /// <summary>Calls a message method by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Call(Component target, string message, params object[] args)
        {
            var method = target.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null) return;
            var result = method.Invoke(target, method.GetParameters().Length == 0 ? null : args);
            if (result is IEnumerator routine && target is MonoBehaviour behaviour) Step(behaviour, routine);
        }

        static void Step(MonoBehaviour behaviour, IEnumerator routine)
        {
            coroutines.RemoveAll(c => c.routine == routine);
            if (Live(behaviour) && routine.MoveNext()) coroutines.Add((behaviour, routine));
        }

        /// <summary>
        /// Plain physics on a flat green: forces into velocity, position by velocity, drag; then
        /// OnCollisionEnter to both bodies of a pair that first comes closer than their radii.
        /// </summary>
        static void Physics()
        {
            float step = Time.deltaTime;
            var bodies = objects.Where(o => o.active).Select(o => o.rigidbody).Where(b => b != null).ToList();
            foreach (var body in bodies)
            {
                body.velocity += body.velocityChange;
                body.velocityChange = new Vector3();
                body.transform.position += body.velocity * step;
                float keep = Math.Max(0, 1 - body.drag * step);
                body.velocity *= keep;
                if (body.freezeRotation) continue;
                body.angularVelocity += body.angularChange;
                body.angularChange = new Vector3();
                float speed = body.angularVelocity.magnitude;
                if (speed > 0)
                    body.transform.rotation = Quaternion.Axis(body.angularVelocity / speed, speed * step * 180 / (float)Math.PI) * body.transform.rotation;
                body.angularVelocity *= keep;
            }
            for (int i = 0; i < bodies.Count; i++)
                for (int j = i + 1; j < bodies.Count; j++)
                {
                    Rigidbody a = bodies[i], b = bodies[j];
                    bool close = (a.transform.position - b.transform.position).magnitude < (a.transform.localScale.x + b.transform.localScale.x) / 2;
                    if (!close) touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                    {
                        Send(a.gameObject, "OnCollisionEnter", new Collision(b.gameObject));
                        Send(b.gameObject, "OnCollisionEnter", new Collision(a.gameObject));
                    }
                }
        }
    }
}

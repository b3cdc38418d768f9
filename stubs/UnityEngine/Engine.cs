// Stand-in for the Unity engine: the player loop, and the few calls that the host (play/ and the
// tests) makes where Unity would load a scene and take taps. Engine is not Unity API.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float until;
            public int frame;
        }

        internal static List<Transform> roots = new List<Transform>();
        internal static List<(Object obj, float time)> destroys = new List<(Object, float)>();
        static List<Routine> routines = new List<Routine>();
        static int frame;

        // Every object of the scene, parents before their children: the order in which UI is drawn.
        public static IEnumerable<Transform> Tree(IEnumerable<Transform> level = null)
        {
            foreach (var t in (level ?? roots).ToList())
            {
                yield return t;
                foreach (var c in Tree(t.children)) yield return c;
            }
        }

        // The first step runs at once; yield null waits a frame, WaitForSeconds waits on scaled time.
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            var r = new Routine { owner = owner, steps = steps };
            if (Advance(r)) routines.Add(r);
        }

        static bool Advance(Routine r)
        {
            if (!r.steps.MoveNext()) return false;
            r.frame = frame;
            r.until = r.steps.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            return true;
        }

        // Runs frames for the given seconds at a fixed step of 1/60 s, each as Unity does: Start,
        // Update, coroutines, tweens, LateUpdate, then the destroys that are due.
        public static void Run(float seconds)
        {
            for (int n = (int)System.MathF.Round(seconds * 60); n > 0; n--)
            {
                frame++;
                Time.unscaledDeltaTime = 1 / 60f;
                Time.deltaTime = Time.unscaledDeltaTime * Time.timeScale;
                Time.time += Time.deltaTime;
                var live = Behaviours();
                foreach (var b in live)
                {
                    if (b.enabledNow && !b.started)
                    {
                        b.started = true;
                        b.Send("Start");
                    }
                }
                foreach (var b in live) if (b.enabledNow) b.Send("Update");
                // A coroutine stops with its object; the small margin absorbs float rounding of the clock.
                foreach (var r in routines.ToList())
                {
                    if (!r.owner.enabledNow || r.frame < frame && Time.time >= r.until - 1e-4f && !Advance(r)) routines.Remove(r);
                }
                DG.Tweening.DOTween.Step();
                foreach (var b in Behaviours()) b.Send("LateUpdate");
                foreach (var d in destroys.Where(d => d.time <= Time.time + 1e-4f).ToList())
                {
                    destroys.Remove(d);
                    DestroyNow(d.obj);
                }
            }
        }

        static List<MonoBehaviour> Behaviours() => Tree().SelectMany(t => t.gameObject.components).OfType<MonoBehaviour>().Where(b => b.enabledNow).ToList();

        static void DestroyNow(Object o)
        {
            if (o is GameObject g)
            {
                if (g.activeInHierarchy) g.Propagate(false);
                g.transform.Siblings.Remove(g.transform);
                foreach (var t in Tree(new[] { g.transform }))
                {
                    t.gameObject.destroyed = true;
                    t.gameObject.components.ForEach(c => c.destroyed = true);
                }
            }
            else if (o is Component c)
            {
                if (c is MonoBehaviour b) b.Enable(false);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        // Makes the object a prefab that Resources.Load finds under the path. It leaves the scene,
        // so it gets no messages and no Find; register it before adding components.
        public static void Register(string path, GameObject prefab)
        {
            roots.Remove(prefab.transform);
            Resources.assets[path] = prefab;
        }

        // A tap reaches onClick only when the button is active, every ICanvasRaycastFilter on it
        // or its parents lets it through, and no active full-screen Image (1080 x 1920, the
        // ForbidClick overlay's size) is drawn after it. Returns whether it reached.
        public static bool Tap(Button button)
        {
            if (!button.gameObject.activeInHierarchy) return false;
            for (var t = button.transform; t is not null; t = t.parent)
            {
                if (t.gameObject.components.OfType<ICanvasRaycastFilter>().Any(f => !f.IsRaycastLocationValid(default, null))) return false;
            }
            var drawn = Tree().ToList();
            if (drawn.Skip(drawn.IndexOf(button.transform) + 1).Any(t => t.gameObject.activeInHierarchy
                && t.GetComponent<Image>() != null && t is RectTransform { sizeDelta: { x: >= 1080, y: >= 1920 } })) return false;
            button.onClick.Invoke();
            return true;
        }

        // Destroys every object of the scene and clears the loop, the prefabs and the clock, for a test.
        public static void Reset()
        {
            roots.ToList().ForEach(t => DestroyNow(t.gameObject));
            destroys.Clear();
            routines.Clear();
            Resources.assets.Clear();
            DG.Tweening.DOTween.tweens.Clear();
            Time.time = 0;
            Time.timeScale = 1;
        }
    }
}

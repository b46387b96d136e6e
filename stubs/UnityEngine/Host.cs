// Stand-in for the Unity engine's player loop and scene loading. The host (the example, or a test)
// boots the scenes in build order, each a name and the code that builds its objects, and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static AsyncOperation loading;
        static int? pendingLoad;
        static bool building;
        static float time;
        internal static int sceneIndex;

        public static bool Quit { get; internal set; }
        public static string SceneName => scenes[sceneIndex].name;

        // Forgets every object, saved value and sign-in, registers the scenes and loads the first.
        public static void Boot(params (string name, Action build)[] buildOrder)
        {
            foreach (GameObject o in objects.ToList()) Kill(o);
            routines.Clear();
            scenes.Clear();
            scenes.AddRange(buildOrder);
            loading = null;
            time = 0f;
            Quit = false;
            Input.anyKey = false;
            PlayerPrefs.DeleteAll();
            Social.Active = null;
            Load(0);
        }

        // Keeps an object and its children out of the scene, for Instantiate to clone.
        public static GameObject Prefab(GameObject original)
        {
            objects.Remove(original);
            foreach (Transform child in original.transform.children) Prefab(child.gameObject);
            return original;
        }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames && !Quit; i++) Frame();
        }

        static void Frame()
        {
            foreach (MonoBehaviour b in Live()) if (!b.started && Active(b)) { b.started = true; b.Call("Start"); }
            foreach (MonoBehaviour b in Live()) if (b.started && Active(b)) b.Call("FixedUpdate");
            foreach (MonoBehaviour b in Live()) if (b.started && Active(b)) b.Call("Update");
            foreach (Routine r in routines.Where(r => r.due <= time).ToList()) Step(r);
            time += Time.deltaTime;
            if (loading != null)
            {
                // Progress rises by a fixed 0.05 each frame and reaches 0.9 after 18 frames. In
                // Unity it follows the real load.
                loading.progress = Math.Min(0.9f, loading.progress + 0.05f);
                if (loading.allowSceneActivation && loading.progress >= 0.9f)
                {
                    pendingLoad = loading.scene;
                    loading.progress = 1f;
                    loading = null;
                }
            }
            if (pendingLoad is int index) Load(index);
        }

        static List<MonoBehaviour> Live() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Active(MonoBehaviour b) => !b.destroyed && b.gameObject.activeInHierarchy;

        // Every object not kept by DontDestroyOnLoad goes; the new scene is built, then woken.
        static void Load(int index)
        {
            pendingLoad = null;
            foreach (GameObject o in objects.Where(o => o.transform.parent is null && !o.kept).ToList()) Kill(o);
            sceneIndex = index;
            int before = objects.Count;
            building = true;
            scenes[index].build();
            building = false;
            Wake(objects.Skip(before).SelectMany(o => o.components.OfType<MonoBehaviour>()));
        }

        internal static void LoadLater(int index) => pendingLoad = index;

        internal static AsyncOperation LoadAsync(string name) =>
            loading = new AsyncOperation { scene = scenes.FindIndex(s => s.name == name) };

        // Awake once, when first active in the hierarchy; OnEnable after it and on each activation.
        internal static void Wake(IEnumerable<MonoBehaviour> behaviours)
        {
            if (building) return;
            foreach (MonoBehaviour b in behaviours.ToList())
            {
                if (!Active(b)) continue;
                if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
                if (Active(b)) b.Call("OnEnable");
            }
        }

        internal static IEnumerable<MonoBehaviour> Behaviours(GameObject root) =>
            root.components.OfType<MonoBehaviour>().Concat(root.transform.children.SelectMany(c => Behaviours(c.gameObject)));

        internal static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            foreach (Component part in original.components.Skip(1).Select(c => c.Copy()))
            {
                part.gameObject = copy;
                if (part is MonoBehaviour b) b.awoken = b.started = false;
                copy.components.Add(part);
            }
            foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform);
            return copy;
        }

        // The scripts destroy whole objects only.
        internal static void Kill(Object obj)
        {
            if (!obj) return;
            obj.destroyed = true;
            GameObject go = (GameObject)obj;
            foreach (Transform child in go.transform.children.ToList()) Kill(child.gameObject);
            go.transform.parent?.children.Remove(go.transform);
            // Components are only flagged. No OnDestroy or OnDisable message is sent, unlike
            // Unity, which sends both.
            go.components.ForEach(c => c.destroyed = true);
            objects.Remove(go);
        }

        // A coroutine runs at once up to its first yield, and resumes when its wait is over.
        internal static void Resume(MonoBehaviour owner, IEnumerator body) => Step(new Routine { owner = owner, body = body });

        static void Step(Routine r)
        {
            routines.Remove(r);
            // A coroutine stops only when its owner is destroyed. Here it keeps running while the
            // owner's object is inactive, unlike Unity, which stops coroutines on deactivation.
            if ((r.owner is object && !r.owner) || !r.body.MoveNext()) return;
            r.due = time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0f);
            routines.Add(r);
        }

        internal static IEnumerator KillLater(Object obj, float seconds)
        {
            yield return new WaitForSeconds(seconds);
            Kill(obj);
        }

        internal static IEnumerator Repeat(MonoBehaviour owner, string method, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            while (true)
            {
                owner.Call(method);
                yield return new WaitForSeconds(repeatRate);
            }
        }
    }
}

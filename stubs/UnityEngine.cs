// Stands in for the Unity engine, which is not rebuilt here: only what src/ModLoader.cs calls.
using System.Collections.Generic;

namespace UnityEngine {
    public class Object {
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class MonoBehaviour : Object { }

    public class GameObject : Object {
        static readonly List<GameObject> made = new List<GameObject>();
        readonly string name;

        public GameObject(string name) {
            this.name = name;
            made.Add(this);
        }

        public static GameObject Find(string name) {
            return made.Find(o => o.name == name);
        }

        // The engine runs Start before the first frame; here it runs at once.
        public T AddComponent<T>() where T : MonoBehaviour, new() {
            T component = new T();
            typeof(T).GetMethod("Start")?.Invoke(component, null);
            return component;
        }
    }

    public static class Application {
        public static string dataPath { get; set; }
    }
}

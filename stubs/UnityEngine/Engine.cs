// Stand-in of the Unity player's loop (the Unity engine can't be had here), for the host program:
// it keeps the scene, runs a frame's messages, loads scenes through the host's builder and sends
// the physics events that the host decides on. Nothing here looks for contacts by itself.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>What OnGUI drew in the last frame: kind, rect, and text or image name.</summary>
        public static readonly List<(string kind, Rect rect, string label)> drawn = new List<(string, Rect, string)>();

        /// <summary>The host's builder, which makes the objects of the scene with the given index.</summary>
        public static Action<int> sceneBuilder;

        public static bool quit;

        internal static int levelToLoad = -1;

        internal static bool building;

        public static void Reset()
        {
            objects.Clear();
            drawn.Clear();
            levelToLoad = -1;
            quit = false;
            Time.time = Time.timeSinceLevelLoad = Time.deltaTime = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            QualitySettings.SetQualityLevel(0);
            GUI.skin = null;
            Input.Clear();
            Input.acceleration = new Vector3(0, 0, 0);
        }

        /// <summary>Runs one frame; true when a scene was loaded at its end.</summary>
        public static bool Frame()
        {
            Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            drawn.Clear();
            List<Component> live = new List<Component>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (gameObject.active)
                {
                    live.AddRange(gameObject.components);
                }
            }
            foreach (Component component in live)
            {
                if (!component.started)
                {
                    component.started = true;
                    Call(component, "Start");
                }
            }
            foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" })
            {
                foreach (Component component in live)
                {
                    Call(component, message);
                }
            }
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (levelToLoad >= 0 || Time.time >= gameObject.destroyAt)
                {
                    Remove(gameObject);
                }
            }
            if (levelToLoad < 0)
            {
                return false;
            }
            Application.loadedLevel = levelToLoad;
            levelToLoad = -1;
            Time.timeSinceLevelLoad = 0;
            building = true;
            sceneBuilder(Application.loadedLevel);
            building = false;
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.components.ToArray())
                {
                    Call(component, "Awake");
                }
            }
            return true;
        }

        /// <summary>OnCollisionEnter on both objects, each getting a Collision with the other.</summary>
        public static void Collide(GameObject a, GameObject b)
        {
            Send(a, "OnCollisionEnter", new Collision(b.transform));
            Send(b, "OnCollisionEnter", new Collision(a.transform));
        }

        /// <summary>OnTriggerEnter on both objects, each getting the other's Collider.</summary>
        public static void Trigger(GameObject a, GameObject b)
        {
            Send(a, "OnTriggerEnter", new Collider { gameObject = b });
            Send(b, "OnTriggerEnter", new Collider { gameObject = a });
        }

        private static void Send(GameObject gameObject, string message, object argument)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                Call(component, message, argument);
            }
        }

        private static void Remove(GameObject gameObject)
        {
            gameObject.destroyed = true;
            foreach (Component component in gameObject.components)
            {
                component.destroyed = true;
            }
            objects.Remove(gameObject);
        }

        /// <summary>Calls a message by name, private or public; as in Unity, an exception is logged and play goes on.</summary>
        internal static void Call(Component component, string message, object argument = null)
        {
            object[] arguments = argument == null ? new object[0] : new[] { argument };
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || method.GetParameters().Length != arguments.Length || component.destroyed)
            {
                return;
            }
            try
            {
                method.Invoke(component, arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}

// The host's part (Unity can't be had here): it sets the screen and the data folder, builds each
// scene that the scripts load (Scenes), runs the frames on the engine stand-in and turns typed
// commands into input. What the game decides stays in src/.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Drives the game from text: the constructor must run first, since it sets the screen, the
    /// data folder and the scene builder and starts scene 0, and after that each Run call turns one
    /// command into input, runs frames on Engine and prints the screen.
    /// </summary>
    public class Host
    {
        private readonly TextWriter screen;

        /// <summary>
        /// Options come as "--screen 800x600" and "--data folder". Engine.Reset empties the scene
        /// and the input, so the new host starts from scene 0 alone.
        /// </summary>
        public Host(string[] args, TextWriter screen)
        {
            this.screen = screen;
            string[] size = Option(args, "--screen", "1280x720").Split('x');
            Engine.Reset();
            Screen.width = int.Parse(size[0]);
            Screen.height = int.Parse(size[1]);
            // CreateDirectory makes the folder if it is missing, and FullName turns the relative
            // "save" into an absolute path under the working directory.
            Application.persistentDataPath = Directory.CreateDirectory(Option(args, "--data", "save")).FullName;
            Application.platform = RuntimePlatform.Android;
            // This must be set before the first frame, because Engine.Frame calls the builder at
            // the end of any frame that loads a scene.
            Engine.sceneBuilder = Scenes.Build;
            Application.LoadLevel(0);
            Settle();
            Show();
        }

        public static void Main(string[] args)
        {
            Host host = new Host(args, Console.Out);
            string line;
            // ReadLine is tried first, so the loop also ends at the end of input, not only on
            // quit.
            while ((line = Console.ReadLine()) != null && host.Run(line))
            {
            }
        }

        /// <summary>Plays one command and shows the screen; false once the player or the game quits.</summary>
        public bool Run(string line)
        {
            // RemoveEmptyEntries turns a blank line into no words, which reaches case null, and
            // collapses runs of spaces, so "press  Start   Game" gives rest "Start Game".
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string rest = string.Join(" ", words.Skip(1));
            switch (words.FirstOrDefault())
            {
                case null:
                    return true;
                case "quit":
                    return false;
                case "press":
                    Vector3? point = Centre(rest);
                    if (point == null)
                    {
                        return Unknown("name", rest);
                    }
                    Input.mouseButtonUp = true;
                    Input.mousePosition = point.Value;
                    Settle();
                    break;
                case "click":
                    Input.mouseButtonUp = true;
                    // Coordinates are screen pixels with the origin bottom-left, as GUI hit tests
                    // expect. Only one frame runs, so a scene that this click loads is built, but
                    // its Start waits for the next command.
                    Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
                    Frames(1);
                    break;
                case "touch":
                    // Only GUITextures are looked up here, not OnGUI labels, and the last word is
                    // taken as seconds.
                    Vector3?[] points = words.Skip(1).SkipLast(1).Select(name => Texture(name)?.GetScreenRect()).Select(Centre).ToArray();
                    if (points.Contains(null))
                    {
                        return Unknown("name", rest);
                    }
                    // Seconds become frames through fixedDeltaTime: with 0.02, "touch Left 1"
                    // holds Left for 50 frames.
                    Frames(Number(words.Last()) / Time.fixedDeltaTime, points.Select(p => new Touch { phase = TouchPhase.Stationary, position = new Vector2(p.Value.x, p.Value.y) }).ToArray());
                    break;
                case "tilt":
                    // No frame runs here; the frames of later commands read the tilt.
                    Input.acceleration = new Vector3(Number(words[1]), 0, 0);
                    break;
                // Only "key escape" is accepted; any other key falls to default.
                case "key" when rest == "escape":
                    Input.keys.Add(KeyCode.Escape);
                    Settle();
                    break;
                case "wait":
                    Frames(Number(words[1]) / Time.fixedDeltaTime);
                    break;
                case "collide":
                case "trigger":
                    GameObject a = Find(words[1]);
                    GameObject b = Find(words[2]);
                    if (a == null || b == null)
                    {
                        return Unknown("name", a == null ? words[1] : words[2]);
                    }
                    if (words[0] == "collide")
                    {
                        Engine.Collide(a, b);
                    }
                    else
                    {
                        Engine.Trigger(a, b);
                    }
                    break;
                case "objects":
                    foreach (GameObject gameObject in Engine.objects)
                    {
                        screen.WriteLine("  {0} {1}", gameObject.name, gameObject.transform.position);
                    }
                    break;
                default:
                    return Unknown("command", line);
            }
            Show();
            // Application.Quit sets Engine.quit, so the game ends the session only after the
            // screen has been shown.
            return !Engine.quit;
        }

        /// <summary>
        /// Returning true keeps the session going, and no Show follows.
        /// </summary>
        private bool Unknown(string what, string name)
        {
            screen.WriteLine("unknown {0}: {1}", what, name);
            return true;
        }

        /// <summary>The centre of what OnGUI drew last with that text or image name, else of the GUITexture so named.</summary>
        private static Vector3? Centre(string name)
        {
            foreach ((string kind, Rect rect, string label) in Engine.drawn)
            {
                if (label == name)
                {
                    return new Vector3(rect.x + rect.width / 2, Screen.height - rect.y - rect.height / 2, 0);
                }
            }
            return Centre(Texture(name)?.GetScreenRect());
        }

        private static Vector3? Centre(Rect? rect)
        {
            // GetScreenRect is already bottom-left, so there is no flip: a GUITexture at 0.5, 0.5
            // with a 64-pixel inset on 1280x720 gives (608, 328, 64, 64), centred at (640, 360).
            return rect == null ? null : new Vector3(rect.Value.x + rect.Value.width / 2, rect.Value.y + rect.Value.height / 2, 0);
        }

        private static GUITexture Texture(string name)
        {
            return Find(name)?.GetComponent<GUITexture>();
        }

        private static GameObject Find(string name)
        {
            // Inactive objects are found, but prefabs that were taken out of Engine.objects are
            // not.
            return Engine.objects.FirstOrDefault(gameObject => gameObject.name == name);
        }

        /// <summary>A frame with this command's input, then frames until one passes without loading a scene.</summary>
        private static void Settle()
        {
            Engine.Frame();
            Input.Clear();
            // The loader scene takes one of these frames, since its Start loads levelIndex, and
            // the target's first frame then ends the loop if it loads nothing. The cap of 10 stops
            // a scene that loads every frame.
            for (int frame = 0; frame < 10 && Engine.Frame(); frame++)
            {
            }
        }

        private static void Frames(float count, params Touch[] touches)
        {
            // Math.Round is evaluated on every pass and rounds halves to even, so 2.5 runs 2
            // frames and anything under 0.5 runs none.
            for (int frame = 0; frame < Math.Round(count); frame++)
            {
                // The touches are added again on every frame because Input.Clear empties them
                // after each one.
                Input.touches.AddRange(touches);
                Engine.Frame();
                Input.Clear();
            }
        }

        private void Show()
        {
            screen.WriteLine("scene {0}, time {1:0.00}, timeScale {2}, quality {3}, volume {4}", Application.loadedLevel, Time.timeSinceLevelLoad, Time.timeScale, QualitySettings.GetQualityLevel(), AudioListener.volume);
            // This lists only the last frame's OnGUI calls, because Frame clears drawn first.
            foreach ((string kind, Rect rect, string label) in Engine.drawn)
            {
                screen.WriteLine("  {0} {1} {2}", kind, rect, label.Replace("\n", " "));
            }
            foreach (GUITexture texture in Engine.objects.Where(gameObject => gameObject.active).Select(gameObject => gameObject.GetComponent<GUITexture>()).Where(texture => texture != null))
            {
                screen.WriteLine("  GUITexture {0} {1}", texture.name, texture.GetScreenRect());
            }
        }

        private static float Number(string text)
        {
            // The invariant culture makes "0.5" read as a half on any locale.
            return float.Parse(text, CultureInfo.InvariantCulture);
        }

        private static string Option(string[] args, string name, string fallback)
        {
            int index = Array.IndexOf(args, name);
            // A flag given last, with no value after it, is treated as absent.
            return index >= 0 && index + 1 < args.Length ? args[index + 1] : fallback;
        }
    }
}

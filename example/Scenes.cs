// The host's part (Unity can't be had here): the objects of each scene that the scripts load, with
// plain inspector values and blank placeholder art, each texture and GUITexture named after the
// field it fills. Prefabs are kept out of the scene; only their clones live in it.
using System.Reflection;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Builds the objects of a scene by index for Engine.sceneBuilder. Engine.Frame sends Awake
    /// only after Build returns, so the fields set here are in place before any Awake runs.
    /// </summary>
    public static class Scenes
    {
        private static readonly Vector3 Spawn = new Vector3(931.2525f, 3.917591f, 2110.712f);

        public static void Build(int level)
        {
            // Any index without a case, such as 3, leaves the new scene empty.
            switch (level)
            {
                case 0:
                    Fill(new GameObject("Menu").AddComponent<MenuExampleJS>());
                    break;
                case 1:
                    new GameObject("Loader").AddComponent<LoadLevel>();
                    break;
                case 2:
                    SelectLevelScript select = new GameObject("SelectLevel").AddComponent<SelectLevelScript>();
                    // These are set before Fill, which leaves non-null fields alone. At 0, 0 each
                    // image centres on the screen's bottom-left corner.
                    select.levels = new[] { Gui("levels[0]", 0, 0), Gui("levels[1]", 0, 0), Gui("levels[2]", 0, 0) };
                    Fill(select);
                    // This must follow Fill, because Fill is what creates currentSelectedLevel.
                    select.currentSelectedLevel.texture = select.levels[0].texture;
                    // Fill centres every GUITexture it makes at 0.5, 0.5, so the arrows are moved
                    // to the sides afterwards.
                    Arrows(select.leftControl, select.rightControl);
                    break;
                case 4:
                    Fill(new GameObject("Settings").AddComponent<SettingsGameScript>());
                    break;
                case 5:
                    selectCar showroom = new GameObject("Showroom").AddComponent<selectCar>();
                    showroom.spawnObjects = Cars();
                    Fill(showroom);
                    Arrows(showroom.leftControl, showroom.rightControl);
                    break;
                case 6:
                case 7:
                case 8:
                    Race();
                    break;
            }
        }

        private static void Race()
        {
            CarMain main = new GameObject("CarMain").AddComponent<CarMain>();
            // CarMain's Awake instantiates cars[selectedCar] once Build returns, so the array has
            // to be set here.
            main.cars = Cars();
            CarControlRemote controls = new GameObject("Controls").AddComponent<CarControlRemote>();
            controls.mainCar = main;
            Fill(controls);
            // Positions are screen fractions: at 0.9 on a 1280-wide screen, accelerate centres at
            // x 1152.
            controls.leftGuiTexture.transform.position = new Vector3(0.1f, 0.1f, 0);
            controls.rightGuiTexture.transform.position = new Vector3(0.25f, 0.1f, 0);
            controls.backGuiTexture.transform.position = new Vector3(0.75f, 0.1f, 0);
            controls.accelerateGuiTexture.transform.position = new Vector3(0.9f, 0.1f, 0);
            controls.gamePausedTexture.transform.position = new Vector3(0.95f, 0.9f, 0);

            // The y offset cancels Spawn.y (3.917591 - 3.917591), so the road generator sits at
            // world y 0.
            RoadGenerator road = Place("RoadGenerator", 0, -Spawn.y, 0).AddComponent<RoadGenerator>();
            road.PrefabToInstatiate = new[] { Prefab("RoadStraight"), Prefab("RoadBend") };
            road.timeToInstantiate = 0.5f;
            Place("Milestone", 0, 0, -200).AddComponent<milestonedone>();

            // The waypoints lie 10 apart along -z at x -6, and both AI objects share one array.
            Transform[] waypoints = { Place("Waypoint1", -6, 0, -10).transform, Place("Waypoint2", -6, 0, -20).transform, Place("Waypoint3", -6, 0, -30).transform };
            Place("AI1", -6, 0, 0).AddComponent<waypoint>().waypoints = waypoints;
            Place("AI2", -6, 0, 5).AddComponent<waypoint>().waypoints = waypoints;

            GameObject sphere = Prefab("Sphere");
            sphere.AddComponent<DestroyAfterTimeElapsed>();
            SphereGenerator spheres = Place("SphereGenerator", -15, 10, -60).AddComponent<SphereGenerator>();
            spheres.objectTogenerate = sphere;
            spheres.delayTime = 1;
            GameObject bullet = Prefab("Bullet");
            bullet.AddComponent<Rigidbody>();
            bullet.AddComponent<DestroyAfterTimeElapsed>();
            SphereGunGenerator gun = Place("SphereGun", 0, 2, -30).AddComponent<SphereGunGenerator>();
            gun.projectile = bullet;
            gun.timer = 1;
            gun.initForce = 20;

            Place("Barrel", 5, 0, -50).AddComponent<DestroyIfNotVisible>();
            GameObject streetLight = Place("StreetLight", 8, 6, -40);
            Lights lights = streetLight.AddComponent<Lights>();
            // The flare is the Light on the street light itself.
            lights.flare = streetLight.AddComponent<Light>();
            lights.rotSpeed = 2;
            lights.maxIntensity = 8;
        }

        /// <summary>The nine cars, in the showroom's order, facing -z as the road is laid.</summary>
        private static GameObject[] Cars()
        {
            string[] names = { "SportCar", "Truck", "Buggy", "ModelT", "PoliceCar", "FireTruck", "DuneBuggy", "RaceCar", "ModelS" };
            GameObject[] cars = new GameObject[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                cars[i] = Prefab(names[i]);
                // Euler 0, 180, 0 turns the forward axis from +z to -z.
                cars[i].transform.rotation = Quaternion.Euler(0, 180, 0);
                cars[i].AddComponent<Rigidbody>();
                cars[i].AddComponent<CarControl>();
                cars[i].AddComponent<CheckCollisionPlayer>();
                cars[i].AddComponent<CheckCollision>();
            }
            return cars;
        }

        private static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            // Once it is out of Engine.objects, the prefab gets no frame messages, and Host can
            // neither find it nor show it.
            Engine.objects.Remove(prefab);
            return prefab;
        }

        /// <summary>A scene object at this offset from the level-1 spawn point.</summary>
        private static GameObject Place(string name, float x, float y, float z)
        {
            GameObject gameObject = new GameObject(name);
            // For example, Place("Barrel", 5, 0, -50) lands at (936.2525, 3.917591, 2060.712).
            gameObject.transform.position = Spawn + new Vector3(x, y, z);
            return gameObject;
        }

        private static void Arrows(GUITexture left, GUITexture right)
        {
            // 0.05 of 1280 is 64, so the left arrow's 64-pixel rect spans x 32 to 96.
            left.transform.position = new Vector3(0.05f, 0.5f, 0);
            right.transform.position = new Vector3(0.87f, 0.5f, 0);
        }

        /// <summary>A GUITexture with a blank 64x64 texture centred on this point of the screen (0 to 1).</summary>
        private static GUITexture Gui(string name, float x, float y)
        {
            GUITexture gui = new GameObject(name).AddComponent<GUITexture>();
            gui.transform.position = new Vector3(x, y, 0);
            gui.texture = Art(name, 64, 64);
            // The -32, -32 inset centres the rect on the point: at 0.5, 0.5 on 1280x720 it spans
            // 608 to 672 across and 328 to 392 up.
            gui.pixelInset = new Rect(-32, -32, 64, 64);
            return gui;
        }

        private static Texture2D Art(string name, int width, int height)
        {
            Texture2D texture = new Texture2D(width, height);
            // GUI.Button records an image by this name, so the host reports and presses these
            // placeholders by field name.
            texture.name = name;
            return texture;
        }

        /// <summary>Fills each empty texture, GUITexture and GUISkin field of the script with a placeholder.</summary>
        private static void Fill(MonoBehaviour script)
        {
            // GetFields returns public fields only, so non-public fields are never filled.
            foreach (FieldInfo field in script.GetType().GetFields())
            {
                // Values set before Fill are kept, and value-type fields are never null, so they
                // are always skipped.
                if (field.GetValue(script) != null)
                {
                    continue;
                }
                if (field.FieldType == typeof(Texture2D))
                {
                    // Each texture field gets its own blank 400x48 texture.
                    field.SetValue(script, Art(field.Name, 400, 48));
                }
                if (field.FieldType == typeof(GUITexture))
                {
                    // Each GUITexture field gets a separate GameObject named after the field, so
                    // press and touch can find it by that name.
                    field.SetValue(script, Gui(field.Name, 0.5f, 0.5f));
                }
                if (field.FieldType == typeof(GUISkin))
                {
                    field.SetValue(script, new GUISkin());
                }
            }
        }
    }
}

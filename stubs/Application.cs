// Stand-in of the Unity engine's services (not Unity): PlayerPrefs in memory, Time, Application
// (scene loads, URLs and quitting recorded, and the engine's frame), Debug.

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => values[key] = value;

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
    }

    public static class Time
    {
        public static float timeScale = 1f;

        // One frame's length: every frame of the stand-in lasts this long.
        public static float captureDeltaTime = 0.02f;

        // As in Unity, fixed when the frame starts, from the timeScale of that moment.
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static int loadedLevel { get; private set; }
        public static string openedURL { get; private set; }
        public static bool isPlaying { get; private set; } = true;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            foreach (GameObject o in GameObject.scene)
            {
                o.destroyed = true;
            }
            GameObject.scene.Clear();
        }

        public static void OpenURL(string url) => openedURL = url;

        public static void Quit() => isPlaying = false;

        /// <summary>
        /// The engine's frame, not Unity's API: Start once before an object's first Update, then
        /// Update, then LateUpdate, sent to each active object of the loaded scene.
        /// </summary>
        public static void RunFrame()
        {
            Time.deltaTime = Time.captureDeltaTime * Time.timeScale;
            List<GameObject> objects = GameObject.scene.ToList();
            foreach (GameObject o in objects.Where(o => o.activeSelf && !o.started))
            {
                o.started = true;
                o.Send("Start", null);
            }
            foreach (string message in new[] { "Update", "LateUpdate" })
            {
                foreach (GameObject o in objects.Where(o => o && o.activeSelf))
                {
                    o.Send(message, null);
                }
            }
        }
    }
}

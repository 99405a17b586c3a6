// The engine's part that the editor holds: the objects of each build index, their scripts and
// the inspector fields set, as the example and the tests load them.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public class Scene
{
    public GameObject canvas, player, destination, camera;
    public List<GameObject> panels = new List<GameObject>();
    public List<Text> texts = new List<Text>();

    public Scene(int level)
    {
        canvas = new GameObject("Canvas");
        if (level == 0)
        {
            canvas.AddComponent<MenuScript>().showCash = Label("Cash");
            canvas.AddComponent<links>();
            canvas.AddComponent<Exit>().exitmenu = Panel("exitmenu");
        }
        else
        {
            player = new GameObject("Player") { tag = "Player" };
            player.AddComponent<Rigidbody>();
            player.AddComponent<CarControll>();
            camera = new GameObject("Camera");
            camera.AddComponent<SmoothFollow>();
            if (level == 7 || level == 15)
            {
                canvas.AddComponent<pausemanual>().Pausemenu = Panel("Pausemenu");
            }
            else
            {
                destination = new GameObject("Destination") { tag = "Finish" };
                destination.AddComponent<Collider>();
                LevelTimer timer = canvas.AddComponent<LevelTimer>();
                timer.Winmenu = Panel("Winmenu");
                timer.FailMenu = Panel("FailMenu");
                timer.Pausemenu = Panel("Pausemenu");
                timer.Extraminbut = Panel("Extraminbut");
                timer.texttime = Label("texttime");
                timer.time = 60;
            }
        }
        canvas.AddComponent<Loadinglevels>();
    }

    /// <summary>
    /// What the engine's physics does to the car: puts it at x, z, turned to yaw degrees.
    /// </summary>
    public void Move(float x, float z, float yaw)
    {
        player.transform.position = new Vector3(x, 0f, z);
        player.transform.eulerAngles = new Vector3(0f, yaw, 0f);
    }

    /// <summary>
    /// The car enters the destination, as the engine's trigger reports it.
    /// </summary>
    public void Finish() => player.SendMessage("OnTriggerEnter", destination.GetComponent<Collider>());

    /// <summary>
    /// The names of the panels that are showing.
    /// </summary>
    public string Shown() => string.Join(", ", panels.Where(p => p.activeSelf).Select(p => p.name));

    GameObject Panel(string name)
    {
        GameObject panel = new GameObject(name);
        panels.Add(panel);
        return panel;
    }

    Text Label(string name)
    {
        Text text = new GameObject(name).AddComponent<Text>();
        texts.Add(text);
        return text;
    }
}

// The start: does the engine's part. It builds the scene of Application.loadedLevel, sends each
// button typed on standard input to the Canvas, runs frames and prints what the screen shows.
using UnityEngine;

Scene scene = new Scene(Application.loadedLevel);
string line;
// Ends when input closes or a script calls Application.Quit.
while (Application.isPlaying && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    if (words[0] == "wait")
    {
        // Seconds become whole frames of captureDeltaTime regardless of timeScale: "wait 1" gives
        // 1 / 0.02 = 50 frames, plus the one after the command.
        for (int i = (int)Math.Round(float.Parse(words[1]) / Time.captureDeltaTime); i > 0; i--)
        {
            Application.RunFrame();
        }
    }
    else if ((words[0] == "move" || words[0] == "finish") && scene.player == null)
    {
        Console.WriteLine("no car in this scene");
    }
    else if (words[0] == "move")
    {
        scene.Move(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
    }
    else if (words[0] == "finish")
    {
        scene.Finish();
    }
    else
    {
        // Other words are button names, sent to every script on the Canvas.
        scene.canvas.SendMessage(words[0]);
    }
    // A button that loaded a level marked the old objects destroyed, so the Canvas tests false and
    // the new index's scene is built before the frame runs.
    if (!scene.canvas)
    {
        scene = new Scene(Application.loadedLevel);
    }
    Application.RunFrame();
    string screen = "scene " + Application.loadedLevel + " | timeScale " + Time.timeScale;
    foreach (UnityEngine.UI.Text text in scene.texts)
    {
        screen += " | " + text.gameObject.name + " \"" + text.text + "\"";
    }
    screen += " | panels: " + scene.Shown();
    // Only level scenes have a camera.
    if (scene.camera != null)
    {
        Vector3 p = scene.camera.transform.position;
        screen += $" | camera ({p.x:F1}, {p.y:F1}, {p.z:F1})";
    }
    Console.WriteLine(screen + " | url " + Application.openedURL);
}

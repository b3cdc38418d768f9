using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The start: loads the scene, takes typed commands until input ends, then saves PlayerPrefs.
Scene.Load();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    var arg = words.Length > 1 ? words[1] : "";
    int index = Array.IndexOf(Enum.GetNames<SceneManager.SceneName>(), arg);
    var screen = (SceneManager.SceneName)index;
    bool isScreen = index >= 0 && screen != SceneManager.SceneName.none;
    switch (words[0])
    {
        case "tap":
            var button = Find(arg)?.GetComponent<Button>();
            Console.WriteLine(button == null ? "no button at " + arg : Engine.Tap(button) ? "tapped " + arg : "tap swallowed: " + arg);
            break;
        case "change" when isScreen:
            SceneManager.instance.ChangeTo(screen);
            break;
        case "open" when isScreen:
            SceneManager.instance.OpenScene(screen);
            break;
        case "close" when isScreen:
            SceneManager.instance.CloseScene(screen);
            break;
        case "closeall":
            SceneManager.instance.CloseAll();
            break;
        case "wait" when Number(arg, out var seconds):
            Engine.Run(seconds);
            break;
        case "move" when words.Length == 3 && Number(words[1], out var x) && Number(words[2], out var z):
            var sphere = GameObject.Find("Sphere").transform;
            sphere.position = new Vector3(x, sphere.position.y, z);
            break;
        case "show":
            Console.WriteLine("screens: " + (SceneManager.SceneList.Count == 0 ? "none" : string.Join(" > ", SceneManager.SceneList)));
            foreach (var t in Engine.Tree().Where(t => t.gameObject.activeInHierarchy))
            {
                var text = t.GetComponent<Text>();
                var group = t.GetComponent<CanvasGroup>();
                Console.WriteLine(PathOf(t) + " " + (text != null ? "\"" + text.text + "\"" : group != null ? "alpha " + group.alpha.ToString("F2") : t.position.ToString()));
            }
            break;
        default:
            Console.WriteLine("unknown command or name: " + line);
            break;
    }
}
PlayerPrefs.Save();

static bool Number(string s, out float value) => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

static string PathOf(Transform t) => t.parent == null ? t.gameObject.name : PathOf(t.parent) + "/" + t.gameObject.name;

// A path of names from a root object, as Unity's hierarchy shows it.
static Transform Find(string path)
{
    var names = path.Split('/', 2);
    var root = GameObject.Find(names[0])?.transform;
    return names.Length == 1 || root == null ? root : root.Find(names[1]);
}

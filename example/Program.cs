// The Unity host's part: loads the scenes, runs the frames, reads commands from standard input and prints the screen.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// Register must come first: LoadScene only records build index 0, and the first Frame builds the
// Splash scene from the registered list and runs its scripts' Start and Update.
Scenes.Register();
SceneManager.LoadScene(0);
Engine.Frame();
// One command per line until input ends: tap, key and restart each run one frame, wait runs frames
// until the seconds pass, and touch and show run none, so effects of a touch that wait for an
// Update appear only after a later frame.
for (string line; (line = Console.ReadLine()) != null;)
{
    // Splitting into at most two parts lets a touch name contain spaces: "touch Block 1" gives
    // "touch" and "Block 1".
    var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    var arg = words.Length > 1 ? words[1] : "";
    switch (words.Length > 0 ? words[0] : "")
    {
        case "tap":
            Input.tap = true;
            Engine.Frame();
            break;
        // A missing or unparsable argument fails the guard and falls to default, which prints the
        // command list.
        case "key" when Enum.TryParse(arg, out KeyCode key):
            Input.held = key;
            Engine.Frame();
            break;
        case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
            Engine.Run(seconds);
            break;
        case "touch" when arg != "":
            if (!Scenes.Touch(arg)) Console.WriteLine($"nothing named {arg} to touch");
            break;
        case "restart" when Object.FindObjectsOfType<PauseMenu>() is { Length: > 0 } menus:
            menus[0].Restart();
            Engine.Frame();
            break;
        case "show":
            Console.WriteLine($"scene {SceneManager.GetActiveScene().name}, ads shown {Advertisement.shown}");
            foreach (var t in Object.FindObjectsOfType<Transform>())
            {
                var shown = $"  {t.name} at {t.position} turned {t.turned.y:F0}";
                var text = t.GetComponent<Text>();
                if (text != null && text.enabled) shown += $" text \"{text.text}\"";
                var image = t.GetComponent<Image>();
                if (image != null) shown += $" sprite {image.sprite?.name} alpha {image.alpha:F2}";
                var animator = t.GetComponent<Animator>();
                if (animator?.state != null) shown += $" animation {animator.state}";
                Console.WriteLine(shown);
            }
            break;
        default:
            Console.WriteLine("commands: tap | key W | wait SECONDS | touch NAME | restart | show");
            break;
    }
}

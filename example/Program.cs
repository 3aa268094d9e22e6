/*
 * Runs one scripted session: it registers the scenes, sets the run options and loads Game, then
 * tilts the device for a second and delivers one enemy trigger to the dude. After that it waits
 * six seconds and reports the loaded scene, then loads Credits and prints the logo, the labels and
 * the scroll. Each step prints what it observes.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the scenes as the engine would: loads Game, runs with the device tilted, sends one hostile
/// contact, lets the death flyover take the dude home, then shows the credits.
/// </summary>
public static class Program {
    public static void Main() {
        Scenes.Register();
        // ChooseRun has to come before the Game load, because GameInitializer.Start reads the
        // equipment and level from GameOptions.
        Scenes.ChooseRun();

        Application.LoadLevel("Game");
        Host.Frame();
        Transform dude = DudeDeathController.Instance.PlayerTransform;
        Console.WriteLine("Game scene started, chunk elements at: " + string.Join(" ", All<GameObjectRepooler>().Select(element => element.transform.position)));
        // The shields figure sums the HitAbsorbing values over the current manifestations of the
        // equipped items.
        Console.WriteLine("coin vacuum radius: " + All<CoinVacuumInitializer>()[0].SphereCollider.radius
            + ", shields: " + GameOptions.Equipment.CumulativeModifier(ModifierType.HitAbsorbing));

        Host.Acceleration = new Vector3(0.5f, 0, 0);
        Host.Advance(1);
        Console.WriteLine("tilted for 1 s: dude x " + dude.localPosition.x.ToString("F2") + ", dude z " + dude.position.z.ToString("F1"));

        Console.WriteLine("hostile contact:");
        // The collider comes from the first object tagged Enemy; in the Game scene only the
        // skeleton element carries that tag.
        dude.gameObject.SendMessage("OnTriggerEnter", GameObject.FindWithTag("Enemy").GetComponent<Collider>());
        Console.WriteLine("window shown: " + ShownWindows());

        Host.Advance(6);
        Console.WriteLine("after the death flyover, scene loaded: " + Application.loadedLevelName);
        Host.Frame();
        Console.WriteLine("window shown: " + ShownWindows() + ", store inventory received: " + IapInventory.Instance.HasInventory);

        Application.LoadLevel("Credits");
        Host.Frame();
        UILabel[] labels = All<UILabel>();
        Console.WriteLine("Credits scene: " + All<UISprite>().Length + " logo, " + labels.Length + " labels: "
            + string.Join(" | ", labels.Select(label => label.text + " @ " + label.transform.localPosition.y)));
        Host.Advance(4);
        Console.WriteLine("credits y after 4 s: " + labels[0].transform.parent.localPosition.y.ToString("F0"));
    }

    /// <summary>
    /// Unity's FindObjectsOfType skips inactive objects, so ShownWindows names only windows that
    /// have been activated.
    /// </summary>
    private static T[] All<T>() where T : UnityEngine.Object {
        return UnityEngine.Object.FindObjectsOfType<T>();
    }

    private static string ShownWindows() {
        return string.Join(", ", All<WindowTransitioner>().Select(window => window.name));
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part for the game's scripts: one scene built in code, with the events that a player
/// makes in it.
/// </summary>
public static class Scene
{
    public static List<MonoBehaviour> scripts;

    public static T Get<T>() => scripts.OfType<T>().First();

    static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// Fills each script's fields as a scene would, with four blank sprites in each sprite array,
    /// then calls each script's Start.
    /// </summary>
    public static void Build()
    {
        Engine.scene.Clear();
        var ads = Make<ADS>("ads");
        foreach (var field in typeof(ADS).GetFields())
        {
            if (field.FieldType == typeof(Image))
            {
                field.SetValue(ads, Make<Image>(field.Name));
            }
            else if (field.FieldType == typeof(Sprite[]))
            {
                field.SetValue(ads, Enumerable.Range(0, 4).Select(i => new Sprite { name = $"{field.Name}[{i}]" }).ToArray());
            }
        }
        ads.ad_bg_color = new[] { new Color(1, 0.8f, 0), new Color(0.2f, 0.6f, 1) };
        ads.cross_btn = Make<Button>("cross_btn");
        ads.cross_btn.gameObject.AddComponent<RectTransform>();
        var gm = Make<Gmanager>("gmanager");
        gm.player = new GameObject("player");
        gm.player.AddComponent<Rigidbody>();
        gm.cans = Make<AudioSource>("cans").gameObject;
        gm.blast_sound = Make<AudioSource>("blast_sound");
        gm.blast_smoke = new GameObject("blast_smoke");
        gm.fail_screen = new GameObject("fail_screen");
        gm.fail_screen.SetActive(false);
        var load = Make<loadpercent>("loading");
        load.number = Make<Text>("loading_label");
        load.number_slider = Make<Slider>("loading_slider");
        scripts = new List<MonoBehaviour> { ads, gm, gm.player.AddComponent<blast>(), Make<MainMenu>("main_menu"), Make<Mailing>("mailing"), load };
        foreach (var script in scripts)
        {
            script.gameObject.SendMessage("Start");
        }
    }

    /// <summary>
    /// A button whose OnClick calls that public method of that script, with the number where it takes one.
    /// </summary>
    public static void Tap(string script, string method, string number = null)
    {
        var target = scripts.First(s => s.GetType().Name == script);
        var call = target.GetType().GetMethod(method);
        var parameters = call.GetParameters();
        call.Invoke(target, parameters.Length == 0 ? null : new[] { Convert.ChangeType(number, parameters[0].ParameterType, CultureInfo.InvariantCulture) });
    }

    /// <summary>
    /// Moves the loading slider, whose OnValueChanged calls loadpercent.ADD.
    /// </summary>
    public static void Slide(float value)
    {
        var load = Get<loadpercent>();
        load.number_slider.value = value;
        load.ADD();
    }

    /// <summary>
    /// The player's trigger touches an object with that tag, placed in the scene.
    /// </summary>
    public static Collider Touch(string tag)
    {
        var thing = new GameObject(tag) { tag = tag };
        thing.transform.position = new Vector3(4, 0, 12);
        var collider = thing.AddComponent<Collider>();
        Gmanager.gm.player.SendMessage("OnTriggerEnter", collider);
        return collider;
    }
}

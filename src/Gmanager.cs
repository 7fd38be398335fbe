using UnityEngine;

/// <summary>
/// Game manager: holds the scene objects that blast uses and fails the level.
/// </summary>
public class Gmanager : MonoBehaviour
{
    public static Gmanager gm;
    public static int failcounter;
    /// <summary>
    /// cans carries the AudioSource whose volume is the sound switch; player carries the Rigidbody.
    /// </summary>
    public GameObject cans, player, blast_smoke, fail_screen;
    public AudioSource blast_sound;
    // Start is called before the first frame update
    void Start()
    {
        gm = this;
    }

    /// <summary>
    /// Shows the level-fail screen and fills its promo banner.
    /// </summary>
    public void fail_levl()
    {
        fail_screen.SetActive(true);
        ADS.ads.fail_ad_banner();
    }
}

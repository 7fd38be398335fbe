/*
 * On the first trigger contact with a collider tagged "bomb", this plays the blast sound if the
 * cans audio volume is above zero, vibrates the device, launches the player upward, spawns smoke,
 * and fails the level. A tenth of a second later, stop freezes the player and removes the smoke.
 */
using UnityEngine;

public class blast : MonoBehaviour
{
    public static blast bls;
    /// <summary>
    /// Reset only in Start, so each instance reacts to at most one bomb.
    /// </summary>
    bool oneblast;
    public GameObject temp;
    // Start is called before the first frame update
    void Start()
    {
        bls = this;
        oneblast = false;
    }

    private void OnTriggerEnter(Collider mine)
    {
        if (mine.gameObject.tag == "bomb")
        {
            if (!oneblast)
            {
                oneblast = true;
                if (Gmanager.gm.cans.GetComponent<AudioSource>().volume > 0)
                {
                    Gmanager.gm.blast_sound.Play();
                }
                Handheld.Vibrate();
                Gmanager.gm.player.GetComponent<Rigidbody>().AddForce(Vector3.up * 200000);
                Invoke("stop", 0.1f);
                temp = Instantiate(Gmanager.gm.blast_smoke, mine.gameObject.transform.position, Quaternion.identity);
                // Set before fail_levl is called.
                Gmanager.failcounter = 2;
                Gmanager.gm.fail_levl();
            }
        }
    }
    public void stop()
    {
        Gmanager.gm.player.GetComponent<Rigidbody>().isKinematic = true;
        Destroy(temp);
    }
}

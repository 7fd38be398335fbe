using UnityEngine;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// The chosen mode, 1 to 5, that ADS reads to fill the level screen's promo icons.
    /// </summary>
    public static int current_mode;

    /// <summary>
    /// Public with one int, so a mode button's OnClick can call it with its mode number.
    /// </summary>
    public void select_mode(int mode)
    {
        current_mode = mode;
    }
}

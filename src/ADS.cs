/*
 * Fills promotional image slots on the menus and in-game panels with randomly chosen sprites, and
 * opens a store address when one is tapped. Each display method draws a random index, keeps it in
 * adcounter (or in ad_counter_level for the second level icon), and uses it to pick a sprite and
 * sometimes a background colour or a close-button corner. The matching Play_links method later
 * reads that same stored index, so a display call must run before its link call. Every method
 * catches and discards any exception, so a missing reference or a short array just leaves the
 * remaining steps undone.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ADS : MonoBehaviour
{
    /// <summary>
    /// Level icon slots come in pairs per mode: main_ad_icon_levels_1 and _2 serve mode 1, then the
    /// level_3/4, 5/6, 7/8 and 9/10 images serve modes 2 to 5.
    /// </summary>
    public Image main_ad_image_quit, main_ad_image_mode, main_ad_image_settings, main_ad_icon_levels_1, main_ad_icon_levels_2, man_ad_icon_level_3, man_ad_icon_level_4, man_ad_icon_level_5, man_ad_icon_level_6, man_ad_icon_level_7, man_ad_icon_level_8, man_ad_icon_level_9, man_ad_icon_level_10;
    /// <summary>
    /// These arrays are indexed with values from 0 to 3, so each needs at least four entries, or
    /// the assignment throws and the exception is caught.
    /// </summary>
    public Sprite[] ad_sprites_quit, ad_sprites_mode, ad_sprite_setting;
    /// <summary>
    /// adcounter holds the last index drawn by every method except ad_icon_levels2, which writes
    /// ad_counter_level instead; the Play_links methods branch on these values.
    /// </summary>
    public int adcounter, ad_counter_level;
    /// <summary>
    /// Static handle to the instance, set in Start; it stays null until Start has run.
    /// </summary>
    public static ADS ads;
    public Image ad_bg;
    /// <summary>
    /// Two colours: index 0 is used when the drawn sprite index is 2, and index 1 for any other
    /// index.
    /// </summary>
    public Color[] ad_bg_color;
    public Image pause_base_image, pause_ad_bg, complete_base_image, complete_ad_bg, fail_base_image, fail_ad_bg, static_ad_image_base;
    /// <summary>
    /// Close button whose corner is moved by static_ad_full.
    /// </summary>
    public Button cross_btn;
    // Start is called before the first frame update
    void Start()
    {
        ads = this;
    }

    public void ad_icon()
    {
        try
        {
            // Random.Range with integer arguments excludes the upper bound, so this yields 0, 1, 2
            // or 3.
            adcounter = UnityEngine.Random.Range(0, 4);
            main_ad_image_quit.sprite = ad_sprites_quit[adcounter];
        }
        catch (Exception e)
        {

        }
    }
    /// <summary>
    /// Same draw as ad_icon, but it also tints ad_bg; for example, a draw of 2 gives
    /// ad_bg_color[0], while 0, 1 or 3 give ad_bg_color[1].
    /// </summary>
    public void ad_icon_modes()
    {
        try
        {
            adcounter = UnityEngine.Random.Range(0, 4);
            main_ad_image_mode.sprite = ad_sprites_mode[adcounter];
            if (adcounter == 2)
            {
                ad_bg.color = ad_bg_color[0];
            }
            else
            {
                ad_bg.color = ad_bg_color[1];
            }
        }
        catch (Exception e)
        {

        }
    }
    public void ad_icon_settings()
    {
        try
        {
            adcounter = UnityEngine.Random.Range(0, 4);
            main_ad_image_settings.sprite = ad_sprite_setting[adcounter];
        }
        catch (Exception e)
        {

        }
    }
    /// <summary>
    /// Fills the first icon of the pair for MainMenu.current_mode from ad_sprite_setting index 0 or
    /// 1, then calls ad_icon_levels2 for the second icon, which uses index 2 or 3, so the two icons
    /// never show the same sprite. A mode outside 1 to 5 changes nothing.
    /// </summary>
    public void ad_icon_levels1()
    {
        try
        {
            if (MainMenu.current_mode == 1)
            {
                // Range(0, 2) gives only 0 or 1.
                adcounter = UnityEngine.Random.Range(0, 2);
                main_ad_icon_levels_1.sprite = ad_sprite_setting[adcounter];
                ad_icon_levels2();
            }
            else if (MainMenu.current_mode == 2)
            {
                adcounter = UnityEngine.Random.Range(0, 2);
                man_ad_icon_level_3.sprite = ad_sprite_setting[adcounter];
                ad_icon_levels2();
            }
            else if (MainMenu.current_mode == 3)
            {
                adcounter = UnityEngine.Random.Range(0, 2);
                man_ad_icon_level_5.sprite = ad_sprite_setting[adcounter];
                ad_icon_levels2();
            }
            else if (MainMenu.current_mode == 4)
            {
                adcounter = UnityEngine.Random.Range(0, 2);
                man_ad_icon_level_7.sprite = ad_sprite_setting[adcounter];
                ad_icon_levels2();
            }
            else if (MainMenu.current_mode == 5)
            {
                adcounter = UnityEngine.Random.Range(0, 2);
                man_ad_icon_level_9.sprite = ad_sprite_setting[adcounter];
                ad_icon_levels2();
            }
        }
        catch (Exception e)
        {

        }
    }
    /// <summary>
    /// Picks the second icon of the current mode's pair and stores its index in ad_counter_level,
    /// so adcounter still holds the first icon's pick and Play_links_levels can tell which of
    /// sprites 2 and 3 is shown.
    /// </summary>
    public void ad_icon_levels2()
    {
        try
        {
            if (MainMenu.current_mode == 1)
            {
                // Range(2, 4) gives 2 or 3.
                ad_counter_level = UnityEngine.Random.Range(2, 4);
                main_ad_icon_levels_2.sprite = ad_sprite_setting[ad_counter_level];
            }
            else if (MainMenu.current_mode == 2)
            {
                ad_counter_level = UnityEngine.Random.Range(2, 4);
                man_ad_icon_level_4.sprite = ad_sprite_setting[ad_counter_level];
            }
            else if (MainMenu.current_mode == 3)
            {
                ad_counter_level = UnityEngine.Random.Range(2, 4);
                man_ad_icon_level_6.sprite = ad_sprite_setting[ad_counter_level];
            }
            else if (MainMenu.current_mode == 4)
            {
                ad_counter_level = UnityEngine.Random.Range(2, 4);
                man_ad_icon_level_8.sprite = ad_sprite_setting[ad_counter_level];
            }
            else if (MainMenu.current_mode == 5)
            {
                ad_counter_level = UnityEngine.Random.Range(2, 4);
                man_ad_icon_level_10.sprite = ad_sprite_setting[ad_counter_level];
            }
        }
        catch (Exception e)
        {

        }
    }
    /// <summary>
    /// The pause, complete and fail banners repeat the ad_icon_modes logic on their own image and
    /// background, drawing from ad_sprites_mode and overwriting adcounter each time.
    /// </summary>
    public void pause_ad_banner()
    {
        try
        {
            adcounter = UnityEngine.Random.Range(0, 4);
            pause_base_image.sprite = ad_sprites_mode[adcounter];
            if (adcounter == 2)
            {
                pause_ad_bg.color = ad_bg_color[0];
            }
            else
            {
                pause_ad_bg.color = ad_bg_color[1];
            }
        }
        catch (Exception e)
        {

        }
    }
    public void complete_ad_banner()
    {
        try
        {
            adcounter = UnityEngine.Random.Range(0, 4);
            complete_base_image.sprite = ad_sprites_mode[adcounter];
            if (adcounter == 2)
            {
                complete_ad_bg.color = ad_bg_color[0];
            }
            else
            {
                complete_ad_bg.color = ad_bg_color[1];
            }
        }
        catch (Exception e)
        {

        }
    }
    public void fail_ad_banner()
    {
        try
        {
            adcounter = UnityEngine.Random.Range(0, 4);
            fail_base_image.sprite = ad_sprites_mode[adcounter];
            if (adcounter == 2)
            {
                fail_ad_bg.color = ad_bg_color[0];
            }
            else
            {
                fail_ad_bg.color = ad_bg_color[1];
            }
        }
        catch (Exception e)
        {

        }
    }
    /// <summary>
    /// Shows a full static ad from ad_sprites_quit and places the close button in a top corner
    /// chosen by the drawn index.
    /// </summary>
    public void static_ad_full()
    {
        try
        {
            adcounter = UnityEngine.Random.Range(0, 4);
            static_ad_image_base.sprite = ad_sprites_quit[adcounter];
            // Indices 0 and 1 put the pivot and both anchors at (0, 1), the top-left of the
            // parent; indices 2 and 3 use (1, 1), the top-right. Setting all three together keeps
            // the button flush in that corner.
            if (adcounter <= 1)
            {
                cross_btn.GetComponent<RectTransform>().pivot = new Vector2(0, 1.0f);
                cross_btn.GetComponent<RectTransform>().anchorMax = new Vector2(0, 1.0f);
                cross_btn.GetComponent<RectTransform>().anchorMin = new Vector2(0, 1.0f);
            }
            else if (adcounter >= 2)
            {
                cross_btn.GetComponent<RectTransform>().pivot = new Vector2(1.0f, 1.0f);
                cross_btn.GetComponent<RectTransform>().anchorMax = new Vector2(1.0f, 1.0f);
                cross_btn.GetComponent<RectTransform>().anchorMin = new Vector2(1.0f, 1.0f);
            }
        }
        catch (Exception e)
        {

        }
    }



    /// <summary>
    /// Reads ad_counter_level, which is set by ad_icon_levels2; any other value, such as the
    /// default 0 before any draw, opens nothing.
    /// </summary>
    public void Play_links_levels()
    {
        try
        {
            if (ad_counter_level == 2)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (ad_counter_level == 3)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
        }
        catch (Exception e)
        {

        }
    }
    /// <summary>
    /// Like the link methods below, this reads adcounter, so it reflects whichever display method
    /// ran last; a value outside 0 to 3 opens nothing.
    /// </summary>
    public void Play_links_levels_1()
    {
        try
        {
            if (adcounter == 0)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 1)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 2)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 3)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
        }
        catch (Exception e)
        {

        }
    }
    public void Play_links_quit()
    {
        try
        {
            if (adcounter == 0)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 1)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 2)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 3)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
        }
        catch (Exception e)
        {

        }
    }
    public void Play_links_mode()
    {
        try
        {
            if (adcounter == 0)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 1)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 2)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 3)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
        }
        catch (Exception e)
        {

        }
    }
    public void Play_links_setting()
    {
        try
        {
            if (adcounter == 0)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 1)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 2)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 3)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
        }
        catch (Exception e)
        {

        }
    }
    public void Play_links_panels()
    {
        try
        {
            if (adcounter == 0)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 1)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 2)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 3)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
        }
        catch (Exception e)
        {
        }
    }
    /// <summary>
    /// Reads the adcounter left by the last draw, which is 0 to 3 after static_ad_full.
    /// </summary>
    public void Play_links_static_ad()
    {
        try
        {
            if (adcounter == 0)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 1)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 2)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
            else if (adcounter == 3)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
            }
        }
        catch (Exception e)
        {
        }
    }


}

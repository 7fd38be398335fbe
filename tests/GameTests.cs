using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests, which share the scripts' static fields, run one after another.
public class GameTests
{
    /// <summary>
    /// This is the exact log line that Engine.Show writes for Application.OpenURL with the store
    /// link, including the "open " prefix.
    /// </summary>
    const string StorePage = "open https://play.google.com/store/apps/details?id=com.example.promogame";
    readonly ADS ads;

    public GameTests()
    {
        // Build clears the scene, makes new scripts and calls their Start, which sets ADS.ads and
        // Gmanager.gm again for this test.
        Scene.Build();
        ads = ADS.ads;
        // Start output is dropped so that assertions on an empty log hold.
        Engine.log.Clear();
    }

    /// <summary>
    /// InlineData names ADS fields as strings, and this reads them by reflection; an unknown name
    /// makes GetField return null and the test throw.
    /// </summary>
    T Field<T>(string name) => (T)typeof(ADS).GetField(name).GetValue(ads);

    /// <summary>
    /// The menu, result-screen and full-screen pickers show sprite adcounter of their array, a background gets
    /// colour 0 for index 2 and colour 1 for the others, and the tap opens the store page.
    /// </summary>
    [Theory]
    [InlineData("ad_icon", "main_ad_image_quit", "ad_sprites_quit", null, "Play_links_quit")]
    [InlineData("ad_icon_modes", "main_ad_image_mode", "ad_sprites_mode", "ad_bg", "Play_links_mode")]
    [InlineData("ad_icon_settings", "main_ad_image_settings", "ad_sprite_setting", null, "Play_links_setting")]
    [InlineData("pause_ad_banner", "pause_base_image", "ad_sprites_mode", "pause_ad_bg", "Play_links_panels")]
    [InlineData("complete_ad_banner", "complete_base_image", "ad_sprites_mode", "complete_ad_bg", "Play_links_panels")]
    [InlineData("fail_ad_banner", "fail_base_image", "ad_sprites_mode", "fail_ad_bg", "Play_links_panels")]
    [InlineData("static_ad_full", "static_ad_image_base", "ad_sprites_quit", null, "Play_links_static_ad")]
    public void Picker_shows_its_sprite_and_a_tap_opens_the_store_page(string picker, string image, string sprites, string bg, string link)
    {
        var seen = new bool[4];
        for (int n = 0; n < 60; n++)
        {
            Scene.Tap("ADS", picker);
            // Indexing seen also checks that adcounter stays within 0 to 3, the four sprites that
            // Build puts in each array.
            seen[ads.adcounter] = true;
            Assert.Same(Field<Sprite[]>(sprites)[ads.adcounter], Field<Image>(image).sprite);
            if (bg != null)
            {
                // For example, adcounter 2 expects ad_bg_color[0], and 0, 1 or 3 expect
                // ad_bg_color[1].
                Assert.Equal(ads.ad_bg_color[ads.adcounter == 2 ? 0 : 1], Field<Image>(bg).color);
            }
        }
        // Across the 60 taps, each of the four indices must have come up at least once.
        Assert.All(seen, Assert.True);
        Engine.log.Clear();
        Scene.Tap("ADS", link);
        Assert.Equal(new[] { StorePage }, Engine.log);
    }

    [Fact]
    public void Full_screen_promo_puts_the_close_button_in_the_top_corner_of_its_sprite()
    {
        var rect = ads.cross_btn.GetComponent<RectTransform>();
        for (int n = 0; n < 40; n++)
        {
            ads.static_ad_full();
            // adcounter 0 or 1 expects the corner (0, 1), and 2 or 3 expects (1, 1).
            var corner = new Vector2(ads.adcounter <= 1 ? 0 : 1, 1);
            Assert.Equal(corner, rect.pivot);
            Assert.Equal(corner, rect.anchorMin);
            Assert.Equal(corner, rect.anchorMax);
        }
    }

    [Fact]
    public void A_short_sprite_array_keeps_the_old_sprite()
    {
        var old = ads.ad_sprites_quit[0];
        ads.main_ad_image_quit.sprite = old;
        ads.ad_sprites_quit = new Sprite[0];
        ads.ad_icon();
        Assert.Same(old, ads.main_ad_image_quit.sprite);
    }

    /// <summary>
    /// Level-screen icons, with a mode outside 1 to 5 and a second-icon link before its picker has run.
    /// </summary>
    [Fact]
    public void A_mode_button_fills_that_modes_level_icons()
    {
        ads.Play_links_levels();
        // Tap converts "6" to the int that select_mode takes; nothing shows up in the log
        // afterwards.
        Scene.Tap("MainMenu", "select_mode", "6");
        ads.ad_icon_levels1();
        Assert.Empty(Engine.log);

        Scene.Tap("MainMenu", "select_mode", "3");
        ads.ad_icon_levels1();
        // The ranges leave out their end, so the first icon must be sprite 0 or 1 and the second
        // sprite 2 or 3.
        Assert.Contains(ads.man_ad_icon_level_5.sprite, ads.ad_sprite_setting[0..2]);
        Assert.Contains(ads.man_ad_icon_level_6.sprite, ads.ad_sprite_setting[2..4]);
        Engine.log.Clear();
        ads.Play_links_levels_1();
        ads.Play_links_levels();
        Assert.Equal(new[] { StorePage, StorePage }, Engine.log);
    }

    [Fact]
    public void Email_us_opens_a_mail_to_support()
    {
        Scene.Tap("Mailing", "EmailUs");
        Assert.Equal(new[] { "open mailto:support@example.com" }, Engine.log);
    }

    [Fact]
    public void The_loading_label_shows_the_slider_value()
    {
        Scene.Slide(0.5f);
        // Slide sets the value and then calls ADD, as OnValueChanged would.
        Assert.Equal("0.5%", Scene.Get<loadpercent>().number.text);
    }

    /// <summary>
    /// One touch of a bomb, then 0.1 s, then a second touch that does nothing.
    /// </summary>
    [Fact]
    public void A_bomb_throws_the_player_and_fails_the_level_once()
    {
        var gm = Gmanager.gm;
        var body = gm.player.GetComponent<Rigidbody>();
        // The bomb is placed at (4, 0, 12), and OnTriggerEnter reaches every component on the
        // player, blast among them.
        var mine = Scene.Touch("bomb");
        var smoke = gm.player.GetComponent<blast>().temp;
        Assert.Equal(new[] { "blast_sound: plays", "vibrate" }, Engine.log.GetRange(0, 2));
        Assert.Equal(Vector3.up * 200000, body.force);
        Assert.Equal(mine.gameObject.transform.position, smoke.transform.position);
        Assert.Contains(smoke, Engine.scene);
        Assert.Equal(2, Gmanager.failcounter);
        Assert.True(gm.fail_screen.activeSelf);
        Assert.NotNull(ads.fail_base_image.sprite);
        Assert.False(body.isKinematic);

        // Only calls that Invoke put off until 0.1 s or earlier run here.
        Engine.Wait(0.1f);
        Assert.True(body.isKinematic);
        Assert.DoesNotContain(smoke, Engine.scene);

        Engine.log.Clear();
        Scene.Touch("bomb");
        Assert.Empty(Engine.log);
    }

    [Fact]
    public void Another_tag_does_nothing_and_a_muted_blast_makes_no_sound()
    {
        Scene.Touch("rock");
        Assert.Empty(Engine.log);

        // This AudioSource volume works as the sound switch; the vibration still happens.
        Gmanager.gm.cans.GetComponent<AudioSource>().volume = 0;
        Scene.Touch("bomb");
        Assert.DoesNotContain("blast_sound: plays", Engine.log);
        Assert.Contains("vibrate", Engine.log);
    }
}

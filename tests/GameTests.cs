/*
 * Drives the scenes that Program builds with the same typed clicks the console takes, then checks
 * components, sprites and active flags by object name. Each test begins from a freshly built menu.
 * Most tests enter the game scene through Play's LoadScene, run their clicks in order, and read
 * the results through Find, so the object names used here must match the ones Program creates.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;
using static UnityEngine.Engine;

// One class, so that no two tests share the engine's static state at once.
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts by rebuilding the Menu scene,
    /// which clears the previous test's objects.
    /// </summary>
    public GameTests() => Start();

    static T Get<T>(string name) => Find(name).GetComponent<T>();
    /// <summary>
    /// This reads activeSelf, so a slot's own flag counts even while its panel is hidden.
    /// </summary>
    static bool Shown(string name) => Find(name).activeSelf;

    static Shop Game(params string[] clicks)
    {
        // The click's frame runs before the load, so the game scene's scripts have not had Start
        // yet when this returns.
        Click("Play LoadScene");
        foreach (string click in clicks)
            Click(click);
        return Get<Shop>("PanelEmezon");
    }

    [Fact]
    public void MenuFadesIntoTheGame()
    {
        Click("Play fadeLoadScene");
        // Twenty frames of 0.1 s, while Update adds deltaTime to alpha and caps it at 1, so a fade
        // that is running reaches 1 after ten of them.
        Click("wait 2");
        Assert.Equal(1, Get<Image>("Fade").color.a);
        Click("wait 1.1");
        Assert.True(Find("Play") == null && Find("Pause") != null);
    }

    [Fact]
    public void RestartEmptiesAFilledSlot()
    {
        // The wait gives the rebuilt scene one frame, in which its scripts run Start before the
        // check.
        Game("PanelEmezon addItem Lamp 1", "Pause ResetScene", "wait 0.1");
        Assert.False(Shown("EmezonSlot0"));
    }

    [Fact]
    public void PauseQuits()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Game("Pause ExitGame");
        Assert.True(quit);
    }

    [Fact]
    public void PhoneTogglesOnEachClick()
    {
        Game("UI TogglePhone");
        Assert.True(Get<Animator>("Phone").GetBool("isVisible"));
        Click("UI TogglePhone");
        Assert.False(Get<Animator>("Phone").GetBool("isVisible"));
    }

    [Fact]
    public void SlotsStartEmpty()
    {
        // This wait is the first frame the game scene gets, because the frame of Play's click ran
        // before the scene was built.
        Game("wait 0.1");
        Assert.False(Shown("EmezonSlot0") || Shown("WallapunkSlot1"));
    }

    [Fact]
    public void ItemFillsTheFirstFreeSlotUntilBothAreTaken()
    {
        Shop shop = Game("PanelEmezon addItem Lamp 1");
        Assert.Equal("Lamp", Get<Image>("EmezonSlot0").sprite.name);
        Assert.Same(Find("Lamp"), Get<ButtonShopItem>("EmezonSlot0").gameObject);
        Assert.True(Shown("NotificationEmezon") && shop.IsFreeSpace());
        Click("PanelEmezon addItem Radio 1");
        Click("PanelEmezon addItem Sofa 1");
        Assert.False(shop.IsFreeSpace());
    }

    [Fact]
    public void NotificationOnlyForItsTypeWhileItsPanelIsHidden()
    {
        // The Wallapunk panel is shown before its item arrives, and the Emezon item uses type 3.
        Game("PanelEmezon addItem Lamp 3", "PanelWallapunk SetActive true", "PanelWallapunk addItem Lamp 2");
        Assert.False(Shown("NotificationEmezon") || Shown("NotificationWallapunk"));
    }

    [Fact]
    public void ChangeItemOverwritesATakenSlot()
    {
        Game("PanelEmezon addItem Lamp 1", "PanelEmezon changeItem Radio 0 1");
        Assert.Same(Find("Radio"), Get<ButtonShopItem>("EmezonSlot0").gameObject);
    }

    [Fact]
    public void CleanAndDeleteFreeTheirSlot()
    {
        Shop shop = Game("PanelEmezon addItem Lamp 1", "PanelEmezon addItem Radio 1", "PanelEmezon cleanButton 0",
            "PanelEmezon addItem Sofa 1", "PanelEmezon deleteItem 1");
        Assert.Equal("Sofa", shop.items[0].name);
        Assert.True(!Shown("EmezonSlot1") && shop.IsFreeSpace());
    }

    [Fact]
    public void AppDismissesItsNotification()
    {
        Game("PanelEmezon addItem Lamp 1", "AppEmezon hideNotification");
        Assert.False(Shown("NotificationEmezon"));
    }

    [Fact]
    public void MusicVolumeFollowsTheCountUpToTheCap()
    {
        Game();
        AudioSource category = Get<AudioSource>("Category2");
        // AudioManager sets volume to level / 4, so four adds give 0.25 to 1, and the fifth add
        // stays at 1, the highest level.
        foreach (float volume in new[] { 0.25f, 0.5f, 0.75f, 1, 1 })
        {
            Click("Music addTheme 2");
            Assert.Equal(volume, category.volume);
        }
        for (int count = 5; count > 1; count--)
            Click("Music removeTheme 2");
        Assert.True(category.isPlaying && category.volume == 0.25f);
        Click("Music removeTheme 2");
        Assert.False(category.isPlaying);
    }
}

/*
 * Tests the settings screens and the restore popup built from UI components. Private serialized
 * fields are filled through Host.SetField before activation, so wake-up code sees them as after a
 * scene load. Text makes unlocalized strings that should appear unchanged, and ScrolledPanel adds
 * a panel raised 500 so a scroll back to top shows as y = 0.
 */
using System;
using System.Collections.Generic;
using Popups;
using UnityEngine;
using Xunit;

public class SettingsTests : SceneTest
{
    private static SerializedString Text(string text)
    {
        return new SerializedString { value = new UnlocalizedStringItem(text, StringItem.Effect.NoEffect) };
    }

    /// <summary>
    /// A scrolled panel under the screen, which wakes with it.
    /// </summary>
    private static UIDraggablePanel ScrolledPanel(GameObject screen)
    {
        GameObject go = new GameObject("panel");
        go.transform.parent = screen.transform;
        go.transform.localPosition = new Vector3(0, 500, 0);
        return go.AddComponent<UIDraggablePanel>();
    }

    /// <summary>
    /// Fills each reference the social screen reads; the logged-on root also carries the user name
    /// label and picture.
    /// </summary>
    private static IS_SettingsSocial SocialScreen(GameObject go, UIButton button, UILabel label, GameObject on, GameObject off)
    {
        IS_SettingsSocial screen = go.AddComponent<IS_SettingsSocial>();
        Host.SetField(screen, "socialButton", button);
        Host.SetField(screen, "socialButton_label", label);
        Host.SetField(screen, "stringButtonLogOn", Text("Log on"));
        Host.SetField(screen, "stringButtonLogOff", Text("Log off"));
        Host.SetField(screen, "root_loggedOn", on);
        Host.SetField(screen, "root_loggedOff", off);
        Host.SetField(screen, "userName", on.AddComponent<UILabel>());
        Host.SetField(screen, "userPic", on.AddComponent<UITexture>());
        return screen;
    }

    [Fact]
    public void ScreenInitializesOnceAndActivatesEachShow()
    {
        GameObject go = Inactive("social");
        UIButton button = go.AddComponent<UIButton>();
        UILabel label = go.AddComponent<UILabel>();
        SocialScreen(go, button, label, Inactive("on", go), Inactive("off", go));
        // After the first activation the button is expected to be disabled.
        go.SetActive(true);
        Assert.False(button.enabled);

        // Re-enabling the button and clearing the label, then cycling activation, shows that the
        // one-time setup does not rerun while each show rewrites the label.
        button.enabled = true;
        label.text = null;
        go.SetActive(false);
        go.SetActive(true);
        Assert.True(button.enabled);
        Assert.Equal("Log on", label.text);
    }

    [Fact]
    public void CreditsListNoticesAndPanelsStartAtTop()
    {
        GameObject credits = Inactive("credits");
        UILabel label = credits.AddComponent<UILabel>();
        IS_SettingsCredits screen = credits.AddComponent<IS_SettingsCredits>();
        Host.SetField(screen, "creditsLabel", label);
        Host.SetField(screen, "copyrightNotices", new List<SerializedString> { Text("(c) A"), Text("(c) B") });
        UIDraggablePanel creditsPanel = ScrolledPanel(credits);
        GameObject language = Inactive("language");
        language.AddComponent<IS_SettingsLanguage>();
        UIDraggablePanel languagePanel = ScrolledPanel(language);

        // Each notice is followed by two newlines, the last one included, and both panels must be
        // scrolled to y = 0 on show.
        credits.SetActive(true);
        language.SetActive(true);
        Assert.Equal("(c) A\n\n(c) B\n\n", label.text);
        Assert.Equal(0f, creditsPanel.transform.localPosition.y);
        Assert.Equal(0f, languagePanel.transform.localPosition.y);
    }

    [Fact]
    public void SocialButtonSignsInAndOut()
    {
        GameObject go = Inactive("social");
        UILabel label = go.AddComponent<UILabel>();
        GameObject on = Inactive("on", go);
        GameObject off = Inactive("off", go);
        IS_SettingsSocial screen = SocialScreen(go, go.AddComponent<UIButton>(), label, on, off);
        // A distinct texture lets the test see that the signed-out state shows the default
        // picture.
        Texture2D defaultPic = new Texture2D();
        Host.SetField(screen, "defaultUserPic", defaultPic);
        go.SetActive(true);
        Assert.True(off.activeSelf);
        Assert.False(on.activeSelf);
        Assert.Same(defaultPic, on.transform.GetComponent<UITexture>().mainTexture);

        // Each click toggles sign-in. Signing in shows the logged-on root with the system user
        // name and sets the label to Log off; the second click reverts.
        go.SendMessage("OnButtonClicked");
        Assert.True(on.activeSelf);
        Assert.False(off.activeSelf);
        Assert.Equal(Environment.UserName, on.transform.GetComponent<UILabel>().text);
        Assert.Equal("Log off", label.text);

        go.SendMessage("OnButtonClicked");
        Assert.True(off.activeSelf);
        Assert.Equal("Log on", label.text);
    }

    [Fact]
    public void RestoreResultShowsOnlyItsOutcome()
    {
        GameObject go = Inactive("popup");
        GameObject success = Inactive("success", go);
        GameObject error = Inactive("error", go);
        RestorePurchasesResultPopup popup = go.AddComponent<RestorePurchasesResultPopup>();
        // Initialize(true) shows only the success objects, and Initialize(false) must also hide
        // what the earlier call showed.
        Host.SetField(popup, "showOnSuccess", new[] { success });
        Host.SetField(popup, "showOnError", new[] { error });
        go.SetActive(true);

        popup.Initialize(true);
        Assert.True(success.activeSelf);
        Assert.False(error.activeSelf);
        popup.Initialize(false);
        Assert.False(success.activeSelf);
        Assert.True(error.activeSelf);
    }
}

/*
 * Checks the chat emoji item, set up by InitEmotion or SetEmotion through reflection, on a scene
 * from Scene.Chat. The icon takes the sprite with the exact name, and a click appends that name to
 * the input. A name with no match keeps the earlier icon but still reaches the input, and clearing
 * mFather makes a click change nothing.
 */
using FenbeNex;
using UnityEngine;
using Xunit;

public class ChatEmojiTests
{
    static readonly Sprite[] Sprites = { new Sprite { name = "smile" }, new Sprite { name = "cry" } };

    static void Show(UIGame14ChatEmotionItem item, string method, string name) =>
        typeof(UIGame14ChatEmotionItem).GetMethod(method).Invoke(item, new object[] { new ChatEmojItem { mEmojName = name }, Sprites });

    [Theory, InlineData("InitEmotion"), InlineData("SetEmotion")]
    public void ClickPutsNameIntoInputOnce(string method)
    {
        var (item, button, icon, input) = Scene.Chat();
        Show(item, method, "cry");
        Assert.Same(Sprites[1], icon.sprite);
        input.text = "hi";
        button.onClick.Invoke();
        // Toggling sends OnDisable and then OnEnable, and a doubled click listener would give
        // "hicrycrycry".
        item.gameObject.SetActive(false);
        item.gameObject.SetActive(true);
        button.onClick.Invoke();
        Assert.Equal("hicrycry", input.text);
    }

    [Fact]
    public void UnmatchedNameKeepsIconButReachesInput()
    {
        var (item, button, icon, input) = Scene.Chat();
        Show(item, "InitEmotion", "smile");
        Show(item, "InitEmotion", "Cry");
        Assert.Same(Sprites[0], icon.sprite);
        button.onClick.Invoke();
        Assert.Equal("Cry", input.text);
    }

    [Fact]
    public void ClickWithoutFatherChangesNothing()
    {
        var (item, button, _, input) = Scene.Chat();
        Show(item, "InitEmotion", "cry");
        item.mFather = null;
        button.onClick.Invoke();
        Assert.Equal("", input.text);
    }
}

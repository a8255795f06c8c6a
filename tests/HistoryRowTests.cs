/*
 * Runs ApplyHistoryItem and SetHistoryItem through reflection on a row from Scene.Row. With three
 * cards, the first three slots show those card sprites and the last two are hidden. A null Card
 * array hides every slot and leaves all label texts untouched.
 */
using System.Globalization;
using System.Linq;
using Game6;
using UnityEngine;
using Xunit;

public class HistoryRowTests
{
    static void Apply(UIGame6HistoryPageItem row, string method, int[] cards) =>
        typeof(UIGame6HistoryPageItem).GetMethod(method).Invoke(row, new object[] { new UIGame6HistoryPage.HistoryItem { Card = cards } });

    [Theory, InlineData("ApplyHistoryItem"), InlineData("SetHistoryItem")]
    public void CardsFillLabelsAndSlots(string method)
    {
        // German culture groups digits with dots, so the expected commas hold only if the
        // formatting ignores the current culture.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        var (row, slots, cards, labels) = Scene.Row();
        Apply(row, method, new[] { 3, 12, 51 });
        Assert.Equal(new[] { true, true, true, false, false }, slots.Select(slot => slot.gameObject.activeSelf));
        Assert.Equal(new[] { cards[3], cards[12], cards[51] }, slots.Take(3).Select(slot => slot.sprite));
        Assert.Equal(new[] { "牌型：四条", "下注：20,181,123", "得分：2,200", "日期：8102/9/28" }, labels.Skip(1).Select(label => label.text));
        Vector2 size = labels[0].GetComponent<RectTransform>().sizeDelta;
        // The player label is expected to be resized to its preferred width, with the height kept
        // at 40.
        Assert.Equal((labels[0].preferredWidth, 40f), (size.x, size.y));
    }

    [Theory, InlineData("ApplyHistoryItem"), InlineData("SetHistoryItem")]
    public void NullCardKeepsLabelsAndHidesSlots(string method)
    {
        var (row, slots, _, labels) = Scene.Row();
        Apply(row, method, new[] { 3, 12, 51 });
        foreach (var label in labels) label.text = "kept";
        Apply(row, method, null);
        Assert.All(labels, label => Assert.Equal("kept", label.text));
        Assert.All(slots, slot => Assert.False(slot.gameObject.activeSelf));
    }
}

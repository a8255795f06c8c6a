// The start: does the engine's part for one history row and the chat page with one emoji item
// (builds the objects and fills their serialized fields before OnEnable, as a loaded scene would),
// calls the scripts and prints what they show. Card and emoji art is missing: blank sprites.
using System;
using System.Linq;
using System.Reflection;
using FenbeNex;
using Game6;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// The order matches the labels array built in Row, so labels[i] belongs to LabelFields[i], and
    /// Main prints them by that same index.
    /// </summary>
    public static readonly string[] LabelFields = { "mPlayerText", "mTypeText", "mBetText", "mScoreText", "mDateText" };

    /// <summary>
    /// Fills fields by reflection, public or private, so a misspelled name makes GetField return
    /// null and SetValue throw a NullReferenceException.
    /// </summary>
    public static T Load<T>(params (string field, object value)[] fields) where T : Component, new()
    {
        GameObject gameObject = new GameObject(typeof(T).Name);
        // Deactivating first stops AddComponent from sending OnEnable, so the later
        // SetActive(true) sends it once, after the fields are filled.
        gameObject.SetActive(false);
        T component = gameObject.AddComponent<T>();
        foreach (var (field, value) in fields)
        {
            typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        }
        gameObject.SetActive(true);
        return component;
    }

    public static (UIGame6HistoryPageItem row, Image[] slots, Sprite[] cards, Text[] labels) Row()
    {
        // There are 52 sprites named by their index (0 to 51), so a card number shows up as the
        // name of its slot's sprite.
        Sprite[] cards = Enumerable.Range(0, 52).Select(i => new Sprite { name = i.ToString() }).ToArray();
        Image[] slots = Enumerable.Range(0, 5).Select(i => Load<Image>()).ToArray();
        Text[] labels = LabelFields.Select(field => Load<Text>()).ToArray();
        foreach (Text label in labels)
        {
            // Each label gets a 100 by 40 RectTransform, and the tests expect the player label's
            // width to change while its height stays 40.
            label.gameObject.AddComponent<RectTransform>().sizeDelta = new Vector2(100, 40);
        }
        // Pairs each label with its field name and adds the sprite table and the slots, giving
        // seven fields.
        var fields = LabelFields.Zip(labels, (field, label) => (field, (object)label)).Append(("mCardSprite", cards)).Append(("mCardImage", slots));
        return (Load<UIGame6HistoryPageItem>(fields.ToArray()), slots, cards, labels);
    }

    public static (UIGame14ChatEmotionItem item, Button button, Image icon, InputField input) Chat()
    {
        InputField input = Load<InputField>();
        Button button = Load<Button>();
        Image icon = Load<Image>();
        // The page is built first so it can be set as the item's mFather before the item is
        // activated.
        UIGame14ChatPage page = Load<UIGame14ChatPage>(("mInputField", input));
        return (Load<UIGame14ChatEmotionItem>(("mIconImage", icon), ("mItemButton", button), ("mFather", page)), button, icon, input);
    }

    public static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: dotnet run --project example -- EMOJI CARD...");
            return 1;
        }
        var (row, slots, _, labels) = Row();
        // The first argument is the emoji name, and the rest go through int.Parse, so "smile 3 12
        // 51" gives Card {3, 12, 51} and a non-number throws.
        row.ApplyHistoryItem(new UIGame6HistoryPage.HistoryItem { Card = args.Skip(1).Select(int.Parse).ToArray() });
        for (int i = 0; i < labels.Length; i++)
        {
            Console.WriteLine($"{LabelFields[i]}: {labels[i].text}");
        }
        Console.WriteLine($"player label width: {labels[0].GetComponent<RectTransform>().sizeDelta.x}");
        for (int i = 0; i < slots.Length; i++)
        {
            // A hidden slot prints "hidden" without reading its sprite.
            Console.WriteLine($"slot {i}: {(slots[i].gameObject.activeSelf ? slots[i].sprite.name : "hidden")}");
        }
        var (item, button, icon, input) = Chat();
        item.InitEmotion(new ChatEmojItem { mEmojName = args[0] }, new[] { "smile", "cry", "angry" }.Select(name => new Sprite { name = name }).ToArray());
        // Simulates a click, after which the chat input should hold the emoji name.
        button.onClick.Invoke();
        // Prints "none" when no sprite was set.
        Console.WriteLine($"emoji icon: {icon.sprite?.name ?? "none"}");
        Console.WriteLine($"chat input: {input.text}");
        return 0;
    }
}

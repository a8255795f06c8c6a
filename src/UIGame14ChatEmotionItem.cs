/*
 * A chat emoji cell that shows one sprite and reports its name when clicked. InitEmotion and
 * SetEmotion (which do the same thing) look up a sprite by the item's name in the array passed in,
 * show it and store the name. Clicking then passes this cell's GameObject and the stored name to
 * the parent page's OnSelectParam.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class UIGame14ChatEmotionItem : MonoBehaviour
{
    [SerializeField]
    Image mIconImage;

    [SerializeField]
    Button mItemButton;

    /// <summary>
    /// Set from outside; while it is null, clicks do nothing.
    /// </summary>
    public UIGame14ChatPage mFather;


    private List<Sprite> mEmotionLists = new List<Sprite>();


    /// <summary>
    /// Stored even when no sprite matches, so a click still reports the requested name.
    /// </summary>
    private string mSpriteName;

    private void OnEnable()
    {
        // Paired with the removal in OnDisable, so re-enabling never adds a second handler.
        mItemButton.onClick.AddListener(OnButtonIconClick);
    }

    void OnDestroy()
    {
        mIconImage = null;
        mItemButton = null;
    }

    /* <summary>
     * 设置表情
     * </summary>
     */
    public void InitEmotion(FenbeNex.ChatEmojItem chatEmojItem, Sprite[] emotionSprites)
    {
        string spriteName = chatEmojItem.mEmojName;
        Sprite emotionSprite = null;
        // The first exact name match wins.
        for (int i = 0; i < emotionSprites.Length; i++)
        {
            if (emotionSprites[i].name == spriteName)
            {
                emotionSprite = emotionSprites[i];
                break;
            }
        }
        
        mSpriteName = spriteName;

        // With no match, the image keeps whatever sprite it showed before.
        if (emotionSprite != null)
        {
            mIconImage.sprite = emotionSprite;
        }

        
    }

    // Use this for initialization
    void Start()
    {       

    }

    private void OnDisable()
    {
        mItemButton.onClick.RemoveListener(OnButtonIconClick);
    }

    public void SetEmotion(FenbeNex.ChatEmojItem chatEmojItem, Sprite[] emotionSprites)
    {
        string spriteName = chatEmojItem.mEmojName;
        Sprite emotionSprite = null;
        for (int i = 0; i < emotionSprites.Length; i++)
        {
            if (emotionSprites[i].name == spriteName)
            {
                emotionSprite = emotionSprites[i];
                break;
            }
        }

        mSpriteName = spriteName;

        if (emotionSprite != null)
        {
            mIconImage.sprite = emotionSprite;
        }


    }
    #region 点击表情调用昵称

    void OnButtonIconClick()
    {
        if (mFather != null)
        {


            // Passing the GameObject tells the page which cell was clicked.
            mFather.OnSelectParam(this.gameObject, mSpriteName);
        }
    }
    #endregion


}

/*
 * Fills one history row: card ids from a HistoryItem are copied into mCardList, the label texts
 * are built from LocManager strings, and each card id is shown as a sprite in an image slot.
 * ApplyHistoryItem and SetHistoryItem run the same steps. The texts are set first, then the cards
 * are drawn. Each card id is used as an index into mCardSprite, so it must lie inside that array.
 */
using LMGame;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using mv = mVector;

namespace Game6
{
	public class UIGame6HistoryPageItem : MonoBehaviour
	{
		/// <summary>
		/// Card sprites indexed by card id; a card value of 3 shows mCardSprite[3].
		/// </summary>
		[SerializeField]
		private Sprite[] mCardSprite;
		/// <summary>
		/// The number of image slots caps how many cards one row can show.
		/// </summary>
		[SerializeField]
		private Image[] mCardImage;
		[SerializeField]
		private Text mPlayerText;
		[SerializeField]
		private Text mTypeText;
		[SerializeField]
		private Text mBetText;
		[SerializeField]
		private Text mScoreText;
		[SerializeField]
		private Text mDateText;
		private List<int> mCardList;

        private void Start()
        {

        }

        /// <summary>
        /// Clears the same three references as OnDestroy and leaves the labels as they are.
        /// </summary>
        private void ReleaseReferences()
        {
            this.mCardSprite = null;
            this.mCardImage = null;
            this.mCardList = null;
        }

        public void ApplyHistoryItem(UIGame6HistoryPage.HistoryItem item)
        {
            // A new list on each call keeps the previous row's cards from carrying over when the
            // component is reused.
            this.mCardList = new List<int>();
            // When Card is null, the list stays empty and SetInfo is skipped, so the labels keep
            // whatever text they showed before, and ShowCards hides every slot.
            if (item.Card != null)
            {
                for (int i = 0; i < item.Card.Length; i++)
                {
                    this.mCardList.Add(item.Card[i]);
                }
                this.SetInfo();
            }
            this.ShowCards(this.mCardList);
        }

        /// <summary>
        /// Runs the same steps as ApplyHistoryItem, with the same result.
        /// </summary>
        public void SetHistoryItem(UIGame6HistoryPage.HistoryItem item)
        {
            this.mCardList = new List<int>();
            if (item.Card != null)
            {
                for (int i = 0; i < item.Card.Length; i++)
                {
                    this.mCardList.Add(item.Card[i]);
                }
                this.SetInfo();
            }
            this.ShowCards(this.mCardList);
        }

        /// <summary>
        /// Builds each label from a localized prefix plus a value. It reads nothing from the item.
        /// </summary>
        private void SetInfo()
        {
            this.mPlayerText.text = "我dsankdjlsndjksahcxznnfosia";
            this.mTypeText.text = LMMonoSingleton<LocManager>.GetInstance().GetText(LocKey.KEY_GAME6_HISTORYPAGE_TIPE) + LMMonoSingleton<LocManager>.GetInstance().GetText(LocKey.KEY_GAME6_HISTORY_4Kf);
            this.mBetText.text = LMMonoSingleton<LocManager>.GetInstance().GetText(LocKey.KEY_GAME6_HISTORYPAGE_BET) + mv.FormatNumber(20181123);
            this.mScoreText.text = LMMonoSingleton<LocManager>.GetInstance().GetText(LocKey.KEY_GAME6_HISTORYPAGE_SCORE) + mv.FormatNumber(2200);
            this.mDateText.text = LMMonoSingleton<LocManager>.GetInstance().GetText(LocKey.KEY_GAME6_HISTORYPAGE_DATE) + "8102/9/28";
            // The width is set from preferredWidth after the text is assigned, so it fits the new
            // string; the height is kept.
            this.mPlayerText.GetComponent<RectTransform>().sizeDelta = new Vector2(this.mPlayerText.preferredWidth, this.mPlayerText.GetComponent<RectTransform>().sizeDelta.y);
        }

        /// <summary>
        /// With 3 slots and 2 cards, slots 0 and 1 get sprites and slot 2 is hidden. Cards beyond
        /// the slot count are not shown, and an id outside mCardSprite throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void ShowCards(List<int> cards)
        {
            for (int i = 0; i < this.mCardImage.Length; i++)
            {
                if (i < cards.Count)
                {
                    this.mCardImage[i].gameObject.SetActive(true);
                    this.mCardImage[i].sprite = this.mCardSprite[cards[i]];
                }
                else
                {
                    this.mCardImage[i].gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Same slot logic as ShowCards.
        /// </summary>
        private void SetCard(List<int> cards)
        {
            for (int i = 0; i < this.mCardImage.Length; i++)
            {
                if (i < cards.Count)
                {
                    this.mCardImage[i].gameObject.SetActive(true);
                    this.mCardImage[i].sprite = this.mCardSprite[cards[i]];
                }
                else
                {
                    this.mCardImage[i].gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Drops the sprite, image and card-list references when Unity destroys the component.
        /// </summary>
        private void OnDestroy()
        {
            this.mCardSprite = null;
            this.mCardImage = null;
            this.mCardList = null;
        }

        private void Prepare()
        {

        }

        /// <summary>
        /// Writes the same label texts and width as SetInfo.
        /// </summary>
        private void SetDefaultInfo()
        {
            this.mPlayerText.text = "我dsankdjlsndjksahcxznnfosia";
            this.mTypeText.text = LMMonoSingleton<LocManager>.GetInstance().GetText(LocKey.KEY_GAME6_HISTORYPAGE_TIPE) + LMMonoSingleton<LocManager>.GetInstance().GetText(LocKey.KEY_GAME6_HISTORY_4Kf);
            this.mBetText.text = LMMonoSingleton<LocManager>.GetInstance().GetText(LocKey.KEY_GAME6_HISTORYPAGE_BET) + mv.FormatNumber(20181123);
            this.mScoreText.text = LMMonoSingleton<LocManager>.GetInstance().GetText(LocKey.KEY_GAME6_HISTORYPAGE_SCORE) + mv.FormatNumber(2200);
            this.mDateText.text = LMMonoSingleton<LocManager>.GetInstance().GetText(LocKey.KEY_GAME6_HISTORYPAGE_DATE) + "8102/9/28";
            this.mPlayerText.GetComponent<RectTransform>().sizeDelta = new Vector2(this.mPlayerText.preferredWidth, this.mPlayerText.GetComponent<RectTransform>().sizeDelta.y);
        }
    }
}

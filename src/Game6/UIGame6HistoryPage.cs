/*
 * Declares history row data: one array of card numbers per entry.
 */
using UnityEngine;

namespace Game6
{
	public class UIGame6HistoryPage : MonoBehaviour
	{
		public class HistoryItem
		{
			public int[] Card;
		}
	}
}
